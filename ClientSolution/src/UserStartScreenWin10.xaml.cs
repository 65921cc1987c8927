/*
 * Builds a start screen control that shows up to twelve recent projects from the configuration's
 * project list, each with a name, a date and a thumbnail, plus buttons that start a new project or
 * open fixed web pages. The constructor first drops list entries whose path is empty or no longer
 * on disk, then starts CurrentTextRefresh. CurrentTextRefresh walks the list from its end, unpacks
 * each archive into a temporary folder on a worker thread through UnTiePrjFile, reads
 * startScreen.txt and startScreen.png from that folder, fills the matching slot and deletes the
 * folder. Each slot's archive path goes into recentPrjPath, which the twelve click handlers read
 * to open a project through RecentPrjOpen. RecentPrjOpen can also remove a missing entry from the
 * list and run the refresh again.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Input;
using sydetro;
using LibrarySolution;
using System.Threading.Tasks;
using Image = System.Windows.Controls.Image;
using System.Windows.Threading;


using Miledor;
using MahApps.Metro;

using System.Security.Policy;


using static LibrarySolution.PROJECTDEFINE;

namespace ClientSolution
{
    /// <summary>
    /// UserStartScreenWin10.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserStartScreenWin10 : UserControl
    {
        /// <summary>
        /// Cast when the field initializer runs, which is before the constructor body, so
        /// PROJECTDEFINE.ClientMain must already hold the MainWindow when this control is created.
        /// Its CONFIG.CurrentProjectList is the shared list that the constructor, the refresh and
        /// RecentPrjOpen all read and change.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Each filled slot creates a new Image only to carry the bitmap to the slot's control, so
        /// this field keeps whichever one was assigned last.
        /// </summary>
        private Image displayImage;

        /// <summary>
        /// Archive path per on-screen slot: index 0 to 5 belong to the controls numbered 1 to 6,
        /// index 6 to 11 to the controls numbered 2_1 to 2_6. CurrentTextRefresh writes it and the
        /// matching click handler reads it.
        /// </summary>
        private string[] recentPrjPath = new string[12];

        /// <summary>
        /// Prunes the recent list, then starts the refresh without waiting for it, so the
        /// constructor returns while the slots are still being filled.
        /// </summary>
        public UserStartScreenWin10()
            {
            InitializeComponent();
            //ProjectList에 있는내용중 파일이 없으면 지운다.
            for (int loop= 0; loop < main.CONFIG.CurrentProjectList.Count; loop++)
                {
                // Each entry is "name,path". A removed entry shifts the rest left by one, so
                // loop-- makes the next pass look at the same index again; with entries A, B, C
                // where B's file is gone, index 1 is removed and C, now at index 1, is checked
                // next.
                string[] sp = main.CONFIG.CurrentProjectList[loop].Split(',');
                // An empty path and a path that no longer exists are removed the same way.
                if (sp[1].IsNullOrEmpty()) { main.CONFIG.CurrentProjectList.RemoveAt(loop); loop--; }
                else if(!File.Exists(sp[1])) { main.CONFIG.CurrentProjectList.RemoveAt(loop); loop--; }

                }//for
            // Runs after the pruning, so on this first pass the refresh sees no entry with an
            // empty path.
            CurrentTextRefresh();
            }//
        /// <summary>
        /// 최근에 찍은 화면 가져옴
        /// </summary>
        public async void CurrentTextRefresh()
            {
            // Placeholder shown in a slot whose unpacked archive has no startScreen.png; it is
            // built once per refresh and shared by every such slot. OnLoad reads the whole file
            // when EndInit runs.
            var bitmapNoImage = new BitmapImage();
            bitmapNoImage.BeginInit();
            bitmapNoImage.UriSource = new Uri(iasm.Module.AppPath() + "\\Project\\Usercontrol\\StartScreen\\noImage.png");
            bitmapNoImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapNoImage.EndInit();
            
            // With an empty list nothing is touched, and the slots keep whatever they already
            // show.
            if (main.CONFIG.CurrentProjectList.Count != 0)
                {
                // Number of list entries used so far; cnt - 1 is the slot that the current entry
                // fills.
                int cnt = 0;

                // Walks from the last entry toward the first, so the last entry in the list fills
                // slot 0. With 15 entries, indices 14 down to 3 fill slots 0 to 11, and the pass
                // for index 2 stops at the cap.
                for (int i = main.CONFIG.CurrentProjectList.Count - 1; i >= 0; i--)
                    {
                    // Caps the screen at twelve slots, one for each case of the switch below.
                    if (cnt >= 12) break;
                    // Counted before the empty-path check, so an entry with an empty path still
                    // uses up its slot, and that slot is left as it was.
                    cnt++;

                    string data = main.CONFIG.CurrentProjectList[i];
                    var curData = data.Split(',');
                    // Only entries with a path reach the unpack step, so Directory.Delete below
                    // never runs for an entry that was skipped.
                    if (!curData[1].IsNullOrEmpty())
                        {
                        string unTiePrjPath = null;
                        // cnt - 1 is always 0 to 11 here, so exactly one case runs and
                        // unPrjPath... unTiePrjPath is always set before the delete after the
                        // switch. Cases 0 to 5 fill the controls numbered 1 to 6, cases 6 to 11
                        // the controls numbered 2_1 to 2_6; the twelve bodies do the same steps.
                        switch (cnt - 1)
                        {
                            case 0:
                                // Unpacking runs on a worker thread so the screen stays
                                // responsive. The await brings the rest of the code back to the
                                // calling thread, which is needed because the labels and images
                                // below are UI elements.
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                // The first field of the entry is the display name, and the slot's
                                // click handler treats an empty name as an unused slot.
                                labelPrjName1.Content = curData[0];
                                // Saved so a click on this slot opens the original archive and not
                                // the temporary folder, which is deleted at the end of this pass.
                                recentPrjPath[0] = curData[1];

                                // The file name is appended directly, so it is only found when the
                                // returned folder path ends with a directory separator.
                                string fileInfoPath = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath))
                                    {
                                    // The second line of startScreen.txt is shown as the date; if
                                    // the file holds "title" and "date" on two lines, the label
                                    // gets the second one.
                                    var fileInfo = File.ReadAllLines(fileInfoPath);
                                    labelDate1.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    // A missing info file, for example after a failed unpack,
                                    // shows a fixed text in place of a date.
                                    labelDate1.Content = "No data";
                                    }

                                // Thumbnail stored inside the archive; it is looked up in the same
                                // temporary folder as the info file.
                                string thumbnailPath = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath, UriKind.Absolute);
                                    // OnLoad reads the image fully at EndInit and keeps no handle
                                    // on the file, which lets Directory.Delete below remove the
                                    // temporary folder while the thumbnail stays on screen.
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj1.Source = displayImage.Source;
                                    // A solid dark gray background, fully opaque, is set behind a
                                    // real thumbnail only; the placeholder branch leaves the
                                    // background as it was.
                                    btnPrjBG1.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    // No thumbnail in the archive, so the shared placeholder image
                                    // is used.
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj1.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 1: the second entry from the end, shown in the controls
                            // numbered 2.
                            case 1:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName2.Content = curData[0];
                                recentPrjPath[1] = curData[1];

                                string fileInfoPath2 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath2))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath2);
                                    labelDate2.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate2.Content = "No data";
                                    }

                                string thumbnailPath2 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath2))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath2, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;

                                    btnPrj2.Source = displayImage.Source;
                                    btnPrjBG2.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj2.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 2: the third entry from the end, shown in the controls numbered
                            // 3.
                            case 2:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName3.Content = curData[0];
                                recentPrjPath[2] = curData[1];

                                string fileInfoPath3 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath3))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath3);
                                    labelDate3.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate3.Content = "No data";
                                    }

                                string thumbnailPath3 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath3))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath3, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj3.Source = displayImage.Source;
                                    btnPrjBG3.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj3.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 3: the fourth entry from the end, shown in the controls
                            // numbered 4.
                            case 3:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName4.Content = curData[0];
                                recentPrjPath[3] = curData[1];

                                string fileInfoPath4 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath4))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath4);
                                    labelDate4.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate4.Content = "No data";
                                    }

                                string thumbnailPath4 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath4))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath4, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj4.Source = displayImage.Source;
                                    btnPrjBG4.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj4.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 4: the fifth entry from the end, shown in the controls numbered
                            // 5.
                            case 4:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName5.Content = curData[0];
                                recentPrjPath[4] = curData[1];

                                string fileInfoPath5 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath5))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath5);
                                    labelDate5.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate5.Content = "No data";
                                    }

                                string thumbnailPath5 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath5))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath5, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj5.Source = displayImage.Source;
                                    btnPrjBG5.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj5.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 5: the sixth entry from the end, shown in the controls numbered
                            // 6, the last of the first row of names.
                            case 5:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName6.Content = curData[0];
                                recentPrjPath[5] = curData[1];

                                string fileInfoPath6 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath6))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath6);
                                    labelDate6.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate6.Content = "No data";
                                    }

                                string thumbnailPath6 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath6))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath6, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj6.Source = displayImage.Source;
                                    btnPrjBG6.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj6.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 6: the seventh entry from the end; from here on the controls
                            // use the 2_n names, so slot 6 maps to 2_1.
                            case 6:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName2_1.Content = curData[0];
                                recentPrjPath[6] = curData[1];

                                string fileInfoPath7 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath7))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath7);
                                    labelDate2_1.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate2_1.Content = "No data";
                                    }

                                string thumbnailPath7 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath7))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath7, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj2_1.Source = displayImage.Source;
                                    btnPrjBG2_1.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj2_1.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 7: maps to the controls named 2_2.
                            case 7:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName2_2.Content = curData[0];
                                recentPrjPath[7] = curData[1];

                                string fileInfoPath8 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath8))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath8);
                                    labelDate2_2.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate2_2.Content = "No data";
                                    }

                                string thumbnailPath8 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath8))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath8, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj2_2.Source = displayImage.Source;
                                    btnPrjBG2_2.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj2_2.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 8: maps to the controls named 2_3.
                            case 8:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName2_3.Content = curData[0];
                                recentPrjPath[8] = curData[1];

                                string fileInfoPath9 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath9))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath9);
                                    labelDate2_3.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate2_3.Content = "No data";
                                    }

                                string thumbnailPath9 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath9))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath9, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj2_3.Source = displayImage.Source;
                                    btnPrjBG2_3.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj2_3.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 9: maps to the controls named 2_4.
                            case 9:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName2_4.Content = curData[0];
                                recentPrjPath[9] = curData[1];

                                string fileInfoPath10 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath10))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath10);
                                    labelDate2_4.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate2_4.Content = "No data";
                                    }

                                string thumbnailPath10 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath10))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath10, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj2_4.Source = displayImage.Source;
                                    btnPrjBG2_4.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj2_4.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 10: maps to the controls named 2_5.
                            case 10:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName2_5.Content = curData[0];
                                recentPrjPath[10] = curData[1];

                                string fileInfoPath11 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath11))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath11);
                                    labelDate2_5.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate2_5.Content = "No data";
                                    }

                                string thumbnailPath11 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath11))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath11, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj2_5.Source = displayImage.Source;
                                    btnPrjBG2_5.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj2_5.Source = displayImage.Source;
                                    }

                                break;

                            // Slot 11: the twelfth and last slot, mapped to the controls named
                            // 2_6; after it the cap check ends the loop.
                            case 11:
                                unTiePrjPath = await Task.Run(() => UnTiePrjFile(curData[1]));

                                labelPrjName2_6.Content = curData[0];
                                recentPrjPath[11] = curData[1];

                                string fileInfoPath12 = unTiePrjPath + "startScreen.txt";
                                if (File.Exists(fileInfoPath12))
                                    {
                                    var fileInfo = File.ReadAllLines(fileInfoPath12);
                                    labelDate2_6.Content = fileInfo[1];
                                    }
                                else
                                    {
                                    labelDate2_6.Content = "No data";
                                    }

                                string thumbnailPath12 = unTiePrjPath + "startScreen.png";
                                if (File.Exists(thumbnailPath12))
                                    {
                                    var src = new BitmapImage();
                                    src.BeginInit();
                                    src.UriSource = new Uri(thumbnailPath12, UriKind.Absolute);
                                    src.CacheOption = BitmapCacheOption.OnLoad;
                                    src.EndInit();

                                    displayImage = new Image();
                                    displayImage.Source = src;


                                    btnPrj2_6.Source = displayImage.Source;
                                    btnPrjBG2_6.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                                    }

                                else
                                    {
                                    displayImage = new Image();
                                    displayImage.Source = bitmapNoImage;
                                    btnPrj2_6.Source = displayImage.Source;
                                    }

                                break;
                        }

                        // Removes the unpacked copy along with everything in it once the slot is
                        // filled. The thumbnail was fully loaded already, so the image on screen
                        // does not need the file.
                        Directory.Delete(unTiePrjPath, true);
                        // Cleared so the next entry does not start with the previous entry's
                        // folder.
                        unTiePrjPath = null;
                        }
                    }
                }
            }

        #region
        /// <summary>
        /// Unpacks a project archive into a new temporary folder and returns that folder's path. It
        /// runs on a worker thread from CurrentTextRefresh, and the caller deletes the folder when
        /// done.
        /// </summary>
        public string UnTiePrjFile(string filename)
            {
            // The temporary folder name comes from the archive's file name with "." passed to
            // ReplaceEx to become "_startScreen"; the meaning of the two boolean arguments comes
            // from the iasm helpers and is not shown here.
            string tmpFilePath = iasm.File.CreateTempDirectory(iasm.File.GetFileName(filename).ReplaceEx(".", "_startScreen", false), true);
            Miledor.TarUtility tar = new Miledor.TarUtility();
            // Any unpack error is swallowed, so the caller always gets a folder path; it then
            // finds no startScreen files and shows "No data" and the placeholder image.
            try
                {
                tar.UnTie(filename, tmpFilePath);
                }
            catch (Exception)
                {
                }
            // Returned whether or not the unpack worked, so the caller's delete always has a
            // folder to remove.
            return tmpFilePath;
            }

        #endregion


        #region

        /// <summary>
        /// Starts a new project from the start screen: it clears two search result panes, closes
        /// the open solution, creates the project and switches the main screen to it.
        /// </summary>
        private void NewProject_Click(object sender, RoutedEventArgs e)
            {
            // Clears result panes 1 and 2 before the current solution is closed.
            main.ClearSearchResult(1);
            main.ClearSearchResult(2);
            // Closes every open project first, so the new project is the only one loaded.
            main.CloseAllProjectNewCreate(); //새프로젝트 전 활성화 된 솔루션엎기                     

            // May return null, in which case the menus are still reset below but no message or
            // screen change follows.
            var proj = main.NewProject();

            main.EnableEditMenu();
            // Disables the menu entry with this id after the edit menu has been turned on; the id
            // is passed as it stands.
            main.SetMenuEnable("R186", false, null);
            // The output message and the screen change need the project's name and object, so both
            // wait for a project that was really created.
            if (proj != null)
                {
                // Writes a localized message, keyed by a resource id with a default text, together
                // with the new project's name to the output.
                main.OutputMessage(iasm.Module.GetAppResource("__SYS_1106", "새프로젝트", "", "",""), proj.CommonSetting.Information.ProjectName);
                // Moves the main window to the new project's screen as the last step.
                main.ScreenDirectChange(proj);
                }
            }//

        #endregion

        #region "Homepage, Youtube, image library 클릭 이벤트 "
        /// <summary>
        /// Opens a fixed web address through the iasm browser helper; the three link handlers
        /// differ only in the address.
        /// </summary>
        private void Homepage_Click(object sender, RoutedEventArgs e)
            {
            iasm.Process.RunInternetExplorer("https://www.vendor.example/main");
            }

        /// <summary>
        /// Same browser helper as above with a video channel address.
        /// </summary>
        private void Youtube_Click(object sender, RoutedEventArgs e)
            {
            iasm.Process.RunInternetExplorer("https://www.youtube.com/user/SampleVendorChannel");
            }

        /// <summary>
        /// Same browser helper as above with the image library address.
        /// </summary>
        private void ImageLib_Click(object sender, RoutedEventArgs e)
            {
            iasm.Process.RunInternetExplorer("https://www.vendor.example/service/data/list/79");
            }
        #endregion

        #region "최근목록 클릭시 이미지 변경 이벤트 및 에디터 프로젝트 오픈"

        /// <summary>
        /// Opens a recent project by its archive path. A null or empty path does nothing; a path
        /// that no longer exists makes it ask whether to drop the entry from the recent list.
        /// </summary>
        private void RecentPrjOpen(string filePath)
            {
            // The click handlers pass the saved slot path, which stays null for a slot that was
            // never filled.
            if (!filePath.IsNullOrEmpty())
                {
                // The existence check uses the iasm file helper, whose second argument is passed
                // as it stands.
                if (iasm.File.FileExist(filePath, true))
                    {
                    // Opening is handed to the main window with the archive path, not the
                    // temporary folder from the refresh.
                    main.ProjectRecentOpen(filePath);
                    }
                else
                    {
                    // Asks a Yes/No question built from two localized messages joined by a line
                    // break; only Yes changes the list.
                    if (sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0784", "파일이 존재 하지 않습니다.", "", "","")+"\r\n"+ iasm.Module.GetAppResource("__SYS_0785", "최근목록에서 삭제 하시겠습니까?", "", "",""),
                    MessageBoxButton.YesNo, MessageBoxImage.Error) == System.Windows.Forms.DialogResult.Yes)
                        {
                        // Finds the entry whose path matches after trimming and lower-casing both
                        // sides, so a case or spacing difference still matches; only the first
                        // match is removed.
                        for(int loop= 0; loop < main.CONFIG.CurrentProjectList.Count; loop++)
                        {
                            var sp = main.CONFIG.CurrentProjectList[loop].Split(',');
                            if(sp[1].ToTrimLower() == filePath.ToTrimLower())
                            {
                                main.CONFIG.CurrentProjectList.RemoveAt(loop);
                                break;
                            }
                        }  //프로젝트 리스트에서 삭제 시킴
                    
                     // Rebuilds the slots so the removed entry no longer shows. The call is not
                     // awaited, so this method returns before the slots are refilled.
                     CurrentTextRefresh(); //최근 이미지 리프래쉬
                        }
                    }
                }
            }
        #endregion


        #region
        /// <summary>
        /// Slot click handlers: each reads its slot's name label and saved path. An empty name
        /// means the slot shows nothing, and a path no longer on disk is ignored before
        /// RecentPrjOpen is reached.
        /// </summary>
        private void BtnPrj1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            // The name label is checked first, so a slot that was never filled does not try to
            // open anything.
            if (labelPrjName1.Content.ToString() == "") return;
            string path = recentPrjPath[0];
            // Checked here as well as in RecentPrjOpen, so a click on a missing file does nothing
            // at all from this handler.
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 1, saved path index 1.
        /// </summary>
        private void BtnPrj2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName2.Content.ToString() == "") return;
            string path = recentPrjPath[1];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 2, saved path index 2.
        /// </summary>
        private void BtnPrj3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName3.Content.ToString() == "") return;
            string path = recentPrjPath[2];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 3, saved path index 3.
        /// </summary>
        private void BtnPrj4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName4.Content.ToString() == "") return;
            string path = recentPrjPath[3];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 4, saved path index 4.
        /// </summary>
        private void BtnPrj5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName5.Content.ToString() == "") return;
            string path = recentPrjPath[4];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 5, saved path index 5, the last slot whose controls use plain numbers.
        /// </summary>
        private void BtnPrj6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName6.Content.ToString() == "") return;
            string path = recentPrjPath[5];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 6, saved path index 6; the controls named 2_1 start the second group.
        /// </summary>
        private void BtnPrj2_1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName2_1.Content.ToString() == "") return;
            string path = recentPrjPath[6];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 7, saved path index 7.
        /// </summary>
        private void BtnPrj2_2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName2_2.Content.ToString() == "") return;
            string path = recentPrjPath[7];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 8, saved path index 8.
        /// </summary>
        private void BtnPrj2_3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName2_3.Content.ToString() == "") return;
            string path = recentPrjPath[8];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 9, saved path index 9.
        /// </summary>
        private void BtnPrj2_4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName2_4.Content.ToString() == "") return;
            string path = recentPrjPath[9];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 10, saved path index 10.
        /// </summary>
        private void BtnPrj2_5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName2_5.Content.ToString() == "") return;
            string path = recentPrjPath[10];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }
        /// <summary>
        /// Slot 11, saved path index 11, the last of the twelve slots filled by CurrentTextRefresh.
        /// </summary>
        private void BtnPrj2_6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (labelPrjName2_6.Content.ToString() == "") return;
            string path = recentPrjPath[11];
            if (File.Exists(path))
                RecentPrjOpen(path);
            }

        #endregion
        }
    }
