using System;
using System.Reflection;
using System.Windows;
using System.Windows.Media.Imaging;
using LibrarySolution;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// The program's splash window. The static members drive the one splash shown while the
    /// program starts (App sets FirstTitle and the font sizes, then ShowSplashProgram, Message and
    /// MessageDot, and MainWindow hides or closes it); an instance made with isAbout true is the
    /// About window.
    /// </summary>
    public partial class FrmSplash : Window
    {
        public static string FirstTitle = "";
        public static double VersionFontSize = 12;
        public static double MessageFontSize = 18;
        public static double AboutFontSize = 11;
        public static float Ratio = 1;

        /// <summary>
        /// The start-up splash; null until ShowSplashProgram and again after CloseSplash.
        /// </summary>
        private static FrmSplash Splash = null;
        private static string LastMessage = "";

        public FrmSplash(bool isAbout)
        {
            InitializeComponent();
            Title = FirstTitle;
            splash1.Ratio = Ratio;
            splash1.isAboutVisible = isAbout;
        }

        /// <summary>
        /// Shows the start-up splash with the images and text places PROJECTDEFINE holds. A missing
        /// image file leaves that layer empty.
        /// </summary>
        public static void ShowSplashProgram(bool isAbout)
        {
            if (Splash != null) return;
            Splash = new FrmSplash(isAbout);

            BitmapImage backPicture = LoadImage(PROJECTDEFINE.BackIMG);
            BitmapImage forePicture = LoadImage(PROJECTDEFINE.SplashIMG);
            if (forePicture != null)
            {
                Splash.Width = forePicture.PixelWidth;
                Splash.Height = forePicture.PixelHeight;
            }
            Splash.splash1.SplashBackGoundImageAdd(backPicture, null, forePicture);
            Splash.splash1.VersionSetting(PROJECTDEFINE.Splash_Version_Location, PROJECTDEFINE.Splash_Version_Size, PROJECTDEFINE.Splash_Version_Color, FontWeightType.Normal, VersionFontSize, PROJECTDEFINE.Splash_Version_Align);
            Splash.splash1.MessageSetting(PROJECTDEFINE.Splash_Message_Location, PROJECTDEFINE.Splash_Message_Size, PROJECTDEFINE.Splash_Message_Color, FontWeightType.Normal, MessageFontSize, PROJECTDEFINE.Splash_Message_Align);
            Splash.splash1.SetVersion("Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            Splash.Show();
        }

        private static BitmapImage LoadImage(string fileName)
        {
            string path = iasm.Module.AppPath() + @"Data\" + fileName;
            if (fileName == "" || !iasm.File.FileExist(path, true)) return null;
            return new BitmapImage(new Uri(path));
        }

        public static void Message(string txt)
        {
            LastMessage = txt;
            if (Splash != null) Splash.splash1.SetMessage(txt);
        }

        /// <summary>
        /// Adds one dot to the last message, to show that start-up goes on.
        /// </summary>
        public static void MessageDot()
        {
            Message(LastMessage + ".");
        }

        public static void HideSplash()
        {
            if (Splash != null) Splash.Hide();
        }

        public static void ShowSplash()
        {
            if (Splash != null) Splash.Show();
        }

        public static void CloseSplash()
        {
            if (Splash != null)
            {
                Splash.Close();
                Splash = null;
            }
        }
    }
}
