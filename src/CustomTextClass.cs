/*
 * Renders a line of text to an image once, so screens can draw it each frame or use it as a button
 * texture. Load must run before TextToImage, since it keeps the graphics device, a sprite batch of
 * its own and the font.
 */
using FontStashSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.IO;

namespace DorlaRen
{
    static class CustomTextClass
    {
        private static GraphicsDevice graphicsDevice;
        private static SpriteBatch spriteBatch;
        private static SpriteFontBase font;

        public static void Load(GraphicsDevice device, string fontFile)
        {
            graphicsDevice = device;
            spriteBatch = new SpriteBatch(device);
            FontSystem fontSystem = new FontSystem();
            fontSystem.AddFont(File.ReadAllBytes(fontFile));
            // Every text image uses this one font at size 18.
            font = fontSystem.GetFont(18);
        }

        /// <summary>
        /// Draws the text in the colour onto a transparent image of the text's size.
        /// </summary>
        public static RenderTarget2D TextToImage(string text, Color color)
        {
            Vector2 size = font.MeasureString(text);
            // Rounds the measured size up so the edge of the last glyph is not cut off; a width of
            // 12.3 becomes 13 pixels.
            RenderTarget2D image = new RenderTarget2D(graphicsDevice, (int)Math.Ceiling(size.X), (int)Math.Ceiling(size.Y));

            graphicsDevice.SetRenderTarget(image);
            graphicsDevice.Clear(Color.Transparent);
            spriteBatch.Begin();
            spriteBatch.DrawString(font, text, Vector2.Zero, color);
            spriteBatch.End();
            // Points drawing back at the back buffer; without this, the next frame's drawing would
            // land in this image.
            graphicsDevice.SetRenderTarget(null);

            return image;
        }
    }
}
