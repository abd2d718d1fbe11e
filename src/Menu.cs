/*
 * Builds and runs the main menu: a Level Editor button that opens a new 20 by 14 editor, a quit
 * button, and one line per custom level slot saying whether that slot's file exists. The slot
 * lines are rendered to images inside InitializeMenu, so they change only when it is called again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO;

namespace DorlaRen
{
    static class Menu
    {
        private static ButtonManager buttonManager;
        private static Button editorButton;
        private static Button quitButton;

        /// <summary>
        /// What each custom level slot holds, read from EditLevel1.txt to EditLevel3.txt.
        /// </summary>
        public static string[] customLevels = new string[3];
        private static RenderTarget2D[] customLevelTexts = new RenderTarget2D[3];

        /// <summary>
        /// Built at start, and again after each save to a custom level slot.
        /// </summary>
        public static void InitializeMenu()
        {
            // Both buttons are centred on column 23, at rows 8 and 26: points (552, 192) and (552,
            // 624). Each waits 0.2 seconds before taking another click.
            editorButton = new Button(CustomTextClass.TextToImage("Level Editor", Color.Yellow), new Vector2(Constants.BoxWidth * 23, Constants.BoxWidth * 8), 0.2f);
            quitButton = new Button(SpriteClass.ExitButton, new Vector2(Constants.BoxWidth * 23, Constants.BoxWidth * 26), 0.2f);

            buttonManager = new ButtonManager();
            buttonManager.Add(new Button[] { editorButton, quitButton });

            for (int i = 0; i < customLevels.Length; i++)
            {
                // Looks for EditLevel1.txt to EditLevel3.txt in the working directory; only
                // whether the file exists is checked, not what it holds.
                customLevels[i] = "Custom Level " + (i + 1) + (File.Exists("EditLevel" + (i + 1) + ".txt") ? ": saved" : ": empty");
                customLevelTexts[i] = CustomTextClass.TextToImage(customLevels[i], Color.White);
            }
        }

        public static void Update(GameTime gameTime)
        {
            buttonManager.Update(gameTime);

            // Only one button acts in a frame, and the editor button is checked first.
            if (editorButton.buttonPressed)
            {
                // Cleared here because a button without toggle sets the flag true and never clears
                // it.
                editorButton.buttonPressed = false;
                GameManager.GoToEdit(20, 14);
            }
            else if (quitButton.buttonPressed)
            {
                quitButton.buttonPressed = false;
                GameManager.game.Exit();
            }
        }

        public static void Draw(SpriteBatch sb)
        {
            buttonManager.Draw(sb);

            for (int i = 0; i < customLevelTexts.Length; i++)
                sb.Draw(customLevelTexts[i], new Vector2(Constants.BoxWidth * 23 - customLevelTexts[i].Width / 2, Constants.BoxWidth * (13 + i * 3)), Color.White);
        }
    }
}
