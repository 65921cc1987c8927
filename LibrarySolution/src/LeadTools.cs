/*
 * Loads raster images with the LEADTOOLS codecs, optionally shrinks them to fit a given screen
 * size, and applies a halftone, a colour-depth change, rotation, flips or a transparent colour
 * before writing them to disk. SetLicense unlocks the toolkit's support types and starts the codec
 * engine, returning false when the kernel reports an expired license. ConvertImageSave picks a
 * pipeline from an ImageColor value, and each pipeline passes the loaded image through
 * ImageSizeCheckData, which uses ConvertSize to find an aspect-preserving target size and returns
 * a resized copy, or null when no resize is needed. LoadIMGData returns an untyped RasterImage
 * that LoadImageSource turns into a WPF ImageSource and that TransparentSave can clone. The class
 * holds no fields, and each method that loads or saves through the toolkit creates its own
 * RasterCodecs.
 */
using sydetro;
using static sydetro.iasm;
using static sydetro.ixsaFen;
using sydetro.Type;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using Process = System.Diagnostics.Process;
using Size = System.Windows.Size;
using Color = System.Windows.Media.Color;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Core;
using Leadtools.Windows.Media;

#pragma warning disable S1481 // Unused local variables should be removed
#pragma warning disable S1172 // Unused method parameters should be removed
#pragma warning disable S3459 // Unassigned members should be removed
#pragma warning disable S1449 // "ToString" calls should not be redundant

namespace LibrarySolution
{
    public static class LeadTools
    {
        public static void Init()
        {
        }

        public static bool SetLicense()
        {
            // Each support type is unlocked one by one before the codec engine starts; the list is
            // independent, so the order of these calls carries no meaning.
            Leadtools.RasterSupport.Unlock((RasterSupportType)26, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)32, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)33, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)7, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)29, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)20, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)21, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)10, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)11, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)27, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)28, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)17, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)14, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)15, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)0, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)16, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)24, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)13, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)31, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)22, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)4, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)6, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)30, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)36, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)3, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)37, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)23, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)19, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)25, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)35, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)34, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)18, "");
            Leadtools.RasterSupport.Unlock((RasterSupportType)5, "");

            // Starts the codec engine after the unlocks, so that the RasterCodecs instances
            // created by the other methods can load and save.
            Leadtools.Codecs.RasterCodecs.Startup();

            // The expiry check runs after Startup, so an expired kernel is reported only once
            // unlocking and startup have both been attempted.
            if (Leadtools.RasterSupport.KernelExpired)
            {
                string strMsg = "Your license file is missing, invalid or expired. LEADTOOLS will not function. Please contact LEAD Sales for information on obtaining a valid license.";
                string strNote = string.Format("*** NOTE: {0} ***{1}", strMsg, Environment.NewLine);

                // The note is framed by two lines of asterisks in the debugger output, so it
                // stands out when a debugger is attached.
                Debugger.Log(0, null, "*******************************************************************************" + Environment.NewLine);
                Debugger.Log(0, null, strNote);
                Debugger.Log(0, null, "*******************************************************************************" + Environment.NewLine);
                MessageBoxEx.Show("No LEADTOOLS License \r\n" + strMsg, MessageBoxButton.OK, MessageBoxImage.Hand);

                // Opens the vendor's evaluation page with the shell's default handler, then
                // returns false so the caller can stop.
                Process.Start("https://www.leadtools.com/downloads/evaluation-form.asp?evallicenseonly=true");
                return false;  // to stop the application from running
            }

            return true;
        }

        /// <summary>
        /// Converts TargetFilePath to a PNG at DestinationFilePath, first shrinking the image to
        /// fit ScreenSize when needed. It returns false when the source file does not exist or a
        /// load returns null. Otherwise it returns true, even when an exception was caught and
        /// shown in a message box.
        /// </summary>
        public static bool ConvertImageSave(string TargetFilePath, string DestinationFilePath, ImageColor ImageType, Size ScreenSize)
        {
            bool bData = false;
            try
            {
                if (File.FileExist(TargetFilePath, true) == false)
                    return bData;

                switch (ImageType)
                {
                    // Monochrome path: load, fit to screen, halftone, then save as 1-bit PNG.
                    case ImageColor.MONO:
                        // 흑백 이진이미지 처리
                        RasterCodecs rasterCodecsM = new RasterCodecs();
                        rasterCodecsM.ThrowExceptionsOnInvalidImages = true;
                        CodecsImageInfo infoM = rasterCodecsM.GetInformation(TargetFilePath, true);
                        Leadtools.RasterImage loadRasterImageM = rasterCodecsM.Load(TargetFilePath);
                        if (loadRasterImageM == null)
                            return false;

                        // A non-null result is the resized copy; from here on only the copy is
                        // halftoned and saved.
                        RasterImage rstdgIMGM = ImageSizeCheckData(loadRasterImageM, ScreenSize);
                        if (rstdgIMGM != null)
                            loadRasterImageM = rstdgIMGM;

                        // A View halftone with Dimension 2 and angle 0 turns the image into a dot
                        // pattern, so that it can be stored at 1 bit per pixel in the Save below.
                        HalfToneCommand hc = new HalfToneCommand
                        {
                            Angle = 0,
                            Dimension = 2,
                            Type = HalfToneCommandType.View
                        };

                        hc.Run(loadRasterImageM);

                        rasterCodecsM.Save(loadRasterImageM, DestinationFilePath, Leadtools.RasterImageFormat.Png, 1);

                        if (loadRasterImageM != null)
                            loadRasterImageM.Dispose();
                        if (rasterCodecsM != null)
                            rasterCodecsM.Dispose();

                        break;
                    // Color256 and Color24bit share this path, but only Color24bit sets conversion
                    // options in the inner switch below.
                    case ImageColor.Color256:
                    case ImageColor.Color24bit:
                        RasterCodecs rasterCodecs = new RasterCodecs();
                        // InitAlpha and a PNG quality factor of 2 apply to the Save at the end of
                        // this branch.
                        rasterCodecs.Options.Save.InitAlpha = true;
                        rasterCodecs.Options.Png.Save.QualityFactor = 2;
                        // The info is read from the file before loading, because its Format and
                        // HasAlpha values decide transparency further down.
                        CodecsImageInfo info = rasterCodecs.GetInformation(TargetFilePath, true);
                        Leadtools.RasterImage loadRasterImage = rasterCodecs.Load(TargetFilePath);

                        if (loadRasterImage == null)
                            return false;

                        RasterImage rstdgIMG = ImageSizeCheckData(loadRasterImage, ScreenSize);
                        if (rstdgIMG != null)
                            loadRasterImage = rstdgIMG;

                        ColorResolutionCommand cmd = new ColorResolutionCommand();
                        cmd.Mode = ColorResolutionCommandMode.InPlace;

                        // For Color24bit this asks for 24-bit RGB with no dithering and an
                        // optimized palette; Color256 leaves cmd at its defaults.
                        switch (ImageType)
                        {
                            case ImageColor.Color24bit:
                                cmd.BitsPerPixel = 24;
                                cmd.Order = RasterByteOrder.Rgb;
                                cmd.DitheringMethod = RasterDitheringMethod.None;
                                cmd.PaletteFlags = ColorResolutionCommandPaletteFlags.Optimized;
                                break;
                        }

                        bool bCommand = false;
                        // The in-place conversion runs only when the depth differs; for example,
                        // an 8-bit source with Color24bit becomes 24-bit, while a 24-bit source is
                        // left as it is.
                        if (loadRasterImage.BitsPerPixel != cmd.BitsPerPixel)
                        {
                            bCommand = true;
                            cmd.Run(loadRasterImage);
                        }

                        Leadtools.RasterImage targetRasterImage = null;
                        if (bCommand)
                        {
                            targetRasterImage = loadRasterImage;
                        }
                        else
                        {
                            targetRasterImage = loadRasterImage;
                        }

                        // GIF sources and sources with an alpha channel are marked transparent, so
                        // that the PNG keeps their transparency.
                        if (info.Format == RasterImageFormat.Gif)
                        {
                            targetRasterImage.Transparent = true;
                        }
                        else
                        {
                            if (info.HasAlpha)
                            {
                                targetRasterImage.Transparent = true;
                            }
                        }

                        if (targetRasterImage != null)
                            rasterCodecs.Save(targetRasterImage, DestinationFilePath, Leadtools.RasterImageFormat.Png, cmd.BitsPerPixel);

                        if (targetRasterImage != null)
                            targetRasterImage.Dispose();
                        if (loadRasterImage != null)
                            loadRasterImage.Dispose();
                        if (rasterCodecs != null)
                            rasterCodecs.Dispose();

                        break;
                    // With no colour mode, a PNG source is only copied, and any other format is
                    // re-encoded to PNG at its original bit depth.
                    case ImageColor.None:
                        string src = File.GetFileExtension(TargetFilePath, true);

                        // The extension is compared after ToTrimLower, so "PNG" and " png" also
                        // take the copy path.
                        if (src.ToTrimLower() == "png")
                        {
                            // Copying onto the same path is skipped, which leaves the file as it
                            // is.
                            if (TargetFilePath != DestinationFilePath)
                                File.CopyFile(TargetFilePath, DestinationFilePath, true);
                        }
                        else
                        {
                            RasterCodecs rasterCodecsData = new RasterCodecs();
                            rasterCodecsData.Options.Save.InitAlpha = true;
                            rasterCodecsData.Options.Png.Save.QualityFactor = 2;
                            CodecsImageInfo infoData = rasterCodecsData.GetInformation(TargetFilePath, true);
                            Leadtools.RasterImage loadRasterImageData = rasterCodecsData.Load(TargetFilePath);

                            RasterImage rstdgIMGData = ImageSizeCheckData(loadRasterImageData, ScreenSize);
                            // The resized copy is saved when one was made; otherwise the loaded
                            // image is saved unchanged.
                            if (rstdgIMGData != null)
                                rasterCodecsData.Save(rstdgIMGData, DestinationFilePath, Leadtools.RasterImageFormat.Png, infoData.BitsPerPixel);
                            else
                                rasterCodecsData.Save(loadRasterImageData, DestinationFilePath, Leadtools.RasterImageFormat.Png, infoData.BitsPerPixel);

                            if (rstdgIMGData != null) rstdgIMGData.Dispose();
                            if (loadRasterImageData != null) loadRasterImageData.Dispose();
                            if (rasterCodecsData != null) rasterCodecsData.Dispose();
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return true;
        }

        /// <summary>
        /// Returns a new image resized to fit ScreenSize, or null when the image already fits. The
        /// caller owns both the returned image and LoadIMG and must dispose them.
        /// </summary>
        public static RasterImage ImageSizeCheckData(RasterImage LoadIMG, Size ScreenSize)
        {
            RasterImage rtData = null;
            // ConvertSize returns the image's own size when it already fits inside the screen, so
            // the comparison below then finds no difference and no image is created.
            Size tSize = ConvertSize(ScreenSize, new Size(LoadIMG.Width, LoadIMG.Height));

            if (((int)tSize.Width != LoadIMG.Width || (int)tSize.Height != LoadIMG.Height))
            {
                int tWidth = (int)tSize.Width;
                int tHeight = (int)tSize.Height;

                ResizeCommand resize = new ResizeCommand();

                // The RasterImage constructor is found by reflection, and its last parameter is a
                // long in a 64-bit process and an int in a 32-bit one. The branch picks the
                // signature that matches the running process, and the zero data pointer lets the
                // new image allocate its own conventional memory.
                if (ComputerInfo.Is64BitProcess())
                {
                    ConstructorInfo ctorRasterImage = typeof(RasterImage).GetConstructor(new System.Type[] { typeof(RasterMemoryFlags), typeof(int), typeof(int), typeof(int), typeof(RasterByteOrder), typeof(RasterViewPerspective), typeof(RasterColor[]), typeof(IntPtr), typeof(long) });
                    rtData = (RasterImage)ctorRasterImage.Invoke(new object[] { RasterMemoryFlags.Conventional, tWidth, tHeight, LoadIMG.BitsPerPixel, LoadIMG.Order, LoadIMG.ViewPerspective, LoadIMG.GetPalette(), IntPtr.Zero, 0L });
                }
                else
                {
                    ConstructorInfo ctorRasterImage = typeof(RasterImage).GetConstructor(new System.Type[] { typeof(RasterMemoryFlags), typeof(int), typeof(int), typeof(int), typeof(RasterByteOrder), typeof(RasterViewPerspective), typeof(RasterColor[]), typeof(IntPtr), typeof(int) });
                    rtData = (RasterImage)ctorRasterImage.Invoke(new object[] { RasterMemoryFlags.Conventional, tWidth, tHeight, LoadIMG.BitsPerPixel, LoadIMG.Order, LoadIMG.ViewPerspective, LoadIMG.GetPalette(), IntPtr.Zero, 0 });
                }

                // ResizeCommand writes into DestinationImage, so LoadIMG is read and left
                // unchanged.
                resize.DestinationImage = rtData;
                resize.Run(LoadIMG);
            }

            return rtData;
        }

        /// <summary>
        /// Fits child inside parent while keeping child's aspect ratio. Because Size is a struct,
        /// the child passed in here is a local copy, so changing it does not affect the caller.
        /// </summary>
        private static Size ConvertSize(Size parent, Size child)
        {
            bool nChange = false;
            // A resize is needed only when a dimension is strictly larger than the parent; equal
            // sizes pass through.
            if (parent.Width < child.Width) nChange = true;
            else if (parent.Height < child.Height) nChange = true;

            if (!nChange) return child;

            // Aspect ratios are compared as width/height scaled by 1e8. Example: parent 800x600
            // gives about 1.333e8, and child 1600x900 gives about 1.778e8.
            double nRatioParent = parent.Width * 100000000.0 / parent.Height;
            double nRatioChild = child.Width * 100000000.0 / child.Height;

            // When the parent is at least as wide in proportion, the child is fitted to the
            // parent's height. Example: parent 800x600 and child 1000x1000 give 600*1000/1000, so
            // the result is 600x600.
            if (nRatioParent >= nRatioChild)
            {
                child.Width = ((parent.Height * child.Width).ToInteger() / child.Height);
                child.Height = parent.Height;
            }
            else
            {
                // Otherwise the child is fitted to the parent's width. Example: parent 800x600 and
                // child 1600x900 give 800*900/1600 = 450, so the result is 800x450.
                child.Height = ((parent.Width * child.Height).ToInteger() / child.Width);
                child.Width = parent.Width;
            }

            return child;
        }

        /// <summary>
        /// Rotates and/or flips the image at TargetFilePath and saves it to SaveFilePath in its
        /// original format. It returns silently when the source file is missing.
        /// </summary>
        public static void ConvertAngleInfoSave(string TargetFilePath, string SaveFilePath, AngleInfo ValueData)
        {
            if (File.FileExist(TargetFilePath, true) == false)
                return;

            RasterCodecs codec = new RasterCodecs();
            Leadtools.RasterImage loadRasterImage = codec.Load(TargetFilePath);

            if (ValueData.Angle != 0)
            {
                RotateCommand rotate = new RotateCommand();
                // RotateCommand takes hundredths of a degree. The cast to int happens before the
                // multiply, so 45.7 degrees becomes 45, which gives 4500. The Resize flag enlarges
                // the canvas so that the rotated corners are kept.
                rotate.Angle = (int)ValueData.Angle * 100;
                rotate.Flags = RotateCommandFlags.Resize;
                rotate.Run(loadRasterImage);
            }

            // A ScaleX of -1 mirrors left to right, and a ScaleY of -1 flips top to bottom. Any
            // other value, including other negatives, leaves that axis as it is.
            if (ValueData.ScaleX == -1)
            {
                FlipCommand flip = new FlipCommand();
                flip.Horizontal = true;
                flip.Run(loadRasterImage);
            }

            if (ValueData.ScaleY == -1)
            {
                FlipCommand flip = new FlipCommand();
                flip.Horizontal = false;
                flip.Run(loadRasterImage);
            }


            int nSavaBits = 24;

            // EMF and WMF sources are saved at 24 bits; every other format keeps the bit depth it
            // has after the transforms.
            if (loadRasterImage.OriginalFormat == RasterImageFormat.Emf || loadRasterImage.OriginalFormat == RasterImageFormat.Wmf)
            {
                nSavaBits = 24;
            }
            else
            {
                nSavaBits = loadRasterImage.BitsPerPixel;
            }

            codec.Save(loadRasterImage, SaveFilePath, loadRasterImage.OriginalFormat, nSavaBits);
            if (loadRasterImage != null) loadRasterImage.Dispose();
            loadRasterImage = null;
        }

        /// <summary>
        /// Loads a file and returns the RasterImage as an object. The codecs instance is disposed
        /// after the load, but the image stays alive and the caller must dispose it.
        /// </summary>
        public static System.Object LoadIMGData(string FilePath)
        {
            RasterImage rtData = null;
            using (RasterCodecs codecs = new RasterCodecs())
            {
                rtData = codecs.Load(FilePath);
            }

            return rtData;
        }

        public static ImageSource LoadImageSource(object Data)
        {
            // Expects Data to be a RasterImage, such as the one LoadIMGData returns; any other
            // type makes the cast throw.
            return Leadtools.Windows.Media.RasterImageMediaConverter.ConvertFrom((Leadtools.RasterImage)Data, RasterImageMediaConverterFromFlags.None);
        }

        /// <summary>
        /// Writes a PNG in which pixels of ColorInfo are transparent, and always returns true.
        /// TargetPath decides which route is taken, but in the indexed case the saved pixels come
        /// from Data rather than from the file.
        /// </summary>
        public static bool TransparentSave(string TargetPath, string SavaPath, object Data, Color ColorInfo)
        {
            bool MatteCheck = true;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(TargetPath);


            // GDI+ cannot create a Graphics for an indexed pixel format, so 1-, 4- and 8-bit
            // images take the LEADTOOLS route, which uses a transparent colour key.
            if (bitmap.PixelFormat == PixelFormat.Format1bppIndexed || bitmap.PixelFormat == PixelFormat.Format4bppIndexed
                || bitmap.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                using (RasterCodecs codec = new RasterCodecs())
                {
                    // Data is cloned, so marking the copy transparent leaves the caller's image
                    // unchanged.
                    Leadtools.RasterImage tempRasterImage = (Leadtools.RasterImage)((Leadtools.RasterImage)Data).Clone();
                    tempRasterImage.Transparent = true;
                    // The WPF colour's alpha, red, green and blue channels are passed in that
                    // order to build the LEADTOOLS colour key.
                    tempRasterImage.TransparentColor = new Leadtools.RasterColor(ColorInfo.A, ColorInfo.R, ColorInfo.G, ColorInfo.B);

                    codec.Save(tempRasterImage, SavaPath, Leadtools.RasterImageFormat.Png, tempRasterImage.BitsPerPixel);
                }
            }
            else
            {
                using (RasterCodecs codec = new RasterCodecs())
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
                        System.Drawing.Color color = System.Drawing.Color.FromArgb(ColorInfo.A, ColorInfo.R, ColorInfo.G, ColorInfo.B);
                        // MakeTransparent clears the alpha of every pixel that matches this exact
                        // ARGB colour.
                        bitmap.MakeTransparent(color);
                        graphics.DrawImage(bitmap, bitmap.Width, 0, bitmap.Width, bitmap.Height);
                    }

                    // The GDI+ bitmap goes through a WPF BitmapSource to become a RasterImage,
                    // which is then saved as PNG at that image's bit depth.
                    Leadtools.RasterImage bitmapImg = Leadtools.Windows.Media.RasterImageMediaConverter.ConvertTo(ixsaFen.Picture.ToBitmapSource(bitmap), RasterImageMediaConverterToFlags.None);
                    codec.Save(bitmapImg, SavaPath, Leadtools.RasterImageFormat.Png, bitmapImg.BitsPerPixel);
                    if (bitmapImg != null)
                    {
                        bitmapImg.Dispose();
                        bitmapImg = null;
                    }
                }
            }

            // The GDI+ bitmap holds TargetPath open until it is disposed here, after both branches
            // have finished.
            if (bitmap != null)
            {
                bitmap.Dispose();
                bitmap = null;
            }

            return MatteCheck;
        }

    }
}
