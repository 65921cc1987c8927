/*
 * Edits the frames of an animated GIF as a row of thumbnail IMG controls in the panel sp, each
 * with its own delay. Load must be called before the window loads, because Loaded reads
 * GifFilePath and GIFSize to split the file into frames. The user can add frames from other GIFs
 * or images, reorder them by dragging or with buttons, and select one to edit its delay. Preview
 * and file loading run on background tasks and push UI changes back through InvokeEx. Saving
 * writes the frames to GifFilePath, then re-encodes that file with the stored delays and repeat
 * flag.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ClientSolution
{
    /// <summary>
    /// FrmGIFAnimationTool.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGIFAnimationTool : DXWindow
    {
        /// <summary>
        /// Set when the left button goes down over a child of sp; mouse move only starts a drag
        /// while this is true and _isDragging is false.
        /// </summary>
        private bool _isDown;
        private bool _isDragging;
        /// <summary>
        /// Press position relative to sp, compared with the system minimum drag distances.
        /// </summary>
        private System.Windows.Point _startPoint;
        /// <summary>
        /// The child being moved; it holds mouse capture during the drag and is reinserted at the
        /// drop index.
        /// </summary>
        private UIElement _realDragSource;
        /// <summary>
        /// Passed to DoDragDrop as the nominal source, while the real element travels in the
        /// DataObject under the "UIElement" key.
        /// </summary>
        private UIElement _dummyDragSource;
        /// <summary>
        /// The selected thumbnail; the delay text box and the move and delete buttons act on it.
        /// </summary>
        IMG SelectItem = null;

        ClientSolution.MainWindow main = (ClientSolution.MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Set by Load; it is both the file read on Loaded and the file overwritten on OK.
        /// </summary>
        string GifFilePath = "";
        /// <summary>
        /// Frames added later are resized to this size so they match the loaded GIF.
        /// </summary>
        System.Drawing.Size GIFSize = new System.Drawing.Size();
        public FrmGIFAnimationTool()
        {
            InitializeComponent();
            imgpreview.LowPaint += new ImageCanvas.DrawOnRenderHandler(imgpreview_LowPaint);

            _dummyDragSource = new UIElement();

            // Without AllowDrop the panel would not receive the preview drag and drop events
            // below.
            this.sp.AllowDrop = true;

            this.sp.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(sp_PreviewMouseLeftButtonDown);
            this.sp.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(sp_PreviewMouseLeftButtonUp);
            this.sp.PreviewMouseMove += new MouseEventHandler(sp_PreviewMouseMove);

            this.sp.PreviewDragEnter += new DragEventHandler(sp_PreviewDragEnter);
            this.sp.PreviewDrop += new DragEventHandler(sp_PreviewDrop);

            this.Loaded += new RoutedEventHandler(FrmGIFAnimationTool_Loaded);
        }

        void FrmGIFAnimationTool_Loaded(object sender, RoutedEventArgs e)
        {
            // With no path from Load, the panel starts empty.
            if (ExtensionString.isEmpty(this.GifFilePath)) return;
            // The true flag keeps the loaded GIF's frames at their own size instead of resizing
            // them to GIFSize.
            this.ImageListCreate(new string[] { this.GifFilePath }, true);
        }

        public void Load(string m_GifFilePath)
        {
            this.GifFilePath = m_GifFilePath;
            GIFSize = iasm.Picture.GetImageWidth(GifFilePath);
        }

        private void sp_PreviewDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UIElement"))
            {
                // e.Source is the element under the drop point. A drop on empty panel space
                // matches no child, so dropIndex stays -1 and the order is unchanged.
                UIElement target = e.Source as UIElement;

                int dropIndex = -1;
                int i = 0;
                foreach (UIElement ele in this.sp.Children)
                {
                    if (ele.Equals(target))
                    {
                        dropIndex = i;
                        break;
                    }

                    i++;
                }


                if (dropIndex != -1)
                {
                    // Remove then Insert at the target's old index. With A B C D E, dragging A
                    // onto D gives B C D A E, after the target. Dragging E onto B gives A E B C D,
                    // before the target.
                    this.sp.Children.Remove(_realDragSource);
                    this.sp.Children.Insert(dropIndex, _realDragSource);
                }

                // Resetting the flags here arms the next press for a fresh drag.
                _isDown = false;
                _isDragging = false;
                _realDragSource.ReleaseMouseCapture();
            }
        }

        private void sp_PreviewDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UIElement"))
            {
                e.Effects = DragDropEffects.Move;
            }
        }

        private void sp_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (_isDown)
                {
                    // A drag starts once per press, and only after the pointer passes the system
                    // minimum distance on either axis, so a plain click only selects.
                    if ((_isDragging == false) && ((Math.Abs(e.GetPosition(this.sp).X - _startPoint.X) > SystemParameters.MinimumHorizontalDragDistance) || (Math.Abs(e.GetPosition(this.sp).Y - _startPoint.Y) > SystemParameters.MinimumVerticalDragDistance)))
                    {
                        _isDragging = true;
                        _realDragSource = e.Source as UIElement;
                        _realDragSource.CaptureMouse();

                        // DoDragDrop runs a modal loop until the drop or a cancel; the element is
                        // packed as "UIElement" so the drop handler recognises it.
                        DragDrop.DoDragDrop(_dummyDragSource, new DataObject("UIElement", e.Source, true), DragDropEffects.Move);
                    }
                }
            }
        }

        private void sp_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Capture is released even when no drag happened; _realDragSource keeps the element
            // from the last drag.
            _isDown = false;
            _isDragging = false;
            if (_realDragSource != null)
            {
                _realDragSource.ReleaseMouseCapture();
            }
        }

        private void sp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press on empty panel space does not arm a drag, though selection still runs below.
            if (e.Source != this.sp)
            {
                _isDown = true;
                _startPoint = e.GetPosition(this.sp);
            }

            System.Windows.Point point = e.GetPosition(this); // 윈도우를 기준으로 마우스 위치를 가져온다.
            // Hit test on the whole window; only a hit on an IMG thumbnail changes the selection.
            HitTestResult htr = VisualTreeHelper.HitTest(this, point);
            if (htr != null)
            {
                if (htr.VisualHit != null)
                {
                    IMG hit = htr.VisualHit as IMG;
                    if (hit != null)
                    {
                        // The previous item is deselected first, scaling it back to 1, so only one
                        // item is shown enlarged.
                        if (SelectItem != null)
                        {
                            SelectItem.IsSelected = false;
                            SelectItem = null;
                        }

                        hit.IsSelected = true;

                        this.SelectItem = hit;
                        this.txtexdelay.Text = SelectItem.Delay.ToString();

                        // Assigning the handler replaces the previous one, so typing only changes
                        // the current selection's delay; the Delay setter then redraws its ms
                        // label.
                        txtexdelay.EventTextChanged = new Action<TextBoxEx>((ex) =>
                        {
                            if (SelectItem != null) SelectItem.Delay = txtexdelay.Text.ToInteger();
                        });


                    }
                }
            }
        }

        /// <summary>
        /// The frames and delays are copied here when preview starts, so the worker loop never
        /// reads the panel from its own thread.
        /// </summary>
        List<ImageSource> PreviewImgList = new List<ImageSource>();
        List<int> PreviewDelay = new List<int>();
        ImageSource PreviewCurrent = null;
        bool isPrewviewExit = false;
        /// <summary>
        /// Generation counter: each start increments it, and a worker quits once its captured value
        /// no longer matches, so restarting preview stops the older loop.
        /// </summary>
        volatile int previewRun = 0;
        private void btnstart_Click(object sender, MouseButtonEventArgs e)
        {
            // No frames means nothing to play, so the buttons stay as they are.
            if (this.sp.Children.Count == 0) return;
            this.btnstart.IsEnabled = false;
            this.btnend.IsEnabled = true;

            if (PreviewImgList.Count != 0) PreviewImgList.Clear();
            if (PreviewDelay.Count != 0) PreviewDelay.Clear();

            for(int i=0; i<this.sp.Children.Count; i++)
            {
                IMG img = this.sp.Children[i] as IMG;
                PreviewImgList.Add(img.Source);
                PreviewDelay.Add(img.Delay);
            }

            isPrewviewExit = false;
            // run is the generation of this worker, checked after each sleep.
            int run = ++this.previewRun;
            // The repeat flag is read once on the UI thread; later edits do not affect a running
            // preview.
            bool isRepeat = this.txtexrepeat.Text.ToBool();
            iasm.TaskEx(() =>
            {
                int i = 0;
                while(true)
                {
                    // The delay is read on the worker; the frame is swapped and imgpreview redrawn
                    // on the UI thread.
                    int ms = this.PreviewDelay[i];
                    this.InvokeEx(new Action(() =>
                    {
                        if (this.PreviewImgList.Count != 0)
                        {
                            this.PreviewCurrent = this.PreviewImgList[i];

                            this.imgpreview.Refresh();
                        }
                        else
                        {

                        }
                    }));

                    // Each frame stays up for its own delay, e.g. delays 100 and 200 show frame 0
                    // for 100 ms, then frame 1 for 200 ms.
                    System.Threading.Thread.Sleep(ms);
                    if (run != this.previewRun) return;

                    i++;
                    // At the end of the list, repeat wraps to frame 0. Otherwise the UI thread
                    // runs btnend_Click, but only if no newer preview has started, to reset the
                    // buttons.
                    if (i == this.PreviewImgList.Count)
                    {
                        if (isRepeat) i = 0;
                        else
                        {
                            this.InvokeEx(new Action(() =>
                            {
                                if (run == this.previewRun) this.btnend_Click(null, null);
                            }));
                            return;
                        }
                    }

                    // Set by btnend_Click; the loop sees it only after the current sleep ends.
                    if (this.isPrewviewExit) return;
                }
            });
        }

        /// <summary>
        /// Stop re-enables start, clears the snapshot and sets the exit flag for the worker.
        /// </summary>
        private void btnend_Click(object sender, MouseButtonEventArgs e)
        {
            this.btnstart.IsEnabled = true;
            this.btnend.IsEnabled = false;

            if (this.PreviewImgList.Count != 0) this.PreviewImgList.Clear();
            if (this.PreviewDelay.Count != 0) this.PreviewDelay.Clear();

            isPrewviewExit = true;
        }

        /// <summary>
        /// Paints the current preview frame stretched over the whole canvas; nothing is drawn
        /// before preview starts.
        /// </summary>
        void imgpreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            if (this.PreviewCurrent != null)
            {
                e.gr.DrawImage(this.PreviewCurrent, new System.Windows.Rect(this.imgpreview.RenderSize));
            }
        }

        private void btnimageedit_Click(object sender, MouseButtonEventArgs e)
        {
            MessageBox.Show("작업중");
        }

        private void btnimagefile_Click(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog myFileDialog = new OpenFileDialog();
            myFileDialog.Filter = "Image files (*.jpg, *.png) | *.jpg; *.jpeg; *.jpe; *.png;|PNG Files(*.png)|*.png|JPG Files (*.jpg)|*.jpg";
            myFileDialog.Multiselect = true;
            if (myFileDialog.ShowDialog() == true)
            {
                this.ImageListCreate(myFileDialog.FileNames);
            }
        }

        private void btnfileadd_Click(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog myFileDialog = new OpenFileDialog();
            myFileDialog.Filter = "GIF Files (*.gif)|*.gif";
            if (myFileDialog.ShowDialog() == true)
            {
                this.ImageListCreate(myFileDialog.FileNames);
            }
        }

        /// <summary>
        /// Runs on a background task. A GIF file is decoded into frames, each keeping its own
        /// delay; any other image becomes one frame with a 500 ms delay. New thumbnails are
        /// appended to the panel on the UI thread.
        /// </summary>
        private void ImageListCreate(string[] FileNames, bool isFirstGIFLoad = false)
        {
            var pb = new sydetro.Wpf.Progressbar.ProgressBar_Wait(iasm.Module.GetAppResource("__SYS_2243", "GIF 이미지 변환 하여 로딩중..."));
            pb.Owner = this;
            pb.Show();

            iasm.TaskEx(() =>
            {
                for (int i = 0; i < FileNames.Length; i++)
                {
                    string Filepath = FileNames[i];

                    string ext = iasm.File.GetFileExtension(Filepath, true);
                    if (ext.ToTrimLower() == "gif")
                    {
                        GifDecoder gifDecoder = new GifDecoder();
                        gifDecoder.Read(FileNames[i]);
                        // Decoding happens on the worker; the thumbnails are built inside InvokeEx
                        // because they are WPF elements.
                        int cnt = gifDecoder.GetFrameCount();
                        this.InvokeEx(new Action(() =>
                        {
                            for (int k = 0; k < cnt; k++)
                            {
                                System.Drawing.Image img = gifDecoder.GetFrame(k);
                                if (isFirstGIFLoad)
                                {
                                    this.sp.Children.Add(CustomImage(sydetro.ixsaFen.Picture.ToBitmapSource(new System.Drawing.Bitmap(img)), gifDecoder.GetDelay(k)));
                                }
                                else
                                {
                                    // Frames from an added GIF are resized to GIFSize to match the
                                    // first file.
                                    this.sp.Children.Add(CustomImage(sydetro.ixsaFen.Picture.ToBitmapSource(iasm.Picture.ResizeBitmap(new System.Drawing.Bitmap(img), GIFSize.Width, GIFSize.Height, 0, 0, true, false, false)), gifDecoder.GetDelay(k)));
                                }

                            }
                        }));

                        gifDecoder.Dispose();
                        gifDecoder = null;
                    }
                    else
                    {
                        this.InvokeEx(new Action(() =>
                        {
                            // A plain image has no delay of its own, so it starts at 500 ms.
                            this.sp.Children.Add(CustomImage(sydetro.ixsaFen.Picture.ToBitmapSource(iasm.Picture.ResizeBitmap(new System.Drawing.Bitmap(Filepath), GIFSize.Width, GIFSize.Height, 0, 0, true, false, false)), 500));

                        }));
                    }

                    this.BeginInvokeEx(new Action(() => { pb.Close(); }));

                }

            });
        }

        /// <summary>
        /// Builds a 70 by 70 thumbnail with a 5 pixel margin, stretched to fill, carrying the given
        /// delay.
        /// </summary>
        private System.Windows.Controls.Image CustomImage(ImageSource IMG, int Delays)
        {
            IMG img = new IMG();
            img.Stretch = System.Windows.Media.Stretch.Fill;
            img.Width = img.Height = 70;
            img.Margin = new System.Windows.Thickness(5);
            img.Source = IMG;
            img.Delay = Delays;

            return img;
        }

        private void btnposleft_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.SelectItem != null)
            {
                // The first item cannot move left, so index 0 is left alone.
                int idx = this.sp.Children.IndexOf(this.SelectItem);
                if (idx > 0)
                {
                    this.sp.Children.Remove(this.SelectItem);
                    this.sp.Children.Insert(idx - 1, this.SelectItem);
                }
            }
        }

        private void btnposright_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.SelectItem != null)
            {
                int idx = this.sp.Children.IndexOf(this.SelectItem);
                // The last item cannot move right.
                if (idx != this.sp.Children.Count-1)
                {
                    this.sp.Children.Remove(this.SelectItem);
                    this.sp.Children.Insert(idx + 1, this.SelectItem);
                }
            }
        }

        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.SelectItem != null)
            {
                if (this.sp.Children.Count != 0)
                {
                    this.sp.Children.Remove(this.SelectItem);
                    this.SelectItem = null;
                    // The delay box is cleared because no item is selected after the delete.
                    this.txtexdelay.Text = "";
                }
            }
        }

        private void btnalldelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.sp.Children.Count != 0)
                this.sp.Children.Clear();
        }



        /// <summary>
        /// Save writes all panel frames to GifFilePath, overwriting it. A worker then decodes that
        /// file into temporary PNGs and rebuilds it with AnimatedGifEncoder, using the collected
        /// delays and repeat flag. It deletes the PNGs and closes the dialog with true.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.sp.Children.Count == 0)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2244", "이미지가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            sydetro.Wpf.Progressbar.ProgressBar_Wait pb = new sydetro.Wpf.Progressbar.ProgressBar_Wait(iasm.Module.GetAppResource("__SYS_2245", "저장 중입니다."));
            pb.Show();

            bool isRepeat = this.txtexrepeat.Text.ToBool();
            // Delays are collected on the UI thread in panel order, so the worker can pair decoded
            // frame i with Delays[i].
            List<int> Delays = new List<int>();
            using (System.IO.FileStream fs = System.IO.File.Open(GifFilePath, System.IO.FileMode.Create))
            {
                // The frames get no delay metadata here, so this pass only sets the frame images;
                // delays are applied in the second pass.
                System.Windows.Media.Imaging.GifBitmapEncoder encoder = new System.Windows.Media.Imaging.GifBitmapEncoder();
                for (int i = 0; i < this.sp.Children.Count; i++)
                {
                    IMG img = (IMG)this.sp.Children[i];
                    encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create((System.Windows.Media.Imaging.BitmapSource)img.Source));
                    Delays.Add(img.Delay);
                }

                encoder.Save(fs);
                encoder.Frames.Clear();
                fs.Close();
                fs.Dispose();
            }

            iasm.TaskEx(() =>
            {
                pb.Text = iasm.Module.GetAppResource("__SYS_2246", "변환중...");

                //temp extract
                GifDecoder gifDecoder = new GifDecoder();
                gifDecoder.Read(GifFilePath);
                // The frame count from this decoder also drives the Delays[i] lookups below.
                int cnt = gifDecoder.GetFrameCount();

                for (int i = 0; i < cnt; i++)
                {
                    System.Drawing.Image img = gifDecoder.GetFrame(i);
                    
                    // Temp names are AppTempRoot plus "extrected", the frame index and ".png",
                    // e.g. extrected0.png, extrected1.png.
                    img.Save(LibrarySolution.PROJECTDEFINE.AppTempRoot + "extrected" + i.ToString() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                }

                //create
                pb.Text = iasm.Module.GetAppResource("__SYS_2247", "생성중...");
                AnimatedGifEncoder encoderGif = new AnimatedGifEncoder();
                // Start targets the same path, so the encoder rewrites the file just decoded.
                encoderGif.Start(GifFilePath);
                // SetRepeat(0) makes the animation loop forever; -1 makes it play once.
                if (isRepeat) encoderGif.SetRepeat(0); else encoderGif.SetRepeat(-1);
                for (int i = 0; i < cnt; i++)
                {
                    string temppath = LibrarySolution.PROJECTDEFINE.AppTempRoot + "extrected" + i.ToString() + ".png";
                    encoderGif.SetDelay(Delays[i]);
                    // The using block disposes each frame image, releasing the temp file before
                    // the delete loop.
                    using (System.Drawing.Image frameImg = System.Drawing.Image.FromFile(temppath))
                        encoderGif.AddFrame(frameImg);
                }

                encoderGif.Finish();

                //temp delete
                for (int i = 0; i < cnt; i++)
                {
                    string temppath = LibrarySolution.PROJECTDEFINE.AppTempRoot + "extrected" + i.ToString() + ".png";
                    iasm.File.DeleteFile(temppath);
                }
                // Closing happens on the UI thread once the new file is finished.
                this.BeginInvokeEx(new Action(() =>
                {
                    pb.Close();
                    this.DialogResult = true;
                    this.Close();
                }));

            });

        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Thumbnail control that carries a per-frame delay in ms and draws it as a label. A delay
        /// of -1, the default, hides the label.
        /// </summary>
        class IMG : System.Windows.Controls.Image
        {
            private int _Delay = -1;
            public int Delay
            {
                get { return _Delay; }
                // InvalidateVisual makes OnRender redraw the label with the new value.
                set { _Delay = value; this.InvalidateVisual(); }
            }

            private bool _IsSelected = false;
            /// <summary>
            /// Write-only; selection enlarges the item to 1.2 through LayoutTransform, so the panel
            /// lays it out larger instead of letting it overlap its neighbours.
            /// </summary>
            public bool IsSelected
            {
                set
                {
                    ScaleTransform d = new ScaleTransform();

                    _IsSelected = value;
                    if (_IsSelected) d.ScaleY = d.ScaleX = 1.2;
                    else d.ScaleY = d.ScaleX = 1;

                    this.LayoutTransform = d;
                }
            }

            protected override void OnRender(System.Windows.Media.DrawingContext dc)
            {
                if (_Delay >= 0)
                {
                    string DisplayString = this.Delay.ToString() + "ms";

                    // The text is centred horizontally and starts at the bottom edge of the image,
                    // so it is drawn in the margin below the thumbnail.
                    dc.DrawText(this.WPFText(DisplayString, new sydetro.Type.HColors(System.Windows.Media.Colors.Black), 10.0, "tahoma", System.Windows.FlowDirection.LeftToRight, System.Windows.FontStyles.Normal, System.Windows.FontWeights.Bold, System.Windows.TextAlignment.Center), new System.Windows.Point(this.RenderSize.Width / 2, this.RenderSize.Height));
                }

                base.OnRender(dc);
            }

            /// <summary>
            /// WPF TEXT 만들기
            /// </summary>
            public System.Windows.Media.FormattedText WPFText(string Text, sydetro.Type.HColors Color, double FontSize, string FontFamily, System.Windows.FlowDirection FontDirection, System.Windows.FontStyle FontStyle, System.Windows.FontWeight FontWeight, System.Windows.TextAlignment TextAlign)
            {
                // Uses the current UI culture, the given typeface and size, and a solid brush from
                // the HColors value.
                System.Windows.Media.FormattedText PT = new System.Windows.Media.FormattedText(Text, System.Globalization.CultureInfo.CurrentUICulture, FontDirection, new System.Windows.Media.Typeface(FontFamily), FontSize, new System.Windows.Media.SolidColorBrush(Color.HColor));

                PT.TextAlignment = TextAlign;
                PT.SetFontStyle(FontStyle);
                PT.SetFontWeight(FontWeight);
                return PT;
            }
        }
    }
}
