// Stand-in for LEADTOOLS' RasterCodecs and CodecsImageInfo, on System.Drawing's codecs: PNG, GIF,
// BMP, JPEG and TIFF are read and written by GDI+; EMF/WMF are read as metafiles and drawn at their
// own size, and written as an EMF that draws the image. Save converts to the requested depth.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Leadtools.Codecs
{
    public class CodecsImageInfo : IDisposable
    {
        public RasterImageFormat Format { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public int BitsPerPixel { get; internal set; }
        public bool HasAlpha { get; internal set; }
        public long SizeDisk { get; internal set; }

        public void Dispose()
        {
        }
    }

    public class CodecsSaveOptions
    {
        public bool InitAlpha { get; set; }
    }

    public class CodecsPngSaveOptions
    {
        public int QualityFactor { get; set; }
    }

    public class CodecsPngOptions
    {
        public CodecsPngSaveOptions Save { get; } = new CodecsPngSaveOptions();
    }

    public class CodecsOptions
    {
        public CodecsSaveOptions Save { get; } = new CodecsSaveOptions();
        public CodecsPngOptions Png { get; } = new CodecsPngOptions();
    }

    public class RasterCodecs : IDisposable
    {
        public static void Startup()
        {
        }

        public bool ThrowExceptionsOnInvalidImages { get; set; }
        public CodecsOptions Options { get; } = new CodecsOptions();

        /// <summary>
        /// totalPages is ignored in this stub, which reports no page count; LEADTOOLS counts the
        /// pages when it is true.
        /// </summary>
        public CodecsImageInfo GetInformation(string fileName, bool totalPages)
        {
            RasterImageFormat format = Sniff(fileName);
            using (Image img = Open(fileName, format))
            {
                return new CodecsImageInfo
                {
                    Format = format == RasterImageFormat.Gif && FrameCount(img) > 1 ? RasterImageFormat.Gifmulti : format,
                    Width = img.Width,
                    Height = img.Height,
                    BitsPerPixel = img is Metafile ? 24 : Image.GetPixelFormatSize(img.PixelFormat),
                    HasAlpha = Image.IsAlphaPixelFormat(img.PixelFormat),
                    SizeDisk = new FileInfo(fileName).Length,
                };
            }
        }

        public RasterImage Load(string fileName)
        {
            RasterImageFormat format = Sniff(fileName);
            using (Image img = Open(fileName, format))
            {
                var argb = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(argb))
                {
                    if (img is Metafile) g.Clear(Color.White);
                    g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
                }
                int bpp = img is Metafile ? 24 : Image.GetPixelFormatSize(img.PixelFormat);
                RasterColor[] palette = null;
                if ((img.PixelFormat & PixelFormat.Indexed) != 0)
                    palette = img.Palette.Entries.Select(c => new RasterColor(c.A, c.R, c.G, c.B)).ToArray();
                return new RasterImage(argb, bpp, palette) { OriginalFormat = format == RasterImageFormat.Gif && FrameCount(img) > 1 ? RasterImageFormat.Gifmulti : format };
            }
        }

        /// <summary>
        /// Options.Png.Save.QualityFactor is not read in this stub, while LEADTOOLS uses it for the
        /// PNG compression level.
        /// </summary>
        public void Save(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPixel)
        {
            // A Wmf request is written as EMF here, unlike LEADTOOLS, which writes a Windows
            // metafile.
            if (format == RasterImageFormat.Emf || format == RasterImageFormat.Wmf)
            {
                SaveMetafile(image, fileName);
                return;
            }

            RasterColor? transparent = image.Transparent ? image.TransparentColor : (RasterColor?)null;
            Bitmap output;
            if (bitsPerPixel == 1 || bitsPerPixel == 4 || bitsPerPixel == 8)
                output = Depth.ToIndexed(image.Bitmap, bitsPerPixel, image.BitsPerPixel == bitsPerPixel ? image.GetPalette() : null, transparent);
            else if (bitsPerPixel == 32 || transparent.HasValue || format == RasterImageFormat.Png && Options.Save.InitAlpha)
            {
                output = new Bitmap(image.Bitmap);
                if (transparent.HasValue) output.MakeTransparent(transparent.Value.ToColor());
            }
            else
            {
                output = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(output))
                {
                    g.Clear(Color.White);
                    g.DrawImage(image.Bitmap, new Rectangle(0, 0, image.Width, image.Height));
                }
            }

            using (output)
                output.Save(fileName, GdiFormat(format));
        }

        public void Dispose()
        {
        }

        private static ImageFormat GdiFormat(RasterImageFormat format)
        {
            switch (format)
            {
                case RasterImageFormat.Gif:
                case RasterImageFormat.Gifmulti: return ImageFormat.Gif;
                case RasterImageFormat.Bmp: return ImageFormat.Bmp;
                case RasterImageFormat.Jpeg: return ImageFormat.Jpeg;
                case RasterImageFormat.Tif: return ImageFormat.Tiff;
                default: return ImageFormat.Png;
            }
        }

        private static void SaveMetafile(RasterImage image, string fileName)
        {
            using (var reference = new Bitmap(1, 1))
            using (Graphics refG = Graphics.FromImage(reference))
            {
                IntPtr hdc = refG.GetHdc();
                try
                {
                    using (var mf = new Metafile(fileName, hdc, new Rectangle(0, 0, image.Width, image.Height), MetafileFrameUnit.Pixel, EmfType.EmfOnly))
                    using (Graphics g = Graphics.FromImage(mf))
                        g.DrawImage(image.Bitmap, new Rectangle(0, 0, image.Width, image.Height));
                }
                finally { refG.ReleaseHdc(hdc); }
            }
        }

        private static Image Open(string fileName, RasterImageFormat format)
        {
            if (format == RasterImageFormat.Emf || format == RasterImageFormat.Wmf)
                return new Metafile(fileName);
            // Read through a copy of the bytes so the file is not held open.
            using (var ms = new MemoryStream(File.ReadAllBytes(fileName)))
            using (Image img = Image.FromStream(ms))
                return img.RawFormat.Guid == ImageFormat.Gif.Guid || img.RawFormat.Guid == ImageFormat.Tiff.Guid
                    ? (Image)KeepFrames(img) : new Bitmap(img);
        }

        // A GIF or TIFF keeps its frame count and palette for GetInformation/Load.
        private static Image KeepFrames(Image img)
        {
            var ms = new MemoryStream();
            img.Save(ms, img.RawFormat);
            ms.Position = 0;
            return Image.FromStream(ms);
        }

        private static int FrameCount(Image img)
        {
            return img.FrameDimensionsList.Length == 0 ? 1 : img.GetFrameCount(new FrameDimension(img.FrameDimensionsList[0]));
        }

        private static RasterImageFormat Sniff(string fileName)
        {
            byte[] h = new byte[44];
            using (FileStream fs = File.OpenRead(fileName))
                fs.Read(h, 0, h.Length);
            if (h[0] == 0x89 && h[1] == 'P' && h[2] == 'N' && h[3] == 'G') return RasterImageFormat.Png;
            if (h[0] == 'G' && h[1] == 'I' && h[2] == 'F') return RasterImageFormat.Gif;
            if (h[0] == 'B' && h[1] == 'M') return RasterImageFormat.Bmp;
            if (h[0] == 0xFF && h[1] == 0xD8) return RasterImageFormat.Jpeg;
            if ((h[0] == 'I' && h[1] == 'I') || (h[0] == 'M' && h[1] == 'M')) return RasterImageFormat.Tif;
            if (h[0] == 1 && h[1] == 0 && h[2] == 0 && h[3] == 0 && h[40] == ' ' && h[41] == 'E' && h[42] == 'M' && h[43] == 'F') return RasterImageFormat.Emf;
            if ((h[0] == 0xD7 && h[1] == 0xCD && h[2] == 0xC6 && h[3] == 0x9A) || (h[0] == 1 && h[1] == 0 && h[2] == 9 && h[3] == 0)) return RasterImageFormat.Wmf;
            return RasterImageFormat.Unknown;
        }
    }
}
