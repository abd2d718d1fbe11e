using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DorlaRen
{
    /// <summary>
    /// One cell of the editor's board. Its value is one character of the saved level.
    /// </summary>
    class Box
    {
        public Rectangle hitbox;
        private Color color;

        public char Value { get; private set; }

        public Box(Rectangle hitbox, char value, Color color)
        {
            this.hitbox = hitbox;
            Value = value;
            this.color = color;
        }

        public void NewValue(char value)
        {
            Value = value;
        }

        /// <summary>
        /// The board is handed in for placements that depend on other cells; none do yet.
        /// </summary>
        public void NewValue(char value, Box[,] board)
        {
            NewValue(value);
        }

        public void Draw(SpriteBatch sb)
        {
            // Floor shows the tint ClearBoard gave it, the border a darker grey, and every piece
            // the sprite of the palette button that places it.
            switch (Value)
            {
                case 'F':
                    sb.Draw(SpriteClass.Blank, hitbox, color);
                    break;
                case 'Q':
                    sb.Draw(SpriteClass.Blank, hitbox, Color.DimGray);
                    break;
                default:
                    sb.Draw(Sprite(Value), hitbox, Color.White);
                    break;
            }
        }

        private static Texture2D Sprite(char value)
        {
            switch (value)
            {
                case 'W': return SpriteClass.WallButton;
                case 'P': return SpriteClass.PlayerButton;
                case 'B': return SpriteClass.BlindButton;
                case 'H': return SpriteClass.HunterButton;
                case 'R': return SpriteClass.RectilinearButton;
                case 'M': return SpriteClass.SplitButton;
                case 'E': return SpriteClass.BomberButton;
                case '1': return SpriteClass.SuperButton;
                case '2': return SpriteClass.EatButton;
                case '3': return SpriteClass.BombButton;
                case '4': return SpriteClass.ShooterButton;
                case 'K': return SpriteClass.KeyButton;
                case 'L': return SpriteClass.LockButton;
                case 'S': return SpriteClass.FoodButton;
                default: return SpriteClass.Blank;
            }
        }
    }
}
