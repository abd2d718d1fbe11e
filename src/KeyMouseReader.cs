/*
 * Holds this frame's and last frame's keyboard and mouse states so callers can tell a new press
 * from one still held down.
 */
using Microsoft.Xna.Framework.Input;

namespace DorlaRen
{
    static class KeyMouseReader
    {
        public static KeyboardState keyState, oldKeyState;
        public static MouseState mouseState, oldMouseState;

        public static bool KeyPressed(Keys key)
        {
            // True only on the frame the key goes down, so holding a key counts as one press.
            return keyState.IsKeyDown(key) && oldKeyState.IsKeyUp(key);
        }

        public static bool LeftClick()
        {
            // Like KeyPressed, this is true only on the first frame the button is down.
            return mouseState.LeftButton == ButtonState.Pressed && oldMouseState.LeftButton == ButtonState.Released;
        }

        public static bool LeftMouseDown()
        {
            // Unlike LeftClick, true on every frame the button is held.
            return mouseState.LeftButton == ButtonState.Pressed;
        }

        /// <summary>
        /// Called once a frame, before anything reads the input.
        /// </summary>
        public static void Update()
        {
            // The old states are shifted before the new ones are read. Before the first call both
            // hold defaults, so nothing counts as pressed.
            oldKeyState = keyState;
            oldMouseState = mouseState;
            keyState = Keyboard.GetState();
            mouseState = Mouse.GetState();
        }
    }
}
