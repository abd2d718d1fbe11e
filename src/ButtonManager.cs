/*
 * Keeps a list of buttons and passes each frame's update and draw to them in the order they were
 * added. Clear drops them all, so a screen can rebuild its set from nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace DorlaRen
{
    class ButtonManager
    {
        private List<Button> buttons = new List<Button>();

        public void Add(Button[] newButtons)
        {
            buttons.AddRange(newButtons);
        }

        public void Clear()
        {
            buttons.Clear();
        }

        public void Update(GameTime gameTime)
        {
            foreach (Button button in buttons)
                button.Update(gameTime);
        }

        public void Draw(SpriteBatch sb)
        {
            foreach (Button button in buttons)
                button.Draw(sb);
        }
    }
}
