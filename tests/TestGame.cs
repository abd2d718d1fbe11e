using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace DorlaRen.Tests
{
    /// <summary>
    /// Starts the game once, on a thread of its own that holds the graphics context, and drives
    /// it there by setting KeyMouseReader's state and calling GameManager.Update.
    /// </summary>
    static class TestGame
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static TestGame()
        {
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory("dorlaren").FullName);
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action test)
        {
            ExceptionDispatchInfo failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        if (GameManager.game == null)
                        {
                            new Game1().RunOneFrame();
                            startState = GameManager.currentState;
                            startEditor = GameManager.levelEditor;
                        }
                        test();
                    }
                    catch (Exception e)
                    {
                        failure = ExceptionDispatchInfo.Capture(e);
                    }
                    done.Set();
                });
                done.Wait();
            }
            failure?.Throw();
        }

        public static GameManager.GameState startState;
        public static LevelEditor startEditor;

        public static LevelEditor Editor => GameManager.levelEditor;

        /// <summary>
        /// A fresh editor of the default size, past its half second of ignored board input.
        /// </summary>
        public static void NewEditor()
        {
            GameManager.GoToEdit(20, 14);
            Frame(Point.Zero, false);
        }

        public static void Frame(Point mouse, bool leftDown, params Keys[] keys)
        {
            KeyMouseReader.oldKeyState = KeyMouseReader.keyState;
            KeyMouseReader.oldMouseState = KeyMouseReader.mouseState;
            KeyMouseReader.keyState = new KeyboardState(keys);
            KeyMouseReader.mouseState = new MouseState(mouse.X, mouse.Y, 0, leftDown ? ButtonState.Pressed : ButtonState.Released,
                ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            GameManager.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1)));
        }

        /// <summary>
        /// Presses for two frames, as a person's click lasts, then releases.
        /// </summary>
        public static void Click(Point point)
        {
            Frame(point, true);
            Frame(point, true);
            Frame(point, false);
        }

        public static void Click(string button) => Click(Get<Button>(button).hitbox.Center);

        public static void Press(Keys key)
        {
            Frame(Point.Zero, false, key);
            Frame(Point.Zero, false);
        }

        /// <summary>
        /// Paints what the key and lock win condition needs: a player, a key and a lock in row 2.
        /// </summary>
        public static void PaintPlayerKeyAndLock()
        {
            Press(Keys.P);
            Click(Cell(2, 2));
            Press(Keys.K);
            Click(Cell(3, 2));
            Press(Keys.L);
            Click(Cell(4, 2));
        }

        public static Point Cell(int i, int j) => Get<Box[,]>("array")[i, j].hitbox.Center;

        /// <summary>
        /// What SaveBoard writes of the board now: its rows, then the settings line. The
        /// confirmation popup it opens is closed again.
        /// </summary>
        public static string[] Saved()
        {
            typeof(LevelEditor).GetMethod("SaveBoard", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Editor, new object[] { "board.txt" });
            Click("confirmSaveButton");
            Frame(Point.Zero, false);
            return File.ReadAllLines("board.txt");
        }

        /// <summary>
        /// A private field of the editor, the current one unless another is given, or a static
        /// one of LevelEditor.
        /// </summary>
        public static T Get<T>(string field, LevelEditor editor = null) =>
            (T)typeof(LevelEditor).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(editor ?? Editor);

        /// <summary>
        /// Whether the image holds the same pixels as the text drawn in that colour.
        /// </summary>
        public static bool Shows(RenderTarget2D image, string text, Color color)
        {
            RenderTarget2D expected = CustomTextClass.TextToImage(text, color);
            if (image == null || image.Bounds != expected.Bounds)
                return false;
            Color[] shown = new Color[image.Width * image.Height];
            Color[] wanted = new Color[shown.Length];
            image.GetData(shown);
            expected.GetData(wanted);
            return shown.AsSpan().SequenceEqual(wanted);
        }
    }
}
