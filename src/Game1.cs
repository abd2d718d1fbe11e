/*
 * Runs the frame loop. Content is loaded from the Content folder beside the program. Each frame
 * then reads input, lets GameManager update the current screen, and draws that screen on black
 * inside one sprite batch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.IO;

namespace DorlaRen
{
    class Game1 : Game
    {
        public GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            IsMouseVisible = true;
            // GameManager reaches the game through this field to resize the window and to exit.
            GameManager.game = this;
        }

        protected override void LoadContent()
        {
            string contentFolder = Path.Combine(AppContext.BaseDirectory, "Content");

            spriteBatch = new SpriteBatch(GraphicsDevice);
            SpriteClass.Load(GraphicsDevice, contentFolder);
            CustomTextClass.Load(GraphicsDevice, Path.Combine(contentFolder, "DejaVuSans.ttf"));
            AudioManager.Load(contentFolder);

            // The menu's buttons and texts need the textures and font loaded just above, so these
            // calls come last; the program starts in a 20 by 14 editor, not in the menu.
            Menu.InitializeMenu();
            GameManager.GoToEdit(20, 14);
        }

        protected override void Update(GameTime gameTime)
        {
            // Input must be read before the screens run, because clicks and key presses are found
            // by comparing with the previous frame.
            KeyMouseReader.Update();
            GameManager.Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            GameManager.Draw(spriteBatch);
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
