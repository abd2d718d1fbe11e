/*
 * Update and Draw go to whichever screen currentState names. The editor lives in levelEditor and
 * is kept while the information screen shows, so going there and back returns to the same board;
 * only GoToEdit replaces it. The help text is rendered to an image on the first visit and reused
 * after that. Game1 must set game before UpdateWindowSize is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DorlaRen
{
    /// <summary>
    /// Holds the current screen and moves between the menu, the level editor and the editor's
    /// information screen.
    /// </summary>
    static class GameManager
    {
        public enum GameState
        {
            Menu,
            Edit,
            EditorInformation
        }
        public static GameState currentState;

        public static Game1 game;
        /// <summary>
        /// Stays null until the first GoToEdit; Update and Draw in the Edit state depend on it
        /// being set.
        /// </summary>
        public static LevelEditor levelEditor;

        private static RenderTarget2D informationText;

        /// <summary>
        /// Builds a new editor of that size, border included, and shows it.
        /// </summary>
        public static void GoToEdit(int width, int height)
        {
            // Each call builds a fresh editor, so whatever was on the old board is dropped; start
            // and the menu both ask for 20 by 14.
            levelEditor = new LevelEditor(width, height);
            currentState = GameState.Edit;
        }

        /// <summary>
        /// Sets the back buffer size and applies it at once; this needs game, which Game1's
        /// constructor sets.
        /// </summary>
        public static void UpdateWindowSize(int width, int height)
        {
            game.graphics.PreferredBackBufferWidth = width;
            game.graphics.PreferredBackBufferHeight = height;
            game.graphics.ApplyChanges();
        }

        /// <summary>
        /// Shows how the editor is used. A click goes back to the same editor.
        /// </summary>
        public static void GoToEditorInformation()
        {
            // Built only on the first visit and kept, so later visits render nothing new.
            if (informationText == null)
                informationText = CustomTextClass.TextToImage(
                    "How to use the level editor\n\n" +
                    "Pick a piece from the palette on the right, or with its key:\n" +
                    "W wall, F floor, P player, B blind, H hunter, R rectilinear, M split, E bomber,\n" +
                    "1 super, 2 eat, 3 bomb, 4 shooter; K key and L lock in key mode, S star in star mode.\n\n" +
                    "Click or drag on the board to paint. A click on a cell that holds the chosen piece\n" +
                    "turns it back to floor. The border is never painted.\n\n" +
                    "The mirror buttons copy one half of the board onto the other; Clear empties it.\n" +
                    "The arrows beside Width and Height, or the arrow keys, resize the board.\n\n" +
                    "At the top, choose the win condition: keys and locks, or stars.\n" +
                    "Tick Darkness or Timer (30 to 300 seconds) and set the hit points (1 to 5).\n\n" +
                    "Done or Enter checks the level and offers to save it to custom level 1, 2 or 3,\n" +
                    "or to a new .txt file. Exit or Escape goes to the menu.\n\n" +
                    "Click to go back to the editor.", Color.White);

            currentState = GameState.EditorInformation;
        }

        public static void LoadMenu()
        {
            currentState = GameState.Menu;
        }

        public static void Update(GameTime gameTime)
        {
            switch (currentState)
            {
                case GameState.Menu:
                    Menu.Update(gameTime);
                    break;
                case GameState.Edit:
                    levelEditor.Update(gameTime);
                    break;
                case GameState.EditorInformation:
                    // The click only switches the screen back and is not passed to the editor, so
                    // the click that leaves this screen paints nothing.
                    if (KeyMouseReader.LeftClick())
                        currentState = GameState.Edit;
                    break;
            }
        }

        public static void Draw(SpriteBatch sb)
        {
            switch (currentState)
            {
                case GameState.Menu:
                    Menu.Draw(sb);
                    break;
                case GameState.Edit:
                    levelEditor.Draw(sb);
                    break;
                case GameState.EditorInformation:
                    // Drawn two cells in from the top-left corner: 2 times 24 gives 48 pixels on
                    // each axis.
                    sb.Draw(informationText, new Vector2(Constants.BoxWidth * 2), Color.White);
                    break;
            }
        }
    }
}
