// Stand-in for the HtmlSnap2 COM page renderer in SyraLin's build. No browser engine is at hand,
// so a snap is a plain blank page-sized picture. It writes no text: SyraLin snaps on a timer thread,
// and Mono's libgdiplus corrupts its heap when text is drawn on two threads at once.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace HtmlSnap2
{
    public enum HTMLSNAPSTATUS { LOADING, COMPLETE, FAILED }

    public class CHtmlSnap
    {
        const int Width = 320, Height = 240;
        Bitmap _snap;

        // The licence code is accepted unchecked; no page loads here, so scripts, ActiveX and the
        // render delay have nothing to act on.
        public void SetCode(string licenseCode) { }
        public void EnableScript(int enable) { }
        public void EnableActiveX(int enable) { }
        public void SetDelayTime(int milliseconds) { }

        /// <summary>Makes the blank snap; the URL and the frames to take have no meaning here.</summary>
        public void SnapUrl(string url, string frames)
        {
            Clear();
            _snap = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(_snap))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>The last snap encoded in the format named by the extension (".gif", ".png", ".jpg", ".bmp").</summary>
        public byte[] GetImageBytes(string extension)
        {
            if (_snap == null) throw new InvalidOperationException("No page has been snapped.");
            ImageFormat format;
            switch ((extension ?? "").TrimStart('.').ToLowerInvariant())
            {
                case "png": format = ImageFormat.Png; break;
                case "jpg": case "jpeg": format = ImageFormat.Jpeg; break;
                case "bmp": format = ImageFormat.Bmp; break;
                default: format = ImageFormat.Gif; break;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                _snap.Save(ms, format);
                return ms.ToArray();
            }
        }

        public void Clear()
        {
            if (_snap != null) _snap.Dispose();
            _snap = null;
        }
    }

    public class CHtmlSnapClass : CHtmlSnap { }
}

// A namespace of the renderer's family that SyraLin's settings window names only in a using line.
namespace HtmlSnapshot { internal class NamespaceMarker { } }
