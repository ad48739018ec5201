using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace SyraLin.Objects.Sound_Schemes
{
    /// <summary>
    /// The named sets of sounds the operator can switch between, kept in SoundSchemes.xml under
    /// Personal/SyraLin. The first run makes a "Default" scheme from the sounds in Settings.
    /// </summary>
    public class SoundScheme
    {
        public static ArrayList _Scheme = new ArrayList();

        private static string SchemeFile
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SyraLin"), "SoundSchemes.xml"); }
        }

        public static void CreateSoundScheme()
        {
            _Scheme = new ArrayList();
            if (File.Exists(SchemeFile))
            {
                using (FileStream stream = File.OpenRead(SchemeFile))
                {
                    _Scheme.AddRange((SchemeObject[])new XmlSerializer(typeof(SchemeObject[])).Deserialize(stream));
                }
            }
            if (_Scheme.Count == 0)
            {
                SchemeObject item = FromSettings(new SchemeObject(), 0, "Default");
                item.selected = true;
                _Scheme.Add(item);
                Save();
            }
        }

        /// <summary>
        /// Makes the scheme at index the selected one and returns it; null for an index out of range.
        /// </summary>
        public static SchemeObject SchemeChanged(int index)
        {
            if (index < 0 || index >= _Scheme.Count) return null;
            for (int i = 0; i < _Scheme.Count; i++)
                ((SchemeObject)_Scheme[i]).selected = (i == index);
            Save();
            return (SchemeObject)_Scheme[index];
        }

        /// <summary>
        /// Stores the sounds now in Settings as the scheme at index under the given name; an index
        /// out of range adds a new scheme.
        /// </summary>
        public static void SaveScheme(int index, string name)
        {
            if (index < 0 || index >= _Scheme.Count)
                _Scheme.Add(FromSettings(new SchemeObject(), _Scheme.Count, name));
            else
                FromSettings((SchemeObject)_Scheme[index], index, name);
            Save();
        }

        private static SchemeObject FromSettings(SchemeObject item, int index, string name)
        {
            item.index = index;
            item.name = name;
            item.incomingsound = Settings.strIncomingSounds;
            item.outgoingsound = Settings.strOutgoingSounds;
            item.entersound = Settings.strEnterSounds;
            item.exitsound = Settings.strExitSounds;
            item.callsound = Settings.strCallSound;
            item.callbacksound = Settings.strCallBackSound;
            item.webvisitorsound = Settings.strWebVisitorSound;
            return item;
        }

        private static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SchemeFile));
            using (FileStream stream = File.Create(SchemeFile))
            {
                new XmlSerializer(typeof(SchemeObject[])).Serialize(stream, (SchemeObject[])_Scheme.ToArray(typeof(SchemeObject)));
            }
        }
    }
}
