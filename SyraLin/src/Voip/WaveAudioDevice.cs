/*
 * Describes an audio output device by a numeric id and a display name. The parameterless base
 * constructor sets id to uint.MaxValue and the name "Windows Default". WaveOutDevice builds named
 * devices from a WAVEOUTCAPS record's szPname. Its parameterless constructor is private, so
 * callers reach the default device only through Default, which creates one instance on first read
 * and returns that same instance afterward.
 */
using SyraLin.Api;

namespace SyraLin.Voip
{
    public abstract class WaveAudioDevice
    {
        private uint id;
        private string name;

        public WaveAudioDevice()
        {
            id = uint.MaxValue;
            name = "Windows Default";
        }

        public WaveAudioDevice(uint deviceId, string deviceName)
        {
            id = deviceId;
            name = deviceName;
        }

        public uint Id { get { return id; } }
        public string Name { get { return name; } }

        /// <summary>
        /// Returns only Name, so a device shown as text appears by its display name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    public class WaveOutDevice : WaveAudioDevice
    {
        private static WaveOutDevice defaultDevice;
        public static WaveOutDevice Default
        {
            get
            {
                if (defaultDevice == null)
                {
                    defaultDevice = new WaveOutDevice();
                }
                return defaultDevice;
            }
        }

        private WaveOutDevice()
            :base()
        {
        }

        public WaveOutDevice(uint deviceId, WAVEOUTCAPS waveOutCaps)
            : base(deviceId, waveOutCaps.szPname)
        {
        }
    }
}
