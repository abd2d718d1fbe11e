/*
 * Holds every texture the screens draw as public static fields, all filled in one pass at load.
 */
using Microsoft.Xna.Framework.Graphics;
using System.IO;
using System.Reflection;

namespace DorlaRen
{
    static class SpriteClass
    {
        public static Texture2D Infobutton, PlayerButton, WallButton, FloorButton, BlindButton, RectilinearButton, HunterButton,
            SplitButton, BomberButton, SuperButton, EatButton, BombButton, ShooterButton, MirrorDown, MirrorUp, MirrorLeft,
            MirrorRight, ClearButton, DoneButton, ExitButton, UpButton, DownButton, KeyLockButton, StarButton, KeyButton,
            LockButton, FoodButton, CheckButton, OneButton, TwoButton, ThreeButton, GUIDButton, Frame, Blank, Ho;

        /// <summary>
        /// Loads each texture from the PNG of the same name in the content folder.
        /// </summary>
        public static void Load(GraphicsDevice graphicsDevice, string contentFolder)
        {
            // With no flags, GetFields returns the public static fields, so each field needs a PNG
            // of exactly its name; a missing file makes loading throw and stops there. A new
            // public field adds one more file to load.
            foreach (FieldInfo field in typeof(SpriteClass).GetFields())
                field.SetValue(null, Texture2D.FromFile(graphicsDevice, Path.Combine(contentFolder, field.Name + ".png")));
        }
    }
}
