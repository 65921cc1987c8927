// Stand-in for PdfSharp.Xps (the XPS-to-PDF converter of PDFsharp 1.x): XpsModel.XpsDocument opens
// an XPS package from a stream with .NET's own System.Windows.Xps; XpsConverter.Convert lays out
// each page of one fixed document with WPF, renders it to a bitmap and writes the pages as a PDF
// with the served PDFsharp, raising ConvertProgressEvent per page and at the end. The PDF pages
// are images of the XPS pages (150 dpi), not PDF vector graphics and text.
using System;
using System.IO;
using System.IO.Packaging;
using System.Threading;
using System.Windows.Media.Imaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PdfSharp.Xps.XpsModel
{
    /// <summary>An XPS package read from a stream.</summary>
    public class XpsDocument
    {
        internal System.Windows.Xps.Packaging.XpsDocument Document { get; private set; }

        /// <summary>Opens the XPS package held in the stream; the stream is copied, not kept.</summary>
        public static XpsDocument Open(Stream stream)
        {
            byte[] bytes;
            if (stream is MemoryStream m) bytes = m.ToArray();
            else
            {
                var copy = new MemoryStream();
                if (stream.CanSeek) stream.Position = 0;
                stream.CopyTo(copy);
                bytes = copy.ToArray();
            }
            var package = Package.Open(new MemoryStream(bytes), FileMode.Open, FileAccess.Read);
            var uri = new Uri("pack://pdfsharp.xps." + Guid.NewGuid().ToString("N") + ".xps");
            PackageStore.AddPackage(uri, package);
            return new XpsDocument { Document = new System.Windows.Xps.Packaging.XpsDocument(package, CompressionOption.NotCompressed, uri.AbsoluteUri) };
        }
    }
}

namespace PdfSharp.Xps
{
    public class XpsConverter
    {
        const double Dpi = 150;

        public class ConvertProgressEventArgs : EventArgs
        {
            public ConvertProgressEventArgs(bool isComplete, int curCnt) { this.isComplete = isComplete; CurCnt = curCnt; }
            /// <summary>True once the PDF file is written.</summary>
            public bool isComplete { get; private set; }
            /// <summary>Pages converted so far.</summary>
            public int CurCnt { get; private set; }
        }

        public event EventHandler<ConvertProgressEventArgs> ConvertProgressEvent;

        /// <summary>Writes the fixed document at docIndex of the XPS document as a PDF file.</summary>
        public void Convert(XpsModel.XpsDocument xpsDocument, string pdfFilename, int docIndex)
        {
            Exception error = null;
            // WPF lays out and renders pages only on an STA thread.
            var thread = new Thread(() =>
            {
                try { Write(xpsDocument, pdfFilename, docIndex); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw error;
            ConvertProgressEvent?.Invoke(this, new ConvertProgressEventArgs(true, 0));
        }

        void Write(XpsModel.XpsDocument xpsDocument, string pdfFilename, int docIndex)
        {
            var sequence = xpsDocument.Document.GetFixedDocumentSequence();
            var paginator = sequence.References[docIndex].GetDocument(false).DocumentPaginator;
            var pdf = new PdfDocument();
            for (int i = 0; i < paginator.PageCount; i++)
            {
                using (var page = paginator.GetPage(i))
                {
                    var size = page.Size;
                    var bitmap = new RenderTargetBitmap((int)Math.Ceiling(size.Width * Dpi / 96), (int)Math.Ceiling(size.Height * Dpi / 96), Dpi, Dpi, System.Windows.Media.PixelFormats.Pbgra32);
                    bitmap.Render(page.Visual);
                    var encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bitmap));
                    var png = new MemoryStream();
                    encoder.Save(png);
                    png.Position = 0;

                    var pdfPage = pdf.AddPage();
                    pdfPage.Width = XUnit.FromPoint(size.Width * 72 / 96);
                    pdfPage.Height = XUnit.FromPoint(size.Height * 72 / 96);
                    using (var gfx = XGraphics.FromPdfPage(pdfPage))
                    using (var image = XImage.FromStream(png))
                        gfx.DrawImage(image, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                }
                ConvertProgressEvent?.Invoke(this, new ConvertProgressEventArgs(false, i + 1));
            }
            pdf.Save(pdfFilename);
        }
    }
}
