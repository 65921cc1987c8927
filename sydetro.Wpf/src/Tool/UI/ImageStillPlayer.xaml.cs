
/*
 * Plays a sequence of still images on canvas1's background at a fixed rate, either by loading each
 * file from a path list as it is shown or by cycling through BitmapImages held in the bitmaps
 * list. A host first passes the file paths with _ImageLoad, then controls playback with _Start,
 * _Pause and _Stop. Those calls only change shared flags and counters, while a long-running task
 * does the looping and marshals each frame onto the UI thread with Dispatcher.Invoke. The
 * playGeneration counter lets a new _Start retire any loop left from an earlier one, and
 * CurrentFrame carries the position across a pause.
 */
using sydetro.Type;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// ImageStillPlayer.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ImageStillPlayer : UserControl
    {
        /// <summary>
        /// Set by _ImageLoad to the number of paths passed in; playback itself reads files.Length.
        /// </summary>
        public int TotalFrameCount = 0;

        /// <summary>
        /// When true, _Stop ends playback without showing its notice box.
        /// </summary>
        public bool isClose = false;

        public ImageStillPlayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised on the UI thread with a null sender and the zero-based index of the frame about
        /// to be drawn.
        /// </summary>
        public event FrameStateEventHandler FrameCount;
        public class FrameState : EventArgs
        {
            public int Frame = 0;
            public FrameState(int _Frame)
            {
                Frame = _Frame;
            }
        }
        public delegate void FrameStateEventHandler(object sender, FrameState e);
        /// <summary>
        /// Frames per second; each frame waits 1000 / Frame ms, so 1 gives 1000 ms and 30 gives 33
        /// ms after integer division. It must stay above zero, as 0 would throw
        /// DivideByZeroException inside the playback task.
        /// </summary>
        public int Frame = 1;
        private int counted = 0;
        private DateTime dtStarted = DateTime.Now;
        private List<BitmapImage> bitmaps = new List<BitmapImage>();
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading resets the rate to one frame per second, replacing any value set before the
            // control was loaded.
            Frame = 1;
            IamgeLoadType = ImageType.JPG;

        }

        #region
        string[] files = null;
        string LoadPath = "";
        public void _Start()
        {
            try
            {
                // The close flag is cleared before the loop starts, since the loop exits as soon
                // as it sees it set.
                IamgeViewClose = false;
                if (!ImageLodingMode)
                {
                    Start();
                }
                else
                {
                    Start_Memeory();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void _Stop()
        {
            // Both branches end the running loop and clear isPause, so the next _Start begins
            // again at frame 0; isClose only decides whether the notice is shown.
            if (isClose)
            {
                isPause = false;
                IamgeViewClose = true;
                counted = 0;
            }
            else
            {
                isPause = false;
                IamgeViewClose = true;
                counted = 0;
                MessageBox.Show("정지 되었습니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }


        }
        public void _Pause()
        {
            // Keeping isPause set tells Start to keep CurrentFrame, which the loop saves when it
            // sees the close flag.
            isPause = true;
            IamgeViewClose = true;
            counted = 0;
        }

        public void _ImageLoad(string[] imagePath)
        {
            try
            {
                if (!ImageLodingMode)
                {
                    // Must run before _Start in file mode, because Start reads files.Length; a
                    // null array throws here and is reported in a message box.
                    files = imagePath;
                    TotalFrameCount = imagePath.Length;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        int CurrentFrame = 0;
        bool isPause = false;
        /// <summary>
        /// Each Start takes a new value; a loop whose captured value no longer matches stops
        /// drawing and leaves CurrentFrame alone. It is volatile because the playback tasks read it
        /// while the UI thread changes it.
        /// </summary>
        volatile int playGeneration = 0;

        #region  직접 화면 출력
        int counter = 0;
        bool ImageLodingMode = false;
        public bool IamgeViewClose = false;
        ImageType IamgeLoadType = ImageType.JPG;
        private enum ImageType
        {
            BMP, JPG, PNG
        }
        string _SetNameHeader = "*";
        /// <summary>
        /// Maps 0 to JPG, 1 to BMP and 2 to PNG; any other value leaves the current type unchanged.
        /// </summary>
        public void _ImageType(int type)
        {
            if (type == 0)
            {
                IamgeLoadType = ImageType.JPG;
            }
            else if (type == 1)
            {
                IamgeLoadType = ImageType.BMP;
            }
            else if (type == 2)
            {
                IamgeLoadType = ImageType.PNG;
            }
        }
        public void _ImageNameHeader(string bname = "*")
        {
            _SetNameHeader = bname;
        }
        private void ThreadIamgeLoad()
        {
            Debug.WriteLine("진입");

            // The enum name becomes the extension, so the header "*" with JPG gives the pattern
            // "*.JPG".
            string[] fXiles = Directory.GetFiles(LoadPath, $"{_SetNameHeader}.{IamgeLoadType.ToString()}");


            BitmapImage bitmap = null;

            double SetCount = fXiles.Length;
            if (bitmaps.Count > 0)
            {
                bitmaps.Clear();
            }
            for (int i = 0; i < fXiles.Length; i++)
            {
                // Each bitmap is created on the UI thread, and OnLoad caching reads the whole file
                // during EndInit.
                this.Dispatcher.Invoke(() =>
                {
                    bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.UriSource = new Uri(fXiles[i]);
                    bitmap.EndInit();
                    bitmaps.Add(bitmap);
                });
            }
            Debug.WriteLine("끝");
        }

        private void Start_Memeory()
        {
            dtStarted = DateTime.Now;
            LimitedConcurrencyLevelTaskScheduler LCLTS = new LimitedConcurrencyLevelTaskScheduler(4);
            TaskFactory tf = new TaskFactory
             (
                 new CancellationToken(false),
                 TaskCreationOptions.LongRunning,
                 TaskContinuationOptions.LongRunning,
                 LCLTS
             );
            tf.TaskEx(() =>
            {
                while (true)
                {
                    Debug.WriteLine("진입");
                    // Cycles the preloaded bitmaps in order, restarting at the first until
                    // IamgeViewClose is set.
                    for (int i = 0; i < bitmaps.Count; i++)
                    {
                        GC.Collect();

                        Debug.Write(IamgeViewClose.ToString());
                        if (IamgeViewClose)
                        {
                            break;
                        }
                        MemeoryLoad(bitmaps[i]);
                        Thread.Sleep(1000 / Frame);
                    }
                    if (IamgeViewClose)
                    {
                        break;
                    }
                }
            }, AggregateExceptionHandle.NoCheck); 
}

        private void MemeoryLoad(BitmapImage img)
        {
            this.Dispatcher.Invoke(() =>
            {
                Debug.WriteLine(counted.ToString());
                canvas1.Background = new ImageBrush(img);
            });
        }

        private void Start()
        {
            dtStarted = DateTime.Now;
            // Only a resume after _Pause keeps the saved CurrentFrame; any other start begins at
            // frame 0.
            if (isPause)
            {

            }
            else
            {
                CurrentFrame = 0;
            }
            int gen = ++playGeneration;


            LimitedConcurrencyLevelTaskScheduler LCLTS = new LimitedConcurrencyLevelTaskScheduler(4);
            TaskFactory tf = new TaskFactory
             (
                 new CancellationToken(false),
                 TaskCreationOptions.LongRunning,
                 TaskContinuationOptions.LongRunning,
                 LCLTS
             );
            tf.TaskEx(() =>
            {
                while (true)
                {
                    for (int i = CurrentFrame; i < files.Length; i++)
                    {
                        GC.Collect();

                        // Invoke is synchronous, so the event and the drawing finish before the
                        // flag check below. The frame is drawn only when a FrameCount handler is
                        // attached, and a stale loop draws nothing.
                        this.Dispatcher.Invoke(() =>
                        {
                            if (FrameCount != null && gen == playGeneration)
                            {
                                FrameCount(null, new FrameState(i));
                                DirectImg(files[i]);
                            }


                        });
                        // Example: pausing while frame 5 is shown saves 5, so resuming shows frame
                        // 5 again; a loop retired by a newer Start leaves the newer loop's
                        // position untouched.
                        if (IamgeViewClose || gen != playGeneration)
                        {
                            if (gen == playGeneration)
                                CurrentFrame = i;
                            break;
                        }

                        Thread.Sleep(1000 / Frame);

                    }
                    // A full pass without interruption wraps back to the first file and loops
                    // again.
                    if (IamgeViewClose == false && gen == playGeneration)
                    {
                        CurrentFrame = 0;
                    }
                    if (IamgeViewClose || gen != playGeneration)
                        break;
                }

            }, AggregateExceptionHandle.NoCheck); 
}



        /// <summary>
        /// Loads the file on the UI thread and shows it as canvas1's background.
        /// </summary>
        private void DirectImg(string path)
        {
            this.Dispatcher.Invoke(() =>
            {
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.UriSource = new Uri(path);
                bitmap.EndInit();
                canvas1.Background = new ImageBrush(bitmap);
            });
        }

        #endregion


    }
}
