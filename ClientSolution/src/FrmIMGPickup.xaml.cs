/*
 * Shows a dialog for choosing a colour to make transparent in the checked image, and previews the
 * result. The constructor writes a converted copy of the image into the application folder, loads
 * it once into MainIMG and shows it in both panes. The user picks a colour either by clicking the
 * image, which reads the screen pixel through GDI, or from a colour list. Each pick calls
 * RunTransparent, which writes TempFile, reloads the preview and sets the isSucces flag that the
 * OK button checks. IMGBackgroundBorder draws a checkerboard, so transparent areas stay visible.
 */
using ClientSolution;
using DevExpress.Xpf.Grid;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows.Ink;
using System.IO;
using sydetro;
using sydetro.Wpf;
using System.Windows.Media.Imaging;
using System.Security.Policy;
using System.Drawing;
using System.Windows.Media.Media3D;
using Point = System.Windows.Point;
using Color = System.Windows.Media.Color;
using static System.Net.Mime.MediaTypeNames;

namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for FrmIMGPickup.xaml
    /// </summary>
    /// 
    public partial class FrmIMGPickup : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Supplies the image colour setting and the target machine resolution used for the
        /// conversion, and is passed on to the colour-list setup.
        /// </summary>
        LibrarySolution.ProjectData PData;
        LibrarySolution.BitmapData CheckData;
        /// <summary>
        /// Public and overwritten by every pick, so it holds the last chosen colour when the dialog
        /// closes.
        /// </summary>
        public System.Drawing.Color CurColor = System.Drawing.Color.Black;
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Loaded once from FilePath. It is handed to every TransparentSave call and is used to
        /// restore the preview when a run fails.
        /// </summary>
        public object MainIMG;
        /// <summary>
        /// Output of each transparency run: the source file name placed in the application folder,
        /// so every pick rewrites the same file.
        /// </summary>
        public string TempFile = "";
        public string TempOriginFile = "";
        /// <summary>
        /// Always equal to TempOriginFile once the constructor has run.
        /// </summary>
        string FilePath = "";

        public FrmIMGPickup(LibrarySolution.ProjectData m_PData, LibrarySolution.BitmapData m_CheckData, System.Drawing.Color m_CurColor)
        {
            InitializeComponent();
            this.PData=m_PData;
            this.CheckData = m_CheckData;
            CurColor = m_CurColor;
           
             // The converted copy takes the source file name with the prefix Orgin_, so it sits
             // beside TempFile without overwriting it.
             TempOriginFile = sydetro.iasm.Module.AppPath() +"Orgin_"+ sydetro.iasm.File.GetFileName(CheckData.RealImageFileName);
             FilePath = TempOriginFile;
            // Must finish before LoadIMGData reads FilePath further down. The copy is sized to the
            // target machine resolution.
            LibrarySolution.LeadTools.ConvertImageSave(CheckData.RealImageFileName, TempOriginFile,PData.CommonSetting.AssistanceSetting.ImageColor, new System.Windows.Size(PData.TargetMachine.ResolutionsWidth, PData.TargetMachine.ResolutionsHeight));

            TempFile =sydetro.iasm.Module.AppPath()+ sydetro.iasm.File.GetFileName(CheckData.RealImageFileName);

            //추출방식선택
            txtexColrPickUpType.ListData = new List<sydetro.Type.NameValue>() { new sydetro.Type.NameValue(iasm.Module.GetAppResource("__SYS_2248", "이미지에서 추출"), 0), new sydetro.Type.NameValue(iasm.Module.GetAppResource("__SYS_2249", "색상표에서 추출"), 1) };
            // Value "0" shows the image pane with the colour swatch and name. Any other value
            // hides them and shows the colour list instead.
            txtexColrPickUpType.EventTextChanged = (e) =>
            {
                if (e.Text == "0")
                {
                    txtexColorSelected.Visibility = System.Windows.Visibility.Collapsed;
                    grleft.Visibility = System.Windows.Visibility.Visible;
                    Color_Rect.Visibility = System.Windows.Visibility.Visible;
                    Color_Name.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    txtexColorSelected.Visibility = System.Windows.Visibility.Visible;
                    grleft.Visibility = System.Windows.Visibility.Collapsed;
                    Color_Rect.Visibility = System.Windows.Visibility.Hidden;
                    Color_Name.Visibility = System.Windows.Visibility.Hidden;
                }
            };
            txtexColrPickUpType.Text = "0";

            //색상표
            UIControlFunc.SETColorSelectedMode(txtexColorSelected, PData);
            txtexColorSelected.EventTextChanged = (e) =>
            {
                // Setting Text during construction happens before the window is loaded, so this
                // guard stops a second run; the constructor calls RunTransparent itself.
                if (!this.IsLoaded) return;
                // Parses the ARGB text from the list and converts it into the System.Drawing
                // colour kept in CurColor.
                CurColor = sydetro.ExtensionDrawing.ToMediaColor(sydetro.ExtensionDrawing.ToStringARGBToColor(e.Text), 0).ToColor();
                RunTransparent(System.Windows.Media.Color.FromArgb(CurColor.A, CurColor.R, CurColor.G, CurColor.B).ToColor());
            };
            txtexColorSelected.Text = sydetro.ExtensionDrawing.ToMediaColor(CurColor, 0).ToString();

            txtexZoom.ListData = new List<sydetro.Type.NameValue>() { new sydetro.Type.NameValue("50%", "50"), new sydetro.Type.NameValue("75%", "75"), new sydetro.Type.NameValue("100%", "100"), new sydetro.Type.NameValue("200%", "200"), new sydetro.Type.NameValue("400%", "400") };
            // Example: "200" gives 200 / 100.0 = 2.0. Both scrollers get the same factor, so the
            // two panes stay aligned.
            txtexZoom.EventTextChanged = (ex) => {
                  if (!this.IsLoaded) return;
                scRight.ZoomTo( sydetro.ExtensionString.ToInteger(ex.Text)  / 100.0);
                scLeft.ZoomTo(sydetro.ExtensionString.ToInteger(ex.Text) / 100.0);
            };
            txtexZoom.Text = "100";

            Image.Cursor = LibrarySolution.PROJECTDEFINE.SpCusor;

            tbOrgin.Text = sydetro.iasm.Module.GetAppResource("__SYS_2250", "대상 이미지");
            tbAfter.Text = sydetro.iasm.Module.GetAppResource("__SYS_2251", "투명 적용 이미지");

            
             MainIMG = LibrarySolution.LeadTools.LoadIMGData(FilePath);

            // Both panes start with the unmodified image. Only ImageBefore is later replaced by
            // the transparency result.
            ImageBefore.Source =Image.Source= LibrarySolution.LeadTools.LoadImageSource(MainIMG);

            // The first run uses the colour passed in by the caller, before the user picks
            // anything.
            RunTransparent(CurColor);
            RefreshColorInfo();
        }

         //설정
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // isSucces is false when the last TransparentSave returned false; the dialog then
            // stays open.
            if (!isSucces)
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_2252", "투명도가 변경 되지 않았습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }

            this.DialogResult = true;
            this.Close();
        }
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        //매핑 지정
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Converts the window-relative position to screen coordinates, because GetPixelColor
            // reads the whole screen. The colour is whatever is drawn there, at the current zoom.
            Point posSource = Mouse.GetPosition(this);
             Point posDest = this.PointToScreen(posSource);
            Color color = FrmIMGPickup.Win32APICall.GetPixelColor( (int)(posDest.X),  (int) (posDest.Y));

            if (isSettingColor)
            {
                if (color.Equals(CurColor))
                    return;
            }

            // GetPixelColor builds its result with FromRgb, so a clicked colour always has alpha
            // 255.
            CurColor = System.Drawing.Color.FromArgb((int)color.A, (int)color.R, (int)color.G, (int)color.B);

            // Marks that a colour has now been picked by clicking.
            isSettingColor = true;

            RefreshColorInfo();
            RunTransparent(CurColor);
        }

        private void RefreshColorInfo()
        {
            // Example: a colour with R=255, G=0, B=128 is shown as "RGB(255,0,128)".
            Color_Name.Text = "RGB(" + CurColor.R.ToString() + ","+ CurColor.G.ToString() + "," + CurColor.B.ToString() + ")";
            Color_Rect.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(CurColor.A, CurColor.R, CurColor.G, CurColor.B));
        }

        private void RunTransparent(System.Drawing.Color CheckColor )
        {

            // TransparentSave returns a bool; only true marks success and loads TempFile into the
            // preview.
            if (LibrarySolution.LeadTools.TransparentSave(FilePath, TempFile,MainIMG, CheckColor.ToMediaColor()))
            {
                isSucces = true;
                // Deferred to ContextIdle. IgnoreImageCache makes each run read the rewritten file
                // afresh instead of a cached earlier version, and OnLoad reads the file fully so
                // it is not held open for the next write.
                this.BeginInvokeEx(() =>
                {
                        ImageBefore.Source = sydetro.ixsaFen.Picture.ImageBrushToPath(TempFile, System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreImageCache, System.Windows.Media.Imaging.BitmapCacheOption.OnLoad).ImageSource;
                }, System.Windows.Threading.DispatcherPriority.ContextIdle);
            }
            else
            {
                isSucces = false;
                // On failure the preview falls back to the loaded image, so it never shows a stale
                // result.
                ImageBefore.Source = LibrarySolution.LeadTools.LoadImageSource(MainIMG);
            }
        }




        #region 유틸
        public class Win32APICall
        {
          

            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetDC")]
            private static extern IntPtr GetDC(IntPtr hwnd);
            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseDC")]
            private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
            [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetPixel")]
            private static extern uint GetPixel(IntPtr hdc, int nXPos, int nYPos);

            /// <summary>
            /// Reads one pixel at screen coordinates. A zero window handle gives the whole-screen
            /// device context, which is released straight after the read.
            /// </summary>
            public static System.Windows.Media.Color GetPixelColor(int x, int y)
            {
                IntPtr hdc = GetDC(IntPtr.Zero);
                uint pixel = GetPixel(hdc, x, y);
                ReleaseDC(IntPtr.Zero, hdc);
                // GetPixel returns 0x00BBGGRR with red in the low byte. Example: 0x00336699 gives
                // R=0x99, G=0x66, B=0x33.
                return System.Windows.Media.Color.FromRgb((Byte)(pixel & 0x000000FF), (Byte)((pixel & 0x0000FF00) >> 8), (Byte)((pixel & 0x00FF0000) >> 16));
            }
        }
        #endregion

        /// <summary>
        /// Set by the first click pick and never reset.
        /// </summary>
        bool isSettingColor = false;
        bool isSucces = false;

        private void Image_MouseMove(object sender, MouseEventArgs e)
        {
        }
    }


    public class IMGBackgroundBorder : System.Windows.Controls.Border
    {
        protected override void OnRender(DrawingContext dc)
        {
            System.Windows.Media.DrawingBrush drawingBrush = new System.Windows.Media.DrawingBrush();
            // A 400x400 white tile with grey 200x200 squares at the top-left and bottom-right
            // forms one 2x2 checker cell.
            System.Windows.Media.GeometryDrawing geometryDrawing = new System.Windows.Media.GeometryDrawing(System.Windows.Media.Brushes.White, null, new System.Windows.Media.RectangleGeometry(new Rect(0, 0, 400, 400)));
            System.Windows.Media.GeometryGroup geometryGroup = new System.Windows.Media.GeometryGroup();
            geometryGroup.Children.Add(new System.Windows.Media.RectangleGeometry(new Rect(0, 0, 200, 200)));
            geometryGroup.Children.Add(new System.Windows.Media.RectangleGeometry(new Rect(200, 200, 200, 200)));

            System.Windows.Media.GeometryDrawing geometryGrayDrawing = new System.Windows.Media.GeometryDrawing(new SolidColorBrush(Colors.LightGray), null, geometryGroup);
            // Create a drawing group.
            DrawingGroup aGroup = new DrawingGroup();
              aGroup.Children.Add(geometryDrawing);
            aGroup.Children.Add(geometryGrayDrawing);

            // The absolute 10x10 viewport scales the tile down, so each checker square is 5x5
            // device-independent pixels, repeated by tiling.
            drawingBrush.Drawing = aGroup; drawingBrush.Viewport = new Rect(0, 0, 10, 10);
            drawingBrush.ViewportUnits = System.Windows.Media.BrushMappingMode.Absolute;
            drawingBrush.TileMode = System.Windows.Media.TileMode.Tile;
            // Fills the whole render area before base.OnRender draws the border, so the pattern
            // stays underneath.
            dc.DrawRectangle(drawingBrush, null, new Rect(0, 0, RenderSize.Width, RenderSize.Height));

            base.OnRender(dc);
        }
    }
}
