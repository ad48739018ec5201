using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;

namespace SyraLin.UserControls.FOD_Controls
{
    /// <summary>
    /// One cached page thumbnail, keyed by the page URL.
    /// </summary>
    public class ImageObject
    {
        public string Key;
        public int WebsiteID;

        [XmlIgnore]
        public Image Thumbnail;

        /// <summary>
        /// The thumbnail as PNG bytes, the form it takes in the cache file.
        /// </summary>
        public byte[] ThumbnailData
        {
            get { return Thumbnail == null ? null : Globals.ImageToByteArray(Thumbnail); }
            set { Thumbnail = value == null ? null : Image.FromStream(new MemoryStream(value)); }
        }
    }

    public class ThumbnailList
    {
        [XmlArrayItem("Thumbnail", typeof(ImageObject))]
        public ArrayList Images = new ArrayList();
    }

    /// <summary>
    /// The page thumbnails seen so far. While Settings.boolCacheThumbnails is on, the list is kept
    /// in Thumbnails.xml in the thumbnails folder and read back by LoadXMLDocument.
    /// </summary>
    public class ThumbnailSerializer
    {
        public static ThumbnailList ThumbnailArray = new ThumbnailList();
        private static readonly object _Lock = new object();

        private static string CacheFile
        {
            get { return Path.Combine(Settings.strSaveThumbnailsToLocation, "Thumbnails.xml"); }
        }

        public static void LoadXMLDocument()
        {
            lock (_Lock)
            {
                if (!File.Exists(CacheFile)) return;
                using (FileStream stream = File.OpenRead(CacheFile))
                {
                    ThumbnailArray = (ThumbnailList)new XmlSerializer(typeof(ThumbnailList)).Deserialize(stream);
                }
            }
        }

        private static void Save()
        {
            if (!Settings.boolCacheThumbnails) return;
            Directory.CreateDirectory(Settings.strSaveThumbnailsToLocation);
            using (FileStream stream = File.Create(CacheFile))
            {
                new XmlSerializer(typeof(ThumbnailList)).Serialize(stream, ThumbnailArray);
            }
        }

        private static ImageObject Find(string key)
        {
            if (ThumbnailArray.Images == null) ThumbnailArray.Images = new ArrayList();
            foreach (ImageObject item in ThumbnailArray.Images)
            {
                if (item.Key == key) return item;
            }
            return null;
        }

        public static bool KeyExists(string key)
        {
            lock (_Lock) return Find(key) != null;
        }

        /// <summary>
        /// Stores the thumbnail under the key, replacing any earlier one.
        /// </summary>
        public static void AddThumbnail(string key, Image thumbnail, int websiteID)
        {
            lock (_Lock)
            {
                ImageObject item = Find(key);
                if (item == null)
                {
                    item = new ImageObject();
                    item.Key = key;
                    ThumbnailArray.Images.Add(item);
                }
                item.Thumbnail = thumbnail;
                item.WebsiteID = websiteID;
                Save();
            }
        }

        /// <summary>
        /// A copy of the stored thumbnail at the given size, or null when there is none.
        /// </summary>
        public static Image GetSizedThumbnailImage(string key, Size size)
        {
            lock (_Lock)
            {
                ImageObject item = Find(key);
                if (item == null || item.Thumbnail == null) return null;
                return SysImage.ResizeImage(item.Thumbnail, size);
            }
        }

        public static void RemoveByKey(string key)
        {
            lock (_Lock)
            {
                ImageObject item = Find(key);
                if (item == null) return;
                ThumbnailArray.Images.Remove(item);
                Save();
            }
        }
    }
}
