using Microsoft.Xna.Framework.Audio;
using System.Collections.Generic;
using System.IO;

namespace DorlaRen
{
    static class AudioManager
    {
        private static Dictionary<string, SoundEffect> soundEffects = new Dictionary<string, SoundEffect>();

        /// <summary>
        /// Loads every WAV file of the content folder under its name without the extension.
        /// </summary>
        public static void Load(string contentFolder)
        {
            foreach (string file in Directory.GetFiles(contentFolder, "*.wav"))
                soundEffects[Path.GetFileNameWithoutExtension(file)] = SoundEffect.FromFile(file);
        }

        public static void PlaySoundEffect(string name)
        {
            soundEffects[name].Play();
        }
    }
}
