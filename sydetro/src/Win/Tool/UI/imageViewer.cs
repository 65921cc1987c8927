using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.VisualBasic.PowerPacks;
using sydetro.Events;
using sydetro.Type;
using sydetro.Win.Forms;
using Encoder = System.Drawing.Imaging.Encoder;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace sydetro.Win.Tool.UI
{
    public partial class imageViewer : UserControl
    {
        /// <summary>
        /// Holds the shown image with its file name, size and fiximage/fixMode settings.
        /// imgContolStruct must be a class, since it is compared with null and its fields are
        /// written through the property getter.
        /// </summary>
        public imgContolStruct _imageControlSource = new imgContolStruct();

        /// <summary>
        /// Notice label style remembered by DoFullWindowNoticeControl, so DoFullWindowNotice can
        /// apply it to a full window opened later.
        /// </summary>
        private Color _NoticeforeColor;
        private Color _NoticebgColor;
        private Font _Noticefnt;

        /// <summary>
        /// Copy of the image made at load time. RestoreImage clones it back to undo RotateImage,
        /// and UnLoadImage and ChangeImageDirect dispose it.
        /// </summary>
        public Bitmap imageBackup = null;
        /// <summary>
        /// When true, a resize refits the image, CheckZoomMode never enters zoom mode, and the
        /// NumPad and page keys do not scroll.
        /// </summary>
        private bool isfitToScreenMode = false;
        /// <summary>
        /// Set by CheckZoomMode when the scaled image is larger than the client area. It turns on
        /// drag scrolling and arrow-key scrolling in ProcessCmdKey, and makes OnMouseWheelMove drop
        /// plain wheel events.
        /// </summary>
        public bool isZoomMode = false;
        /// <summary>
        /// Scale from image pixels to screen pixels. ZoomIn and ZoomOut multiply or divide it by
        /// 1.5 within 0.05 to 10, Zoom accepts values in that range, FitToScreen computes it, and
        /// RealSizeScreen resets it to 1.
        /// </summary>
        private float zoom = 1F;
        private bool isfullWindow = false;
        /// <summary>
        /// Print scaling choices copied in by DoPrint or DoPrintPreview and read by
        /// printDocument_PrintPage for each page.
        /// </summary>
        private bool isFitToPrint = false;
        /// <summary>
        /// Becomes true once the page setup dialog has been shown. Until then DoPageSetup seeds
        /// margins of 50, and DoPrintPreview opens page setup before the preview.
        /// </summary>
        private bool pageSetuped = false;
        private bool printToFit = false;
        /// <summary>
        /// The default true makes LoadImage pass the file load to iasm.TaskEx; false runs
        /// LoadImage_Thread on the caller before LoadImage returns.
        /// </summary>
        private bool _loadImgThread = true;

        /// <summary>
        /// Setting this flag also picks SizeMode, which LoadAfterSize reads on the next load. It
        /// does not refit or repaint the current image by itself.
        /// </summary>
        public bool IsFitToScreenMode
        {
            get
            {
                return this.isfitToScreenMode;
            }
            set
            {
                this.isfitToScreenMode = value;
                if (this.isfitToScreenMode)
                {
                    SizeMode = ImageSizeMode.FitToScreen;
                }
                else
                {
                    SizeMode = ImageSizeMode.RealSize;
                }
            }
        }


        /// <summary>
        /// Writes the scale directly, with no range check and no repaint. The next UpdateSize,
        /// resize or paint uses the new value.
        /// </summary>
        public float ZoomFactor
        {
            get
            {
                return this.zoom;
            }
            set
            {
                this.zoom = value;
            }
        }


        /// <summary>
        /// Rebuilds ExifString and repaints only when the value actually changes.
        /// </summary>
        public bool ShowExif
        {
            get { return _ShowExif; }
            set
            {
                if (_ShowExif != value)
                {
                    _ShowExif = value;
                    RefreshExif(true);
                }

            }
        }
        /// <summary>
        /// EXIF property names left out of the overlay. An entry starting with % is tested against
        /// each name through ExtensionString.indexOfEx, using the text after the %.
        /// </summary>
        public string[] ExifSkipItem { get; set; }

        public double RullerUnit
        {
            get { return _RullerUnit; }
            set { _RullerUnit = value; }
        }


        /// <summary>
        /// Assigning a new object swaps every field at once. ImageSource, ImageFileName and the
        /// other read-only properties all read through this property.
        /// </summary>
        public imgContolStruct imageControlSource
        {
            get
            {
                return _imageControlSource;
            }
            set
            {
                _imageControlSource = value;
            }
        }
        public Image ImageSource
        {
            get
            {
                return imageControlSource.image;
            }
        }

        public bool LoadImgThread
        {
            get
            {
                return this._loadImgThread;
            }
            set
            {
                this._loadImgThread = value;
            }
        }

        public string ImageFileName
        {
            get
            {
                return imageControlSource.fileName;
            }
        }

        public long ImageFileSize
        {
            get
            {
                return imageControlSource.fileSize;
            }
        }

        public bool FixImage
        {
            get
            {
                return imageControlSource.fiximage;
            }
        }

        public InterpolationMode FixMode
        {
            get
            {
                return imageControlSource.fixMode;
            }
        }

        public bool isFullWindow
        {
            get
            {
                return isfullWindow;
            }
            set
            {
                isfullWindow = value;
            }
        }

        /// <summary>
        /// Dialogs and print document created by InitializeComponent. printDocument raises
        /// printDocument_PrintPage, and saveFileDialog1 raises saveFileDialog1_FileOk.
        /// </summary>
        PrintDialog printDialog;
        OpenFileDialog openFileDialog1;
        PrintDocument printDocument;
        PrintPreviewDialog printPreviewDialog;
        PageSetupDialog pageSetupDialog;
        SaveFileDialog saveFileDialog1;

        /// <summary>
        /// One args object reused for every ImageInfoChanged call. Mouse calls and info calls each
        /// fill only their own fields, so handlers still see the last values of the others.
        /// </summary>
        private ImageInfoChangeEventArgs eventArgs = new ImageInfoChangeEventArgs();
        /// <summary>
        /// Full-window form opened by DoFullWindow. Loads mirror into it while it is open, and
        /// UnLoadImage stops it drawing.
        /// </summary>
        public ImageViewerFullFrm LastFullWin = null;

        public event EventHandler<sydetro.Events.ImageDoubleClickArgs> ImageDoubleClick;
        public void OnImageDoubleClick(sydetro.Events.ImageDoubleClickArgs e)
        {
            if (ImageDoubleClick != null)
                ImageDoubleClick(this, e);
        }

        public event ImageInfoChangeEventHandler ImageInfoChanged;
        /// <summary>
        /// Raised from MouseMove with the mouse mapped into image pixels through ImageScreenSize,
        /// plus the pixel colour when the point is on the image. Example: an image 1000 wide drawn
        /// at X 100 with width 500 and the mouse at X 350 gives (350-100)*1000/500 = 500.
        /// </summary>
        private void OnImageInfoChanged(Point mouseLocation)
        {
            if (imageControlSource.image == null) return;

            // Skipped while PreventDraw is set, as during an unload, so no pixel is read from an
            // image that is being released.
            if (this.PreventDraw) return;

            eventArgs.isMouseEvents = true;
            eventArgs.MouseLocation = mouseLocation;

            eventArgs.AutoScrollPosition = this.AutoScrollPosition;

            try
            {
                // The pixel read maps the mouse to image pixels through the last painted
                // rectangle. GetPixel throws at exactly Width or Height, and the catch covers
                // that boundary.
                int mx = (int)(((mouseLocation.X - ImageScreenSize.X) * imageControlSource.image.Width) / ImageScreenSize.Width);
                int my = (int)(((mouseLocation.Y - ImageScreenSize.Y) * imageControlSource.image.Height) / ImageScreenSize.Height);

                if (mx >= 0 && mx <= imageControlSource.image.Width && my >= 0 && my <= imageControlSource.image.Height)
                {
                    eventArgs.ColorCapture = imageControlSource.image.GetPixel(mx, my);
                    eventArgs.isColorCaptured = true;
                }
                else
                {
                    eventArgs.isColorCaptured = false;
                }
            }
            catch
            {
                eventArgs.isColorCaptured = false;
            }

            // Computed again without bounds, so handlers also receive negative or out-of-range
            // coordinates when the mouse is outside the image.
            int x = (int)(((mouseLocation.X - ImageScreenSize.X) * imageControlSource.image.Width) / ImageScreenSize.Width);
            int y = (int)(((mouseLocation.Y - ImageScreenSize.Y) * imageControlSource.image.Height) / ImageScreenSize.Height);
            eventArgs.ImageScreenSize = ImageScreenSize;
            eventArgs.MouseInImage = new Point(x, y);

            if (ImageInfoChanged != null)
                ImageInfoChanged(this, eventArgs);
        }

        /// <summary>
        /// Reports image size, pixel format, resolution, zoom, mode flags and fiximage/fixMode.
        /// UpdateSize and UpdateZoom call it after each size or zoom change.
        /// </summary>
        private void OnImageInfoChanged()
        {
            if (imageControlSource.image == null) return;

            if (this.PreventDraw) return;

            eventArgs.isMouseEvents = false;
            eventArgs.imageSize = imageControlSource.image.Size;
            eventArgs.imageFixelFormat = imageControlSource.image.PixelFormat;
            eventArgs.Zoom = zoom;
            eventArgs.isZoomMode = isZoomMode;
            eventArgs.isFitToScreen = isfitToScreenMode;
            eventArgs.HorizontalResolution = imageControlSource.image.HorizontalResolution;
            eventArgs.VerticalResolution = imageControlSource.image.VerticalResolution;
            eventArgs.Fiximage = imageControlSource.fiximage;
            eventArgs.FixMode = imageControlSource.fixMode;

            if (ImageInfoChanged != null)
                ImageInfoChanged(this, eventArgs);
        }

        public event EventHandler ZoomModeChaned;
        /// <summary>
        /// Raised on every CheckZoomMode pass, with null args, whether or not isZoomMode actually
        /// changed.
        /// </summary>
        private void OnZoomModeChaned()
        {
            if (ZoomModeChaned != null)
                ZoomModeChaned(this, null);
        }

        public event EventHandler RequestNextImage;
        /// <summary>
        /// Both overloads ignore the sender argument and raise RequestNextImage with this control
        /// as sender and null args.
        /// </summary>
        public void OnRequestNextImage()
        {
            OnRequestNextImage(null);
        }
        public void OnRequestNextImage(object sender)
        {
            if (RequestNextImage != null)
                RequestNextImage(this, null);
        }

        public event EventHandler RequestPrevImage;
        /// <summary>
        /// Same pattern as OnRequestNextImage, for the previous image.
        /// </summary>
        public void OnRequestPrevImage()
        {
            OnRequestPrevImage(null);
        }
        public void OnRequestPrevImage(object sender)
        {
            if (RequestPrevImage != null)
                RequestPrevImage(this, null);
        }

        public event MouseEventHandler MouseWheelMove;
        /// <summary>
        /// Ctrl plus the wheel zooms one 1.5 step in the wheel's direction and consumes the event.
        /// Otherwise a plain wheel is dropped in zoom mode and forwarded to MouseWheelMove
        /// subscribers outside it.
        /// </summary>
        public void OnMouseWheelMove(object sender, MouseEventArgs args)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (args.Delta > 0)
                {
                    ZoomIn();
                    return;
                }
                else if (args.Delta < 0)
                {
                    ZoomOut();
                    return;
                }
            }

            // In zoom mode the wheel event stops here and is not forwarded.
            if (this.isZoomMode)
                return;

            if (MouseWheelMove != null)
                MouseWheelMove(sender, args);
        }

        public event ProcessingKeyEventHandler ProcessingKey;
        /// <summary>
        /// Called by ProcessCmdKey outside zoom mode; a handler sets blnProcess to claim the key.
        /// </summary>
        public void OnProcessingKey(object sender, ProcessingKeyEventArgs e)
        {
            if (ProcessingKey != null)
                ProcessingKey(sender, e);
        }

        public event DesignItemChangedEventHandler DesignItemChanged;
        public void OnDesignItemChanged(object sender, DesignItemChangedEventArgs e)
        {
            if (DesignItemChanged != null)
                DesignItemChanged(sender, e);
        }

        public event DesignSelItemChangedEventHandler DesignSelItemChanged;
        public void OnDesignSelItemChanged(object sender, DesignSelItemChangedEventArgs e)
        {
            if (DesignSelItemChanged != null)
                DesignSelItemChanged(sender, e);
        }

        public event DesignItemDoubleClickEventHandler DesignItemDoubleClick;
        public void OnDesignItemDoubleClick(object sender, DesignItemDoubleClickEventArgs e)
        {
            if (DesignItemDoubleClick != null)
                DesignItemDoubleClick(sender, e);
        }


        public event imgLoadStatusChangeEventHandler imgLoadStatusChange;
        /// <summary>
        /// Wraps the current imgLoadStatus in new args. The imgLoadStatus setter calls this through
        /// ExtensionControl.InvokeEx, and only when the status changes.
        /// </summary>
        public void OnimgLoadStatusChange()
        {
            if (imgLoadStatusChange != null)
            {
                imgLoadStatusChangeEventArgs e = new imgLoadStatusChangeEventArgs();
                e.LoadStatus = this.imgLoadStatus;
                imgLoadStatusChange(this, e);
            }
        }

        public event DesignLinkLineDoubleClickEventHandler DesignLinkLineDoubleClick;
        public void OnDesignLinkLineDoubleClick(object sender, DesignLinkLineDoubleClickEventArgs e)
        {
            if (DesignLinkLineDoubleClick != null)
                DesignLinkLineDoubleClick(sender, e);
        }

        public event NeedCopyDesignItemEventHandler NeedCopyDesignItem;
        public void OnNeedCopyDesignItem(object sender, NeedCopyDesignItemEventArgs e)
        {
            if (NeedCopyDesignItem != null)
                NeedCopyDesignItem(sender, e);
        }

        public event EventHandler<AfterImagePaintArgs> AfterImagePaint;
        public void OnAfterImagePaint(AfterImagePaintArgs e)
        {
            if (AfterImagePaint != null)
                AfterImagePaint(this, e);
        }

        /// <summary>
        /// Turns on double buffering with all painting done in the Paint handler. Starts with no
        /// image and NearestNeighbor as fixMode, and sends wheel events to OnMouseWheelMove.
        /// </summary>
        public imageViewer()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            imageControlSource.fileName = "";
            imageControlSource.fileSize = 0;
            imageControlSource.fiximage = false;
            imageControlSource.fixMode = InterpolationMode.NearestNeighbor;
            imageControlSource.image = null;

            this.MouseWheel += new MouseEventHandler(this.OnMouseWheelMove);


        }

        /// <summary>
        /// Applies the current SizeMode to a newly loaded image by running FitToScreen or
        /// RealSizeScreen through ExtensionControl.InvokeEx on this control. Any other SizeMode
        /// value leaves zoom as it was.
        /// </summary>
        public void LoadAfterSize()
        {
            if (SizeMode == ImageSizeMode.FitToScreen)
            {
                ExtensionControl.InvokeEx(this, () =>
                {
                    FitToScreen();
                });
            }
            else if (SizeMode == ImageSizeMode.RealSize)
            {
                ExtensionControl.InvokeEx(this, () =>
                {
                    RealSizeScreen();
                });
            }
        }

        /// <summary>
        /// True while ImageAnimator drives the current image. Paint then advances frames, and
        /// OnFrameChanged repaints.
        /// </summary>
        bool isAnimated = false;
        public bool BlockUnloadSourceImage = false;
        /// <summary>
        /// Releases the current image, its stream, the backup and the EXIF text, and clears design
        /// items first unless told not to. It waits for a running load, stops any open full window
        /// from drawing, and ends with status UnloadImage.
        /// </summary>
        public void UnLoadImage(bool includeDesignItem = true)
        {
            if (includeDesignItem) ClearDesignItem();

            int sleeps = 0;
            // Waits for isBusy_LoadImage to clear using iasm.Process.Sleep(300, true), and gives
            // up after the eleventh sleep and continues the unload.
            while (this.isBusy_LoadImage)
            {
                iasm.Process.Sleep(300, true);
                sleeps++;

                if (sleeps > 10)
                {
                    break;
                }
            }

            // DoFullWindow and the mirror step hand the full window this same image object, so
            // that window is told to stop painting before the object is disposed.
            if(LastFullWin!=null && !LastFullWin.isClosed)
            {
                LastFullWin.PreventDraw = true;
            }

            // A GDI+ Bitmap built from a stream needs the stream to stay open while it lives, so
            // the stream is kept until this point and only closed here.
            if (ImageStream != null)
            {
                ImageStream.Close();
                ImageStream = null;
            }
            if (imageBackup != null)
            {
                imageBackup.Dispose();
                imageBackup = null;
            }

            ExifString = "";
            if (imageControlSource.image != null)
            {
                // Stopping the animation and disposing run through InvokeEx on this control, the
                // same path that started the animation in LoadImage_Thread.
                ExtensionControl.InvokeEx(this, () =>
                {
                    try
                    {
                        if (ImageAnimator.CanAnimate(imageControlSource.image))
                            ImageAnimator.StopAnimate(imageControlSource.image, hand);
                        if (!BlockUnloadSourceImage)
                        {
                            imageControlSource.image.Dispose();

                            imageControlSource.image = null;

                            imageControlSource.fileName = "";
                        }

                        // A full collection runs straight after the bitmap is released.
                        System.GC.Collect();
                    }
                    catch
                    {
                    }
                });
            }
            // The status setter raises imgLoadStatusChange only if this differs from the previous
            // status.
            imgLoadStatus = ImageLoadStatus.UnloadImage;
            this.isAnimated = false;
        }

        /// <summary>
        /// In design mode this stops items being moved or resized with the mouse. A click then
        /// keeps the previously selected item as SelItem2, and selections are framed with
        /// ItemLinkColor.
        /// </summary>
        public bool BlockMove = false;
        /// <summary>
        /// When true, ctl_Paint outlines every design item with ItemBorderColor.
        /// </summary>
        public bool ShowItemBorder = false;
        public Pen ItemBorderColor = new Pen(Color.Gray);
        /// <summary>
        /// Loads a file into imageControlSource. It records name and size, opens a read-only
        /// stream, builds a Bitmap with retries, starts animation when possible, keeps a clone in
        /// imageBackup, applies the size mode and mirrors the image into an open full window. On
        /// completion it clears the busy flags and starts TimerOpenCheck so a file queued meanwhile
        /// is picked up.
        /// </summary>
        private void LoadImage_Thread(string imgfileName)
        {
            // Status becomes ImageLoading before any check, which raises imgLoadStatusChange.
            imgLoadStatus = ImageLoadStatus.ImageLoading;
            if (!iasm.File.FileExist(imgfileName, true)) return;
            
            // Nothing is reloaded when the same name, compared trimmed and lower-cased, already
            // has an open stream.
            if (ExtensionString.ToTrimLower(imageControlSource.fileName) == ExtensionString.ToTrimLower(imgfileName) && ImageStream != null)
            {
            }
            else
            {
                try
                {
                    // Name and size are stored before the stream opens so eventArgs carries them.
                    // A FileInfo failure clears the busy flags and abandons the load.
                    imageControlSource.fileName = imgfileName;
                    FileInfo knownFileInfo = new FileInfo(@imageControlSource.fileName);
                    imageControlSource.fileSize = knownFileInfo.Length;

                    eventArgs.imageName = imageControlSource.fileName;
                    eventArgs.imageOnlyName = iasm.File.GetFileName(eventArgs.imageName);
                    eventArgs.fileSize = imageControlSource.fileSize;
                }
                catch
                {
                    isBusy_LoadImage = false;
                    isThreadBusy = false;
                    return;
                }

                // cnt counts failed Bitmap attempts, and maxCnt caps them, starting at 5.
                int cnt = 0;
                int maxCnt = 5;
                try
                {
                    // Doubled backslashes are collapsed to single ones. The stream lets other
                    // readers open the file and stays open for the Bitmap's lifetime, until
                    // UnLoadImage closes it.
                    ImageStream = new FileStream(imageControlSource.fileName.Replace("\\\\","\\"), FileMode.Open, FileAccess.Read, System.IO.FileShare.Read, 10240, false);
                }
                catch
                {
                    isBusy_LoadImage = false;
                    isThreadBusy = false;
                    return;
                }

                while (true)
                {
                    // This is a try/catch as a generic way to catch any problems loading
                    // the image.  It's the easiest way to catch problems with loading image
                    // types that are added on to GDI+ by other software
                    try
                    {
                        // The bitmap is stored before RefreshExif so the overlay text is built
                        // from it. RefreshExif gets false, leaving the repaint to the later size
                        // step.
                        var bmp = new Bitmap(ImageStream);
                        imageControlSource.image = bmp;
                        RefreshExif(false);

                        ExtensionControl.InvokeEx(this, () =>
                        {
                            // Images that ImageAnimator.CanAnimate accepts are registered with the
                            // hand handler that imageViewer_Load created.
                            if (ImageAnimator.CanAnimate(imageControlSource.image))
                            {
                                ImageAnimator.Animate(imageControlSource.image, hand);
                                isAnimated = true;
                            }
                            else
                            {
                                isAnimated = false;
                            }
                        });
                    }
                    catch (Exception x)
                    {
                        // Each failure retries at once, with no delay, on the same stream.
                        cnt++;
                        // When the exception message contains the text checked here, the limit
                        // rises from 5 to 20 attempts.
                        if (x.Message.IndexOf("매개 변수가 잘못되었습니다") >= 0) maxCnt = 20;

                        // Example: with maxCnt 5, failures one to four continue the loop and the
                        // fifth failure reaches the error path, so five attempts are made in
                        // total.
                        if (cnt < maxCnt)
                            continue;

                        // The exception is shown only when ShowMessage_LoadFail is set. In either
                        // case the image is unloaded and the busy flags are cleared.
                        if (ShowMessage_LoadFail) MessageBoxEx.Show("이미지를 로딩하는데 오류가 발생하였습니다. \n" + x.ToString());
                        ExtensionControl.InvokeEx(this, () =>
                        {
                            UnLoadImage();
                        });
                        isBusy_LoadImage = false;
                        isThreadBusy = false;
                        return;
                    }

                    break;
                }

                try
                {
                    // The clone backs RestoreImage. If cloning fails, imageBackup stays null,
                    // which RestoreImage treats as nothing to restore.
                    imageBackup = (Bitmap)imageControlSource.image.Clone();
                }
                catch
                {
                }

                // Scrolling is turned off before the size step. FitToScreen keeps it off, and
                // RealSizeScreen lets CheckZoomMode turn it back on if the image overflows.
                ExtensionControl.InvokeEx(this, () =>
                {
                    AutoScrollFalse();
                });
                ExtensionControl.InvokeEx(this, () =>
                {
                    LoadAfterSize();
                });


                try
                {
                    // Mirrors the new image into an open full window whose file name differs. It
                    // shares the image object with NotDispose set, so closing that window does not
                    // release it, then turns that window's drawing back on and resizes it.
                    if (LastFullWin != null && !LastFullWin.isClosed)
                    {
                        string fullWinFileName = ExtensionString.ToTrimLower(LastFullWin.imgCtl.imageControlSource.fileName);
                        if (LastFullWin != null && !LastFullWin.isClosed && imageControlSource.image != null && ExtensionString.ToTrimLower(imageControlSource.fileName) != fullWinFileName)
                        {
                            LastFullWin.imgCtl.SizeMode = SizeMode;

                            LastFullWin.imgCtl.LoadImage(imageControlSource, true);

                            LastFullWin.PreventDraw = false;

                            ExtensionControl.InvokeEx(LastFullWin, () =>
                            {
                                LastFullWin.imgCtl.LoadAfterSize();

                                LastFullWin.Invalidate(true);
                            });
                        }
                    }
                }
                catch
                {

                }

                // The busy flags clear before the timer starts, so the LoadImage call in
                // TimerOpenCheck_Tick is not queued again.
                isBusy_LoadImage = false;
                isThreadBusy = false;
                ExtensionControl.InvokeEx(this, () =>
                {
                    // A 100 ms one-shot tick checks LastVanImage for a file requested while this
                    // load was running.
                    TimerOpenCheck.Interval = 100;
                    TimerOpenCheck.Enabled = true;
                });

                // Complete status is set last, after the busy flags clear, and raises
                // imgLoadStatusChange.
                imgLoadStatus = ImageLoadStatus.ImageLoadComplete;
            }
        }

        private void LastFullWinInvalidate()
        {
            LastFullWin.Invalidate(true);
        }
        /// <summary>
        /// The AutoScroll setters are wrapped as methods so they can be passed to
        /// ExtensionControl.InvokeEx.
        /// </summary>
        private void AutoScrollFalse()
        {
            this.AutoScroll = false;
        }
        private void AutoScrollTrue()
        {
            this.AutoScroll = true;
        }

        /// <summary>
        /// Last file name the timer took from LastVanImage and passed to LoadImage.
        /// </summary>
        public string LastVanImageTimer = "";
        /// <summary>
        /// One-shot: the timer disables itself, then loads the file queued in LastVanImage if it
        /// differs from the current name. The queue is cleared before the load so the same name is
        /// not loaded twice.
        /// </summary>
        private void TimerOpenCheck_Tick(object sender, EventArgs e)
        {
            this.TimerOpenCheck.Enabled = false;
            if (this.LastVanImage != "")
            {
                if (ExtensionString.ToTrimLower(this.LastVanImage) != ExtensionString.ToTrimLower(this.imageControlSource.fileName))
                {
                    Debug.WriteLine("LastImageLoading...");
                    string temp = this.LastVanImage;
                    this.LastVanImage = "";
                    this.LastVanImageTimer = temp;
                    LoadImage(temp);
                }
            }
        }
        /// <summary>
        /// The most recent file requested while a load was busy. Later requests overwrite earlier
        /// ones, so only the last one is loaded.
        /// </summary>
        public string LastVanImage = "";

        bool isThreadBusy = false;
        /// <summary>
        /// isBusy_LoadImage is set by LoadImage before the worker starts and cleared by
        /// LoadImage_Thread. While it is set, new file requests are queued and UnLoadImage waits.
        /// </summary>
        bool isBusy_LoadImage = false;
        /// <summary>
        /// Switches to viewer mode and starts a file load. It returns true when the file does not
        /// exist or the load has started, and false when another load is busy and the name was
        /// queued in LastVanImage.
        /// </summary>
        public bool LoadImage(string imgfileName)
        {
            this.DesignMakeMode = ImageViewerMode.ImageViewer;

            this.AllowDrop = false;

            // A missing file returns before any unload, so the current image stays on screen.
            if (!File.Exists(imgfileName)) return true;

            bool r = false;
            if (isBusy_LoadImage)
            {
                LastVanImage = imgfileName;
                return r;
            }

            // The old image is unloaded, with design items cleared, before the busy flag is set;
            // with the flag set first, UnLoadImage would wait on it through every sleep.
            UnLoadImage(true);
            isBusy_LoadImage = true;

            // A pending timer tick is cancelled so it cannot start a second load while this one
            // runs.
            this.TimerOpenCheck.Enabled = false;

            if (LoadImgThread)
            {
                iasm.TaskEx(() => LoadImage_Thread(imgfileName));
            }
            else
            {
                LoadImage_Thread(imgfileName);
            }
            r = true;
            return r;
            
        }
        private object LoadImageLock = new object();
        public bool LoadImage(imgContolStruct imgObject)
        {
            return LoadImage(imgObject, false);
        }
        /// <summary>
        /// Wraps a bitmap under a temporary name from iasm.File.MakeTempFileName and loads it with
        /// NotDispose true, so disposing this control does not run UnLoadImage on it.
        /// </summary>
        public bool LoadImage(Bitmap imgObject)
        {
            imgContolStruct t = new imgContolStruct();
            t.image = imgObject;
            t.fileName = iasm.File.MakeTempFileName("LoadedImg.png", false);
            return LoadImage(t, true);
        }

        /// <summary>
        /// Read by Dispose in the designer file: when true, disposal skips UnLoadImage and leaves
        /// the image object alive.
        /// </summary>
        private bool DoNotDispose = false;

        /// <summary>
        /// Shows an image already in memory. It copies the given object's fields into a new
        /// imgContolStruct, clones a backup and applies the size mode without opening a file
        /// stream. The image reference is shared with the caller, not copied.
        /// </summary>
        public bool LoadImage(imgContolStruct imgObject, bool NotDispose)
        {
            bool r = false;

            DoNotDispose = NotDispose;

            this.DesignMakeMode = ImageViewerMode.ImageViewer;
            this.AllowDrop = false;
            // Unloading first clears design items and disposes the previous image unless
            // BlockUnloadSourceImage is set.
            UnLoadImage();
            this.imgLoadStatus = ImageLoadStatus.ImageLoading;

            // With a new object, later SetFixMode calls change this control's fields and not the
            // caller's. The image itself is still shared, so RotateImage also changes the caller's
            // image.
            imageControlSource = new imgContolStruct();
            imageControlSource.image = imgObject.image;
            imageControlSource.fileName = imgObject.fileName;
            imageControlSource.fileSize = imgObject.fileSize;
            imageControlSource.fiximage = imgObject.fiximage;
            imageControlSource.fixMode = imgObject.fixMode;

            eventArgs.imageName = imageControlSource.fileName;
            eventArgs.fileSize = imageControlSource.fileSize;
            
            // Unlike the file path, which turns scrolling off first, this path turns it on before
            // LoadAfterSize.
            ExtensionControl.InvokeEx(this, () =>
            {
                AutoScrollTrue();
            });
            imageBackup = (Bitmap)imageControlSource.image.Clone();
            ExtensionControl.InvokeEx(this, () =>
            {
                LoadAfterSize();
            });

            this.imgLoadStatus = ImageLoadStatus.ImageLoadComplete;
            r = true;
            return r;
        }

        /// <summary>
        /// Shows the open dialog with iasm.Picture.PictureFileFilter and loads the chosen file.
        /// FileName is reset just before, so a cancelled dialog leaves it empty and the method
        /// returns false.
        /// </summary>
        public bool OpenImageDialog()
        {
            //이미지 읽기
            openFileDialog1.Title = "이미지 파일을 선택 하십시요.";
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = iasm.Picture.PictureFileFilter();
            openFileDialog1.Multiselect = false;
            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName != null && openFileDialog1.FileName != "")
            {
                if (LoadImage(openFileDialog1.FileName)) return true;
            }
            return false;
        }

        /// <summary>
        /// Read by LoadAfterSize to choose the first view after a load, and copied to the full
        /// window. Setting it does not refit the current image.
        /// </summary>
        public ImageSizeMode SizeMode
        {
            get
            {
                return this._SizeMode;
            }
            set
            {
                this._SizeMode = value;
            }
        }

        /// <summary>
        /// While true, Paint draws only the border, and OnImageInfoChanged and FitToScreen return
        /// at once.
        /// </summary>
        public bool PreventDraw
        {
            get
            {
                return this._PreventDraw;
            }
            set
            {
                this._PreventDraw = value;
            }
        }

        /// <summary>
        /// The setter raises imgLoadStatusChange through InvokeEx only on a real change, so setting
        /// the same status twice raises one event.
        /// </summary>
        public ImageLoadStatus imgLoadStatus
        {
            get
            {
                return _imgLoadStatus;
            }
            set
            {
                if (_imgLoadStatus != value)
                {
                    _imgLoadStatus = value;

                    ExtensionControl.InvokeEx(this, () =>
                    {
                        OnimgLoadStatusChange();
                    });
                }
            }
        }
        /// <summary>
        /// Public backing field; writing to it directly bypasses the change event.
        /// </summary>
        public ImageLoadStatus _imgLoadStatus = ImageLoadStatus.UnloadImage;

        public bool ShowRuller
        {
            get { return _ShowRuller; }
            set { _ShowRuller = value; }
        }
        bool _ShowRuller = false;
        double _RullerUnit = 1;


        /// <summary>
        /// Returns 0 when no image is loaded instead of throwing; ImageHeight works the same way.
        /// </summary>
        public int ImageWidth
        {
            get
            {
                if (imageControlSource.image != null)
                {
                    return imageControlSource.image.Width;
                }
                else
                {
                    return 0;
                }
            }
        }
        public int ImageHeight
        {
            get
            {
                if (imageControlSource.image != null)
                {
                    return imageControlSource.image.Height;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Defaults to FitToScreen, so a first file load is fitted to the control.
        /// </summary>
        public ImageSizeMode _SizeMode = ImageSizeMode.FitToScreen;
        public bool _PreventDraw = false;

        /// <summary>
        /// Off by default, which keeps a failed load silent apart from the unload.
        /// </summary>
        public bool ShowMessage_LoadFail = false;

        /// <summary>
        /// A positive size makes Paint draw a frame of that width around the client area, even
        /// while PreventDraw is set.
        /// </summary>
        public int BorderSize
        {
            get { return _BorderSize; }
            set { _BorderSize = value; }
        }
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }
        private int _BorderSize = 0;
        private Color _BorderColor = Color.Silver;

        /// <summary>
        /// Stream the current bitmap was built from; it stays open until UnLoadImage closes it.
        /// </summary>
        FileStream ImageStream = null;
        bool _ShowExif = false;
        /// <summary>
        /// Text drawn by Paint over the client area with iasm.AllLeftBottomFormat when not empty;
        /// RefreshExif rebuilds it.
        /// </summary>
        public string ExifString = "";
        private Brush ExifBrush = new SolidBrush(Color.White);


        /// <summary>
        /// Lines joining pairs of design items. Each entry's LineShape lives in shapeContainer1 and
        /// is placed from the two items' centres by RefreshDesignLinkLineData.
        /// </summary>
        public List<DesignLinkLineData> LinkLines = new List<DesignLinkLineData>();
        /// <summary>
        /// Design items in the order they were added. Each control's Tag points back to its
        /// DesignItemData, and lookups by key compare control names trimmed and lower-cased.
        /// </summary>
        public List<DesignItemData> DesignItems = new List<DesignItemData>();
        /// <summary>
        /// 0 when LoadDesignMode received a design image, 1 when it made a blank backup of
        /// DesignWidth by DesignHeight.
        /// </summary>
        private int DesignInitMode = 0;
        Color DesignModeBgColor = Color.Silver;
        public Pen DesignMakeBoard = new Pen(Color.Gray, 1);
        /// <summary>
        /// Any value other than ImageViewer pins the image to the top-left, draws DesignMakeBoard
        /// around it, and repositions design items on each paint.
        /// </summary>
        public ImageViewerMode DesignMakeMode = ImageViewerMode.ImageViewer;

        /// <summary>
        /// Pins the image to the top-left in viewer mode too, instead of centring it when it fits.
        /// </summary>
        public bool ForcedLeftTopMode = false;

        public int DesignWidth = 0;
        public int DesignHeight = 0;

        /// <summary>
        /// Snapping applies only when UseSnapToGrid is true and SnaptoGrid is positive. The step is
        /// in unscaled units and is multiplied by zoom when applied.
        /// </summary>
        public bool UseSnapToGrid = false;
        public int SnaptoGrid = 0;
        public bool ShowGrid = false;
        public Pen GridColor = new Pen(Color.White);

        /// <summary>
        /// SelItem is the item clicked last. SelItem2 holds the item clicked before it when
        /// BlockMove is set in design mode. ctl_Paint frames both.
        /// </summary>
        public Control SelItem = null;
        public Control SelItem2 = null;

        public bool ShowItemSelection = true;

        public Pen ItemSelectionColor = new Pen(Color.SteelBlue);
        public Pen ItemLinkColor = new Pen(Color.SteelBlue);
        //활성화 핸들러
        EventHandler hand = null;
        /// <summary>
        /// Creates the frame-change handler once. It must exist before LoadImage_Thread passes it
        /// to ImageAnimator.Animate, and the same instance goes to StopAnimate in UnLoadImage so
        /// the registration matches.
        /// </summary>
        void imageViewer_Load(object sender, EventArgs e)
        {
            if (hand == null)
            {
                hand = new EventHandler(OnFrameChanged);
            }
        }

        /// <summary>
        /// In fit mode a resize refits the image. Otherwise it checks again whether the scaled
        /// image now overflows and turns scrolling on or off.
        /// </summary>
        void imageViewer_Resize(object sender, EventArgs e)
        {
            if (this.isfitToScreenMode)
            {
                FitToScreen();
            }
            else
            {
                CheckZoomMode();
            }
        }

        //전체화면으로 보기
        string _lastFullNotice = "";
        /// <summary>
        /// Opens a modal ImageViewerFullFrm that shares this image object, with NotDispose set so
        /// closing it leaves the image alive, and remembers it in LastFullWin so later loads mirror
        /// into it.
        /// </summary>
        public void DoFullWindow()
        {
            if (ImageSource == null) return;

            if (imageControlSource.image == null) return;

            ImageViewerFullFrm frm = new ImageViewerFullFrm();
            frm.opener = this;
            frm.imgCtl.isfullWindow = true;
            frm.imgCtl.SizeMode = SizeMode;
            frm.imgCtl.LoadImage(imageControlSource, true);
            this.LastFullWin = frm;

            if (_lastFullNotice != "")
            {
                // A notice stored while no window was open is applied before ShowDialog, because
                // ShowDialog blocks until the window closes.
                DoFullWindowNotice(_lastFullNotice);
            }
            frm.ShowDialog(this);
        }

        bool _NoticeControlSetted = false;
        /// <summary>
        /// Sets the notice text on an open full window, or stores it for the next DoFullWindow.
        /// Saved colours and font are applied once per window, when DoFullWindowNoticeControl has
        /// been called and that window has not received them yet.
        /// </summary>
        public void DoFullWindowNotice(string text)
        {
            if (LastFullWin != null && LastFullWin.isClosed == false)
            {
                _lastFullNotice = "";
                LastFullWin.lblNotice.Text = text;
                if (LastFullWin.isNoticeColorSet==false && _NoticeControlSetted)
                {
                    DoFullWindowNoticeControl(this._NoticeforeColor, _NoticebgColor, _Noticefnt);
                    LastFullWin.isNoticeColorSet = true;
                }
            }
            else
            {
                //현재 오픈된 창이 없다면.
                _lastFullNotice = text;
            }
        }
        /// <summary>
        /// Remembers notice colours and font for later windows and applies them at once to an open
        /// one. A null font keeps the label's current font.
        /// </summary>
        public void DoFullWindowNoticeControl(Color foreColor, Color bgColor, Font fnt)
        {
            this._NoticeControlSetted = true;
            this._NoticeforeColor = foreColor;
            this._NoticebgColor = bgColor;
            this._Noticefnt = fnt;

            if (LastFullWin != null && LastFullWin.isClosed == false)
            {
                LastFullWin.lblNotice.ForeColor = foreColor;
                LastFullWin.lblNotice.BackColor = bgColor;
                if (fnt != null)
                    LastFullWin.lblNotice.Font = fnt;
            }
        }

        //그림확대 모드 설정
        public void SetFixMode(bool _fiximage)
        {
            SetFixMode(_fiximage, InterpolationMode.NearestNeighbor);
        }
        /// <summary>
        /// Records whether Paint uses a set interpolation mode. Turning it off stores Invalid, and
        /// Paint then keeps the Graphics default because it tests fiximage first.
        /// </summary>
        public void SetFixMode(bool _fiximage, InterpolationMode _fixMode)
        {
            if (ImageSource == null) return;

            if (imageControlSource.image == null) return;

            imageControlSource.fiximage = _fiximage;
            if (_fiximage == false)
            {
                imageControlSource.fixMode = InterpolationMode.Invalid;
            }
            else
            {
                imageControlSource.fixMode = _fixMode;
            }
            UpdateSize();
        }

        /// <summary>
        /// Rotates or flips the image in place and leaves imageBackup untouched, so RestoreImage
        /// can undo it. In fit mode it refits so swapped width and height still fill the control.
        /// </summary>
        public void RotateImage(RotateFlipType RoateType)
        {
            if (ImageSource == null) return;

            if (imageControlSource.image == null) return;

            imageControlSource.image.RotateFlip(RoateType);

            if (isfitToScreenMode)
            {
                FitToScreen();
            }
            else
            {
                UpdateSize();
            }
        }

        /// <summary>
        /// Replaces the shown image with a clone of the backup and keeps the backup for further
        /// restores.
        /// </summary>
        public void RestoreImage()
        {
            if (imageBackup == null) return;
            imageControlSource.image = (Bitmap)imageBackup.Clone();
            UpdateSize();
        }

        /// <summary>
        /// Copies what is currently on screen in the given client rectangle into a 64-bit ARGB
        /// bitmap with BitBlt from the control's device context. It captures the painted view,
        /// including zoom and the EXIF text, not the source pixels.
        /// </summary>
        public Bitmap GetAreaImage(Rectangle area)
        {
            Graphics g1 = this.CreateGraphics();
            Bitmap bmp = new Bitmap(area.Width, area.Height, PixelFormat.Format64bppArgb);

            Graphics g2 = Graphics.FromImage(bmp);

            //원본
            IntPtr dc1 = g1.GetHdc();
            IntPtr dc2 = g2.GetHdc();

            API.BitBlt(dc2, 0, 0, area.Width, area.Height, dc1, area.Left, area.Top, API.SRCCOPY);

            // Both device contexts are released before returning; a Graphics cannot be drawn on
            // while its HDC is held.
            g1.ReleaseHdc(dc1);
            g2.ReleaseHdc(dc2);

            return bmp;
        }
        /// <summary>
        /// Same capture for the whole client rectangle; DoSaveAs uses it when saving the visible
        /// area.
        /// </summary>
        public Bitmap GetAreaImage()
        {
            Rectangle area = this.ClientRectangle;

            Graphics g1 = this.CreateGraphics();
            Bitmap bmp = new Bitmap(area.Width, area.Height, PixelFormat.Format64bppArgb);

            Graphics g2 = Graphics.FromImage(bmp);

            //원본
            IntPtr dc1 = g1.GetHdc();
            IntPtr dc2 = g2.GetHdc();

            API.BitBlt(dc2, 0, 0, area.Width, area.Height, dc1, 0, 0, API.SRCCOPY);

            g1.ReleaseHdc(dc1);
            g2.ReleaseHdc(dc2);

            return bmp;
        }

        /// <summary>
        /// Margins kept between page setups, with X, Y, Width and Height holding left, top, right
        /// and bottom.
        /// </summary>
        private Rectangle MarinLastValue;

        /// <summary>
        /// Shows the page setup dialog for printDocument. The first call seeds margins of 50, later
        /// calls use the stored values, and the returned margins are stored through InchToCm.
        /// </summary>
        public void DoPageSetup()
        {
            pageSetupDialog.Document = printDocument;

            try
            {
                if (pageSetuped == false)
                {
                    int cm = 50;
                    MarinLastValue.X = cm;
                    MarinLastValue.Y = cm;
                    MarinLastValue.Width = cm;
                    MarinLastValue.Height = cm;

                    pageSetupDialog.PageSettings.Margins = new Margins();
                }
            }
            catch
            {

            }
            // Margins are written on every call, so the dialog opens with the values stored last.
            pageSetupDialog.PageSettings.Margins.Left = MarinLastValue.X;
            pageSetupDialog.PageSettings.Margins.Top = MarinLastValue.Y;
            pageSetupDialog.PageSettings.Margins.Right = MarinLastValue.Width;
            pageSetupDialog.PageSettings.Margins.Bottom = MarinLastValue.Height;


            try
            {
                pageSetupDialog.ShowDialog();
                pageSetuped = true;

                // The dialog's margins are converted with InchToCm before being stored for the
                // next call.
                MarinLastValue.X = InchToCm(pageSetupDialog.PageSettings.Margins.Left);
                MarinLastValue.Y = InchToCm(pageSetupDialog.PageSettings.Margins.Top);
                MarinLastValue.Width = InchToCm(pageSetupDialog.PageSettings.Margins.Right);
                MarinLastValue.Height = InchToCm(pageSetupDialog.PageSettings.Margins.Bottom);
            }
            catch (InvalidPrinterException)
            {
                MessageBoxEx.Show("Failed accessing printer device");
            }
        }

        /// <summary>
        /// Integer scale by 254/100, truncated. Example: 50 gives 12700/100 = 127.
        /// </summary>
        private int InchToCm(int x)
        {
            int r = (254 * x) / 100;
            return r;
        }

        /// <summary>
        /// Stores the scaling choices for PrintPage, runs page setup on first use, then shows the
        /// preview, which renders pages through printDocument_PrintPage. A printer error shows a
        /// message.
        /// </summary>
        public void DoPrintPreview(bool fitToPrint, bool isSmallToFit)
        {
            if (ImageSource == null) return;
            isFitToPrint = fitToPrint;
            printToFit = isSmallToFit;

            if (pageSetuped == false)
            {
                DoPageSetup();
            }

            try
            {
                printDocument.DocumentName = iasm.File.GetFileName(ImageFileName);
                printPreviewDialog.Document = printDocument;
                printPreviewDialog.ShowDialog();
            }
            catch (InvalidPrinterException)
            {
                MessageBoxEx.Show("Failed accessing printer device");
            }
        }

        public void DoPrint(bool fitToPrint, bool isSmallToFit)
        {
            if (ImageSource == null) return;
            isFitToPrint = fitToPrint;
            printToFit = isSmallToFit;
            try
            {
                printDocument.DocumentName = iasm.File.GetFileName(ImageFileName);
                printDialog.Document = printDocument;
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    // After the print dialog returns OK, Print runs on a new Thread instead of on
                    // the caller. Page setup is not forced on this path.
                    ThreadStart print = new ThreadStart(this.PrintThread);
                    Thread printThread = new Thread(print);
                    printThread.Start();
                }
            }
            catch (InvalidPrinterException)
            {
                MessageBoxEx.Show("Failed accessing printer device");
            }
        }

        private void PrintThread()
        {
            printDocument.Print();
        }

        /// <summary>
        /// Draws the image at the top-left of the margin bounds. It shrinks when the image is
        /// taller than the margins, or wider with isFitToPrint set; it enlarges to the largest
        /// fitting size when printToFit is set and the image fits. Example: 2000x1000 in 800x1000
        /// margins with isFitToPrint gives rate min(0.4, 1.0) = 0.4, so 800x400.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (ImageSource == null) return;
            int imageWidth = ImageSource.Width;
            int imageHeight = ImageSource.Height;

            if (isFitToPrint || printToFit)
            {
                if ((isFitToPrint && imageWidth > e.MarginBounds.Width) || (imageHeight > e.MarginBounds.Height))
                {
                    float fitRate = Math.Min((float)e.MarginBounds.Width / (float)imageWidth, (float)e.MarginBounds.Height / (float)imageHeight);
                    imageWidth = (int)(fitRate * imageWidth);
                    imageHeight = (int)(fitRate * imageHeight);
                }
                else if (printToFit && imageWidth <= e.MarginBounds.Width && imageHeight <= e.MarginBounds.Height)
                {
                    float fitRate = Math.Min((float)e.MarginBounds.Width / (float)imageWidth, (float)e.MarginBounds.Height / (float)imageHeight);
                    imageWidth = (int)(fitRate * imageWidth);
                    imageHeight = (int)(fitRate * imageHeight);
                }
            }

            e.Graphics.DrawImage(ImageSource, e.MarginBounds.Left, e.MarginBounds.Top, imageWidth, imageHeight);
        }

        /// <summary>
        /// Set by FileOk, which fires only when the user confirms the save dialog. It is cleared
        /// before each dialog, so a cancel leaves it false.
        /// </summary>
        bool fileSaveFlag = false;
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.fileSaveFlag = true;
        }

        /// <summary>
        /// Copies the source file byte for byte to a name chosen by the user, overwriting any
        /// existing target. It returns true only when the file exists and the copy succeeds.
        /// </summary>
        public bool DoCopyImage(bool showResultMessageBox)
        {
            bool r = false;
            bool validImageSource = false;
            string fileName = this.ImageFileName;

            try
            {
                if (fileName != null && File.Exists(fileName)) validImageSource = true;
            }
            catch
            {
            }

            if (validImageSource)
            {
                string defaultFileName = iasm.File.GetFileName(fileName);
                string ext = iasm.File.GetFileExtension(fileName).ToUpper();

                fileSaveFlag = false;
                saveFileDialog1.Title = "저장될 이미지 이름을 입력하십시요.";
                saveFileDialog1.FileName = defaultFileName;
                // Filter built from the upper-cased extension. Example: a.jpg gives JPG, then
                // fixed label text and the pattern *.JPG.
                saveFileDialog1.Filter = ext + "형식|*." + ext;
                saveFileDialog1.ShowDialog();

                if (saveFileDialog1.FileName != "" && this.fileSaveFlag)
                {
                    try
                    {
                        File.Copy(fileName, saveFileDialog1.FileName, true);
                        r = true;
                        if (showResultMessageBox) MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0033", "파일을 복사하였습니다."));
                    }
                    catch
                    {
                        if (showResultMessageBox) MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0034", "파일을 복사하지 못하였습니다. 파일이 사용중일수 있습니다."));
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Saves the source image, or a capture of the visible area, in the format chosen by the
        /// typed extension. The filter lists jpg, gif and tif, but a typed bmp or png is accepted
        /// too. Returns true only after a successful save.
        /// </summary>
        public bool DoSaveAs(bool showResultMessageBox, bool saveViewArea)
        {
            bool r = false;
            bool validImageSource = false;
            if (ImageSource != null)
            {
                validImageSource = true;
            }
            string tmpfileName = this.ImageFileName;
            string defaultFileName = iasm.File.GetFileName(tmpfileName);
            string ext = iasm.File.GetFileExtension(tmpfileName).ToUpper();

            if (validImageSource)
            {
                Image imgToSave = null;

                if (saveViewArea)
                {
                    imgToSave = GetAreaImage();
                }
                else
                {
                    imgToSave = ImageSource;
                }
                string imageExt = "";

                imageExt = "JPG 형식 (*.jpg)|*.jpg";
                imageExt += "|GIF 형식 (*.gif)|*.gif";
                imageExt += "|TIF 형식 (*.tif)|*.tif";

                fileSaveFlag = false;
                saveFileDialog1.Title = "저장될 이미지 형식을 선택하시고, 이미지 이름을 입력하십시요.";
                saveFileDialog1.FileName = defaultFileName;
                saveFileDialog1.Filter = imageExt;
                saveFileDialog1.ShowDialog();

                if (saveFileDialog1.FileName != "" && this.fileSaveFlag)
                {
                    bool flag = false;
                    tmpfileName = saveFileDialog1.FileName;

                    // The lower-cased extension of the chosen name picks the format. Example:
                    // photo.JPG gives jpg and Jpeg encoding.
                    ext = iasm.File.GetFileExtension(saveFileDialog1.FileName).ToLower();

                    try
                    {
                        // The format is chosen from the typed extension. An extension not listed
                        // saves nothing and counts as a failure.
                        if (ext == "bmp")
                        {
                            imgToSave.Save(tmpfileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        else if (ext == "gif")
                        {
                            imgToSave.Save(tmpfileName, System.Drawing.Imaging.ImageFormat.Gif);
                        }
                        else if (ext == "jpg")
                        {
                            imgToSave.Save(tmpfileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else if (ext == "png")
                        {
                            imgToSave.Save(tmpfileName, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        else if (ext == "tif")
                        {
                            imgToSave.Save(tmpfileName, System.Drawing.Imaging.ImageFormat.Tiff);
                        }
                        else
                        {
                            throw new ArgumentException(ext);
                        }
                        flag = true;
                    }
                    catch
                    {
                    }

                    if (flag)
                    {
                        r = true;
                        if (showResultMessageBox) MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0035", "파일을 저장 하였습니다."));
                    }
                    else
                    {
                        if (showResultMessageBox) MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0036", "파일을 저장하지 못하였습니다."));
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Returns where the scaled image sits in client coordinates. Unlike Paint it centres
        /// whenever the image fits, ignoring design mode and ForcedLeftTopMode. Example: 400 wide
        /// at zoom 0.5 in a 600 client gives width 200 and X (600-200)/2 = 200.
        /// </summary>
        public RECTPICTURE GetImageRect()
        {
            RECTPICTURE danri;
            danri = new RECTPICTURE();

            Rectangle rect = this.ClientRectangle;
            int W1 = imageControlSource.image.Width;
            int H1 = imageControlSource.image.Height;

            int W2 = (int)(W1 * this.zoom);
            int H2 = (int)(H1 * this.zoom);

            int sx = 0;
            // When the scaled image overflows, its origin follows the negative AutoScrollPosition
            // so scrolling moves it.
            if (rect.Width < W2)
            {
                sx = this.AutoScrollPosition.X;
            }
            else
            {
                sx = (rect.Width - W2) / 2;
            }

            int sy = 0;
            if (rect.Height < H2)
            {
                sy = this.AutoScrollPosition.Y;
            }
            else
            {
                sy = (rect.Height - H2) / 2;
            }

            danri.X = sx;
            danri.Y = sy;
            danri.Width = W2;
            danri.Height = H2;
            return danri;


        }

        #region "그림그리기"


        /// <summary>
        /// Rectangle the image was drawn into on the last paint, in client coordinates. Mouse move
        /// and double-click map through it back to image pixels.
        /// </summary>
        RectangleF ImageScreenSize = new RectangleF(0, 0, 0, 0);


        /// <summary>
        /// Draws the image scaled by zoom, centred when it fits in viewer mode and offset by
        /// AutoScrollPosition otherwise. Afterwards it records ImageScreenSize, raises
        /// AfterImagePaint, draws the design frame, EXIF text and border, and finally repositions
        /// design items.
        /// </summary>
        private void imageViewer_Paint(Object sender, PaintEventArgs e)
        {

            Graphics g = e.Graphics;
            Rectangle rect = this.ClientRectangle;

            if (_PreventDraw)
            {
            }
            else
            {
                if (imageControlSource.image != null)
                {
                    int W1 = imageControlSource.image.Width;
                    int H1 = imageControlSource.image.Height;

                    Pen p = new Pen(Color.FromArgb(0, 0, 0));

                    float W2 = (float)(W1 * this.zoom);
                    float H2 = (float)(H1 * this.zoom);

                    float sx = 0;
                    if (rect.Width < W2)
                    {
                        sx = this.AutoScrollPosition.X;
                    }
                    else
                    {
                        // In design mode, or when forced, an image smaller than the client stays
                        // at the top-left. RefreshDesignItem adds only AutoScrollPosition and no
                        // centring offset, so items stay aligned with the image.
                        if (DesignMakeMode != ImageViewerMode.ImageViewer || ForcedLeftTopMode)
                        {
                            sx = 0;
                        }
                        else
                        {
                            sx = (rect.Width - W2) / 2;
                        }
                    }

                    float sy = 0;
                    if (rect.Height < H2)
                    {
                        sy = this.AutoScrollPosition.Y;
                    }
                    else
                    {
                        if (DesignMakeMode != ImageViewerMode.ImageViewer || ForcedLeftTopMode)
                        {
                            sy = 0;
                        }
                        else
                        {
                            sy = (rect.Height - H2) / 2;
                        }
                    }


                    // Interpolation is set only when fiximage is on; otherwise the Graphics keeps
                    // its default.
                    if (imageControlSource.fiximage)
                    {
                        g.InterpolationMode = imageControlSource.fixMode;
                    }

                    // For animated images the current frame is advanced before drawing;
                    // OnFrameChanged requests these repaints.
                    if (isAnimated)
                    {
                        ImageAnimator.UpdateFrames();
                    }

                    // Any exception from DrawImage is swallowed, and the paint continues with
                    // recording the placement.
                    try
                    {
                        g.DrawImage(imageControlSource.image, sx, sy, W2, H2);
                    }
                    catch
                    {
                    } 

                    // The rectangle is recorded even when drawing failed, so mouse mapping uses
                    // the intended placement.
                    ImageScreenSize = new RectangleF(sx, sy, W2, H2);

                    // Subscribers get the Graphics, the drawn rectangle, the source size and the
                    // zoom, enough to draw overlays in image coordinates.
                    OnAfterImagePaint(new AfterImagePaintArgs(e.Graphics,sx,sy,W2,H2,W1,H1,zoom));


                    if (DesignMakeMode != ImageViewerMode.ImageViewer)
                    {
                        g.DrawRectangle(DesignMakeBoard, sx, sy, W2, H2);
                    }

                    p.Dispose();
                }

                if (ExifString != "") g.DrawString(ExifString, this.Font, ExifBrush, this.ClientRectangle, iasm.AllLeftBottomFormat);
            }


            // Width and height are reduced by BorderSize so the wide frame stays within the
            // control.
            if (BorderSize > 0)
            {
                Pen bp = new Pen(BorderColor, BorderSize);
                g.DrawRectangle(bp, new Rectangle(0, 0, rect.Width - BorderSize, rect.Height - BorderSize));
            }

            // Design items are repositioned on every paint, which keeps them aligned after
            // scrolling and zoom changes. The call returns at once in viewer mode or during a
            // drag.
            RefreshDesignItemStatus();
        }
        #endregion

        /// <summary>
        /// When the scaled image is larger than the client area outside fit mode, turns on
        /// scrolling with a minimum size equal to the scaled image; otherwise turns scrolling off.
        /// Both branches raise ZoomModeChaned and then set the cursor. Example: 1000x800 at zoom
        /// 1.5 in a 793x696 client gives 1500x1200, so zoom mode with that scroll size.
        /// </summary>
        private void CheckZoomMode()
        {
            if (imageControlSource.image == null) return;
            Rectangle rect = this.ClientRectangle;

            int W2 = (int)(imageControlSource.image.Width * zoom);
            int H2 = (int)(imageControlSource.image.Height * zoom);

            if ((rect.Width < W2 || rect.Height < H2) && !(isfitToScreenMode))
            {
                isZoomMode = true;
                OnZoomModeChaned();

                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size((int)(imageControlSource.image.Width * zoom), (int)(imageControlSource.image.Height * zoom));
            }
            else
            {
                isZoomMode = false;
                this.AutoScroll = false;
                this.AutoScrollMinSize = new Size(0, 0);
                OnZoomModeChaned();
            }

            MakeCursor();
        }

        public void ForcedInvalidate()
        {
            this.Invalidate();
        }
        private void MakeCursor()
        {
            if (isZoomMode)
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Central refresh after a zoom or mode change: recomputes zoom mode, reports image info
        /// and optionally repaints. Any exception is swallowed.
        /// </summary>
        private void UpdateSize()
        {
            UpdateSize(true);
        }
        private void UpdateSize(bool invalidate)
        {
            if (imageControlSource.image == null) return;
            try
            {
                int sw = imageControlSource.image.Width;
                int sh = imageControlSource.image.Height;

                CheckZoomMode();

                OnImageInfoChanged();
                if (invalidate) this.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as UpdateSize(true).
        /// </summary>
        private void UpdateZoom()
        {
            if (imageControlSource.image == null) return;
            try
            {
                int sw = imageControlSource.image.Width;
                int sh = imageControlSource.image.Height;

                CheckZoomMode();

                OnImageInfoChanged();
                this.Invalidate();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Drag anchors: the mouse position at the press and the scroll offset at that moment,
        /// stored as positive values because AutoScrollPosition reads back negative.
        /// </summary>
        int DragStartX = 0;
        int DragStartY = 0;
        int DragStartCurX = 0;
        int DragStartCurY = 0;
        private void imageViewer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DragStartX = e.X;
                DragStartY = e.Y;

                DragStartCurX = -this.AutoScrollPosition.X;
                DragStartCurY = -this.AutoScrollPosition.Y;

                System.Diagnostics.Trace.Write("==> ScrollPosX=" + DragStartCurX.ToString() + ",ScrollPosY=" + DragStartCurY.ToString()+" ");
            }

        }
        /// <summary>
        /// Every move reports pixel info. A left-button drag in zoom mode scrolls opposite to the
        /// mouse, so the image follows the hand. Example: pressed at scroll 200 and mouse X 300,
        /// moving to X 250 gives px -50 and a new scroll of 250.
        /// </summary>
        private void imageViewer_MouseMove(object sender, MouseEventArgs e)
        {
            OnImageInfoChanged(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                if (this.isZoomMode == false)
                {
                    return;
                }
                else
                {
                    this.Cursor = Cursors.NoMove2D;
                }


                int px = (int)e.X - DragStartX;
                int py = (int)e.Y - DragStartY;

                int cw = DragStartCurX - px;
                int ch = DragStartCurY - py;

                // Negative positions are clamped to zero.
                if (cw < 0) cw = 0;
                if (ch < 0) ch = 0;

                this.AutoScrollPosition = new Point(cw, ch);
            }
        }

        /// <summary>
        /// Restores the hand or default cursor after a drag showed the move cursor.
        /// </summary>
        private void imageViewer_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MakeCursor();
            }


        }

        /// <summary>
        /// Leaves fit mode and scales up by 1.5. A step that would pass 10 is ignored. Example: 8
        /// times 1.5 is 12, so the zoom stays 8.
        /// </summary>
        public void ZoomIn()
        {
            if (ImageSource == null) return;

            if (imageControlSource.image == null) return;

            this.isfitToScreenMode = false;
            float fl = this.zoom * 1.5f;
            if (fl <= 10)
            {
                this.zoom = fl;
                UpdateSize();
            }
        }

        /// <summary>
        /// Sets an absolute scale between 0.05 and 10 inclusive. Scrolling is reset first so
        /// CheckZoomMode rebuilds it. An out-of-range value still leaves fit mode and scrolling off
        /// but keeps the old zoom.
        /// </summary>
        public void Zoom(float zoomValue)
        {
            if (ImageSource == null) return;

            if (imageControlSource.image == null) return;

            this.AutoScroll = false;
            this.AutoScrollMinSize = new Size(0, 0);

            this.isfitToScreenMode = false;
            float fl = zoomValue;
            if (fl <= 10 && fl >= 0.05)
            {
                this.zoom = fl;
                UpdateSize();
            }
        }

        /// <summary>
        /// Takes a percentage: 150 becomes 1.5 before the range check in Zoom(float).
        /// </summary>
        public void Zoom(int zoomValue)
        {
            this.isfitToScreenMode = false;
            float fl = zoomValue / 100f;
            Zoom(fl);
        }

        /// <summary>
        /// Divides by 1.5 unless the result would drop below 0.05. Example: 0.07 / 1.5 is about
        /// 0.047, so the zoom stays 0.07.
        /// </summary>
        public void ZoomOut()
        {
            if (ImageSource == null) return;

            if (imageControlSource.image == null) return;

            this.isfitToScreenMode = false;
            float fl = this.zoom / 1.5f;
            if (fl >= 0.05)
            {
                this.zoom = fl;
                UpdateSize();
            }
        }

        /// <summary>
        /// Sets zoom so the whole image fits the client area and enters fit mode, turning scrolling
        /// off. It does nothing at design time (Component.DesignMode), while PreventDraw is set, or
        /// with no image.
        /// </summary>
        public void FitToScreen()
        {

            if (_PreventDraw) return;

            if (this.DesignMode) return;

            if (ImageSource == null) return;

            if (imageControlSource.image == null) return;

            this.AutoScroll = false;
            this.AutoScrollMinSize = new Size(0, 0);

            this.SuspendLayout();

            this.isfitToScreenMode = true;

            Rectangle rect = this.ClientRectangle;
            int W1 = imageControlSource.image.Width;
            int H1 = imageControlSource.image.Height;

            // One pixel is added to each image dimension in the divisor so the fitted size stays
            // just under the client size. Example: 1999x999 in a 1000x800 client gives
            // min(1000/2000, 800/1000) = 0.5.
            zoom = Math.Min((float)rect.Width / (W1 + 1), ((float)rect.Height) / (H1 + 1));

            UpdateSize();

            this.ResumeLayout();

        }

        /// <summary>
        /// Zoom 1 shows one screen pixel per image pixel; CheckZoomMode then enables scrolling if
        /// the image overflows.
        /// </summary>
        public void RealSizeScreen()
        {
            if (ImageSource == null) return;

            if (imageControlSource.image == null) return;

            this.isfitToScreenMode = false;
            this.zoom = 1;
            UpdateSize();
        }

        /// <summary>
        /// Maps arrow keys to their NumPad counterparts so ProcessCmdKey's arrow handling reuses
        /// the KeyDown scroll code.
        /// </summary>
        public void DoZoomScroll(Keys keyData)
        {
            if (keyData == Keys.Left)
            {
                keyData = Keys.NumPad4;
            }
            else if (keyData == Keys.Right)
            {
                keyData = Keys.NumPad6;
            }
            else if (keyData == Keys.Up)
            {
                keyData = Keys.NumPad8;
            }
            else if (keyData == Keys.Down)
            {
                keyData = Keys.NumPad2;
            }

            this.imageViewer_KeyDown(this, new KeyEventArgs(keyData));
        }
        /// <summary>
        /// NumPad 4, 6, 8 and 2 scroll by one thirtieth of the scaled image size. Add, Subtract,
        /// Multiply and Divide zoom in, zoom out, fit to the control and show real size. The scroll
        /// keys do nothing in fit mode.
        /// </summary>
        public void imageViewer_KeyDown(object sender, KeyEventArgs e)
        {
            if (imageControlSource.image == null) return;

            int ScrollSpeed = 30;


            if (e.KeyCode == Keys.NumPad4)
            {
                if (this.isfitToScreenMode) return;
                this.SuspendLayout();
                // AutoScrollPosition reads back negative but is set with positive values, hence
                // the sign flips. Example: scrolled to 100 (read as -100) with an image 1500 wide
                // at zoom 1 gives a step of 50, so -(-100 + 50) = 50 moves left.
                this.AutoScrollPosition = new Point(-(this.AutoScrollPosition.X + (int)(imageControlSource.image.Width * zoom / ScrollSpeed)), -this.AutoScrollPosition.Y);
                this.ResumeLayout();
            }
            else if (e.KeyCode == Keys.NumPad6)
            {
                if (this.isfitToScreenMode) return;
                this.SuspendLayout();
                this.AutoScrollPosition = new Point(-(this.AutoScrollPosition.X - (int)(imageControlSource.image.Width * zoom / ScrollSpeed)), -this.AutoScrollPosition.Y);
                this.ResumeLayout();
            }
            else if (e.KeyCode == Keys.NumPad8)
            {
                if (this.isfitToScreenMode) return;
                this.SuspendLayout();
                this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X, -(this.AutoScrollPosition.Y + (int)(imageControlSource.image.Height * zoom / ScrollSpeed)));
                this.ResumeLayout();
            }
            else if (e.KeyCode == Keys.NumPad2)
            {
                if (this.isfitToScreenMode) return;
                this.SuspendLayout();
                this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X, -(this.AutoScrollPosition.Y - (int)(imageControlSource.image.Height * zoom / ScrollSpeed)));
                this.ResumeLayout();
            }

            if (e.KeyCode == Keys.Add) //Zoom in
            {
                ZoomIn();
            }
            else if (e.KeyCode == Keys.Subtract) //Zoom out
            {
                ZoomOut();
            }
            else if (e.KeyCode == Keys.Multiply) //Fit To Window
            {
                ExtensionControl.InvokeEx(this, () =>
                {
                    FitToScreen();
                });
            }
            else if (e.KeyCode == Keys.Divide) //Actual image view
            {
                ExtensionControl.InvokeEx(this, () =>
                {
                    RealSizeScreen();
                });
            }


        }

        /// <summary>
        /// Page Up or NumPad 9 jumps to the top and Page Down or NumPad 3 to the bottom, keeping
        /// the horizontal offset. These act on key release, not key press.
        /// </summary>
        private void imageViewer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Prior || e.KeyCode == Keys.NumPad9)
            {
                if (this.isfitToScreenMode) return;
                this.SuspendLayout();

                try
                {
                    this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X, 0);
                }
                catch
                {
                }
                this.ResumeLayout();
            }
            else if (e.KeyCode == Keys.Next || e.KeyCode == Keys.NumPad3)
            {
                if (this.isfitToScreenMode) return;
                this.SuspendLayout();

                try
                {
                    // Page Down asks for the full scaled height; if that throws, the position
                    // falls back to the origin.
                    this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X, (int)(imageControlSource.image.Height * zoom));
                }
                catch
                {
                    try
                    {
                        this.AutoScrollPosition = new Point(0, 0);
                    }
                    catch
                    {
                    }
                }
                this.ResumeLayout();
            }
        }

        private void imageViewer_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void imageViewer_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void imageViewer_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In zoom mode, arrow keys scroll through DoZoomScroll and are consumed before normal key
        /// handling sees them. Outside zoom mode each command key is first offered to ProcessingKey
        /// subscribers, and a key they mark as processed is consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message m, System.Windows.Forms.Keys keyData)
        {
            if (this.isZoomMode)
            {
                if (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down)
                {
                    DoZoomScroll(keyData);
                    return true;
                }
                else
                {
                    return base.ProcessCmdKey(ref m, keyData);
                }
            }
            else
            {
                // blnProcess is reset before each call so a claim from an earlier key does not
                // carry over.
                ProcessingKeyArgs.blnProcess = false;
                ProcessingKeyArgs.m = m;
                ProcessingKeyArgs.keyData = keyData;
                OnProcessingKey(this, ProcessingKeyArgs);
                if (ProcessingKeyArgs.blnProcess)
                    return true;
                else
                    return base.ProcessCmdKey(ref m, keyData);
            }

        }

        /// <summary>
        /// Reused for every ProcessingKey call; ProcessCmdKey refills its fields each time.
        /// </summary>
        ProcessingKeyEventArgs ProcessingKeyArgs = new ProcessingKeyEventArgs();

        private int FramedCNT = 0;        

        /// <summary>
        /// Called on each frame change of an animated image. It repaints only while isAnimated is
        /// set, so a callback after the unload does nothing.
        /// </summary>
        private void OnFrameChanged(object o, EventArgs e)
        {
            if (isAnimated == false) return;
            FramedCNT++;
            this.Invalidate();
        }
        /// <summary>
        /// A click on the background, not on an item, clears both selections.
        /// </summary>
        private void imageViewer_Click(object sender, EventArgs e)
        {
            ClearItemSelection();            
        }

        /// <summary>
        /// Swaps in a new bitmap and disposes both the current image and the backup, with no size
        /// update or animation handling. RestoreImage afterwards has nothing to restore.
        /// </summary>
        public void ChangeImageDirect(Bitmap bmp)
        {
            if (imageBackup != null)
            {
                imageBackup.Dispose();
                imageBackup = null;
            }

            if (imageControlSource.image != null)
            {
                imageControlSource.image.Dispose();
                imageControlSource.image = null;
            }
            imageControlSource.image = bmp;
            this.Invalidate();
        }

        /// <summary>
        /// Turns the control into a design surface. It unloads the image, clearing items unless
        /// isChange is set, and allows drag-and-drop only in DesignMode. It then uses the given
        /// image, or when none is given, no image with a blank DesignWidth by DesignHeight backup
        /// and the given background colour.
        /// </summary>
        public bool LoadDesignMode(ImageViewerMode m_DesignMakeMode, Bitmap DesignImage, Color BgColor = new Color(), int m_DesignWidth = 900, int m_DesignHeight = 700, bool isChange = false)
        {
            bool r = false;
            UnLoadImage(!isChange);
            this.DesignMakeMode = m_DesignMakeMode;
            if (DesignMakeMode == ImageViewerMode.DesignMode)
            {
                this.AllowDrop = true;
            }
            else
            {
                this.AllowDrop = false;
            }

            // Turning AllPaintingInWmPaint off lets the background be erased separately from
            // Paint.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);

            //디자인모드 기본초기화..
            this.SizeMode = ImageSizeMode.RealSize;
            this.DesignWidth = m_DesignWidth;
            this.DesignHeight = m_DesignHeight;

            imageControlSource.fileName = "";
            imageControlSource.fileSize = 0;
            imageControlSource.image = DesignImage;
            if (DesignImage != null)
            {
                DesignInitMode = 0;
                imageBackup = (Bitmap)DesignImage.Clone();
            }
            else
            {
                DesignInitMode = 1;
                imageBackup = new Bitmap(DesignWidth, DesignHeight);
                DesignModeBgColor = BgColor;
            }

            DrawGridLine();

            ExtensionControl.InvokeEx(this, () =>
            {
                AutoScrollTrue();
            });
            ExtensionControl.InvokeEx(this, () =>
            {
                LoadAfterSize();
            });

            this.imgLoadStatus = ImageLoadStatus.ImageLoadComplete;
            this.Refresh();
            r = true;
            return r;
        }

        /// <summary>
        /// Converts a client point to unscaled design coordinates by undoing scroll and zoom, the
        /// inverse of RefreshDesignItem. Example: client X 150 with scroll -50 at zoom 2 gives
        /// (50+150)/2 = 100.
        /// </summary>
        public PointF GetDesignItemPoint(Point Location)
        {
            float mx = (float)(((float)-this.AutoScrollPosition.X + Location.X) / zoom);
            float my = (float)(((float)-this.AutoScrollPosition.Y + Location.Y) / zoom);

            return new PointF(mx, my);
        }

        /// <summary>
        /// Same conversion as GetDesignItemPoint, plus the size scaled by zoom. With makeCenter the
        /// point moves back by half the unscaled size so the item is centred on it. Example: point
        /// 100 with width 40 becomes 80.
        /// </summary>
        public TransPointSizeData GetDesignItemPointSize(Point Location, Size tSize, bool makeCenter = false)
        {
            TransPointSizeData m;
            m = new TransPointSizeData();
            m.IsFitToScreenMode = IsFitToScreenMode;
            m.Zoom = this.zoom;
            m.Size = new SizeF(tSize.Width * zoom, tSize.Height * zoom);


            float mx = (float)(((float)-this.AutoScrollPosition.X + Location.X) / zoom);
            float my = (float)(((float)-this.AutoScrollPosition.Y + Location.Y) / zoom);
            if (makeCenter)
            {
                mx = mx - (tSize.Width / 2f);
                my = my - (tSize.Height / 2f);
            }

            m.Location = new PointF(mx, my);
            return m;
        }

        public void DrawGridLine()
        {
        }

        /// <summary>
        /// Snaps a control's position and/or far edges to the grid in screen-scaled units and
        /// writes the rounded values back to the control. It then stores the unscaled location and
        /// size in the item and raises DesignItemChanged if either changed. Example: step 10 at
        /// zoom 1: X 14 has remainder 4 and becomes 10, and X 16 has remainder 6 and becomes 20.
        /// </summary>
        public void ApplySnaptoGrid(Control ctl, DesignItemData item, bool ApplyLocation, bool ApplySize, ItemMoveModeFlag ItemMoveModeData = ItemMoveModeFlag.ManualMove)
        {
            int cSnap = SnaptoGrid;
            if (UseSnapToGrid == false)
            {
                cSnap = 0;
            }
            bool ischange = false;
            float _SnaptoGrid = cSnap * zoom;
            float mx = -this.AutoScrollPosition.X + ctl.Location.X;
            float my = -this.AutoScrollPosition.Y + ctl.Location.Y;

            // Positions left of or above the scrolled origin are clamped to 0 before snapping.
            if (mx < 0) mx = 0;
            if (my < 0) my = 0;

            float mx2 = mx;
            float my2 = my;

            if (ApplyLocation)
            {
                if (cSnap > 0)
                {

                    // A zero remainder means the edge is already on a grid line. A remainder of
                    // exactly half the step rounds down.
                    float gMod = (float)(mx % _SnaptoGrid);
                    if (gMod == 0)
                    {
                    }
                    else
                    {
                        if (gMod <= (_SnaptoGrid / 2))
                        {
                            mx2 = (float)Math.Floor((float)(mx / _SnaptoGrid)) * _SnaptoGrid;
                        }
                        else
                        {
                            mx2 = (float)Math.Ceiling((float)(mx / _SnaptoGrid)) * _SnaptoGrid;
                        }
                    }

                    gMod = (float)(my % _SnaptoGrid);
                    if (gMod == 0)
                    {
                    }
                    else
                    {
                        if (gMod <= (_SnaptoGrid / 2))
                        {
                            my2 = (float)Math.Floor((float)(my / _SnaptoGrid)) * _SnaptoGrid;
                        }
                        else
                        {
                            my2 = (float)Math.Ceiling((float)(my / _SnaptoGrid)) * _SnaptoGrid;
                        }
                    }

                    // Written back with the scroll offset added again to return to client
                    // coordinates.
                    ctl.Left = (int)(mx2 + this.AutoScrollPosition.X);
                    ctl.Top = (int)(my2 + this.AutoScrollPosition.Y);

                    //다시 계산..
                    mx = -this.AutoScrollPosition.X + ctl.Location.X;
                    my = -this.AutoScrollPosition.Y + ctl.Location.Y;

                }

                PointF t = GetDesignItemPoint(ctl.Location);
                if (t.X != item.Location.X || t.Y != item.Location.Y)
                {
                    item.Location = t;
                    ischange = true;
                }
            }

            if (ApplySize)
            {
                // Sizing snaps the right and bottom edges, not the width itself, so the far corner
                // lands on a grid line.
                float mx3 = -this.AutoScrollPosition.X + ctl.Right;
                float my3 = -this.AutoScrollPosition.Y + ctl.Bottom;

                float mx4 = mx3;
                float my4 = my3;

                if (cSnap > 0)
                {

                    float gMod = (float)(mx3 % _SnaptoGrid);
                    if (gMod == 0)
                    {
                    }
                    else
                    {
                        if (gMod <= (_SnaptoGrid / 2))
                        {
                            mx4 = (float)Math.Floor((float)(mx3 / _SnaptoGrid)) * _SnaptoGrid;
                        }
                        else
                        {
                            mx4 = (float)Math.Ceiling((float)(mx3 / _SnaptoGrid)) * _SnaptoGrid;
                        }
                    }

                    gMod = (float)(my3 % _SnaptoGrid);
                    if (gMod == 0)
                    {
                    }
                    else
                    {
                        if (gMod <= (_SnaptoGrid / 2))
                        {
                            my4 = (float)Math.Floor((float)(my3 / _SnaptoGrid)) * _SnaptoGrid;
                        }
                        else
                        {
                            my4 = (float)Math.Ceiling((float)(my3 / _SnaptoGrid)) * _SnaptoGrid;
                        }
                    }

                    // Width runs from the snapped or clamped left edge to the snapped right edge.
                    // Example: step 10, left 10 and right 47 (remainder 7, so rounded up to 50)
                    // give width 40.
                    ctl.Width = (int)(mx4 - mx2);
                    ctl.Height = (int)(my4 - my2);


                }

                // The stored size is the control size divided by zoom, so the item keeps its
                // unscaled size across zoom changes.
                float rWidth = ctl.Size.Width / zoom;
                float rHeight = ctl.Size.Height / zoom;
                if (rWidth != item.Size.Width || rHeight != item.Size.Height)
                {
                    item.Size.Width = rWidth;
                    item.Size.Height = rHeight;
                    ischange = true;
                }

            }

            if (ischange)
            {
                DesignItemChangedEventArgs e = new DesignItemChangedEventArgs();
                e.Data = item;
                e.ItemMoveMode = ItemMoveModeData;
                e.Zoom = this.zoom;

                OnDesignItemChanged(this, e);
            }
        }

        /// <summary>
        /// Clears both selections and invalidates the controls that were selected so ctl_Paint
        /// removes their frames.
        /// </summary>
        public void ClearItemSelection()
        {
            Control prevctl = null;
            if (SelItem != null)
            {
                prevctl = SelItem;
            }
            Control prevctl2 = null;
            if (SelItem2 != null)
            {
                prevctl2 = SelItem2;
            }
            SelItem = null;
            SelItem2 = null;
            if (prevctl != null) prevctl.Invalidate();
            if (prevctl2 != null) prevctl2.Invalidate();
        }

        /// <summary>
        /// Registers a control as a design item. It places the control from the given location,
        /// hides it while wiring, tags it with its DesignItemData, and adds move and resize
        /// handlers only in DesignMode with CanMoveResize. It snaps the item if enabled, adds it to
        /// Controls, and positions it with RefreshDesignItem before showing it as initVisible says.
        /// </summary>
        public DesignItemData AddDesignItem(
            string KeyName,
            Control ctl
            , PointF itemLocation
            , SizeF itemSize
            , bool CanMoveResize, bool initVisible=true)
        {
            DesignItemData item = new DesignItemData();
            ctl.Name = KeyName;
            // The first placement adds the scroll offset to the location without zoom;
            // RefreshDesignItem below rescales it once the control is added.
            ctl.Left = (int)((float)itemLocation.X + this.AutoScrollPosition.X);
            ctl.Top = (int)((float)itemLocation.Y + this.AutoScrollPosition.Y);
            ctl.Width = (int)itemSize.Width;
            ctl.Height = (int)itemSize.Height;
            item.ctl = ctl;

            ctl.Visible = false;

            item.Location = itemLocation;
            item.Size = itemSize;


            item.ctl.Tag = item;
            item.ctl.TabStop = false;
            // Both the DesignMode check and CanMoveResize must be true for the drag and key
            // handlers; double-click and paint handlers are added either way.
            if (this.DesignMakeMode == ImageViewerMode.DesignMode & CanMoveResize)
            {
                item.ctl.MouseDown += new MouseEventHandler(ctl_MouseDown);
                item.ctl.MouseUp += new MouseEventHandler(ctl_MouseUp);
                item.ctl.MouseMove += new MouseEventHandler(ctl_MouseMove);
                item.ctl.KeyDown += new KeyEventHandler(ctl_KeyDown);
            }
            item.ctl.DoubleClick += new EventHandler(ctl_DoubleClick);

            item.ctl.Paint += new PaintEventHandler(ctl_Paint);


            DesignItems.Add(item);

            if (UseSnapToGrid) ApplySnaptoGrid(item.ctl, item, true, true);

            this.Controls.Add(item.ctl);
            RefreshDesignItem(item);
            ctl.Visible = initVisible;

            return item;
        }
        /// <summary>
        /// Removes the first item whose control name matches, trimmed and lower-cased, from both
        /// Controls and DesignItems.
        /// </summary>
        public void RemoveDesignItem(string KeyName)
        {
            KeyName = ExtensionString.ToTrimLower(KeyName);
            for (int i = 0; i < DesignItems.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DesignItems[i].ctl.Name) == KeyName)
                {
                    this.Controls.Remove(DesignItems[i].ctl);
                    DesignItems.RemoveAt(i);
                    break;
                }
            }
        }
        /// <summary>
        /// Same removal, matched by control reference.
        /// </summary>
        public void RemoveDesignItem(Control ctl)
        {
            for (int i = 0; i < DesignItems.Count; i++)
            {
                if (DesignItems[i].ctl == ctl)
                {
                    this.Controls.Remove(DesignItems[i].ctl);
                    DesignItems.RemoveAt(i);
                    break;
                }
            }
        }

        public void ClearScroll()
        {
        }

        /// <summary>
        /// Removes all line shapes and every child control except the ShapeContainer, then empties
        /// the item and link lists and runs a full collection.
        /// </summary>
        public void ClearDesignItem()
        {

            try
            {
                shapeContainer1.Shapes.Clear();
            }
            catch
            {
            }

            for (int i = 0; i < this.Controls.Count; i++)
            {

                if (this.Controls[i].GetType() == typeof(Microsoft.VisualBasic.PowerPacks.ShapeContainer))
                {
                }
                else
                {
                    this.Controls.RemoveAt(i);
                    // After a removal the next control moves into the same slot, so the index
                    // steps back to avoid skipping it.
                    i--;
                }
            }
            DesignItems.Clear();
            LinkLines.Clear();

            System.GC.Collect();
        }

        /// <summary>
        /// Moves or resizes the selected item by the given deltas in control pixels, stores the new
        /// unscaled location and size, and raises DesignItemChanged. A size that would drop to zero
        /// or below is set to 0.
        /// </summary>
        private void ChangeSelItem(int x, int y, int width, int height)
        {
            if (SelItem == null) return;
            DesignItemData item = (DesignItemData)SelItem.Tag;
            bool ischange = false;
            // itemMoveMode is ManualMove during the change, so a paint triggered meanwhile skips
            // RefreshDesignItemStatus; it is reset to None at the end.
            itemMoveMode = ItemMoveModeFlag.ManualMove;

            SelItem.Left += x;
            SelItem.Top += y;
            PointF t = GetDesignItemPoint(SelItem.Location);
            if (t.X != item.Location.X || t.Y != item.Location.Y)
            {
                item.Location = t;
                ischange = true;
            }
            int minwh = 0;
            if (width != 0 || height != 0)
            {
                if (width != 0)
                {
                    if (SelItem.Width + width > minwh)
                    {
                        SelItem.Width += width;
                    }
                    else
                    {
                        if (SelItem.Width != minwh)
                            SelItem.Width = minwh;
                    }
                }
                if (height != 0)
                {

                    if (SelItem.Height + height > minwh)
                    {
                        SelItem.Height += height;
                    }
                    else
                    {
                        if (SelItem.Height != minwh)
                            SelItem.Height = minwh;
                    }

                }

                // The size is stored truncated to whole unscaled units. Example: width 151 at zoom
                // 2 becomes 75.
                item.Size.Width = (float)(int)(SelItem.Size.Width / zoom);
                item.Size.Height = (float)(int)(SelItem.Size.Height / zoom);
                ischange = true;
            }

            if (ischange)
            {
                DesignItemChangedEventArgs e = new DesignItemChangedEventArgs();
                e.Data = item;
                e.ItemMoveMode = itemMoveMode;
                e.Zoom = this.zoom;

                OnDesignItemChanged(this, e);
            }
            itemMoveMode = ItemMoveModeFlag.None;

        }

        /// <summary>
        /// Draws item borders. For selected items in DesignMode it draws a frame in ItemLinkColor
        /// while BlockMove is set and in ItemSelectionColor otherwise.
        /// </summary>
        private void ctl_Paint(object sender, PaintEventArgs e)
        {
            Control ctl = (Control)sender;

            sydetro.Type.Var.RenderOption(e.Graphics, RenderTypes.UsingVelraniaSetting);

            if (ShowItemBorder)
            {
                e.Graphics.DrawRectangle(ItemBorderColor, 0, 0, ctl.Width, ctl.Height);
            }
            if ((ctl == SelItem || ctl == SelItem2) && ShowItemSelection)
            {
                if (DesignMakeMode == ImageViewerMode.DesignMode)
                {
                    if (BlockMove)
                    {
                        e.Graphics.DrawRectangle(ItemLinkColor, 0, 0, ctl.Width, ctl.Height);
                    }
                    else
                    {
                        e.Graphics.DrawRectangle(ItemSelectionColor, 0, 0, ctl.Width, ctl.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+C remembers the focused item. Ctrl+V raises NeedCopyDesignItem with that item and
        /// the mouse position in client coordinates, then forgets the item, so each copy pastes
        /// once.
        /// </summary>
        private void ctl_KeyDown(object sender, KeyEventArgs e)
        {
            Control ctl = (Control)sender;

            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    for (int i = 0; i < DesignItems.Count; i++)
                    {
                        if (DesignItems[i].ctl == ctl)
                        {
                            CopyItem = DesignItems[i];
                            break;
                        }
                    }

                }
                else if (e.KeyCode == Keys.V)
                {
                    if (CopyItem != null)
                    {
                        NeedCopyDesignItemEventArgs crea = new NeedCopyDesignItemEventArgs();
                        crea.Data = CopyItem;
                        Point mPoint = new Point(0, 0);
                        try
                        {
                            // If reading the mouse position fails, the paste point stays at the
                            // origin.
                            mPoint = this.PointToClient(Control.MousePosition);
                        }
                        catch
                        {
                        }
                        crea.mPoint = mPoint;

                        OnNeedCopyDesignItem(this, crea);
                        CopyItem = null;
                    }
                }

            }
        }

        /// <summary>
        /// Forwards a double-click with the item taken from the control's Tag and the control as
        /// sender.
        /// </summary>
        private void ctl_DoubleClick(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;
            DesignItemData m = (DesignItemData)ctl.Tag;

            DesignItemDoubleClickEventArgs ev = new DesignItemDoubleClickEventArgs();
            ev.Data = m;
            OnDesignItemDoubleClick(ctl, ev);

        }
        private DesignItemData CopyItem = null;

        /// <summary>
        /// Repositions every item and link line from their stored design coordinates, then repaints
        /// the shape container.
        /// </summary>
        public void RefreshDesignItemStatus()
        {
            if (DesignMakeMode == ImageViewerMode.ImageViewer) return;

            // Skipped during a mouse move or resize; otherwise a repaint would put the dragged
            // control back to its stored position mid-drag.
            if (itemMoveMode != ItemMoveModeFlag.None) return;

            for (int i = 0; i < DesignItems.Count; i++)
            {
                DesignItemData ctl = DesignItems[i];
                RefreshDesignItem(ctl);
            }

            for (int i = 0; i < LinkLines.Count; i++)
            {
                RefreshDesignLinkLineData(LinkLines[i]);
            }

            shapeContainer1.Invalidate();
        }

        /// <summary>
        /// Refreshes one item, found by reference, even during a drag.
        /// </summary>
        public void RefreshDesignItemStatus(DesignItemData target)
        {
            if (DesignMakeMode == ImageViewerMode.ImageViewer) return;

            for (int i = 0; i < DesignItems.Count; i++)
            {
                DesignItemData ctl = DesignItems[i];
                if (ctl == target) RefreshDesignItem(ctl);
            }
        }

        /// <summary>
        /// Moves every line whose either end is attached to the given control.
        /// </summary>
        public void RrefreshAnyLinkLine(Control tCtrl)
        {
            for (int i = 0; i < LinkLines.Count; i++)
            {
                if (LinkLines[i].LinkControl1.ctl == tCtrl || LinkLines[i].LinkControl2.ctl == tCtrl)
                {
                    RefreshDesignLinkLineData(LinkLines[i]);
                }
            }
        }


        /// <summary>
        /// Converts the stored unscaled location and size to control coordinates, the inverse of
        /// GetDesignItemPoint, and writes only the values that changed. Example: X 100 at zoom 1.5
        /// with scroll -30 gives 120.
        /// </summary>
        public void RefreshDesignItem(DesignItemData cur)
        {

            int left = (int)(((float)cur.Location.X * zoom) + this.AutoScrollPosition.X);
            int top = (int)(((float)cur.Location.Y * zoom) + this.AutoScrollPosition.Y);
            int width = (int)((float)cur.Size.Width * zoom);
            int height = (int)((float)cur.Size.Height * zoom);

            if (cur.ctl.Left != left) cur.ctl.Left = left;
            if (cur.ctl.Top != top) cur.ctl.Top = top;
            if (cur.ctl.Width != width) cur.ctl.Width = width;
            if (cur.ctl.Height != height) cur.ctl.Height = height;

        }

        /// <summary>
        /// Places each line end at the centre of its item's control, with the scroll offset
        /// removed. Example: Left -20, scroll -100 and width 40 give -20 + 100 + 20 = 100.
        /// </summary>
        public void RefreshDesignLinkLineData(DesignLinkLineData cur)
        {

            int X1 = (int)((float)cur.LinkControl1.ctl.Left - (float)this.AutoScrollPosition.X + ((float)cur.LinkControl1.ctl.Width / 2));
            int Y1 = (int)((float)cur.LinkControl1.ctl.Top - (float)this.AutoScrollPosition.Y + ((float)cur.LinkControl1.ctl.Height / 2));
            int X2 = (int)((float)cur.LinkControl2.ctl.Left - (float)this.AutoScrollPosition.X + ((float)cur.LinkControl2.ctl.Width / 2));
            int Y2 = (int)((float)cur.LinkControl2.ctl.Top - (float)this.AutoScrollPosition.Y + ((float)cur.LinkControl2.ctl.Height / 2));

            if (cur.LineControl.X1 != X1) cur.LineControl.X1 = X1;
            if (cur.LineControl.Y1 != Y1) cur.LineControl.Y1 = Y1;
            if (cur.LineControl.X2 != X2) cur.LineControl.X2 = X2;
            if (cur.LineControl.Y2 != Y2) cur.LineControl.Y2 = Y2;

        }

        /// <summary>
        /// Returns null when no control name matches.
        /// </summary>
        public DesignItemData GetDesignItem(string KeyName)
        {
            DesignItemData r = null;
            KeyName = ExtensionString.ToTrimLower(KeyName);
            for (int i = 0; i < DesignItems.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DesignItems[i].ctl.Name) == KeyName)
                {
                    r = DesignItems[i];
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Restyles every existing line; lines added later take the style from their own arguments.
        /// </summary>
        public void RefreshLinkLineColor(int BorderWidth, Color BorderColor, DashStyle BorderStyle = DashStyle.Solid)
        {
            for (int i = 0; i < LinkLines.Count; i++)
            {
                DesignLinkLineData cur = LinkLines[i];
                if (cur.LineControl != null)
                {
                    cur.LineControl.BorderWidth = BorderWidth;
                    cur.LineControl.BorderColor = BorderColor;
                    cur.LineControl.BorderStyle = BorderStyle;
                }
            }
        }

        /// <summary>
        /// Creates a LineShape joining the centres of two items found by key, adds it to
        /// shapeContainer1 and moves the container to the last child index. Nothing is added when
        /// either key has no match.
        /// </summary>
        public bool AddDesignLinkLine(
                string KeyName
            , string CtlKeyName1
            , string CtlKeyName2
            , int BorderWidth
            , Color BorderColor
            , DashStyle BorderStyle=DashStyle.Solid
            , Object Tag = null)
        {
            bool r = false;

            DesignLinkLineData cur = new DesignLinkLineData();
            cur.Tag = Tag;

            DesignItemData ctl1 = GetDesignItem(CtlKeyName1);
            DesignItemData ctl2 = GetDesignItem(CtlKeyName2);
            if (ctl1 != null && ctl2 != null)
            {
                cur.LinkControl1 = ctl1;
                cur.LinkControl2 = ctl2;

                LineShape line = new LineShape();
                line.Name = KeyName;
                line.BorderWidth = BorderWidth;
                line.BorderColor = BorderColor;
                line.BorderStyle = BorderStyle;
                line.Visible = true;
                line.Tag = cur;
                line.DoubleClick += new EventHandler(Line_DoubleClick);

                cur.LineControl = line;

                LinkLines.Add(cur);

                // The container starts hidden in InitializeComponent and is shown when VisibleREAL
                // reports it hidden.
                if (shapeContainer1.VisibleREAL() == false) shapeContainer1.Visible = true;

                RefreshDesignLinkLineData(cur);

                shapeContainer1.Shapes.Add(line);

                // The last child index puts the container behind the item controls in z-order.
                this.Controls.SetChildIndex(shapeContainer1,this.Controls.Count-1);

                int Child = this.Controls.GetChildIndex(shapeContainer1);
            }

            return r;
        }

        private void Line_DoubleClick(object sender, EventArgs e)
        {
            LineShape ctl = (LineShape)sender;
            DesignLinkLineData m = (DesignLinkLineData)ctl.Tag;

            DesignLinkLineDoubleClickEventArgs ev = new DesignLinkLineDoubleClickEventArgs();
            ev.Data = m;
            OnDesignLinkLineDoubleClick(ctl, ev);

        }

        /// <summary>
        /// Removes the first line whose name matches, trimmed and lower-cased. With RefreshValid
        /// set, everything is repositioned afterwards.
        /// </summary>
        public void DeleteDesignLinkLine(string KeyName, bool RefreshValid)
        {
            KeyName = ExtensionString.ToTrimLower(KeyName);
            for (int i = 0; i < this.LinkLines.Count; i++)
            {
                DesignLinkLineData cur = this.LinkLines[i];
                if (ExtensionString.ToTrimLower(cur.LineControl.Name) == KeyName)
                {
                    shapeContainer1.Shapes.Remove(cur.LineControl);
                    this.LinkLines.RemoveAt(i);
                    if (RefreshValid) RefreshDesignItemStatus();
                    break;
                }
            }
        }

        /// <summary>
        /// startPoint is the pressed control's screen origin and the fixed corner of the resize
        /// outline; itemMoveFromx and itemMoveFromy hold the press position inside the control.
        /// </summary>
        Point startPoint;
        public int itemMoveFromx = 0;
        public int itemMoveFromy = 0;
        public int itemMoveMeLeft = 0;
        public int itemMoveMeTop = 0;

        /// <summary>
        /// Current drag kind, set on mouse down and None when idle; RefreshDesignItemStatus and
        /// ChangeSelItem depend on it.
        /// </summary>
        public ItemMoveModeFlag itemMoveMode = ItemMoveModeFlag.None;

        /// <summary>
        /// Screen rectangle of the reversible frame drawn last; drawing it again with
        /// DrawReversibleFrame erases it.
        /// </summary>
        private Rectangle theRectangle = new Rectangle(new Point(0, 0), new Size(0, 0));

        /// <summary>
        /// Picks the drag kind from where the press lands and updates the selection, raising
        /// DesignSelItemChanged when it changes. Pressing within ItemSizeWidth of the right edge
        /// resizes horizontally, of the bottom resizes vertically, of both resizes diagonally, and
        /// anywhere else moves.
        /// </summary>
        private void ctl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Control ctl = (Control)sender;
            DesignItemData item = (DesignItemData)ctl.Tag;
            MoveRefresh = 0;

            if (DesignMakeMode == ImageViewerMode.DesignMode && BlockMove == false)
            {

                itemMoveFromx = e.X;
                itemMoveFromy = e.Y;

                // Grip bands start ItemSizeWidth pixels before the far edges. Example: a 100x50
                // item pressed at (97, 20) has 97 ≥ 95 but 20 < 45, so SizeWE.
                int ItemSizeX = ctl.Width - ItemSizeWidth;
                int ItemSizeY = ctl.Height - ItemSizeWidth;

                bool xMove = false;
                bool yMove = false;

                if (e.X >= ItemSizeX && e.X <= ctl.Width)
                {
                    xMove = true;
                }
                if (e.Y >= ItemSizeY && e.Y <= ctl.Height)
                {
                    yMove = true;
                }
                if (!xMove && !yMove)
                {
                    ctl.Cursor = Cursors.Hand;
                    itemMoveMode = ItemMoveModeFlag.Move;
                }
                else if (xMove == true && yMove == true)
                {
                    ctl.Cursor = Cursors.SizeNWSE;
                    itemMoveMode = ItemMoveModeFlag.SizeNWSE;
                }
                else if (xMove == true)
                {
                    ctl.Cursor = Cursors.SizeWE;
                    itemMoveMode = ItemMoveModeFlag.SizeWE;
                }
                else if (yMove == true)
                {
                    ctl.Cursor = Cursors.SizeNS;
                    itemMoveMode = ItemMoveModeFlag.SizeNS;
                }
            }
            else
            {

                if (ctl.Cursor != Cursors.Cross) ctl.Cursor = Cursors.Cross;
            }


            startPoint = ((Control)sender).PointToScreen(new Point(0, 0));
            // A new empty rectangle means the first erase call in MouseMove draws over nothing.
            theRectangle = new Rectangle();


            if (SelItem != ctl)
            {
                Control prevctl = null;
                if (SelItem != null)
                {
                    prevctl = SelItem;
                }
                SelItem = ctl;
                SelItem.Invalidate();
                if (prevctl != null)
                {
                    // With BlockMove in design mode, the previously selected item stays selected
                    // as SelItem2, so two items are marked.
                    if (DesignMakeMode == ImageViewerMode.DesignMode && BlockMove)
                        SelItem2 = prevctl;
                    prevctl.Invalidate();
                }


                DesignSelItemChangedEventArgs e2 = new DesignSelItemChangedEventArgs();
                e2.PrevControl = prevctl;
                e2.NewControl = SelItem;
                OnDesignSelItemChanged(this, e2);

            }
        }

        /// <summary>
        /// Width of the grip band along the right and bottom edges, in control pixels.
        /// </summary>
        int ItemSizeWidth = 5;

        /// <summary>
        /// Counts move events during a drag so link lines are refreshed only on every twentieth;
        /// reset on press and on release.
        /// </summary>
        int MoveRefresh = 0;
        /// <summary>
        /// Without the left button held, the cursor shows the grip zone under the mouse. With it
        /// held, a move drag shifts the control by the offset from the press point, and a resize
        /// drag redraws a dashed screen outline from the control's origin to the mouse.
        /// </summary>
        private void ctl_MouseMove(object sender, MouseEventArgs e)
        {
            Control ctl = (Control)sender;


            if (BlockMove)
            {
                if (ctl.Cursor != Cursors.Cross) ctl.Cursor = Cursors.Cross;
            }
            else
            {
                DesignItemData item = (DesignItemData)ctl.Tag;

                if (e.Button != MouseButtons.Left)
                {
                    int ItemSizeX = ctl.Width - ItemSizeWidth;
                    int ItemSizeY = ctl.Height - ItemSizeWidth;

                    bool xMove = false;
                    bool yMove = false;

                    if (e.X >= ItemSizeX && e.X <= ctl.Width)
                    {
                        xMove = true;
                    }
                    if (e.Y >= ItemSizeY && e.Y <= ctl.Height)
                    {
                        yMove = true;
                    }
                    if (!xMove && !yMove)
                    {
                        if (ctl.Cursor != Cursors.Default) ctl.Cursor = Cursors.Default;
                    }
                    else if (xMove == true && yMove == true)
                    {
                        if (ctl.Cursor != Cursors.SizeNWSE) ctl.Cursor = Cursors.SizeNWSE;
                    }
                    else if (xMove == true)
                    {
                        if (ctl.Cursor != Cursors.SizeWE) ctl.Cursor = Cursors.SizeWE;
                    }
                    else if (yMove == true)
                    {
                        if (ctl.Cursor != Cursors.SizeNS) ctl.Cursor = Cursors.SizeNS;
                    }
                }
                else
                {
                    if (itemMoveMode == ItemMoveModeFlag.Move)
                    {
                        if (e.X != itemMoveFromx || e.Y != itemMoveFromy)
                        {
                            int mx = e.X - itemMoveFromx;
                            int my = e.Y - itemMoveFromy;

                            // The press point stays fixed inside the control, so adding the offset
                            // on each event keeps the same spot under the mouse.
                            ctl.Left += mx;
                            ctl.Top += my;
                        }
                    }
                    else if (itemMoveMode == ItemMoveModeFlag.SizeNS || itemMoveMode == ItemMoveModeFlag.SizeNWSE || itemMoveMode == ItemMoveModeFlag.SizeWE)
                    {
                        // Outline size is measured in screen coordinates from the control's origin
                        // to the mouse. SizeWE keeps the control's height and SizeNS keeps its
                        // width.
                        Point endPoint = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                        int theRectangle_width = endPoint.X - startPoint.X;
                        int theRectangle_height = endPoint.Y - startPoint.Y;

                        if (itemMoveMode == ItemMoveModeFlag.SizeWE)
                        {
                            theRectangle_height = ctl.Height;
                        }
                        else if (itemMoveMode == ItemMoveModeFlag.SizeNS)
                        {
                            theRectangle_width = ctl.Width;
                        }

                        // The old frame is drawn again first to erase it, then the new frame is
                        // drawn.
                        ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
                        theRectangle = new Rectangle(startPoint.X, startPoint.Y, theRectangle_width, theRectangle_height);

                        ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
                    }
                    // The counter starts at 0 on press, so the first move refreshes the lines.
                    if ((MoveRefresh % 20) == 0) RrefreshAnyLinkLine(ctl);
                    MoveRefresh++;
                }
            }
        }

        /// <summary>
        /// Finishes the drag: applies the final offset from the press point as a move or a
        /// width/height change, snaps the location for a move or the size for a resize, refreshes
        /// attached lines, and resets the mode and cursor. Example: SizeWE pressed at X 97 and
        /// released at X 127 adds 30 to the width.
        /// </summary>
        private void ctl_MouseUp(object sender, MouseEventArgs e)
        {
            if (BlockMove) return;
            if (e.Button != MouseButtons.Left) return;
            if (itemMoveMode == ItemMoveModeFlag.None) return;

            Control ctl = (Control)sender;
            DesignItemData item = (DesignItemData)ctl.Tag;
            MoveRefresh = 0;
            if (itemMoveMode == ItemMoveModeFlag.Move)
            {
                if (e.X != itemMoveFromx || e.Y != itemMoveFromy)
                {
                    int mx = e.X - itemMoveFromx;
                    int my = e.Y - itemMoveFromy;

                    ctl.Left += mx;
                    ctl.Top += my;
                }
            }
            else if (itemMoveMode == ItemMoveModeFlag.SizeWE)
            {
                if (e.X != itemMoveFromx)
                {
                    int mx = e.X - itemMoveFromx;
                    ctl.Width += mx;
                }
            }
            else if (itemMoveMode == ItemMoveModeFlag.SizeNS)
            {
                if (e.Y != itemMoveFromy)
                {
                    int my = e.Y - itemMoveFromy;
                    ctl.Height += my;
                }
            }
            else if (itemMoveMode == ItemMoveModeFlag.SizeNWSE)
            {
                if (e.X != itemMoveFromx || e.Y != itemMoveFromy)
                {
                    int mx = e.X - itemMoveFromx;
                    int my = e.Y - itemMoveFromy;
                    ctl.Width += mx;
                    ctl.Height += my;
                }
            }
            // ApplySnaptoGrid also stores the result in the item and raises DesignItemChanged when
            // snapping is off, since a step of 0 skips only the rounding.
            if (itemMoveMode == ItemMoveModeFlag.Move)
            {
                ApplySnaptoGrid(ctl, item, true, false, itemMoveMode);
            }
            else
            {
                ApplySnaptoGrid(ctl, item, false, true, itemMoveMode);
            }
            RrefreshAnyLinkLine(ctl);
            itemMoveMode = ItemMoveModeFlag.None;
            ctl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stores the grid visibility and repaints; the overloads below change the grid pen and
        /// dash style the same way.
        /// </summary>
        public void ApplySetting_ShowGrid(bool m_ShowGrid) 
        {
            ShowGrid = m_ShowGrid;
            DrawGridLine();
            this.Invalidate();
        }
        public void ApplySetting_ShowGrid(Pen m_ShowGridPen, DashStyle m_Dash)
        {
            GridColor = m_ShowGridPen;
            GridColor.DashStyle = m_Dash;
            DrawGridLine();
            this.Invalidate();
        }
        public void ApplySetting_ShowGrid(DashStyle m_Dash)
        {
            GridColor.DashStyle = m_Dash;
            DrawGridLine();
            this.Invalidate();
        }
        /// <summary>
        /// Stores the snap settings. When snapping is turned on, it snaps the position and size of
        /// every existing item straight away.
        /// </summary>
        public void ApplySetting_SnapToGrid(bool m_SnapToGrid, int m_SnapToGridPixel)
        {
            UseSnapToGrid = m_SnapToGrid;
            SnaptoGrid = m_SnapToGridPixel;
            if (m_SnapToGrid == true)
            {
                for (int i = 0; i < DesignItems.Count; i++)
                {
                    ApplySnaptoGrid(DesignItems[i].ctl, DesignItems[i], true, true);
                }
            }
            DrawGridLine();
            this.Invalidate();
        }

        /// <summary>
        /// Repaints on scroll so Paint redraws the image and moves design items to the new offset.
        /// </summary>
        private void imageViewer_Scroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }



        /// <summary>
        /// Rebuilds ExifString as Name : Value lines from the image's properties. It skips names
        /// listed in ExifSkipItem, names matched by a %-prefixed entry, and properties without
        /// data. With ShowExif off or no image the text is cleared; Forced repaints at once.
        /// </summary>
        public void RefreshExif(bool Forced)
        {
            bool isSkipWithPercent = false;
            // This first pass only detects whether any % entry exists, so the wildcard loop for
            // each property runs only when needed.
            if (ExifSkipItem != null)
            {
                //퍼센트 처리
                for (int i = 0; i < ExifSkipItem.Length; i++)
                {
                    if (ExtensionString.Left(ExifSkipItem[i], 1) == "%")
                    {
                        isSkipWithPercent = true;
                        break;
                    }
                }
            }

            
            if (ShowExif && imageControlSource != null && imageControlSource.image != null)
            {
                StringWriter sw = new StringWriter();
                List<sydetro.Type.ExifInfo> l = imageControlSource.image.GetExifAllProperty("\r\n");
                for (int i = 0; i < l.Count; i++)
                {
                    if (ExifSkipItem != null)
                    {
                        if (iasm.Identify.isExistInArray(this.ExifSkipItem, l[i].Name))
                        {
                            continue;
                        }
                        if (isSkipWithPercent)
                        {
                            bool isItemExist = false;
                            for (int j = 0; j < ExifSkipItem.Length; j++)
                            {
                                if (ExtensionString.Left(ExifSkipItem[j], 1) == "%")
                                {
                                    if (ExtensionString.indexOfEx(l[i].Name, ExtensionString.RemoveLeft(ExifSkipItem[j], "%")) >= 0)
                                    {
                                        isItemExist = true;
                                    }
                                }
                            }

                            if (isItemExist)
                            {
                                continue;
                            }
                        }
                    }

              

                    // Only properties whose HaveData is set produce a line.
                    if (l[i].HaveData) sw.WriteLine(l[i].Name + " : " + l[i].Value);
                }
                ExifString = sw.ToTrim("");
            }
            else
            {
                ExifString = "";
            }
            if (Forced) this.Invalidate();

        }

        /// <summary>
        /// Raises ImageDoubleClick only when the point is inside the rectangle painted last, with
        /// the position mapped to image pixels. Example: an image 800 wide drawn at X 50 with width
        /// 400 and a double-click at X 250 gives pixel (250-50)*800/400 = 400.
        /// </summary>
        private void imageViewer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;

            if (imageControlSource.image != null)
            {
                
                if(e.X>=ImageScreenSize.X && e.X <= ImageScreenSize.X+ImageScreenSize.Width && e.Y>=ImageScreenSize.Y && e.Y<= ImageScreenSize.Y+ImageScreenSize.Height)
                {
                    int mx = (int)(((e.X - ImageScreenSize.X) * imageControlSource.image.Width) / ImageScreenSize.Width);
                    int my = (int)(((e.Y - ImageScreenSize.Y) * imageControlSource.image.Height) / ImageScreenSize.Height);

                    ImageDoubleClickArgs DoubleClickArgs = new ImageDoubleClickArgs();
                    DoubleClickArgs.AutoScrollPosition = this.AutoScrollPosition;
                    DoubleClickArgs.MouseLocation = new Point(e.X, e.Y);
                    DoubleClickArgs.ImageScreenSize = ImageScreenSize;
                    DoubleClickArgs.MouseInImage = new Point(mx, my);

                    OnImageDoubleClick(DoubleClickArgs);
                }
            }

        }
    }
}
