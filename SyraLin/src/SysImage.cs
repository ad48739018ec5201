using System.Drawing;
using System.Drawing.Drawing2D;

namespace SyraLin
{
    public class SysImage
    {
        /// <summary>
        /// A new bitmap of the given size with the image drawn stretched into it.
        /// </summary>
        public static Image ResizeImage(Image image, Size size)
        {
            Bitmap result = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, size.Width, size.Height);
            }
            return result;
        }

        /// <summary>
        /// Makes the image's background colour (its bottom-left pixel) transparent, in place when
        /// it is a bitmap, and returns it.
        /// </summary>
        public static Image SetImageTransparent(Image image)
        {
            if (image == null) return null;
            Bitmap bitmap = image as Bitmap ?? new Bitmap(image);
            bitmap.MakeTransparent();
            return bitmap;
        }
    }
}
