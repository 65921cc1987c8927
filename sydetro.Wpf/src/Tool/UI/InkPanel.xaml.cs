/*
 * Wraps inkCanvas1 as a drawing surface with a white default background that a host can replace
 * with an image. Its methods switch between pen and point erasing, set the attributes used for new
 * strokes, undo or clear strokes, and render the canvas, background included, into a bitmap or a
 * JPEG file.
 */
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Ink;
using System.Windows.Media.Imaging;
using System.IO;
using sydetro.Base;


namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// InkPanel.xaml에 대한 상호 작용 논리
    /// </summary>
    
    public partial class InkPanel : UserControl
    {
        public InkPanel()
        {
            InitializeComponent();
            inkCanvas1.Background = Brushes.White;
        }
        public void EditBackGround(ImageBrush img)
        {
            inkCanvas1.Background = img;
        }
        /// <summary>
        /// The EraserShape is set first and the mode is then set to Ink and to EraseByPoint, because a
        /// new EraserShape takes effect when the editing mode changes.
        /// </summary>
        public void EditErase(EraseShapeType EraseType, double Width , double height)
        {
            if (EraseType == EraseShapeType.Ellipse)
            {
               inkCanvas1.EraserShape =  new EllipseStylusShape(Width, height);
            }
            else
            {
                inkCanvas1.EraserShape = new RectangleStylusShape(Width, height);
            }
            inkCanvas1.EditingMode = InkCanvasEditingMode.Ink;
            inkCanvas1.EditingMode = InkCanvasEditingMode.EraseByPoint;
        }
        public void EditPen()
        {
            inkCanvas1.EditingMode = InkCanvasEditingMode.Ink;
        }
        public void EditClear()
        {
            inkCanvas1.Strokes.Clear();
        }
        /// <summary>
        /// Undoes the most recent stroke; with no strokes it does nothing.
        /// </summary>
        public void EditBack()
        {
            if(inkCanvas1.Strokes.Count >0 )
            inkCanvas1.Strokes.RemoveAt(inkCanvas1.Strokes.Count - 1);
        }
        /// <summary>
        /// A new DrawingAttributes object is assigned, so strokes already drawn keep their own look
        /// and only later strokes use these values; width and height are set equal.
        /// </summary>
        public void EditPenSetting(double PenWidheight, Color PenColor, Boolean IsCurve = true, bool IsHighligh = false)
        {
            DrawingAttributes dw = new DrawingAttributes();
            dw.Width = dw.Height = PenWidheight;
            dw.Color = PenColor;
            dw.IsHighlighter = IsHighligh;
            dw.FitToCurve = IsCurve;
            inkCanvas1.DefaultDrawingAttributes = dw;
        }
        /// <summary>
        /// Renders at the control's current size at 96 DPI and writes a JPEG at quality 100,
        /// overwriting any existing file. Any exception, for example from a zero size before layout
        /// or a bad path, makes it return false instead of throwing.
        /// </summary>
        public Boolean EditImageSave(string Path)
        {
            Boolean isSuccess = true;
            try
            {
                RenderTargetBitmap rtbmp = new RenderTargetBitmap((int)inkCanvas1.ActualWidth, (int)inkCanvas1.ActualHeight, 96, 96, PixelFormats.Default);
                rtbmp.Render(inkCanvas1);

                JpegBitmapEncoder jpegBitmap = new JpegBitmapEncoder();
                jpegBitmap.QualityLevel = 100;
                jpegBitmap.Frames.Add(BitmapFrame.Create(rtbmp));
                FileStream fi = new FileStream(Path, FileMode.Create);
                jpegBitmap.Save(fi);
                fi.Dispose();
                fi = null;
            }
            catch (Exception)
            {
                isSuccess = false;
            }
            return isSuccess;
        }
        /// <summary>
        /// Same rendering as EditImageSave but without a catch, so a zero-sized control throws to
        /// the caller.
        /// </summary>
        public RenderTargetBitmap Edit_BitMap()
        {
            RenderTargetBitmap rtbmp = null;
                rtbmp = new RenderTargetBitmap((int)inkCanvas1.ActualWidth, (int)inkCanvas1.ActualHeight, 96, 96, PixelFormats.Default);
                rtbmp.Render(inkCanvas1);

            return rtbmp;
        }
        /// <summary>
        /// True when at least one stroke is on the canvas.
        /// </summary>
        public Boolean IsWrite()
        {
            if ( inkCanvas1.Strokes.Count != 0)
            {
                return true;
            }
            return false;
        }
        #region 이벤트
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion
    }
}
