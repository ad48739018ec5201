/*
 * Renders web pages to thumbnail images with the CHtmlSnap component, caches them through
 * ThumbnailSerializer, and shows them in picture boxes or grid image cells. LoadThumbnailList
 * stores a list that maps control names to URLs, then starts a one-second timer; its Elapsed
 * handler disables the timer, snaps or loads each thumbnail, and raises ThumbnailCompleted.
 * GetThumbnailImage does the same work for one URL synchronously and returns the image.
 * snapAsync_OnStatus handles a finished snap held in the snapAsync field, choosing its target by
 * which of ImageCell and RibbonFormObject are set. The Refresh helpers move every UI update onto
 * the owning control's thread.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;
using Crownwood.DotNetMagic.Forms;
using System.Threading;
using HtmlSnap2;
using System.Drawing;
using System.Collections;
using System.Timers;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using SyraLin;
using SyraLin.UserControls;
using SyraLin.UserControls.FOD_Controls;
namespace SyraLin.Objects.Thumbnail_Image
{
    public class HTMLToImage
    {
        #region Declarations
        protected Thread _threadThumb;
        protected System.Timers.Timer _timerThumbs;
        protected CHtmlSnapClass snapAsync;
        /// <summary>
        /// Keys are control names ("picBrowserPreview" or names containing "picPage") and values
        /// are the URLs to snap; entries with an empty URL are skipped.
        /// </summary>
        protected SortedList ThumbsToShow = null;
        /// <summary>
        /// PicBox, ImageCell, url and WebsiteID describe the target of the asynchronous snap that
        /// snapAsync_OnStatus finishes.
        /// </summary>
        protected PictureBox PicBox = null;
        protected DataGridViewImageCell ImageCell = null;
        protected ctlGridViewBrowserInfo _GridPanel;        
        protected DotNetMagicForm FormObject;
        protected Office2007RibbonForm RibbonFormObject;
        protected string url;
        protected int WebsiteID;

        public delegate void dgThumbnailCompleted();
        protected delegate void dgRefreshePicBox(PictureBox picbox, System.Drawing.Image image, string _url);
        public delegate void dgThumbnailAPINotRegistered();

        protected event dgRefreshePicBox RefreshPicBox;
        /// <summary>
        /// Raised after the timer pass ends and after an asynchronous snap completes.
        /// </summary>
        public event dgThumbnailCompleted ThumbnailCompleted;
        public event dgThumbnailAPINotRegistered ThumbnailAPINotRegistered;
        #endregion
       

        public HTMLToImage()
        {

        }
        /// <summary>
        /// Drops the list and target references, clears the snap component, stops the timer and
        /// ends the worker thread. It runs at the end of GetThumbnailImage and after a completed
        /// asynchronous snap, so an instance holds no usable state after either of those.
        /// </summary>
        public void Dispose()
        {
            
            try
            {
                PicBox= null;
                ThumbsToShow = null;
                if(snapAsync!=null){
                    snapAsync.Clear();
                }
                snapAsync = null;
                if (_timerThumbs != null)
                {
                    _timerThumbs.Stop();
                    _timerThumbs.Elapsed -= null;
                    _timerThumbs = null;
                }
                _timerThumbs = null;
                if (_threadThumb != null)
                {
                    // The thread only calls Timer.Start, which returns at once, so the thread has
                    // normally ended before this point.
                    _threadThumb.Abort();
                }
                _threadThumb = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// When called off the UI thread, this re-invokes itself through _GridPanel.Invoke, which
        /// waits for the UI thread to run it. On the UI thread it sets the image, shows the box and
        /// stores the URL in Tag. A null picbox throws here, and the catch swallows it.
        /// </summary>
        private void HTMLToImage_RefreshPicBox(PictureBox picbox, System.Drawing.Image image, string _url)
        {
            try
            {
                if (_GridPanel.InvokeRequired)
                {
                    dgRefreshePicBox MyDelegate = (dgRefreshePicBox)HTMLToImage_RefreshPicBox;
                    _GridPanel.Invoke(MyDelegate, new object[] { picbox, image, _url });
                }
                else
                {
                    picbox.BackgroundImage = image;
                    picbox.Visible = true;
                    picbox.Tag = _url;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Same marshalling as HTMLToImage_RefreshPicBox, but through FormObject, and a null picbox
        /// is ignored.
        /// </summary>
        private void HTMLToImage_Form_RefreshPicBox(PictureBox picbox, System.Drawing.Image image, string _url)
        {
            try
            {
                if (FormObject.InvokeRequired)
                {
                    dgRefreshePicBox MyDelegate = (dgRefreshePicBox)HTMLToImage_Form_RefreshPicBox;
                    FormObject.Invoke(MyDelegate, new object[] { picbox, image, _url });
                }
                else
                {
                    if (picbox != null)
                    {
                        picbox.BackgroundImage = image;
                        picbox.Visible = true;
                        picbox.Tag = _url;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Same as the Form variant, but marshals through RibbonFormObject.
        /// </summary>
        private void HTMLToImage_RibbonForm_RefreshPicBox(PictureBox picbox, System.Drawing.Image image, string _url)
        {
            try
            {
                if (RibbonFormObject.InvokeRequired)
                {
                    dgRefreshePicBox MyDelegate = (dgRefreshePicBox)HTMLToImage_RibbonForm_RefreshPicBox;
                    RibbonFormObject.Invoke(MyDelegate, new object[] { picbox, image, _url });
                }
                else
                {
                    if (picbox != null)
                    {
                        picbox.BackgroundImage = image;
                        picbox.Visible = true;
                        picbox.Tag = _url;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Marshals through FormObject and sets the cell value and Tag only while the ImageCell
        /// field is non-null.
        /// </summary>
        private void HTMLToImage_Form_RefreshImageCell(DataGridViewImageCell imagecell, System.Drawing.Image image, string _url)
        {
            try
            {
                if (FormObject.InvokeRequired)
                {
                    Action<DataGridViewImageCell, System.Drawing.Image, string> MyDelegate = HTMLToImage_Form_RefreshImageCell;
                    FormObject.Invoke(MyDelegate, new object[] { imagecell, image, _url });
                }
                else
                {
                    if (ImageCell != null)
                    {
                        imagecell.Value = image;

                        imagecell.Tag = _url;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Timers.Timer raises Elapsed on a thread-pool thread, which is why the refresh helpers
        /// use Invoke. Setting Enabled already starts the timer, and the thread at lowest priority
        /// then calls Start on it as well. Any setup failure is swallowed.
        /// </summary>
        public void LoadThumbnailList(SortedList _ThumbsToShow, ctlGridViewBrowserInfo parent, int _WebsiteID)
        {
            try
            {
                WebsiteID = _WebsiteID;
                ThumbsToShow = _ThumbsToShow;
                _GridPanel = parent;
                _timerThumbs = new System.Timers.Timer(1000d);
                _timerThumbs.Elapsed += new System.Timers.ElapsedEventHandler(_timerThumbs_Elapsed);
                _timerThumbs.Enabled = true;
                _threadThumb = new Thread(_timerThumbs.Start);
                _threadThumb.Priority = ThreadPriority.Lowest;
                _threadThumb.Start();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Elapsed can fire again every 1000 ms while this long loop runs, so the timer is disabled
        /// first to keep later ticks from starting a second pass.
        /// </summary>
        private void _timerThumbs_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (_timerThumbs != null)
                {
                    _timerThumbs.Enabled = false;
                }
                // For each entry, a key of "picBrowserPreview" targets the preview box. A key such
                // as "picPage3" contains "picPage" and targets the box with that name inside the
                // visited-pages panel. Any other key only creates and clears a snap object.
                for (int i = 0; i < ThumbsToShow.Count; i++)
                {
                    if (ThumbsToShow.GetByIndex(i).ToString() != string.Empty)
                    {
                        CHtmlSnap _snapAsync = new CHtmlSnap();
                        MemoryStream imageBytes = null;
                        if (ThumbsToShow.GetKey(i).ToString() == "picBrowserPreview")
                        {
                            // On a cache hit, the stored image is resized to the box and no snap
                            // is taken.
                            if (ThumbnailSerializer.KeyExists(ThumbsToShow.GetByIndex(i).ToString()))
                            {
                                HTMLToImage_RefreshPicBox((PictureBox)_GridPanel.Controls["picBrowserPreview"], ThumbnailSerializer.GetSizedThumbnailImage(ThumbsToShow.GetByIndex(i).ToString(), ((PictureBox)_GridPanel.Controls["picBrowserPreview"]).Size), ThumbsToShow.GetByIndex(i).ToString());
                            }
                            else
                            {
                                // Scripts and ActiveX are disabled before snapping.
                                _snapAsync.SetCode("HTMLSNAP_LICENSE_CODE");
                                _snapAsync.EnableScript(0);
                                _snapAsync.EnableActiveX(0);
                                // The delay is applied only when it is enabled and at least 1000;
                                // smaller values leave the component's own delay in place.
                                if (Settings.boolDelayThumbnail && Settings.ThumbnailDelayTime >= 1000)
                                {

                                    _snapAsync.SetDelayTime(Settings.ThumbnailDelayTime);
                                }
                                _snapAsync.SnapUrl(ThumbsToShow.GetByIndex(i).ToString(), "*");


                                // GetImageBytes returns the snap encoded as GIF, and that encoding
                                // is what gets decoded below.
                                imageBytes = new MemoryStream(_snapAsync.GetImageBytes(".gif"));
                                if (imageBytes != null)
                                {
                                    // The whole snap is stretched to the box size without keeping
                                    // its aspect ratio. For example, 1024x768 drawn into 90x65
                                    // scales x by about 0.088 and y by about 0.085.
                                    Bitmap bitmap = new Bitmap(_GridPanel.Controls["picBrowserPreview"].Width, _GridPanel.Controls["picBrowserPreview"].Height);
                                    using (Graphics gfx = Graphics.FromImage(bitmap))
                                    {
                                        gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                        gfx.DrawImage(System.Drawing.Image.FromStream(imageBytes), 0, 0, bitmap.Width, bitmap.Height);

                                    }
                                    // The full-size decoded image is cached rather than the scaled
                                    // bitmap, so GetSizedThumbnailImage can size it later for any
                                    // box.
                                    ThumbnailSerializer.AddThumbnail(ThumbsToShow.GetByIndex(i).ToString(), System.Drawing.Image.FromStream(imageBytes), WebsiteID);
                                    HTMLToImage_RefreshPicBox((PictureBox)_GridPanel.Controls["picBrowserPreview"], bitmap, ThumbsToShow.GetByIndex(i).ToString());

                                }


                            }
                        }
                        else if (ThumbsToShow.GetKey(i).ToString().IndexOf("picPage") > -1)
                        {
                            if (ThumbnailSerializer.KeyExists(ThumbsToShow.GetByIndex(i).ToString()))
                            {
                                // The box is found by name through the nesting tab control, then
                                // tab page, then panel, then the box named by the key.
                                PictureBox _PictureBoxTmp = (PictureBox)_GridPanel.Controls["tabControlGridBrowserInfo"].Controls["tabPageVisitedPages"].Controls["panelMiniImagesPagesVisited"].Controls[ThumbsToShow.GetKey(i).ToString()];
                                HTMLToImage_RefreshPicBox(_PictureBoxTmp, ThumbnailSerializer.GetSizedThumbnailImage(ThumbsToShow.GetByIndex(i).ToString(), _PictureBoxTmp.Size), ThumbsToShow.GetByIndex(i).ToString());
                                _PictureBoxTmp = null;
                            }
                            else
                            {
                                _snapAsync.SetCode("HTMLSNAP_LICENSE_CODE");
                                _snapAsync.EnableScript(0);
                                _snapAsync.EnableActiveX(0);
                                if (Settings.boolDelayThumbnail && Settings.ThumbnailDelayTime >= 1000)
                                {

                                    _snapAsync.SetDelayTime(Settings.ThumbnailDelayTime);
                                }

                                _snapAsync.SnapUrl(ThumbsToShow.GetByIndex(i).ToString(), "*");



                                imageBytes = new MemoryStream(_snapAsync.GetImageBytes(".gif"));
                                if (imageBytes != null)
                                {
                                    PictureBox _PictureBoxTmp = (PictureBox)_GridPanel.Controls["tabControlGridBrowserInfo"].Controls["tabPageVisitedPages"].Controls["panelMiniImagesPagesVisited"].Controls[ThumbsToShow.GetKey(i).ToString()];
                                    Bitmap bitmap = new Bitmap(_PictureBoxTmp.Width, _PictureBoxTmp.Height);
                                    using (Graphics gfx = Graphics.FromImage(bitmap))
                                    {
                                        gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                        gfx.DrawImage(System.Drawing.Image.FromStream(imageBytes), 0, 0, bitmap.Width, bitmap.Height);

                                    }
                                    ThumbnailSerializer.AddThumbnail(ThumbsToShow.GetByIndex(i).ToString(), System.Drawing.Image.FromStream(imageBytes), WebsiteID);
                                    HTMLToImage_RefreshPicBox(_PictureBoxTmp, bitmap, ThumbsToShow.GetByIndex(i).ToString());
                                    _PictureBoxTmp = null;
                                }

                            }
                        }
                        // The stream and snap component are released per entry, so each URL gets a
                        // fresh CHtmlSnap.
                        if (imageBytes != null)
                        {
                            imageBytes.Close();
                            imageBytes.Dispose();
                        }
                        imageBytes = null;
                        if (_snapAsync != null)
                        {
                            _snapAsync.Clear();
                        }
                        _snapAsync = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            // This sits outside the try block, so it is raised even when the loop stopped on a
            // caught exception.
            ThumbnailCompleted();
        }

        /// <summary>
        /// Returns the cached image resized to ImageSize when the URL is cached. Otherwise it snaps
        /// the URL synchronously, with no delay setting, and caches the full-size image under
        /// _WebsiteID. On any failure it returns the loading placeholder resized to ImageSize. The
        /// finally block calls Dispose, which also stops a timer and clears a list that
        /// LoadThumbnailList set on this same instance.
        /// </summary>
        public System.Drawing.Image GetThumbnailImage(string _url, System.Drawing.Size ImageSize, int _WebsiteID)
        {

            MemoryStream imageBytes = null;
            try
            {
                if (ThumbnailSerializer.KeyExists(_url))
                {
                    return ThumbnailSerializer.GetSizedThumbnailImage(_url, ImageSize);
                }

                CHtmlSnap _snapAsync = new CHtmlSnap();
                _snapAsync.SetCode("HTMLSNAP_LICENSE_CODE");
                _snapAsync.EnableScript(0);
                _snapAsync.EnableActiveX(0);
                _snapAsync.SnapUrl(_url, "*");
                Bitmap bitmap = null;

                imageBytes = new MemoryStream(_snapAsync.GetImageBytes(".gif"));
                if (imageBytes != null)
                {
                    bitmap = new Bitmap(ImageSize.Width, ImageSize.Height);
                    using (Graphics gfx = Graphics.FromImage(bitmap))
                    {
                        gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        gfx.DrawImage(System.Drawing.Image.FromStream(imageBytes), 0, 0, bitmap.Width, bitmap.Height);

                    }
                    ThumbnailSerializer.AddThumbnail(_url, System.Drawing.Image.FromStream(imageBytes), _WebsiteID);
                }
                if (bitmap != null)
                {
                    return bitmap;
                }

                else
                {
                    return SysImage.ResizeImage(global::SyraLin.Properties.Resources.loadingthumbnail, ImageSize);
                }

            }
            catch
            {
                // Failures while snapping, decoding or caching all end here with the placeholder
                // image.
                return SysImage.ResizeImage(global::SyraLin.Properties.Resources.loadingthumbnail, ImageSize);
            }
            finally
            {
                if (imageBytes != null)
                {
                    imageBytes.Close();
                    imageBytes.Dispose();
                }
                imageBytes = null;
                Dispose();
            }




        }
        /// <summary>
        /// Acts only when nCode is COMPLETE. With no ImageCell and no ribbon form, it updates
        /// PicBox through FormObject. With no ImageCell and a ribbon form, it updates PicBox
        /// through RibbonFormObject. With ImageCell set and no ribbon form, it updates the grid
        /// cell. With both set, nothing is drawn and completion is not signalled.
        /// </summary>
        private void snapAsync_OnStatus(string strStatus, HTMLSNAPSTATUS nCode)
        {
            MemoryStream imageBytes = null;
            // This flag is set before the bytes are read, so a failure during decoding still
            // reaches the completion event and Dispose in the finally block.
            bool boolCompleted = false;
            try
            {
                if (nCode == HTMLSNAPSTATUS.COMPLETE)
                {
                    if (ImageCell == null)
                    {
                        if (RibbonFormObject == null)
                        {
                            boolCompleted = true;
                            imageBytes = new MemoryStream(snapAsync.GetImageBytes(".gif"));
                            if (imageBytes != null)
                            {
                                Bitmap bitmap = new Bitmap(PicBox.Width, PicBox.Height);
                                using (Graphics gfx = Graphics.FromImage(bitmap))
                                {
                                    gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                    gfx.DrawImage(System.Drawing.Image.FromStream(imageBytes), 0, 0, bitmap.Width, bitmap.Height);

                                }
                                ThumbnailSerializer.AddThumbnail(url, System.Drawing.Image.FromStream(imageBytes), WebsiteID);
                                HTMLToImage_Form_RefreshPicBox(PicBox, bitmap, url);
                            }
                        }
                        else
                        {
                            boolCompleted = true;
                            imageBytes = new MemoryStream(snapAsync.GetImageBytes(".gif"));
                            if (imageBytes != null)
                            {
                                Bitmap bitmap = new Bitmap(PicBox.Width, PicBox.Height);
                                using (Graphics gfx = Graphics.FromImage(bitmap))
                                {
                                    gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                    gfx.DrawImage(System.Drawing.Image.FromStream(imageBytes), 0, 0, bitmap.Width, bitmap.Height);

                                }
                                ThumbnailSerializer.AddThumbnail(url, System.Drawing.Image.FromStream(imageBytes), WebsiteID);
                                HTMLToImage_RibbonForm_RefreshPicBox(PicBox, bitmap, url);
                            }
                        }
                    }
                    else
                    {
                        if (RibbonFormObject == null)
                        {
                            boolCompleted = true;
                            imageBytes = new MemoryStream(snapAsync.GetImageBytes(".gif"));
                            if (imageBytes != null)
                            {
                                // Grid cells always receive a fixed 90x65 thumbnail, whatever the
                                // cell's displayed size.
                                Bitmap bitmap = new Bitmap(90, 65);
                                using (Graphics gfx = Graphics.FromImage(bitmap))
                                {
                                    gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                    gfx.DrawImage(System.Drawing.Image.FromStream(imageBytes), 0, 0, bitmap.Width, bitmap.Height);

                                }
                                ThumbnailSerializer.AddThumbnail(url, System.Drawing.Image.FromStream(imageBytes), WebsiteID);
                                HTMLToImage_Form_RefreshImageCell(ImageCell, bitmap, url);
                            }
                        }
                    }



                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                if (imageBytes != null)
                {
                    imageBytes.Close();
                    imageBytes.Dispose();
                }
                imageBytes = null;
                // ThumbnailCompleted is raised before Dispose clears the fields, and only for the
                // three handled target combinations.
                if (boolCompleted)
                {
                    ThumbnailCompleted();
                    Dispose();
                }
            }
        }
    }

}
