using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DorlaRen
{
    class Button
    {
        public Rectangle hitbox;
        public bool buttonPressed;

        private Texture2D texture;
        private float delay;
        private float timeSincePress;
        private bool toggle;

        /// <summary>
        /// Centres the button on the position, at the texture's size.
        /// </summary>
        public Button(Texture2D texture, Vector2 position, float delay = 0f)
            : this(texture, position.ToPoint() - texture.Bounds.Center, texture.Bounds.Size, delay)
        {
        }

        /// <summary>
        /// Places the top-left corner at the position, at the texture's size. A toggle button
        /// flips buttonPressed on each click, and nothing else clears it.
        /// </summary>
        public Button(Texture2D texture, Point position, float delay, bool toggle = false)
            : this(texture, position, texture.Bounds.Size, delay)
        {
            this.toggle = toggle;
        }

        /// <summary>
        /// The delay is the seconds the button waits after a press before it takes another click.
        /// </summary>
        public Button(Texture2D texture, Point position, Point size, float delay)
        {
            this.texture = texture;
            hitbox = new Rectangle(position, size);
            this.delay = delay;
            timeSincePress = delay;
        }

        public void Update(GameTime gameTime)
        {
            timeSincePress += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (timeSincePress >= delay && KeyMouseReader.LeftClick() && hitbox.Contains(KeyMouseReader.mouseState.Position))
            {
                timeSincePress = 0;
                buttonPressed = !toggle || !buttonPressed;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            // A ticked toggle stays pressed, and shows it darker.
            sb.Draw(texture, hitbox, buttonPressed ? Color.Gray : Color.White);
        }
    }
}
