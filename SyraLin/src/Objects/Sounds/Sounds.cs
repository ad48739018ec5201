/*
 * Plays notification sounds through the Windows multimedia PlaySound API, picking the sound file
 * from Settings according to the type passed to the constructor. Sound effects and miscellaneous
 * sounds start asynchronously and play once, chat types play nothing, and phone ringing loops
 * until StopPlay is called. bPhoneRingStarted records whether a ringing sound was started through
 * Play.
 */
using System;
using System.Runtime.InteropServices;

namespace SyraLin.Objects.Sounds
{
    class Sounds
    {
        public enum SoundType
        {
            operChat=1,
            chatUserChat=2,
            phoneRinging=3,
            soundEffects=4,
            miscSounds=5
        }
        /// <summary>
        /// Read only by the constructor's switch to pick which sound to play.
        /// </summary>
        SoundType _Type;
        [Flags]
        public enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_APPLICATION = 0x0080,
            SND_NOWAIT = 0x00002000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004
        }

        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern bool PlaySound(string filename, int hmodule, int dword);
        /// <summary>
        /// Set by Play once PlaySound returns without throwing, and cleared by StopPlay.
        /// </summary>
        public bool bPhoneRingStarted=false;
        public Sounds(SoundType type)
        {
            _Type = type;
            switch (_Type)
            {
                // These two cases call PlaySound directly instead of Play, so bPhoneRingStarted
                // stays false for them.
                case SoundType.soundEffects :         
                    PlaySound(Settings.strSoundEffects, 0, (int)PlaySoundFlags.SND_ASYNC);
                    break;
                case SoundType.miscSounds:
                    PlaySound(Settings.strMiscSounds, 0, (int)PlaySoundFlags.SND_ASYNC);
                    break;
                case SoundType.phoneRinging:
                    // An empty callback sound falls back to the general call sound; SND_LOOP keeps
                    // the ring repeating until StopPlay stops it.
                    if (Settings.strCallBackSound == "")
                    {
                        Play(Settings.strCallSound, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_ASYNC);
                    }
                    else
                    {
                        Play(Settings.strCallBackSound, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_ASYNC);
                    }
                 
                    break;
                // Chat types play no sound.
                case SoundType.operChat:
                case SoundType.chatUserChat:
                    break;
            }
            
            

            
        }
        public void StopPlay()
        {
            try
            {
                // A null sound name tells PlaySound to stop whatever sound is currently playing,
                // including a looping ring.
                PlaySound(null, 0, (int)PlaySoundFlags.SND_FILENAME);
                if(bPhoneRingStarted)
                {
                    bPhoneRingStarted = false;
                }
            }
            catch
            {
            }
   
        }
        private void Play(string strFileName, PlaySoundFlags soundFlags)
        {
            try
            {
                // Any exception is swallowed, and the flag is then left unchanged.
                PlaySound(strFileName, 0, (int)soundFlags);
                bPhoneRingStarted = true;
            }
            catch
            {
            }
        }
    }
}
