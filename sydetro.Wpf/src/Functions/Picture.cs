using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using sydetro.Type;

namespace sydetro.Wpf.Functions
{
    /// <summary>
    /// WPF image helpers: brushes from files and GDI images, element snapshots, saving, colour
    /// helpers and printing of an element through one shared PrintDocument.
    /// </summary>
    public class Picture
    {
        private System.Drawing.Printing.PrintDocument _PrintDo = null;
        private System.Drawing.Image PrintImage = null;
        private PrintScreen PrintImageType = PrintScreen.RealSize;

        /// <summary>
        /// 인쇄 문서 (용지 설정은 모든 인쇄에 공유됩니다)
        /// </summary>
        public System.Drawing.Printing.PrintDocument PrintDo
        {
            get
            {
                if (_PrintDo == null)
                {
                    _PrintDo = new System.Drawing.Printing.PrintDocument();
                    _PrintDo.PrintPage += PrintDo_PrintPage;
                }
                return _PrintDo;
            }
        }

        private void PrintDo_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (PrintImage == null) return;
            System.Drawing.Rectangle bounds = e.MarginBounds;
            switch (PrintImageType)
            {
                case PrintScreen.FullScreenSize:
                    e.Graphics.DrawImage(PrintImage, bounds);
                    break;
                case PrintScreen.FitScreenSize:
                    double ratio = Math.Min((double)bounds.Width / PrintImage.Width, (double)bounds.Height / PrintImage.Height);
                    e.Graphics.DrawImage(PrintImage, bounds.Left, bounds.Top, (int)(PrintImage.Width * ratio), (int)(PrintImage.Height * ratio));
                    break;
                default:
                    e.Graphics.DrawImage(PrintImage, bounds.Left, bounds.Top, PrintImage.Width, PrintImage.Height);
                    break;
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// 파일의 이미지로 ImageBrush를 만듭니다.
        /// </summary>
        public ImageBrush ImageBrushToPath(string FilePath, BitmapCreateOptions CreateOptions = BitmapCreateOptions.None, BitmapCacheOption CacheOption = BitmapCacheOption.Default)
        {
            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CreateOptions = CreateOptions;
            bitmap.CacheOption = CacheOption;
            bitmap.UriSource = new Uri(Path.GetFullPath(FilePath), UriKind.Absolute);
            bitmap.EndInit();
            return new ImageBrush(bitmap);
        }

        /// <summary>
        /// GDI 이미지로 ImageBrush를 만듭니다.
        /// </summary>
        public ImageBrush ImageBrushToImage(System.Drawing.Image Img)
        {
            return new ImageBrush(ToBitmapSource(new System.Drawing.Bitmap(Img)));
        }

        /// <summary>
        /// GDI 비트맵으로 ImageBrush를 만듭니다 (PNG로 거쳐 메모리에 올립니다).
        /// </summary>
        public ImageBrush ImageBrushToBitmap(System.Drawing.Bitmap bitmap, BitmapCacheOption CacheOption)
        {
            BitmapImage image = new BitmapImage();
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                image.BeginInit();
                image.CacheOption = CacheOption;
                image.StreamSource = ms;
                image.EndInit();
            }
            return new ImageBrush(image);
        }

        /// <summary>
        /// GDI 비트맵을 WPF BitmapSource로 바꿉니다.
        /// </summary>
        public BitmapSource ToBitmapSource(System.Drawing.Bitmap bitmap)
        {
            IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                BitmapSource source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                source.Freeze();
                return source;
            }
            finally
            {
                sydetro.Type.API.DeleteObject(hBitmap);
            }
        }

        /// <summary>
        /// EMF/WMF 파일(또는 일반 이미지 파일)을 BitmapSource로 읽습니다.
        /// </summary>
        public BitmapSource EMFToBitmapSource(string FilePath)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(FilePath))
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image.Width, image.Height))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    g.Clear(System.Drawing.Color.Transparent);
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                return ToBitmapSource(bitmap);
            }
        }

        /// <summary>
        /// 화면 요소를 실제 크기로 그린 비트맵입니다.
        /// </summary>
        public RenderTargetBitmap FrameworkElementToimageSource(FrameworkElement element)
        {
            int width = Math.Max(1, (int)Math.Ceiling(element.ActualWidth));
            int height = Math.Max(1, (int)Math.Ceiling(element.ActualHeight));
            RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawRectangle(new VisualBrush(element), null, new Rect(0, 0, width, height));
            }
            bitmap.Render(visual);
            return bitmap;
        }

        /// <summary>
        /// 화면 요소를 그린 BitmapImage (PNG로 거쳐 만듭니다).
        /// </summary>
        public BitmapImage FrameworkElementToBitmapImage(FrameworkElement element)
        {
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(FrameworkElementToimageSource(element)));
            BitmapImage image = new BitmapImage();
            using (MemoryStream ms = new MemoryStream())
            {
                encoder.Save(ms);
                ms.Position = 0;
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
            }
            return image;
        }

        /// <summary>
        /// 화면 요소를 그린 GDI 비트맵입니다.
        /// </summary>
        public System.Drawing.Image FrameworkElementToBitmap(FrameworkElement element)
        {
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(FrameworkElementToimageSource(element)));
            using (MemoryStream ms = new MemoryStream())
            {
                encoder.Save(ms);
                ms.Position = 0;
                return new System.Drawing.Bitmap(ms);
            }
        }

        /// <summary>
        /// 화면 요소를 파일로 저장합니다.
        /// </summary>
        public void ToImageSave(FrameworkElement element, string FileName, ImageSaveType Type)
        {
            ToImageSave(FrameworkElementToimageSource(element), FileName, Type);
        }

        /// <summary>
        /// 이미지를 파일로 저장합니다.
        /// </summary>
        public void ToImageSave(BitmapSource source, string FileName, ImageSaveType Type)
        {
            BitmapEncoder encoder;
            switch (Type)
            {
                case ImageSaveType.BMP: encoder = new BmpBitmapEncoder(); break;
                case ImageSaveType.GIF: encoder = new GifBitmapEncoder(); break;
                case ImageSaveType.JPG: encoder = new JpegBitmapEncoder(); break;
                case ImageSaveType.TIFF: encoder = new TiffBitmapEncoder(); break;
                case ImageSaveType.WMP: encoder = new WmpBitmapEncoder(); break;
                default: encoder = new PngBitmapEncoder(); break;
            }
            encoder.Frames.Add(BitmapFrame.Create(source));
            using (FileStream fs = new FileStream(FileName, FileMode.Create))
            {
                encoder.Save(fs);
            }
        }

        /// <summary>
        /// 이미지의 한 점의 색입니다.
        /// </summary>
        public HColors GetPixel(ImageSource source, int x, int y)
        {
            BitmapSource bitmap = source as BitmapSource;
            if (bitmap == null) return new HColors(new Color());
            FormatConvertedBitmap bgra = new FormatConvertedBitmap(bitmap, PixelFormats.Bgra32, null, 0);
            byte[] pixel = new byte[4];
            bgra.CopyPixels(new Int32Rect(x, y, 1, 1), pixel, 4, 0);
            return new HColors(pixel[3], pixel[2], pixel[1], pixel[0]);
        }

        /// <summary>
        /// "#AARRGGBB", "#RRGGBB" 또는 색 이름을 Color로 바꿉니다.
        /// </summary>
        public Color StringToColor(string value)
        {
            return (Color)ColorConverter.ConvertFromString(value);
        }

        /// <summary>
        /// 색상(0~360), 채도, 명도(0~1)로 색을 만듭니다.
        /// </summary>
        public Color HueColor(double hue, double saturation, double value)
        {
            hue = ((hue % 360) + 360) % 360;
            double c = value * saturation;
            double x = c * (1 - Math.Abs((hue / 60) % 2 - 1));
            double m = value - c;
            double r = 0, g = 0, b = 0;
            if (hue < 60) { r = c; g = x; }
            else if (hue < 120) { r = x; g = c; }
            else if (hue < 180) { g = c; b = x; }
            else if (hue < 240) { g = x; b = c; }
            else if (hue < 300) { r = x; b = c; }
            else { r = c; b = x; }
            return Color.FromRgb((byte)Math.Round((r + m) * 255), (byte)Math.Round((g + m) * 255), (byte)Math.Round((b + m) * 255));
        }

        /// <summary>
        /// 용지 설정 창
        /// </summary>
        public void PrintSetup()
        {
            using (var dialog = new System.Windows.Forms.PageSetupDialog())
            {
                dialog.Document = PrintDo;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// 프린터 설정 창
        /// </summary>
        public void PrintDeviceSetting()
        {
            using (var dialog = new System.Windows.Forms.PrintDialog())
            {
                dialog.Document = PrintDo;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// 화면 요소를 인쇄 미리보기로 보여줍니다.
        /// </summary>
        public void PrintPreViewer(FrameworkElement element, PrintScreen Type = PrintScreen.RealSize)
        {
            PrintImage = FrameworkElementToBitmap(element);
            PrintImageType = Type;
            using (var dialog = new System.Windows.Forms.PrintPreviewDialog())
            {
                dialog.Document = PrintDo;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// 화면 요소를 인쇄합니다.
        /// </summary>
        public void Print(FrameworkElement element, PrintScreen Type = PrintScreen.RealSize)
        {
            PrintImage = FrameworkElementToBitmap(element);
            PrintImageType = Type;
            PrintDo.Print();
        }
    }
}
