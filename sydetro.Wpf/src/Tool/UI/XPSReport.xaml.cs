/*
 * Builds a paginated print report from a WPF FlowDocument and wraps every page with a header,
 * footer and watermark that the caller draws. It writes the result into an in-memory XPS package
 * for an on-screen viewer, and from there it can export or print it. Callers first call ReportInit
 * to size the page and create MainDocument, then call CreateReport. CreateReport clears the
 * blocks, runs ContentDrawing to fill them, and writes every page through the nested paginator
 * into the package before giving the viewer its fixed document sequence. The paginator reads page
 * size, band percentages, watermark settings and drawing delegates from the owning control on
 * every page. The XPS, image, PDF and print actions reuse the paginator or memory stream that
 * CreateReport left behind, and they share one progress bar that disables the viewer until it
 * completes.
 */
using sydetro.Base.Extension;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Packaging;
using System.Printing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;

using Xceed.Wpf.Toolkit.Primitives;
using Size = System.Windows.Size;
using Point = System.Windows.Point;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// XPSReport.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class XPSReport : UserControl
    {
        /// <summary>
        /// ReportInit handles both values: Vertical gives a portrait A4 page, and Horizental swaps
        /// the width and height.
        /// </summary>
        public enum PageOrientationTypes
        {
            Vertical, Horizental
        }
        /// <summary>
        /// A4 is the only size, and the only case for which ReportInit's switch sets page
        /// dimensions.
        /// </summary>
        public enum PageSizeTypes
        {
            A4,
        }
        /// <summary>
        /// Sets the watermark's drawing order in PimpedPaginator.GetPage. ForeWard adds it after
        /// the page content so it is drawn on top, and BackWard adds it first so the content covers
        /// it.
        /// </summary>
        public enum WaterMarkPositionTypes
        {
            ForeWard,//위
            BackWard,
        }
        public enum WaterMarkViewTypes { ALL, Range }
        public enum OutputFormats { Jpeg, Png, Gif }
        /// <summary>
        /// ExportIMGSave maps these to a render scale applied to both pixel size and DPI: Low 0.5,
        /// Normal 1, Good 2, Super 3.
        /// </summary>
        public enum OutputQualitys { Low, Normal, Good, Super }
        /// <summary>
        /// Wraps the FlowDocument's own paginator and builds each output page from a header band,
        /// the shifted body, an optional watermark and a footer band, at the full page size held by
        /// the owning XPSReport. It also supports printing a sub-range: after PrintMode, page
        /// numbers are offset by the range start and PageCount shrinks to the range length.
        /// </summary>
        public class PimpedPaginator
       : DocumentPaginator
        {
            /// <summary>
            /// The owning control. Page size, band heights, the watermark flag and the drawing
            /// delegates are read from it on every GetPage call, so changing them between pages
            /// changes the output.
            /// </summary>
            XPSReport Document;
            /// <summary>
            /// Taken once in the constructor from MainDocument, so ReportInit must have created
            /// MainDocument before a PimpedPaginator is built.
            /// </summary>
            DocumentPaginator paginator;
            System.Windows.Controls.PageRange PageRange;
            public Action<int, int> ProgressBar;
            /// <summary>
            /// Container that holds the previous page's body visual; GetPage empties it before
            /// building the next page.
            /// </summary>
            private ContainerVisual LastsmallerPage = new ContainerVisual();

            /// <summary>
            /// Count captured in the constructor; PageCount returns it when not printing a range.
            /// </summary>
            int _pageCount = 0;
            Size _pageSize = Size.Empty;

            /// <summary>
            /// When true, GetPage and PageCount work on the zero-based inclusive window
            /// _startIndex.._endIndex set by PrintMode; Print sets it back to false after printing.
            /// </summary>
            public bool partPrint = false;
            int _startIndex = 0;
            int _endIndex = 0;

            /// <summary>
            /// Counts pages as soon as it is built, so the FlowDocument must already hold its
            /// content. CreateReport ensures this by running CreateFlowDocument first.
            /// </summary>
            public PimpedPaginator(XPSReport m_Document)
            {
                Document = m_Document;
                paginator = ((System.Windows.Documents.IDocumentPaginatorSource)Document.MainDocument).DocumentPaginator;
                if (partPrint)
                {

                }
                else
                {
                    // ComputePageCount runs twice and the count is read after each pass; the value
                    // from the second pass is the one kept.
                    for (int i = 0; i < 2; i++)
                    {
                        paginator.ComputePageCount();
                        _pageCount = paginator.PageCount;
                    }
                }
            }


            /// <summary>
            /// Builds one output page: it maps the number for range printing, fetches the body
            /// page, and stacks header, body, watermark and footer in a ContainerVisual scaled to
            /// 95%. It returns Missing unchanged when the wrapped paginator has no such page.
            /// </summary>
            public override DocumentPage GetPage(int pageNumber)
            {
                // A WPF Visual can have only one visual parent, so the previous body visual is
                // detached from its container before a new container is built.
                if (LastsmallerPage != null)
                {
                    LastsmallerPage.Children.Clear();
                    LastsmallerPage = null;
                }
                System.Windows.Documents.DocumentPage page = null;
                // In range mode pageNumber counts from the range start. After PrintMode(3..10) the
                // fetched body page is pageNumber + 2, so output page 0 is body page 2.
                if (partPrint)
                    page = paginator.GetPage(pageNumber + this._startIndex);
                else
                    page = paginator.GetPage(pageNumber);
                if (page == System.Windows.Documents.DocumentPage.Missing)
                    return System.Windows.Documents.DocumentPage.Missing;
                // Records the body page size, which PageSize returns until the next call.
                _pageSize = page.Size;
                // The boxes keep the body page's edges and width, but their height grows from the
                // body height to the full page height. For A4 portrait, a 954.14 body page with a
                // 954.14 bleed box becomes 1122.52 - 0 = 1122.52 tall.
                Rect bleedBox = new Rect(page.BleedBox.Left, page.BleedBox.Top,
                    page.BleedBox.Width, Document.PageHeight - (page.Size.Height - page.BleedBox.Size.Height));
                Rect contentBox = new Rect(page.ContentBox.Left, page.ContentBox.Top,
                    page.ContentBox.Width, Document.PageHeight - (page.Size.Height - page.ContentBox.Size.Height));
                ContainerVisual _PageVisual = new ContainerVisual();
                // Band heights are percentages of the full page height: a 10 percent header on A4
                // portrait (1122.52) is 112.25 tall. Its width is the page width less the left and
                // right padding.
                if (Document.PageHeaderHeight != 0)
                {
                    // Header and footer delegates receive a 1-based page number counted over the
                    // whole document, so output page 0 after PrintMode(3..10) is labelled 3.
                    var Header = HeadFootBlock((partPrint ? pageNumber + _startIndex : pageNumber) + 1, true,
                        new Rect(0, 0, (Document.PageWidth) - (Document.MainDocument.PagePadding.Left + Document.MainDocument.PagePadding.Right),
                        (Document.PageHeaderHeight / 100) * Document.PageHeight));
                    if (Header != null)
                    {
                        // Places the header inside the document's left and top padding.
                        Header.Offset = new Vector(Document.MainDocument.PagePadding.Left, Document.MainDocument.PagePadding.Top);
                        _PageVisual.Children.Add(Header);
                    }
                }

                ContainerVisual smallerPage = new ContainerVisual();
                // Pushes the body down by the header band height so it starts below the header,
                // for example by 112.25 for a 10 percent header on A4 portrait.
                smallerPage.Offset = new Vector(0, (Document.PageHeaderHeight / 100) * Document.PageHeight);
                smallerPage.Children.Add(page.Visual);
                LastsmallerPage = smallerPage;
                // Later children draw over earlier ones, so the order in which body and watermark
                // are added decides which is on top. With no watermark, or when the watermark
                // delegate returns false, only the body is added.
                if (Document.IsWaterMark == true)
                {
                    var drawingVisualWaterMark = DrawingWaterMark(contentBox, (partPrint ? pageNumber + _startIndex : pageNumber) + 1);
                    if (drawingVisualWaterMark != null)
                    {
                        ContainerVisual WaterMark = new ContainerVisual();
                        // The watermark gets the same offset as the body, so its content box lines
                        // up with the body area.
                        WaterMark.Offset = new Vector(0, (Document.PageHeaderHeight / 100) * Document.PageHeight);
                        WaterMark.Children.Add(drawingVisualWaterMark);
                        switch (Document.WaterMarkPositionType)
                        {
                            case WaterMarkPositionTypes.ForeWard:
                                _PageVisual.Children.Add(smallerPage);
                                _PageVisual.Children.Add(WaterMark);
                                break;

                            case WaterMarkPositionTypes.BackWard:
                                _PageVisual.Children.Add(WaterMark);
                                _PageVisual.Children.Add(smallerPage);
                                break;
                        }
                    }
                    else
                    {
                        _PageVisual.Children.Add(smallerPage);
                    }
                }
                else
                {
                    _PageVisual.Children.Add(smallerPage);
                }

                // The footer's bottom edge meets the bottom padding: its top is page height -
                // bottom padding - band height. For a 5 percent footer with a bottom padding of 20
                // on A4 portrait, that is 1122.52 - 20 - 56.13 = 1046.39.
                if (Document.PageFooterHeight != 0)
                {
                    var Footer = HeadFootBlock((partPrint ? pageNumber + _startIndex : pageNumber) + 1, false, new Rect(0, 0, (Document.PageWidth) - (Document.MainDocument.PagePadding.Left + Document.MainDocument.PagePadding.Right),
                       (Document.PageFooterHeight / 100) * Document.PageHeight));
                    if (Footer != null)
                    {
                        Footer.Offset = new Vector(Document.MainDocument.PagePadding.Left, (Document.PageHeight) - Document.MainDocument.PagePadding.Bottom -
                            ((Document.PageFooterHeight / 100) * Document.PageHeight));
                        _PageVisual.Children.Add(Footer);
                    }
                }
                //페이지 테두리
                TransformGroup myTransformGroup = new TransformGroup();
                // Scales the whole page to 95% and moves it by 2.5% of the body content box size,
                // which centres the shrunk page when that box matches the page. The next transform
                // then shifts everything 2 units up and left.
                myTransformGroup.Children.Add(new MatrixTransform(0.95, 0.00, 0.00, 0.95, 0.025 * page.ContentBox.Width, 0.025 * page.ContentBox.Height));
                myTransformGroup.Children.Add(new TranslateTransform(-2, -2));
                _PageVisual.Transform = myTransformGroup;
                // Reports progress with the zero-based output page number and the current
                // PageCount; CreateReport uses this to move its loading bar.
                if (ProgressBar != null)
                    ProgressBar.Invoke(pageNumber, PageCount);
                // The returned page always has the full PageWidth x PageHeight size, not the body
                // page size.
                return new DocumentPage(_PageVisual, new Size(Document.PageWidth, Document.PageHeight), bleedBox, contentBox);
            }

            /// <summary>
            /// Draws one header or footer band with the matching delegate. A missing delegate
            /// leaves the band empty but still returns it, while a delegate that returns false
            /// suppresses the band and the caller then adds nothing. The total passed is the whole
            /// document's page count in range mode and the normal count otherwise.
            /// </summary>
            private ContainerVisual HeadFootBlock(int pageNumber, bool isHeader, Rect Area)
            {
                ContainerVisual HeadVisula = new ContainerVisual();
                
                var HeaderVisual = new DrawingVisual();
                bool isDraw = true;
                using (DrawingContext dc = HeaderVisual.RenderOpen())
                {
                    if (isHeader)
                    {
                        if (Document.HeaderDrawing != null)
                            isDraw = Document.HeaderDrawing.Invoke(dc, pageNumber, partPrint ? paginator.PageCount : this.PageCount, Area);
                    }
                    else
                    {
                        if (Document.FooterDrawing != null)
                            isDraw = Document.FooterDrawing.Invoke(dc, pageNumber, partPrint ? paginator.PageCount : this.PageCount, Area);
                    }
                    dc.Close();
                }
                HeadVisula.Children.Add(HeaderVisual);
                if (isDraw) return HeadVisula;
                return null;
            }

            /// <summary>
            /// Draws the watermark over the content box with the same null and false rules as
            /// HeadFootBlock. Its delegate takes the content box before the page number and total.
            /// </summary>
            private DrawingVisual DrawingWaterMark(Rect contentBox, int pageNumber)
            {
                DrawingVisual dwVisula = new DrawingVisual();

                bool isDraw = true;
                using (DrawingContext dc = dwVisula.RenderOpen())
                {
                    // The transparent rectangle makes the drawing's bounds cover the whole content
                    // box even when the delegate draws less.
                    dc.DrawRectangle(System.Windows.Media.Brushes.Transparent, new System.Windows.Media.Pen(),
                        contentBox);
                    if (Document.WaterMarkDrawing != null)
                        isDraw = Document.WaterMarkDrawing.Invoke(dc, contentBox, pageNumber, partPrint ? paginator.PageCount : this.PageCount);
                    dc.Close();
                }
                if (isDraw) return dwVisula;
                return null;
            }

        

            /// <summary>
            /// Passes through the wrapped paginator's state, also in range mode.
            /// </summary>
            public override  bool IsPageCountValid
            {

                get
                {
                    return paginator.IsPageCountValid;
                }
            }

            /// <summary>
            /// In range mode the count is the length of the inclusive window: start 2 and end 5
            /// give 4 pages. A start past the last body page, or after the end, gives 0.
            /// </summary>
            public override int PageCount
            {
                get
                {
                    if (partPrint)
                    {
                        if (_startIndex > paginator.PageCount - 1)
                            return 0;
                        if (this._startIndex > this._endIndex)
                            return 0;
                        return this._endIndex - this._startIndex + 1;
                    }
                    else
                    {
                        return _pageCount;
                    }
                }
            }

            /// <summary>
            /// Holds the last body page size seen by GetPage, not the size of the composed full
            /// page; setting it only replaces the stored value.
            /// </summary>
            public override System.Windows.Size PageSize
            {
                get
                {
                    return _pageSize;
                }

                set
                {
                    _pageSize = value;
                }
            }

            /// <summary>
            /// Passes through the wrapped paginator's source, the FlowDocument.
            /// </summary>
            public override IDocumentPaginatorSource Source
            {
                get
                {
                    return paginator.Source;
                }
            }

            /// <summary>
            /// Switches to range printing. PageRange is 1-based as PrintDialog gives it; it is
            /// stored zero-based with the end clamped to the last body page, so 3..10 on a 6-page
            /// document becomes 2..5.
            /// </summary>
            public void PrintMode(System.Windows.Controls.PageRange m_PageRange)
            {
                partPrint = true;
                PageRange = m_PageRange;
                _startIndex = m_PageRange.PageFrom - 1;
                _endIndex = m_PageRange.PageTo - 1;
                _endIndex = Math.Min(_endIndex, paginator.PageCount - 1);
            }
        }

        /// <summary>
        /// Header band height as a percentage of the full page height; ReportInit sets it and takes
        /// it off the FlowDocument's page height.
        /// </summary>
        public double PageHeaderHeight
        {
            get
            {
                return _pageHeaderHeight;
            }
            set
            {
                _pageHeaderHeight = value;
            }
        }

        /// <summary>
        /// Footer band height as a percentage of the full page height, used the same way as the
        /// header height.
        /// </summary>
        public double PageFooterHeight
        {
            get
            {
                return _pageFooterHeight;
            }
            set
            {
                _pageFooterHeight = value;
            }
        }
        /// <summary>
        /// Full page height in device-independent units; it stays NaN until ReportInit sets it, and
        /// it has no public setter.
        /// </summary>
        public double PageHeight
        {
            get
            {
                return _pageHeight;
            }
        }
        public double PageWidth
        {
            get
            {
                return _pageWidth;
            }
        }
        /// <summary>
        /// When true, GetPage asks WaterMarkDrawing for a watermark on each page.
        /// </summary>
        public bool IsWaterMark
        {
            get { return _isWaterMark; }
            set { _isWaterMark = value; }
        }

        public WaterMarkPositionTypes WaterMarkPositionType
        {
            get { return m_WaterMarkPositionType; }
            set { m_WaterMarkPositionType = value; }
        }

        /// <summary>
        /// Every export and print method returns early while this is null, which lasts until
        /// ReportInit.
        /// </summary>
        public FlowDocument MainDocument = null;//인쇄될 페이지
        private int dpiX = 96;     // The dpiX and dpiY property of the WPF
        private int dpiY = 96;     // framework are always 96.
        double _pageHeaderHeight = 0; //헤더높이 백분률 단위
        double _pageFooterHeight = 0; //푸터높이 백분률 단위
        double _pageHeadeFixHeight;

        double _pageHeight = double.NaN;
        double _pageWidth = double.NaN;
        PageOrientationTypes PageOrientationType = PageOrientationTypes.Vertical;
        bool _isWaterMark = false;
        WaterMarkPositionTypes m_WaterMarkPositionType = WaterMarkPositionTypes.BackWard;
        PageSizeTypes PageSizeType = PageSizeTypes.A4;
        /// <summary>
        /// Initialised to true, which keeps dpiX and dpiY at 96 in the constructor.
        /// </summary>
        bool isDIPFix = true;
        /// <summary>
        /// Header and footer delegates get the drawing context, the 1-based page number, the total
        /// pages and the band rectangle, and return whether the band is kept.
        /// </summary>
        public Func<DrawingContext, int, int, Rect, bool> HeaderDrawing = null;
        public Func<DrawingContext, int, int, Rect, bool> FooterDrawing = null;
        /// <summary>
        /// CreateFlowDocument invokes this with 0 after clearing the blocks, so it can refill
        /// MainDocument.
        /// </summary>
        public Action<int> ContentDrawing = null;
        /// <summary>
        /// The watermark delegate gets the drawing context, the content box, the 1-based page
        /// number and the total pages, and returns whether the watermark is kept.
        /// </summary>
        public Func<DrawingContext, Rect, int, int, bool> WaterMarkDrawing = null;

        /// <summary>
        /// State left by CreateReport: XpsData is the package-backed XPS document, XPS_rp the
        /// paginator that exports and Print reuse, and XPS_MemoryStream the bytes the PDF export
        /// reopens.
        /// </summary>
        XpsDocument XpsData;
        PimpedPaginator XPS_rp;
        MemoryStream XPS_MemoryStream;

        public XPSReport()
        {
            InitializeComponent();
            // When the flag is false, reads the system DPI by reflection from non-public static
            // SystemParameters properties. Those values then feed mmToPixel in ReportInit and the
            // image export resolution.
            if (isDIPFix == false)
            {
                PropertyInfo dpiXPropertyInfo = typeof(SystemParameters).GetProperty("DpiX", BindingFlags.Static | BindingFlags.NonPublic);
                PropertyInfo dpiYPropertyInfo = typeof(SystemParameters).GetProperty("Dpi", BindingFlags.Static | BindingFlags.NonPublic);
                object dpiXobject = dpiXPropertyInfo.GetValue(null, null);
                object dpiYobject = dpiYPropertyInfo.GetValue(null, null);
                dpiX = (int)dpiXobject;
                dpiY = (int)dpiYobject;
            }
            this.Loaded += XPSReport_Loaded;
            this.LayoutUpdated += XPSReport_LayoutUpdated;
        }
        bool Shown = false;
        private void XPSReport_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Shown becomes true once, on the first layout pass in which the control has a nonzero
        /// width or height.
        /// </summary>
        private void XPSReport_LayoutUpdated(object sender, EventArgs e)
        {
            if (!Shown && (ActualHeight > 0 || ActualWidth > 0))
            {
                Shown = true;
            }
        }
        /// <summary>
        /// Blocks re-entry: it is set at the start of CreateReport and cleared only in the final
        /// dispatched step, so a call made while a build runs returns at once.
        /// </summary>
        bool isReportCreate = false;
        object ReportLock = new object();
       /// <summary>
       /// Rebuilds the whole report in three steps: a fresh in-memory package registered in
       /// PackageStore under a pack URI, then CreateFlowDocument to refill the blocks, then a new
       /// PimpedPaginator written page by page into the package. Key lets separate reports use
       /// distinct URIs. InitFinish(true) is invoked after the viewer has the new document.
       /// </summary>
       public void CreateReport(Action<bool> InitFinish,string Key="")
        {
            if (isReportCreate == true) return;
            XpsData = null;
            isReportCreate = true;
            // Discards the previous build's stream so every build starts from an empty package.
            if (XPS_MemoryStream != null)
            {
                XPS_MemoryStream.Close();
                XPS_MemoryStream.Dispose();
                XPS_MemoryStream = null;
            }
            XPS_MemoryStream = new MemoryStream();
            Package package = Package.Open(XPS_MemoryStream, FileMode.Create, System.IO.FileAccess.ReadWrite);
            string URL = "";
            if (Key.IsNullOrEmpty()) URL = "pack://report.xps"; else URL = "pack://report" + Key.ToString() + ".xps";
            PackageStore.RemovePackage(new Uri(URL));
            iasm.Process.Sleep(100);
            // Keeps removing the URI until PackageStore no longer returns a package, so AddPackage
            // below gets a free URI. After 100 rounds it shows a message box and stops trying.
            int i = 0;
            while (true)
            {                
                Package tPackage = PackageStore.GetPackage(new Uri(URL));
                if (tPackage != null)
                {
                    PackageStore.RemovePackage(new Uri(URL));
                }
                else
                {
                    break;
                }
                i++;
                if (i >= 100)
                {
                    MessageBox.Show("레포트 생성 버그 문의 하시길 바랍니다.");
                    break;
                }
            }
            // Registering the package under the URI lets XpsDocument and the viewer resolve it
            // through that URI.
            PackageStore.AddPackage(new Uri(URL), package);

            XpsSerializationManager rsm = null;
            lock (ReportLock)
            {
                // The XpsDocument uses the same URI as the registered package, and the
                // serialization manager writes into it through an XPS packaging policy.
                XpsData = new XpsDocument(package, CompressionOption.NotCompressed, URL);
                rsm = new XpsSerializationManager(new XpsPackagingPolicy(XpsData), false);
            }
            // Must run before the paginator is built, because the paginator counts pages in its
            // constructor.
            CreateFlowDocument();
      
            if (MainDocument != null)
            {
                iasm.TaskEx(() =>
                {
                    ExtensionControl.InvokeEx(this, () =>
                    {
                        DocumentPaginator dp = ((IDocumentPaginatorSource)MainDocument).DocumentPaginator;
                        prLoad.Minimum = 0;
                        prLoad.Maximum = 100;
                        prLoad.Value = 0;
                        prLoad.Visibility = Visibility.Visible;
                        // Writing to the package happens in a task continuation, so CreateReport
                        // can return before the report is ready; InitFinish signals when it is.
                        // The paginator itself is created through ExtensionControl.InvokeEx on
                        // this control.
                        var task = Task.Factory.StartNew(() =>
                        {
                            ExtensionControl.InvokeEx(this, () =>
                            {
                                XPS_rp = new PimpedPaginator(this);
                            });
                        }).ContinueWith(t =>
                         {
                             XPS_rp.ProgressBar = (Cnt, TotalCnt) =>
                             {
                                 // Maximum starts at 100 and is replaced by the real total on the
                                 // first callback, for example 7 for a 7-page report.
                                 if (prLoad.Maximum == 100) prLoad.Maximum = TotalCnt;
                                 ExtensionControl.InvokeEx(prLoad, () =>
                                 {
                                     prLoad.Value = Cnt;
                                 });
                             };
                             ExtensionControl.InvokeEx(this, () =>
                             {
                                 // SaveAsXaml calls GetPage for every page, which fills the
                                 // package and moves the loading bar. The package is then shown in
                                 // the viewer and XpsData is closed.
                                 rsm.SaveAsXaml(XPS_rp);
                                 if (XpsData != null) documentViewer.Document = XpsData.GetFixedDocumentSequence();
                                 XpsData.Close();
                                 prLoad.Visibility = Visibility.Hidden;
                                 XPS_rp.ProgressBar = null;
                                 if (InitFinish != null)
                                 {
                                     InitFinish.Invoke(true);
                                 }
                                 isReportCreate = false;
                             });

                         });
                    });
                });
            }
        }    

        /// <summary>
        /// Empties MainDocument and lets ContentDrawing rebuild it; it does nothing without
        /// MainDocument.
        /// </summary>
        private void CreateFlowDocument()
        {
            if (MainDocument == null) return;
            if (MainDocument.Blocks.Count != 0)
                MainDocument.Blocks.Clear();
            if (ContentDrawing != null)
                ContentDrawing.Invoke(0);
        }
        /// <summary>
        /// Must come before CreateReport: it creates a new MainDocument and fixes the page
        /// geometry. The FlowDocument gets the full width but only the height left after the header
        /// and footer bands, so its pages are the body area that PimpedPaginator later moves below
        /// the header.
        /// </summary>
        public void ReportInit(PageSizeTypes m_PageSizeType, PageOrientationTypes m_PageOrientationType, Thickness m_Margin,
            double m_PageHeaderHeight, double m_PageFooterHeight)
        {

            MainDocument = new System.Windows.Documents.FlowDocument();
            PageHeaderHeight = m_PageHeaderHeight;
            PageFooterHeight = m_PageFooterHeight;
            PageSizeType = m_PageSizeType;
            PageOrientationType = m_PageOrientationType;
            double PageWidth = 0;
            double PageHeight = 0;
            switch (PageSizeType)
            {
                case PageSizeTypes.A4:
                    switch (PageOrientationType)
                    {
                        case PageOrientationTypes.Vertical:
                            // mmToPixel converts at the given DPI: at 96, 210 mm gives 793.70 and
                            // 297 mm gives 1122.52.
                            PageWidth = mmToPixel(210, dpiX);
                            PageHeight = mmToPixel(297, dpiY);
                            break;

                        case PageOrientationTypes.Horizental:
                            PageWidth = mmToPixel(297, dpiX);
                            PageHeight = mmToPixel(210, dpiY);
                            break;
                    }
                    break;
            }
            _pageWidth = PageWidth;
            _pageHeight = PageHeight;

            MainDocument.PageWidth = PageWidth;
            // With a 10 percent header and a 5 percent footer on A4 portrait: 1122.52 - 1122.52 ×
            // 15 / 100 = 954.14.
            MainDocument.PageHeight = _pageHeight - ((_pageHeight * (PageHeaderHeight + PageFooterHeight)) / 100);
            MainDocument.PagePadding = new System.Windows.Thickness(m_Margin.Left, m_Margin.Top, m_Margin.Right, m_Margin.Bottom);
            MainDocument.IsOptimalParagraphEnabled = true;
            // One fixed column spans the width inside the padding, so text does not flow into
            // several columns.
            MainDocument.ColumnWidth = MainDocument.PageWidth - (MainDocument.PagePadding.Left + MainDocument.PagePadding.Right);
            MainDocument.IsColumnWidthFlexible = false;
            MainDocument.IsHyphenationEnabled = true;
        }

        /// <summary>
        /// Appends a Section whose blocks the delegate fills; isNextPageinsert starts it on a new
        /// page.
        /// </summary>
        public void Report_Add_UIElement(bool isNextPageinsert, Action<BlockCollection> Drawing)
        {
            Section MainSection = new Section();
            if (Drawing != null) Drawing.Invoke(MainSection.Blocks);
            MainSection.BreakPageBefore = isNextPageinsert;
            MainDocument.Blocks.Add(MainSection);
        }

        /// <summary>
        /// Renders the delegate's drawing into an Image of the given size, placed by a top-left
        /// margin, and appends it as a section; isNextPageinsert starts it on a new page.
        /// </summary>
        public void Report_Add_Drawing(Point OffsetPos, Size Area, bool isNextPageinsert, Action<DrawingContext, Rect> Drawing)
        {
            DrawingVisual drawingVisula = new DrawingVisual();
            #region [인쇄컨텐츠영역(표등)]
            // A transparent rectangle over the whole area is drawn first, so the drawing's bounds,
            // and with them the DrawingImage's size and origin, match Area whatever the delegate
            // draws.
            using (DrawingContext dc_Drawing = drawingVisula.RenderOpen())
            {
                //Create a rectangle and draw it in the DrawingContext.
                dc_Drawing.DrawRectangle(System.Windows.Media.Brushes.Transparent, new System.Windows.Media.Pen(),
                    new Rect(0, 0, Area.Width, Area.Height)
                    );
                if (Drawing != null) Drawing.Invoke(dc_Drawing, new Rect(0, 0, Area.Width, Area.Height));
                dc_Drawing.Close();
            }

            System.Windows.Controls.Image Content = new System.Windows.Controls.Image();
            Content.Width = Area.Width;
            Content.Height = Area.Height;
            Content.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            Content.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            Content.Source = new DrawingImage(drawingVisula.Drawing);
            Content.Margin = new Thickness(OffsetPos.X, OffsetPos.Y, 0, 0);
            Content.SnapsToDevicePixels = true;
            // Arrange is skipped when either dimension is NaN or infinite.
            if (sydetro.ExtensionObject.isNaNOrInfinity(Area.Width) == false && sydetro.ExtensionObject.isNaNOrInfinity(Area.Height) == false)
                Content.Arrange(new Rect(0, 0, Area.Width, Area.Height));
            #endregion
            Section MainSection = new Section(new BlockUIContainer(Content));
            MainSection.BreakPageBefore = isNextPageinsert;
            MainDocument.Blocks.Add(MainSection);
        }
        /// <summary>
        /// Works like Report_Add_Drawing, but the content is a System.Drawing bitmap that the
        /// delegate returns and ExtensionDrawing converts for WPF. The Image is not arranged here.
        /// </summary>
        public void Report_Add_DrawingGDI(Point OffsetPos, SizeF Area, bool isNextPageinsert, Func<RectangleF, System.Drawing.Bitmap> Drawing)
        {
            System.Drawing.Bitmap dwVisula = null;
            if (Drawing != null) dwVisula = Drawing.Invoke(new RectangleF(0, 0, Area.Width, Area.Height));
            System.Windows.Controls.Image Content = new System.Windows.Controls.Image();
            #region [인쇄컨텐츠영역(표등)]
            Content.Width = Area.Width;
            Content.Height = Area.Height;
            Content.VerticalAlignment = VerticalAlignment.Top;
            Content.HorizontalAlignment = HorizontalAlignment.Left;
            Content.Source = sydetro.ExtensionDrawing.ToBitmapSource(dwVisula);
            Content.Margin = new Thickness(OffsetPos.X, OffsetPos.Y, 0, 0);
            Content.SnapsToDevicePixels = true;
            #endregion
            Section MainSection = new Section(new BlockUIContainer(Content));
            MainSection.BreakPageBefore = isNextPageinsert;
            MainDocument.Blocks.Add(MainSection);
        }



        /// <summary>
        /// Builds the GDI image block without adding it, so the caller decides where it goes.
        /// Stretch.Fill makes the bitmap fill Area whatever its pixel size.
        /// </summary>
        public BlockUIContainer Report_Create_GDI(Point OffsetPos, SizeF Area, Func<RectangleF, System.Drawing.Bitmap> Drawing)
        {
            System.Drawing.Bitmap dwVisula = null;
            if (Drawing != null) dwVisula = Drawing.Invoke(new RectangleF(0, 0, Area.Width, Area.Height));
            System.Windows.Controls.Image Content = new System.Windows.Controls.Image();
            #region [인쇄컨텐츠영역(표등)]
            Content.Width = Area.Width;
            Content.Height = Area.Height;
            Content.VerticalAlignment = VerticalAlignment.Top;
            Content.HorizontalAlignment = HorizontalAlignment.Left;
            Content.Source = sydetro.ExtensionDrawing.ToBitmapSource(dwVisula);
            Content.Stretch = Stretch.Fill;
            Content.Margin = new Thickness(OffsetPos.X, OffsetPos.Y, 0, 0);
            Content.SnapsToDevicePixels = true;
            #endregion          

          
            return new BlockUIContainer(Content);
        }
        /// <summary>
        /// Returns the WPF-drawing image block without adding it to MainDocument; its layout
        /// matches Report_Add_Drawing.
        /// </summary>
        public BlockUIContainer Report_Create_WPFDrawing(Point OffsetPos, Size Area, bool isNextPageinsert, Action<DrawingContext, Rect> Drawing)
        {
            DrawingVisual drawingVisula = new DrawingVisual();
            #region [인쇄컨텐츠영역(표등)]
            using (DrawingContext dc_Drawing = drawingVisula.RenderOpen())
            {
                //Create a rectangle and draw it in the DrawingContext.
                dc_Drawing.DrawRectangle(System.Windows.Media.Brushes.Transparent, new System.Windows.Media.Pen(),
                    new Rect(0, 0, Area.Width, Area.Height)
                    );
                if (Drawing != null) Drawing.Invoke(dc_Drawing, new Rect(0, 0, Area.Width, Area.Height));
                dc_Drawing.Close();
            }

            System.Windows.Controls.Image Content = new System.Windows.Controls.Image();
            Content.Width = Area.Width;
            Content.Height = Area.Height;
            Content.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            Content.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            Content.Source = new DrawingImage(drawingVisula.Drawing);
            Content.Margin = new Thickness(OffsetPos.X, OffsetPos.Y, 0, 0);
            Content.SnapsToDevicePixels = true;
            if (sydetro.ExtensionObject.isNaNOrInfinity(Area.Width) == false && sydetro.ExtensionObject.isNaNOrInfinity(Area.Height) == false)
                Content.Arrange(new Rect(0, 0, Area.Width, Area.Height));
            #endregion
            return new BlockUIContainer(Content);
        }

        /// <summary>
        /// Raised with progress text during asynchronous XPS writes, and with Completed true from
        /// ProgressBarComplte.
        /// </summary>
        public event AsyncSaveChangeHandler OnAsyncSaveChange;

        public delegate void AsyncSaveChangeHandler(object saveHelper, AsyncSaveEventArgs asycnInformation);


        private void Export_Click(object sender, RoutedEventArgs e)
        {
            ExportXPSSave();
        }
        private void Export_IMG_Click(object sender, RoutedEventArgs e)
        {
            ExportIMGSave();
        }

        private void Export_PDF_Click(object sender, RoutedEventArgs e)
        {
            ExprotPDF();
        }

        /// <summary>
        /// Asks for a folder and writes each page of the document shown in the viewer as Page1.png,
        /// Page2.png and so on. It needs a finished CreateReport; without XpsData it throws.
        /// </summary>
        public void ExportIMGSave()
        {
            if (MainDocument == null) return;
            System.Windows.Forms.FolderBrowserDialog FolderDialog = new System.Windows.Forms.FolderBrowserDialog();

            FolderDialog.ShowNewFolderButton = true;
            FolderDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            System.Windows.Forms.DialogResult Result = FolderDialog.ShowDialog();
            if (Result == System.Windows.Forms.DialogResult.OK)
            {
                string folderName = FolderDialog.SelectedPath;
                if (XpsData == null)
                    throw new NotImplementedException("CreateReport 함수를 불러 준 후에 생성 하세요.");
                FixedDocumentSequence fixedDoc = documentViewer.Document as FixedDocumentSequence;
                // Format and quality are fixed locals here, so pages are PNG, rendered at twice
                // the size and twice the DPI.
                OutputFormats OutputFormat = OutputFormats.Png;
                OutputQualitys OutputQuality = OutputQualitys.Good;
                double imageQualityRatio = 1.0;
                switch (OutputQuality)
                {
                    case OutputQualitys.Low:
                        imageQualityRatio = imageQualityRatio / 2;
                        break;

                    case OutputQualitys.Good:
                        imageQualityRatio = imageQualityRatio * 2;
                        break;

                    case OutputQualitys.Super:
                        imageQualityRatio = imageQualityRatio * 3;
                        break;

                    default:
                        imageQualityRatio = imageQualityRatio * 1;
                        break;
                }               
                ProgressBarInit(0, fixedDoc.DocumentPaginator.PageCount);
                // Pages are fetched on the calling thread first. The task then renders each one
                // through ExtensionControl.InvokeEx and reports progress after each file.
                List<DocumentPage> PageData = new List<DocumentPage>();
                for (int i = 0; i < fixedDoc.DocumentPaginator.PageCount; i++)
                    PageData.Add(fixedDoc.DocumentPaginator.GetPage(i));

                var task = Task.Factory.StartNew(() =>
                {
                    int Cnt = 0;
                    for (int i = 0; i < PageData.Count; i++, Cnt++)
                    {
                        ExtensionControl.InvokeEx(this, () =>
                        {
                            DocumentPage DocPage = PageData[i];
                            BitmapEncoder encoder = null;
                            switch (OutputFormat)
                            {
                                case OutputFormats.Jpeg:
                                    encoder = new JpegBitmapEncoder();
                                    break;

                                case OutputFormats.Png:
                                    encoder = new PngBitmapEncoder();
                                    break;

                                case OutputFormats.Gif:
                                    encoder = new GifBitmapEncoder();
                                    break;

                                default:
                                    encoder = new JpegBitmapEncoder();
                                    break;
                            }

                            // With ratio 2, an A4 portrait page of 793.70 x 1122.52 renders to
                            // 1587 x 2245 pixels at 192 DPI; the int casts drop the fractions.
                            RenderTargetBitmap rtb = new RenderTargetBitmap(((int)(DocPage.Size.Width * imageQualityRatio)), ((int)(DocPage.Size.Height * imageQualityRatio)),
                                       dpiX * imageQualityRatio, dpiY * imageQualityRatio, PixelFormats.Pbgra32);
                            rtb.Render(DocPage.Visual);
                            encoder.Frames.Add(BitmapFrame.Create(rtb));
                            // File numbers start at 1, and the extension is always .png.
                            FileStream stream = new FileStream(folderName + "\\Page" + (Cnt + 1).ToString() + ".png", FileMode.Create, System.IO.FileAccess.Write);
                            encoder.Save(stream);
                            stream.Close();
                            stream.Dispose();
                        });

                        ProgressBarValue(true, Cnt);
                    }
                }).ContinueWith(t =>
                {
                    ProgressBarComplte();
                });
            }
        }
        /// <summary>
        /// Writes the report paginator to a chosen XPS file, which needs XPS_rp from CreateReport.
        /// By default it writes asynchronously and AsyncSaveCompleted closes the file; with async
        /// false it writes on this thread and closes the file at once.
        /// </summary>
        public void ExportXPSSave(bool async = true)
        {
            if (MainDocument == null) return;
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.DefaultExt = ".xps";
            saveFileDialog.Filter = "Xps documents (.XPS)|*.xps";
            saveFileDialog.Title = "XPS Save";
            saveFileDialog.ShowHelp = false;
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string DestinationFile = saveFileDialog.FileName;

                // The cursor is restored right after the write starts, so in async mode it does
                // not wait for completion.
                this.Cursor = Cursors.AppStarting;

                DocumentPaginator paginatorPrint = XPS_rp;
                var xpsdw = GetSaveXpsDocumentWriter(DestinationFile);
                if (async == true)
                {

                    ProgressBarInit(0, paginatorPrint.PageCount);
                    SaveSingleFlowContentDocumentAsync(xpsdw, paginatorPrint);
           
                }
                else
                {
                    SaveSingleFlowContentDocument(xpsdw, paginatorPrint);
                    _xpsDocument.Close();

                }
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// One converter serves every PDF export, so its progress handler is detached before being
        /// attached again, keeping a single subscription.
        /// </summary>
        PdfSharp.Xps.XpsConverter PDFConvert = new PdfSharp.Xps.XpsConverter();
        /// <summary>
        /// Converts the in-memory XPS package from CreateReport into a PDF at the chosen path,
        /// inside iasm.TaskEx. Progress and completion come back through
        /// PDFConvert_ConvertProgressEvent.
        /// </summary>
        public void ExprotPDF()
        {
            if (MainDocument == null) return;
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.DefaultExt = ".pdf";
            saveFileDialog.Filter = "PDF documents (.PDF)|*.pdf";
            saveFileDialog.Title = "PDF Save";
            saveFileDialog.ShowHelp = false;
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string DestinationFile = saveFileDialog.FileName;

                ProgressBarInit(0, XPS_rp.PageCount);
                PDFConvert.ConvertProgressEvent -= PDFConvert_ConvertProgressEvent;
                PDFConvert.ConvertProgressEvent += PDFConvert_ConvertProgressEvent;
                iasm.TaskEx(() =>
                {
                    var doc = PdfSharp.Xps.XpsModel.XpsDocument.Open(XPS_MemoryStream);
                    PDFConvert.Convert(doc, DestinationFile, 0);
                });
            }
        }

        /// <summary>
        /// Sends converter progress to the shared bar and restores the shared UI state on
        /// completion.
        /// </summary>
        private void PDFConvert_ConvertProgressEvent(object sender, PdfSharp.Xps.XpsConverter.ConvertProgressEventArgs e)
        {
            if (e.isComplete)
            {
                ProgressBarComplte();
            }
            else
            {
                ProgressBarValue(true, e.CurCnt);
            }
        }

        /// <summary>
        /// Shows the save bar from Minimum to Maximum and greys out and disables the viewer until
        /// ProgressBarComplte runs.
        /// </summary>
        private void ProgressBarInit(double Minimum, double Maximum)
        {

            AsyncSaveProgress.Visibility = System.Windows.Visibility.Visible;
            AsyncSaveProgress.Value = 0;
            AsyncSaveProgress.Minimum = Minimum;
            AsyncSaveProgress.Maximum = Maximum;
            documentViewer.IsEnabled = false;
            documentViewer.Opacity = 0.5;
        }
        /// <summary>
        /// With isBeginInvoke true the update goes through ExtensionControl.InvokeEx on the bar.
        /// With false the value is set directly, as the XPS writer's progress handler does.
        /// </summary>
        private void ProgressBarValue(bool isBeginInvoke, double Value)
        {
            if (isBeginInvoke)
            {
                ExtensionControl.InvokeEx(AsyncSaveProgress, () =>
                {
                    AsyncSaveProgress.Value = Value;
                });
            }
            else
            {
                AsyncSaveProgress.Value = Value;
            }
        }
        /// <summary>
        /// Undoes ProgressBarInit through ExtensionControl.BeginInvokeEx, then raises
        /// OnAsyncSaveChange with an empty status and Completed true.
        /// </summary>
        private void ProgressBarComplte()
        {
            ExtensionControl.BeginInvokeEx(AsyncSaveProgress, () =>
            {
                AsyncSaveProgress.Visibility = System.Windows.Visibility.Hidden;
            });
            ExtensionControl.BeginInvokeEx(documentViewer, () =>
            {
                documentViewer.IsEnabled = true;
                documentViewer.Opacity = 1.0;

            });
            if (OnAsyncSaveChange != null)
            {
                AsyncSaveEventArgs arg = new AsyncSaveEventArgs("", true);
                OnAsyncSaveChange(this, arg);
            }
        }

        /// <summary>
        /// Writes on the writer's own thread; progress and completion come back through
        /// AsyncSavingProgress and AsyncSaveCompleted.
        /// </summary>
        private void SaveSingleFlowContentDocumentAsync(XpsDocumentWriter xpsdw, DocumentPaginator docPaginator)
        {
            // Keeps the writer so CancelAsync can reach it, and attaches both handlers before
            // starting the write.
            _xpsdwActive = xpsdw;
            xpsdw.WritingProgressChanged += AsyncSavingProgress;
            xpsdw.WritingCompleted += AsyncSaveCompleted;
            xpsdw.WriteAsync(docPaginator);
        }
        private void SaveSingleFlowContentDocument(XpsDocumentWriter xpsdw, DocumentPaginator docPaginator)
        {            
            xpsdw.Write(docPaginator);
        }
        /// <summary>
        /// Deletes any existing file at the path first. The new document is kept in _xpsDocument so
        /// that the synchronous path or AsyncSaveCompleted can close it, which means only one save
        /// is tracked at a time.
        /// </summary>
        private XpsDocumentWriter GetSaveXpsDocumentWriter(string containerName)
        {
            File.Delete(containerName);
            _xpsDocument = new XpsDocument(containerName, FileAccess.ReadWrite);
            XpsDocumentWriter xpsdw = XpsDocument.CreateXpsDocumentWriter(_xpsDocument);
            return xpsdw;
        }

        /// <summary>
        /// Closes the output document and ends the progress UI whether the write finished, was
        /// cancelled or failed.
        /// </summary>
        private void AsyncSaveCompleted(object sender, WritingCompletedEventArgs e)
        {
            String msg;
            if (e.Cancelled)
                msg = "Canceled";
            else if (e.Error != null)
                msg = "Error";
            else
                msg = "Asynchronous operation Completed";
            _xpsDocument.Close();
            ProgressBarComplte();
        }

        /// <summary>
        /// Event data for OnAsyncSaveChange: a status text and whether saving has finished.
        /// </summary>
        public class AsyncSaveEventArgs : EventArgs
        {
            private string _status;
            private bool _completed;
            public string Status
            {
                get
                {
                    return _status;
                }
            }

            public bool Completed
            {
                get
                {
                    return _completed;
                }
            }

            public AsyncSaveEventArgs(string status, bool completed)
            {
                _completed = completed;
                _status = status;
            }
        }

        private XpsDocumentWriter _xpsdwActive;
        private XpsDocument _xpsDocument;
        /// <summary>
        /// The status reads as level and number, for example "FixedPageWritingProgress - 3"; the
        /// bar takes the number directly.
        /// </summary>
        private void AsyncSavingProgress(object sender, WritingProgressChangedEventArgs e)
        {           
            ProgressBarValue(false, e.Number);
           if (OnAsyncSaveChange != null)
            {              
                String status = string.Format("{0} - {1}", e.WritingLevel.ToString(), e.Number.ToString());
                AsyncSaveEventArgs arg = new AsyncSaveEventArgs(status, false);
                OnAsyncSaveChange(this, arg);
            }
        }

        /// <summary>
        /// Cancels the writer kept by the last asynchronous XPS export. It is set only there, so
        /// call this only after such an export has started.
        /// </summary>
        public void CancelAsync()
        {
            _xpsdwActive.CancelAsync();
        }
        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            Print();
        }
        /// <summary>
        /// Prints through PrintDialog, offering pages 1..PageCount of the report paginator; it
        /// needs content and a finished CreateReport.
        /// </summary>
        private void Print()
        {
            if (MainDocument == null) return;
            if (MainDocument != null && MainDocument.Blocks.Count != 0)
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.UserPageRangeEnabled = true;
                printDialog.MinPage = 1;
                printDialog.MaxPage = (uint)XPS_rp.PageCount;
                printDialog.PageRangeSelection = PageRangeSelection.AllPages;
                bool? Result = printDialog.ShowDialog();
                if (Result == true)
                {
                    this.Cursor = Cursors.AppStarting;
                    // A user range puts the paginator in range mode only for this print, then
                    // switches it back so later exports and prints see every page.
                    if (printDialog.PageRangeSelection == PageRangeSelection.UserPages)
                    {
                        XPS_rp.PrintMode(printDialog.PageRange);//페이지 범위 인쇄
                        printDialog.PrintDocument(XPS_rp, "Report");
                        XPS_rp.partPrint = false;                        
                    }
                    else
                    {
                        printDialog.PrintDocument(XPS_rp, "Report");
                    }
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// There are 25.4 mm per inch, so 210 mm at 96 DPI is 210 / 25.4 × 96 = 793.70.
        /// </summary>
        public double mmToPixel(double mm, double dpi)
        {
            return ((mm / 25.4) * dpi);
        }
        public void BlockClear()
        {
            if (MainDocument == null) return;
            if (MainDocument.Blocks.Count != 0)
                MainDocument.Blocks.Clear();
        }
        /// <summary>
        /// Builds a table cell with centred text. The TextBlock sits in a Grid of the given height,
        /// so the text is centred vertically within that height as well as horizontally.
        /// </summary>
        public TableCell Create_TableCellCenter(string Text, string FontName, FontWeight FontWeight, float FontSize, Thickness Padding, System.Windows.Media.Brush CellBack, double Height)
        {
            TableCell TopLeft = new TableCell();
            #region [TopLeft]
            System.Windows.Controls.Grid ContentGrid = new System.Windows.Controls.Grid();
            ContentGrid.Height = Height;
            System.Windows.Controls.TextBlock TopLeftText = new System.Windows.Controls.TextBlock();

            TopLeftText.FontSize = FontSize;
            TopLeftText.FontFamily = new System.Windows.Media.FontFamily(FontName);
            TopLeftText.FontWeight = FontWeight;
            TopLeftText.TextAlignment = TextAlignment.Center;
            TopLeftText.Text = Text;
            TopLeftText.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            TopLeftText.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            ContentGrid.Children.Add(TopLeftText);
            TopLeft.Padding = Padding;
            TopLeft.Background = CellBack;
            TopLeft.Foreground = System.Windows.Media.Brushes.Black;
            TopLeft.Blocks.Add(new BlockUIContainer(ContentGrid));
            #endregion
            return TopLeft;
        }
        /// <summary>
        /// Builds FormattedText in the current culture from the family name, size and brush, then
        /// applies alignment, style and weight to the whole text.
        /// </summary>
        public FormattedText AddTextType(String Text, System.Windows.Media.SolidColorBrush Color, double FontSize, string FontFamily, FlowDirection FontDirection, System.Windows.FontStyle FontStyle, FontWeight FontWeight, TextAlignment TextAlign)
        {
            FormattedText TextFormat = new FormattedText(Text, System.Globalization.CultureInfo.CurrentCulture, FontDirection,
                            new Typeface(FontFamily), FontSize, Color);
            TextFormat.TextAlignment = TextAlign;
            TextFormat.SetFontStyle(FontStyle);
            TextFormat.SetFontWeight(FontWeight);
            return TextFormat;
        }
        /// <summary>
        /// Loads an image file into a new Image control; a missing file gives an empty Image rather
        /// than an error. OnLoad caching reads the whole file during EndInit.
        /// </summary>
        public System.Windows.Controls.Image GetImage(String Path)
        {
            if (iasm.File.FileExist(Path, true) == false) return new System.Windows.Controls.Image();

            BitmapImage image1 = new BitmapImage();

            image1.BeginInit();
            image1.UriSource = new Uri(Path, UriKind.RelativeOrAbsolute);
            image1.CacheOption = BitmapCacheOption.OnLoad;
            image1.EndInit();

            System.Windows.Controls.Image TempImage = new System.Windows.Controls.Image();
            TempImage.Source = image1;
            image1 = null;
            return TempImage;
        }
        /// <summary>
        /// Loads the same way as GetImage but returns the BitmapImage itself, or null when the file
        /// is missing.
        /// </summary>
        public BitmapImage GetBitmapImage(String Path)
        {
            if (iasm.File.FileExist(Path, true) == false)
            {

                return null;
            }
            BitmapImage image1 = new BitmapImage();

            image1.BeginInit();
            image1.UriSource = new Uri(Path, UriKind.RelativeOrAbsolute);
            image1.CacheOption = BitmapCacheOption.OnLoad;
            image1.EndInit();

            return image1;
        }
    }
}
