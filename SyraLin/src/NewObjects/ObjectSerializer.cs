using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using SyraLin.Objects;

namespace SyraLin.NewObjects.ObjectSerializer
{
    public enum SerializedFormat
    {
        /// <summary>An XML document written by XmlSerializer.</summary>
        Document
    }

    /// <summary>
    /// Loads and saves an object as an XML file in a folder under a special folder, e.g.
    /// Personal/SyraLin/Settings.xml.
    /// </summary>
    public class ObjectXMLSerializer<T> where T : class
    {
        private static string PathOf(Environment.SpecialFolder folder, string subFolder, string fileName)
        {
            return Path.Combine(Path.Combine(Environment.GetFolderPath(folder), subFolder), fileName);
        }

        /// <summary>
        /// The stored object, or null when there is no such file.
        /// </summary>
        public static T Load(Environment.SpecialFolder folder, SerializedFormat format, string subFolder, string fileName)
        {
            string path = PathOf(folder, subFolder, fileName);
            if (!File.Exists(path)) return null;
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save(T item, Environment.SpecialFolder folder, SerializedFormat format, string subFolder, string fileName)
        {
            string path = PathOf(folder, subFolder, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, item);
            }
        }
    }

    /// <summary>
    /// The objects clSettings keeps in Settings.xml.
    /// </summary>
    public class SearializedObjects
    {
        public class oSetting
        {
            public string SettingName;
            public string SettingValue;
            public string SettingDescription;
        }

        public class oUserLogin
        {
            public string UserEmail;
            public string UserPassword;
            public bool LastUsed;
            public TreeItem.Item_Type LoginType;
        }

        public class oDefaultSettings
        {
            [XmlArrayItem("Setting", typeof(oSetting))]
            public ArrayList DefaultSettings = new ArrayList();
            [XmlArrayItem("UserLogin", typeof(oUserLogin))]
            public ArrayList UserLogins = new ArrayList();
        }
    }
}
