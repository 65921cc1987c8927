/*
 * Fills up to twelve recent-project slots on a start screen from main.CONFIG.CurrentProjectList
 * and opens a project when a slot is clicked. Each list entry is a "name,path" string. The
 * constructor drops entries whose path is empty or missing on disk, then CurrentTextRefresh
 * assigns slots starting from the last entry and moving backwards. For each slot it runs
 * UnTiePrjFile into a temporary directory, reads a date line and a preview picture there, and
 * deletes the directory. recentPrjPath keeps each slot's path for the click handlers, which pass
 * it to RecentPrjOpen; that method opens the project, or offers to drop the entry and then
 * refreshes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using LibrarySolution;
using sydetro;
using sydetro.Type;
using Miledor;

namespace ClientSolution
{
    /// <summary>
    /// UserStartScreenWin7.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserStartScreenWin7 : UserControl
    {
        /// <summary>
        /// Scratch holder for the picture assigned to a slot. Each filled slot replaces it, so
        /// after a refresh it refers to the last slot filled.
        /// </summary>
        Image displayImage;
        /// <summary>
        /// Resolved when the control is created, so PROJECTDEFINE.ClientMain must already be a
        /// MainWindow at that point or the cast throws and construction fails. Its
        /// CONFIG.CurrentProjectList is the shared list that this control both reads and edits.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Project file path per slot: indices 0–5 belong to the first row (btnPrj1–btnPrj6) and
        /// 6–11 to the second row (btnPrj2_1–btnPrj2_6). CurrentTextRefresh overwrites an entry
        /// only when it fills that slot.
        /// </summary>
        String[] recentPrjPath = new string[12];

        /// <summary>
        /// Prunes the shared recent list before the first display, so every entry
        /// CurrentTextRefresh sees here has a non-empty path that exists on disk.
        /// </summary>
        public UserStartScreenWin7()
        {
            InitializeComponent();

            // Count is read again on each pass because the list shrinks inside the loop.
            for (Int32 i = 0; i < main.CONFIG.CurrentProjectList.Count; i++)
            {
                // The entry format is "name,path". An entry without a comma yields a one-element
                // array and strPathFile[1] throws, so every entry must contain at least one comma.
                // A path that itself contains a comma is cut at that comma.
                String[] strPathFile = main.CONFIG.CurrentProjectList[i].Split(',');

                // An entry with an empty path is removed from the list rather than kept as a blank
                // slot.
                if (strPathFile[1].IsNullOrEmpty())
                {
                    // After RemoveAt, the next entry moves down into index i, so i is stepped back
                    // to examine it. Example: with entries A, B, C where B is empty, i=1 removes
                    // B, i becomes 0, the loop increments it to 1 and checks C, which now sits
                    // there.
                    main.CONFIG.CurrentProjectList.RemoveAt(i);
                    i--;
                }
                else if(System.IO.File.Exists(strPathFile[1]) == false)
                {
                    // Same step-back as above, for entries whose file has been moved or deleted
                    // since it was recorded. The removal edits main.CONFIG.CurrentProjectList
                    // itself.
                    main.CONFIG.CurrentProjectList.RemoveAt(i);
                    i--;                    
                }
            }

            // Runs only after pruning, so the slots are filled from the cleaned list.
            CurrentTextRefresh();
        }

        /// <summary>
        /// Fills slots 1 to 12 in order, taking entries from the list's last entry towards its
        /// first. It is called from the constructor and again from RecentPrjOpen after an entry is
        /// removed. With an empty list it returns without touching any slot.
        /// </summary>
        public void CurrentTextRefresh()
        {
            // Fallback picture loaded from the application folder. It is used for every slot whose
            // temporary directory has no startScreen.png.
            BitmapImage BitmapImageNoimage = new BitmapImage();
            BitmapImageNoimage.BeginInit();
            BitmapImageNoimage.UriSource = new Uri(iasm.Module.AppPath() + @"\Project\Usercontrol\StartScreen\noImage.png");
            // OnLoad reads the whole image at EndInit, so the file is not kept open afterwards.
            BitmapImageNoimage.CacheOption = BitmapCacheOption.OnLoad;
            BitmapImageNoimage.EndInit();

            if (main.CONFIG.CurrentProjectList.Count != 0)
            {
                // Counts the slots used so far and decides which slot's controls the current entry
                // goes into.
                Int32 viewCount = 0;

                // Walks backwards so that the last list entry lands in slot 1. Example: with 15
                // entries, indices 14 down to 3 fill slots 1 to 12; at index 2 viewCount is
                // already 12, so the loop stops.
                for (Int32 i = main.CONFIG.CurrentProjectList.Count - 1; i >= 0; i--)
                {
                    // Caps the screen at twelve slots, matching the size of recentPrjPath. Entries
                    // nearer index 0 stay in the list but are not shown.
                    if (viewCount >= 12) break;

                    // The counter advances before the empty-path check, so an entry with an empty
                    // path still uses up a slot number and leaves that slot's controls as they
                    // were.
                    viewCount++;

                    String index = main.CONFIG.CurrentProjectList[i];
                    String[] strPathFile = index.Split(',');

                    // Entries with empty paths are skipped here because UnTiePrjFile and the
                    // Directory.Delete below need a real file and directory.
                    if (strPathFile[1].IsNullOrEmpty() == false)
                    {
                        // Set by whichever slot branch matches. viewCount is always between 1 and
                        // 12 at this point, so exactly one branch runs and the value is non-null
                        // by the time Directory.Delete uses it.
                        String unTieFilename = null;

                        // Slot 1 branch. Each later branch repeats the same steps with its own
                        // labelPrjName, labelDate, btnPrj and btnPrjBG controls and its own
                        // recentPrjPath index.
                        if (viewCount == 1)
                        {
                            labelPrjName1.Content = strPathFile[0];
                            recentPrjPath[0] = strPathFile[1];
                            // UnTiePrjFile returns a temporary directory that should hold the
                            // project's contents. Its path is used as a plain prefix for the file
                            // names below, with no separator added here.
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            // Text file holding the slot's date text, looked up directly inside
                            // the temporary directory.
                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                // Only the second line of startScreen.txt is shown as the date, so
                                // the file must have at least two lines. The first line is not
                                // used here.
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate1.Content = strLines[1];
                            }
                            else {
                                // Shown when startScreen.txt is absent, including when
                                // UnTiePrjFile swallowed an error and the file was never written.
                                labelDate1.Content = "No data";
                            }

                            // Preview picture for the slot, also taken from the temporary
                            // directory.
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                // OnLoad decodes the image fully at EndInit and releases the file.
                                // This lets the temporary directory be deleted at the end of this
                                // entry while the slot still shows the picture.
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                // Only the image source is passed to the slot's control; the Image
                                // object itself is not placed on screen.
                                btnPrj1.Source = displayImage.Source;
                                // Opaque dark grey (alpha 255, RGB 47,47,47) is set behind a real
                                // preview. The no-image branch leaves the background unchanged.
                                btnPrjBG1.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                // All slots without a preview share this same fallback BitmapImage
                                // instance.
                                btnPrj1.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 2)
                        {
                            // Slot 2 stores its path at recentPrjPath[1]; slots 3 to 6 follow with
                            // indices 2 to 5.
                            labelPrjName2.Content = strPathFile[0];
                            recentPrjPath[1] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate2.Content = strLines[1];
                            }
                            else {
                                labelDate2.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj2.Source = displayImage.Source;
                                btnPrjBG2.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj2.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 3)
                        {
                            labelPrjName3.Content = strPathFile[0];
                            recentPrjPath[2] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate3.Content = strLines[1];
                            }
                            else {
                                labelDate3.Content = "No data";
                            }

                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj3.Source = displayImage.Source;
                                btnPrjBG3.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj3.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 4)
                        {
                            labelPrjName4.Content = strPathFile[0];
                            recentPrjPath[3] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate4.Content = strLines[1];
                            }
                            else {
                                labelDate4.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj4.Source = displayImage.Source;
                                btnPrjBG4.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj4.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 5)
                        {
                            labelPrjName5.Content = strPathFile[0];
                            recentPrjPath[4] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate5.Content = strLines[1];
                            }
                            else {
                                labelDate5.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj5.Source = displayImage.Source;
                                btnPrjBG5.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj5.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 6)
                        {
                            labelPrjName6.Content = strPathFile[0];
                            recentPrjPath[5] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate6.Content = strLines[1];
                            }
                            else {
                                labelDate6.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj6.Source = displayImage.Source;
                                btnPrjBG6.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj6.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 7)
                        {
                            // Slot 7 is the first of the second row. Its controls carry the 2_1
                            // suffix and its path goes to recentPrjPath[6]; slots 8 to 12 map to
                            // suffixes 2_2–2_6 and indices 7–11.
                            labelPrjName2_1.Content = strPathFile[0];
                            recentPrjPath[6] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate2_1.Content = strLines[1];
                            }
                            else {
                                labelDate2_1.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj2_1.Source = displayImage.Source;
                                btnPrjBG2_1.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj2_1.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 8)
                        {
                            labelPrjName2_2.Content = strPathFile[0];
                            recentPrjPath[7] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate2_2.Content = strLines[1];
                            }
                            else {
                                labelDate2_2.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj2_2.Source = displayImage.Source;
                                btnPrjBG2_2.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj2_2.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 9)
                        {
                            labelPrjName2_3.Content = strPathFile[0];
                            recentPrjPath[8] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate2_3.Content = strLines[1];
                            }
                            else {
                                labelDate2_3.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj2_3.Source = displayImage.Source;
                                btnPrjBG2_3.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj2_3.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 10)
                        {
                            labelPrjName2_4.Content = strPathFile[0];
                            recentPrjPath[9] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate2_4.Content = strLines[1];
                            }
                            else {
                                labelDate2_4.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj2_4.Source = displayImage.Source;
                                btnPrjBG2_4.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj2_4.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 11)
                        {
                            labelPrjName2_5.Content = strPathFile[0];
                            recentPrjPath[10] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate2_5.Content = strLines[1];
                            }
                            else {
                                labelDate2_5.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj2_5.Source = displayImage.Source;
                                btnPrjBG2_5.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj2_5.Source = displayImage.Source;
                            }
                        }
                        else if (viewCount == 12)
                        {
                            // Slot 12 is the last slot. Because the loop breaks once viewCount
                            // reaches 12, no later list entry reaches these controls.
                            labelPrjName2_6.Content = strPathFile[0];
                            recentPrjPath[11] = strPathFile[1];
                            unTieFilename = UnTiePrjFile(strPathFile[1]);

                            String startScreenTextFile = unTieFilename + "startScreen.txt";
                            if (System.IO.File.Exists(startScreenTextFile))
                            {
                                String[] strLines = System.IO.File.ReadAllLines(startScreenTextFile);
                                labelDate2_6.Content = strLines[1];
                            }
                            else {
                                labelDate2_6.Content = "No data";
                            }
                            
                            String startScreenImageFile = unTieFilename + "startScreen.png";
                            if (System.IO.File.Exists(startScreenImageFile))
                            {
                                BitmapImage BitmapImageDisplay = new BitmapImage();
                                BitmapImageDisplay.BeginInit();
                                BitmapImageDisplay.UriSource = new Uri(startScreenImageFile, UriKind.Absolute);
                                BitmapImageDisplay.CacheOption = BitmapCacheOption.OnLoad;
                                BitmapImageDisplay.EndInit();

                                displayImage = new Image();
                                displayImage.Source = BitmapImageDisplay;

                                btnPrj2_6.Source = displayImage.Source;
                                btnPrjBG2_6.Background = new SolidColorBrush(Color.FromArgb(255, 47, 47, 47));
                            }
                            else {
                                displayImage = new Image();
                                displayImage.Source = BitmapImageNoimage;
                                btnPrj2_6.Source = displayImage.Source;
                            }
                        }

                        // Removes the temporary directory and everything in it once the slot has
                        // read what it needs. The OnLoad images no longer depend on these files.
                        // Each entry gets its own directory, which is created and deleted within
                        // one pass of the loop.
                        System.IO.Directory.Delete(unTieFilename, true);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a temporary directory named after the project file, runs TarUtility.UnTie on the
        /// file into it, and returns the directory path. Errors from UnTie are ignored, so the
        /// caller always gets a path, possibly with nothing in it, and must check for each file
        /// itself.
        /// </summary>
        public String UnTiePrjFile(String filename)
        {
            // The name is derived from the project's file name only, not its folder. Two recent
            // projects with the same file name therefore pass the same name to
            // CreateTempDirectory. CurrentTextRefresh deletes each directory before it handles the
            // next entry.
            String strTempDirectory = iasm.File.CreateTempDirectory(iasm.File.GetFileName(filename).ReplaceEx(".", "_startScreen", false), true);

            TarUtility tarUtility = new Miledor.TarUtility();

            try
            {
                // Any exception is swallowed. When the expected files are not there afterwards,
                // the slot falls back to "No data" and the no-image picture.
                tarUtility.UnTie(filename, strTempDirectory);
            }
            catch (Exception) { }

            return strTempDirectory;
        }

        /// <summary>
        /// CloseAllProject runs before NewProject, so existing projects are closed before the main
        /// window creates the new one.
        /// </summary>
        private void NewProject_Click(object sender, RoutedEventArgs e)
        {
            main.CloseAllProject();

            main.NewProject();           
        }

        /// <summary>
        /// Opens a fixed web page through iasm.Process.RunInternetExplorer. The two handlers below
        /// use the same helper with other addresses.
        /// </summary>
        private void Homepage_Click(object sender, RoutedEventArgs e)
        {
            iasm.Process.RunInternetExplorer("https://www.vendor-home.example/main");
        }

        /// <summary>
        /// Opens a fixed YouTube channel page with the same helper.
        /// </summary>
        private void Youtube_Click(object sender, RoutedEventArgs e)
        {
            iasm.Process.RunInternetExplorer("https://www.youtube.com/user/VendorChannel");
        }

        /// <summary>
        /// Opens another fixed page on the same site as Homepage_Click.
        /// </summary>
        private void ImageLib_Click(object sender, RoutedEventArgs e)
        {
            iasm.Process.RunInternetExplorer("https://www.vendor-home.example/service/data/list/79");
        }

        /// <summary>
        /// Opens the project at filePath through the main window. If iasm.File.FileExist reports
        /// the file missing, it asks whether to remove the entry from the recent list. A path for
        /// which IsNullOrEmpty is true does nothing.
        /// </summary>
        private void RecentPrjOpen(String filePath)
        {
            if (filePath.IsNullOrEmpty() == false)
            {
                if (iasm.File.FileExist(filePath, true))
                {
                    // The path is passed exactly as stored for the slot in recentPrjPath.
                    main.ProjectRecentOpen(filePath);
                }
                else
                {
                    // The message text comes from app resources __SYS_0784 and __SYS_0785, each
                    // with a built-in fallback, joined by a line break. Only a Yes answer removes
                    // the entry; the result is compared as System.Windows.Forms.DialogResult.
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0784", "파일이 존재 하지 않습니다.") + "\r\n" + iasm.Module.GetAppResource("__SYS_0785", "최근목록에서 삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Error) == System.Windows.Forms.DialogResult.Yes)
                    {
                        for (Int32 i = 0; i < main.CONFIG.CurrentProjectList.Count; i++)
                        {
                            String[] strPathFile = main.CONFIG.CurrentProjectList[i].Split(',');

                            // Both sides go through ToTrimLower, so differences in letter case and
                            // surrounding spaces do not prevent a match. Entries must again
                            // contain a comma for strPathFile[1].
                            if (strPathFile[1].ToTrimLower() == filePath.ToTrimLower())
                            {
                                main.CONFIG.CurrentProjectList.RemoveAt(i);
                                // Stops after the first match, so any duplicate entries for the
                                // same path stay in the list.
                                break;
                            }
                        }

                        // Redraws the slots from the shortened list.
                        CurrentTextRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// Slot 1 click handler. It does nothing while the slot's name label is empty; otherwise it
        /// hands recentPrjPath[0] to RecentPrjOpen if the file is on disk. Each handler below
        /// follows the same pattern with its own label and index.
        /// </summary>
        private void BtnPrj1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An empty name label is treated as a slot with nothing to open.
            if (labelPrjName1.Content.ToString() == "") return;

            String filePath = recentPrjPath[0];

            // If the file is missing at click time, the click does nothing.
            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        /// <summary>
        /// Slot 2 reads recentPrjPath[1]; slots 3 to 6 read indices 2 to 5.
        /// </summary>
        private void BtnPrj2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName2.Content.ToString() == "") return;

            String filePath = recentPrjPath[1];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        private void BtnPrj3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName3.Content.ToString() == "") return;

            String filePath = recentPrjPath[2];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        private void BtnPrj4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName4.Content.ToString() == "") return;

            String filePath = recentPrjPath[3];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        private void BtnPrj5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName5.Content.ToString() == "") return;

            String filePath = recentPrjPath[4];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        private void BtnPrj6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName6.Content.ToString() == "") return;

            String filePath = recentPrjPath[5];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        /// <summary>
        /// Slot 7, the first of the second row, reads recentPrjPath[6]. Each 2_n handler uses index
        /// 5 + n, for example 2_3 uses index 8.
        /// </summary>
        private void BtnPrj2_1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName2_1.Content.ToString() == "") return;

            String filePath = recentPrjPath[6];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        private void BtnPrj2_2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName2_2.Content.ToString() == "") return;

            String filePath = recentPrjPath[7];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        private void BtnPrj2_3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName2_3.Content.ToString() == "") return;

            String filePath = recentPrjPath[8];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        private void BtnPrj2_4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName2_4.Content.ToString() == "") return;

            String filePath = recentPrjPath[9];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        private void BtnPrj2_5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName2_5.Content.ToString() == "") return;

            String filePath = recentPrjPath[10];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }

        /// <summary>
        /// Slot 12 reads recentPrjPath[11], the last index of the 12-element array.
        /// </summary>
        private void BtnPrj2_6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (labelPrjName2_6.Content.ToString() == "") return;

            String filePath = recentPrjPath[11];

            if (System.IO.File.Exists(filePath))
                RecentPrjOpen(filePath);
        }
    }
}
