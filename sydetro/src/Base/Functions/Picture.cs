using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using sydetro.Base.Extension;
using sydetro.Type;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Rect = System.Windows.Rect;

namespace sydetro.Base.Functions
{
    public class Picture : CBase
    {
        public delegate bool ThumbnailCallbackFnc();

        [DllImport("Gdi32.dll")]
        private static extern uint GetPixel(IntPtr hdc, int x, int y);

        public static SortedList<string, Rect> RatioSizeDCache = new SortedList<string, Rect>();

        private ColorPalette grayPalette = null;
        private string strMsgType = "형식";

        public Picture()
        {
            
        }

        public Picture(CRoot pClass)
            : base(pClass)
        {
            
        }

        public bool MakeThumbmage(string FileName, int DefaultWidth, int DefaultHeight)
        {
            string resultFile = null;
            return MakeThumbmage(FileName, DefaultWidth, DefaultHeight, ref resultFile);
        }

        public bool MakeThumbmage(string FileName, int DefaultWidth, int DefaultHeight, ref string resultFile)
        {
            return MakeThumbmage(FileName, DefaultWidth, DefaultHeight, "", ref resultFile, 100, null);
        }

        /// <summary>
        /// Writes "preview_" + fnameadd + file name next to the source; resultFile gets that path
        /// only when the caller passes it non-null.
        /// </summary>
        public bool MakeThumbmage(string FileName, int DefaultWidth, int DefaultHeight, string fnameadd, ref string resultFile, int THUMBQUALITY = 100, System.Drawing.Image loadedImage = null)
        {
            bool b = false;

            // 파일 경로를 받아온다 썸네일 생성.
            string filepath = iasm.File.GetFilePath(FileName);
            // 파일명을 받아온다.
            string filename = iasm.File.GetFileName(FileName);
            // 받아온 파일경로에 작은 썸네일 파일명을 붙인다.
            string filename_small = ExtensionString.AddRight(filepath, "\\") + "preview_" + fnameadd + filename;
            if (resultFile != null) resultFile = filename_small;
            
            System.Drawing.Image img;
            // 파일이 존재하는지 확인
            if (!iasm.File.FileExist(FileName, true))
            {
                return b;
            }
            else
            {
                // Loaded Image가 null 이라면, 파일을 불러온다.
                img = loadedImage;
                // A caller-supplied image is used as is; only a missing one is loaded from disk.
                if (img == null)
                {
                    // 원본 이미지 불러옴
                    try
                    {
                        img = System.Drawing.Image.FromFile(FileName);
                    }
                    catch
                    {
                        return b;
                    }
                }
            }

            // 썸네일을 생성 로직 시작
            if (img == null)
            {
                return b;
            }
            try
            {
                // 원본 이미지의 가로나 세로중 큰쪽을 기준으로 
                // 원본 사이즈에 맞게 새로운 사이즈로 만들어라.
				RECTPICTURE tSize = GetPhotoWidth(DefaultWidth, DefaultHeight, img.Width, img.Height, false, false);
				// GetThumbnailImage with a callback that always returns true, so the operation is
				// never aborted.
				Image im = img.GetThumbnailImage(tSize.Width, tSize.Height, new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
				iasm.Picture.SaveImage(filename_small, im, THUMBQUALITY, "");

                return true;
            }
            catch
            {
            }

            return b;
        }

        public bool MakeThumbmage(System.Drawing.Image img, string FullResultFile, int newWidth, int newHeight)
        {
            bool b = false;

            if (img == null) return b;

            // 썸네일을 생성 로직 시작
            try
            {
                System.Drawing.Image d = img.GetThumbnailImage(newWidth, newHeight, new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback), System.IntPtr.Zero);
                if (FullResultFile != "") d.Save(FullResultFile);
                b = true;
                return b;
            }
            catch
            {
            }

            return b;
        }

        /// <summary>
        /// Returns the thumbnail instead of a flag; null on a null input or on any failure. It is
        /// saved only when a file name is given.
        /// </summary>
        public System.Drawing.Image MakeThumbmage(System.Drawing.Bitmap img, int newWidth, int newHeight, ThumbnailCallbackFnc fnc = null, string FullResultFile = "")
        {
            System.Drawing.Image d = null;

            if (img == null) return d;

            // 썸네일을 생성 로직 시작
            try
            {
                System.Drawing.Image.GetThumbnailImageAbort ab = null;
                if (fnc != null) ab = new System.Drawing.Image.GetThumbnailImageAbort(fnc);
                System.Drawing.Image im = img.GetThumbnailImage(newWidth, newHeight, ab, System.IntPtr.Zero);
                
                if (FullResultFile != "") im.Save(FullResultFile);
                d = im;
            }
            catch
            {
            }

            return d;
        }

        /// <summary>
        /// Abort callback for GetThumbnailImage; true keeps it running.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return true;
        }

        /// <summary>
        /// Returns 0x0 when the file is missing or cannot be decoded.
        /// </summary>
        public Size GetImageWidth(string imgFile)
        {
            Size sz = new Size(0, 0);
            if (!iasm.File.FileExist(imgFile, true)) return sz;

            try
            {
                System.Drawing.Image im = System.Drawing.Image.FromFile(imgFile);
                sz = im.Size;
                im.Dispose();
                im = null;
            }
            catch
            {
            }

            return sz;
        }

        /// <summary>
        /// Fits a source size into a target box while keeping the aspect ratio. rY is the height
        /// when the width is fitted, and rZ is the width when the height is fitted.
        /// </summary>
        public System.Windows.Size RatioSize(double targetWidth, double targetHeight, double sourceWidth, double sourceHeight, bool DeftoMinValue = false)
        {
            double NewWidth;
            double NewHeight;
            double rX;
            double rY;
            double rZ;
            double rP;

            double tw = targetWidth;
            double th = targetHeight;

            // Example: target 200x100, source 400x400: rY = 200, rX = -100, rZ = 100, rP = 100, so
            // the box is fitted by height and the result is 100x100.
            rY = tw * sourceHeight / sourceWidth;
            rX = th - rY;
            //'넓이 맞추기 // 높이 오버 || ratioY > ratioX
            rZ = sourceWidth * th / sourceHeight;
            rP = tw - rZ;
            //'높이 맞추기 // 넓이 오버
            //'-----------------------

            string tp = "";

            // When fitting the width would overflow the height, the height decides; when fitting
            // the height would overflow the width, the width decides.
            if (rP <= 0 & rX >= 0)
            {
                tp = "y";   //높이 맞추자
            }
            else if (rX <= 0 & rP >= 0)
            {
                tp = "x";   //넓이 맞추자
            }
            else
            {
                // When neither case holds, the side with the larger leftover wins.
                if (rP >= rX)
                {
                    tp = "y";   //높이 맞추자
                }
                else
                {
                    tp = "x";   //넓이 맞추자
                }
            }

            // DeftoMinValue inverts which side is chosen, so the result covers the target instead
            // of fitting inside it; the 400x400 example then gives 200x200.
            if (DeftoMinValue)
            {
                if (tp == "y")
                {
                    NewWidth = rZ;
                    NewHeight = th;
                }
                else
                {
                    NewWidth = tw;
                    NewHeight = rY;
                }
            }
            else
            {
                if (tp == "x")
                {
                    NewWidth = rZ;
                    NewHeight = th;
                }
                else
                {
                    NewWidth = tw;
                    NewHeight = rY;
                }
            }

            return new System.Windows.Size(NewWidth, NewHeight);
        }

        /// <summary>
        /// Same fit as RatioSizeW, placed inside targetRect by the given alignment; results are
        /// kept in a static cache keyed by every input.
        /// </summary>
        public Rect RatioSizeD(Rect targetRect, System.Windows.Size SourceSize, bool DeftoMinValue = false, System.Drawing.ContentAlignment align = System.Drawing.ContentAlignment.MiddleCenter)
        {
            // The key joins every input value, so calls that differ in any input never share a
            // cache entry.
            string ckey = targetRect.X.ToString() + "_" + targetRect.Y.ToString() + "_" + targetRect.Width.ToString() + "_" + targetRect.Height.ToString() + "_" + SourceSize.Width.ToString() + "_" + SourceSize.Height.ToString() + "_" + ExtensionBool.ToInteger(DeftoMinValue).ToString() + "_" + ((int)align).ToString();

            // The cache is static and is never cleared, so it grows with each new combination of
            // inputs.
            if (RatioSizeDCache.ContainsKey(ckey))
            {
                return RatioSizeDCache[ckey];
            }

            // The source origin does not matter here; only its width and height take part in the
            // fit.
            System.Windows.Size retSize = RatioSizeW(targetRect.Width, targetRect.Height, new Rect(0, 0, SourceSize.Width, SourceSize.Height), DeftoMinValue);

            Rect newRect = new Rect();

            if (align == System.Drawing.ContentAlignment.TopLeft)
            {
                newRect = new Rect(targetRect.Left, targetRect.Top, retSize.Width, retSize.Height);
            }
            else if (align == System.Drawing.ContentAlignment.TopCenter)
            {
                // Centring: an offset of half the leftover space; with a target width of 200 and a
                // fitted width of 100 the left edge moves by 50.
                newRect = new Rect(targetRect.Left + (targetRect.Width - retSize.Width) / 2, targetRect.Top, retSize.Width, retSize.Height);
            }
            else if (align == System.Drawing.ContentAlignment.TopRight)
            {
                newRect = new Rect(targetRect.Left + (targetRect.Width - retSize.Width), targetRect.Top, retSize.Width, retSize.Height);
            }
            else if (align == System.Drawing.ContentAlignment.MiddleLeft)
            {
                newRect = new Rect(targetRect.Left, targetRect.Top + (targetRect.Height - retSize.Height) / 2, retSize.Width, retSize.Height);
            }
            else if (align == System.Drawing.ContentAlignment.MiddleCenter)
            {
                newRect = new Rect(targetRect.Left + (targetRect.Width - retSize.Width) / 2, targetRect.Top + (targetRect.Height - retSize.Height) / 2, retSize.Width, retSize.Height);
            }
            else if (align == System.Drawing.ContentAlignment.MiddleRight)
            {
                newRect = new Rect(targetRect.Left + (targetRect.Width - retSize.Width), targetRect.Top + (targetRect.Height - retSize.Height) / 2, retSize.Width, retSize.Height);
            }
            else if (align == System.Drawing.ContentAlignment.BottomLeft)
            {
                newRect = new Rect(targetRect.Left, targetRect.Top + (targetRect.Height - retSize.Height), retSize.Width, retSize.Height);
            }
            else if (align == System.Drawing.ContentAlignment.BottomCenter)
            {
                newRect = new Rect(targetRect.Left + (targetRect.Width - retSize.Width) / 2, targetRect.Top + (targetRect.Height - retSize.Height), retSize.Width, retSize.Height);
            }
            else if (align == System.Drawing.ContentAlignment.BottomRight)
            {
                newRect = new Rect(targetRect.Left + (targetRect.Width - retSize.Width), targetRect.Top + (targetRect.Height - retSize.Height), retSize.Width, retSize.Height);
            }

            if(!RatioSizeDCache.ContainsKey(ckey))
            {
                RatioSizeDCache.Add(ckey, newRect);
            }

            return newRect;
        }

        public VECTOR RatioSizeD(double targetWidth, double targetHeight, double m_width, double m_height, bool DeftoMinValue = false)
        {
            return RatioSizeD(targetWidth, targetHeight, new RECT(m_width, m_height), DeftoMinValue);
        }

        /// <summary>
        /// Double-precision copy of the RatioSize logic returning a VECTOR of the new width and
        /// height.
        /// </summary>
        public VECTOR RatioSizeD(double targetWidth, double targetHeight, RECT SourceArea, bool DeftoMinValue = false)
        {
            double NewWidth;
            double NewHeight;
            double rX;
            double rY;
            double rZ;
            double rP;

            double tw = targetWidth;
            double th = targetHeight;

            rY = tw * SourceArea.Height / SourceArea.Width;
            rX = th - rY;
            //'넓이 맞추기 // 높이 오버 || ratioY > ratioX
            rZ = SourceArea.Width * th / SourceArea.Height;
            rP = tw - rZ;
            //'높이 맞추기 // 넓이 오버
            //'-----------------------

            string tp = "";

            if (rP <= 0 & rX >= 0)
            {
                tp = "y";   //높이 맞추자
            }
            else if (rX <= 0 & rP >= 0)
            {
                tp = "x";   //넓이 맞추자
            }
            else
            {
                if (rP >= rX)
                {
                    tp = "y";   //높이 맞추자
                }
                else
                {
                    tp = "x";   //넓이 맞추자
                }
            }

            if (DeftoMinValue)
            {
                if (tp == "y")
                {
                    NewWidth = rZ;
                    NewHeight = th;
                }
                else
                {
                    NewWidth = tw;
                    NewHeight = rY;
                }
            }
            else
            {
                if (tp == "x")
                {
                    NewWidth = rZ;
                    NewHeight = th;
                }
                else
                {
                    NewWidth = tw;
                    NewHeight = rY;
                }
            }

            return new VECTOR(NewWidth, NewHeight);
        }

        /// <summary>
        /// Same fit as RatioSize with a bool flag; true means fit by height.
        /// </summary>
        public System.Windows.Size RatioSizeW(double targetWidth, double targetHeight, Rect SourceArea, bool DeftoMinValue = false)
        {
            double NewWidth = 0;
            double NewHeight = 0;
            double rX = 0;
            double rY = 0;
            double rZ = 0;
            double rP = 0;

            double tw = targetWidth;
            double th = targetHeight;

            rY = tw * SourceArea.Height / SourceArea.Width;
            rX = th - rY;
            //'넓이 맞추기 // 높이 오버 || ratioY > ratioX
            rZ = SourceArea.Width * th / SourceArea.Height;
            rP = tw - rZ;
            //'높이 맞추기 // 넓이 오버
            //'-----------------------

            bool tp = false;

            if (rP <= 0 & rX >= 0)
            {
                tp = true;   //높이 맞추자
            }
            else if (rX <= 0 & rP >= 0)
            {
                tp = false;   //넓이 맞추자
            }
            else
            {
                if (rP >= rX)
                {
                    tp = true;   //높이 맞추자
                }
                else
                {
                    tp = false;   //넓이 맞추자
                }
            }

            // Height fit without the inversion, or width fit with it, both take rZ by th; every
            // other case takes tw by rY.
            if ((DeftoMinValue & tp) || (!DeftoMinValue && !tp))
            {
                NewWidth = rZ;
                NewHeight = th;
            }
            else //작은경우 높이를 기준으로 계산
            {
                NewWidth = tw;
                NewHeight = rY;
            }

            return new System.Windows.Size(NewWidth, NewHeight);
        }

        /// <summary>
        /// Integer fit for photo thumbnails. Besides the fitted Width and Height it also returns
        /// the original size and a viewer window size.
        /// </summary>
        public RECTPICTURE GetPhotoWidth(int DefaultWidth, int DefaultHeight, int CurrentX, int CurrentY, bool UseMargin, bool DeftoMinValue)
        {
            RECTPICTURE ret = new RECTPICTURE();

            int makeWidth, makeHeight, rX, rY, rZ, rP;
            string tp = "";

            makeWidth = 0;
            makeHeight = 0;
            rZ = 0;
            rP = 0;

            // A zero source side would divide by zero below, so a fixed 100x100 is returned
            // instead.
            if (CurrentX == 0 || CurrentY == 0)
            {
                ret.Width = 100; ret.Height = 100; return ret;
            }

            // UseMargin reserves 12 pixels of width and 25 of height inside the default box.
            if (UseMargin)
            {
                rX = System.Convert.ToInt32((DefaultWidth - 12));
                rY = System.Convert.ToInt32((DefaultHeight - 25));
            }
            else
            {
                rX = System.Convert.ToInt32((DefaultWidth));
                rY = System.Convert.ToInt32((DefaultHeight));
            }

            // Integer division truncates; a 300 box with a 1000x667 source gives makeHeight =
            // 300*667/1000 = 200.
            makeHeight = System.Convert.ToInt32(rX * CurrentY / CurrentX);
            rP = rY - makeHeight;

            makeWidth = System.Convert.ToInt32(CurrentX * rY / CurrentY);
            rZ = rX - makeWidth;
            //'--- 최소화 로직
            tp = "";

            // The side tests are mirrored relative to RatioSize because rZ and rP here hold
            // leftovers computed from the other axis.
            if (rZ <= 0 & rP >= 0)
            {
                tp = "y";//'높이 맞추자
            }
            else if (rP <= 0 & rZ >= 0)
            {
                tp = "x";//'넓이 맞추자
            }
            else
            {
                if (rZ >= rP)
                {
                    tp = "y";//'높이 맞추자
                }
                else
                {
                    tp = "x";//'넓이 맞추자
                }
            }

            if (DeftoMinValue)
            {
                if (tp == "y")//'넓이기준
                {
                    ret.Width = makeWidth;
                    ret.Height = rY;
                }
                else //'높이기준
                {
                    ret.Width = rX;
                    ret.Height = makeHeight;
                }
            }
            else
            {
                if (tp == "x")
                {
                    //'넓이기준
                    ret.Width = makeWidth;
                    ret.Height = rY;
                }
                else //'높이기준
                {
                    ret.Width = rX;
                    ret.Height = makeHeight;
                }
            }

            ret.X = CurrentX;
            ret.Y = CurrentY;
            ret.RealWidth = ret.X;
            ret.RealHeight = ret.Y;

            // The viewer is at least 630x600; larger photos get 80 pixels of extra width and 100
            // of extra height.
            int v_width = 630, v_height = 600;

            if (ret.X > 600) v_width = ret.X + 80;
            if (ret.Y > 600) v_height = ret.Y + 100;

            ret.PhotoViewWidth = v_width;
            ret.PhotoViewHeight = v_height;

            return ret;
        }

        public ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;

            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType) return encoders[j];
            }

            return null;
        }


        public System.Drawing.Bitmap CaptureScreen(bool withCursor = false)
        {
            return iasm.Api.CaptureScreen(withCursor);
        }

        public System.Drawing.Bitmap CaptureScreen(bool withCursor, ref System.Drawing.Rectangle ScreensArea)
        {
            return iasm.Api.CaptureScreen(withCursor, ref ScreensArea);
        }
        
        public Bitmap CaptureControl(Control con)
        {
            Bitmap map = new Bitmap(con.Width, con.Height);
            con.DrawToBitmap(map, con.ClientRectangle);

            return (map);
        }

        /// <summary>
        /// Captures the control and asks for a file name with a save dialog; the format follows the
        /// chosen extension.
        /// </summary>
        public bool SaveImage(Control con)
        {
            bool rt = false;
            string filter = "";
            filter = "BMP " + strMsgType + " (*.bmp)|*.bmp";
            filter = filter + "|PNG " + strMsgType + " (*.png)|*.png";
            filter = filter + "|GIF " + strMsgType + " (*.gif)|*.gif";
            filter = filter + "|JPG " + strMsgType + " (*.jpg)|*.jpg";
            filter = filter + "|TIF " + strMsgType + " (*.tif)|*.tif";

            SaveFileDialog save = new SaveFileDialog();
            Bitmap cbit = CaptureControl(con);

            if (cbit == null) return rt;

            save.Title = "이미지를 저장합니다.";
            save.FileName = "";
            save.Filter = filter;
            save.ShowDialog();

            // An empty FileName means the dialog was cancelled.
            if (save.FileName != "")
            {
                try
                {
                    string fileEx = iasm.File.GetFileExtension(save.FileName, true).ToLower();

                    if (fileEx == "bmp")
                        cbit.Save(save.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                    else if (fileEx == "gif")
                        cbit.Save(save.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                    else if (fileEx == "jpg")
                        cbit.Save(save.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    else if (fileEx == "png")
                        cbit.Save(save.FileName, System.Drawing.Imaging.ImageFormat.Png);
                    else if (fileEx == "tif")
                        cbit.Save(save.FileName, System.Drawing.Imaging.ImageFormat.Tiff);

                    rt = true;

                    cbit.Dispose();
                    cbit = null;
                }
                catch
                {
                    rt = false;
                }
            }

            return rt;
        }

        public void SaveImage(string FileName, System.Drawing.Bitmap bitmap)
        {
            SaveImage(FileName, bitmap, 100, "");
        }

        /// <summary>
        /// Saves in a format chosen from extForce or, if that is empty, from the file's extension.
        /// An existing file is deleted first, and an unknown extension writes nothing and returns
        /// false.
        /// </summary>
        public bool SaveImage(string FileName, System.Drawing.Image bitmap, long Quality, string extForce = "")
        {
            bool rt = false;
            iasm.File.DeleteFile(FileName);

            string curext = ExtensionString.ToTrimLower(iasm.File.GetFileExtension(FileName, true));

            if (extForce == "") extForce = curext;

            try
            {
                if (extForce == "jpg" || extForce == "jpeg")
                {
                    // A quality of 0 uses the codec default instead of an explicit quality
                    // parameter.
                    if (Quality == 0)
                    {
                        bitmap.Save(FileName, ImageFormat.Jpeg);
                        rt = true;
                    }
                    else
                    {
                        ///Quality = 퍼센트 1 ~ 100
                        long qual = 100;
                        qual = Quality;

                        ImageCodecInfo myImageCodecInfo = null;
                        // The JPEG encoder is looked up by MIME type so that a quality parameter
                        // can be passed.
                        ImageCodecInfo[] ci = ImageCodecInfo.GetImageEncoders();
                        for (int i = 0; i < ci.Length; ++i)
                        {
                            if (ci[i].MimeType == "image/jpeg")
                            {
                                myImageCodecInfo = ci[i];
                                break;
                            }
                        }

                        // 품질을 변환함 압축률과 관련이 있고 이미지 품질에도 좀 영향미침.
                        System.Drawing.Imaging.EncoderParameter ep = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qual);
                        System.Drawing.Imaging.EncoderParameters ecps = new System.Drawing.Imaging.EncoderParameters(1);
                        ecps.Param[0] = ep;


                        bitmap.Save(FileName, myImageCodecInfo, ecps);
                        rt = true;
                    }
                }
                else if (extForce == "gif")
                {
                    long qual = 100;
                    qual = Quality;
                    // 품질을 변환함 압축률과 관련이 있고 이미지 품질에도 좀 영향미침.
                    System.Drawing.Imaging.EncoderParameters ecps = new System.Drawing.Imaging.EncoderParameters(1);
                    ecps.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qual);

                    // The GIF path also passes a quality parameter, through GetEncoderInfo.
                    bitmap.Save(FileName, GetEncoderInfo("image/gif"), ecps);
                    rt = true;
                }
                else if (extForce == "png")
                {
                    bitmap.Save(FileName, ImageFormat.Png);
                    rt = true;
                }
                else if (extForce == "bmp")
                {
                    bitmap.Save(FileName, ImageFormat.Bmp);
                    rt = true;
                }
                else if (extForce == "emf")
                {
                    bitmap.Save(FileName, ImageFormat.Emf);
                    rt = true;
                }
                else if (extForce == "exif")
                {
                    bitmap.Save(FileName, ImageFormat.Exif);
                    rt = true;
                }
                else if (extForce == "ico")
                {
                    bitmap.Save(FileName, ImageFormat.Icon);
                    rt = true;
                }
                else if (extForce == "tiff" | extForce == "tif")
                {
                    bitmap.Save(FileName, ImageFormat.Tiff);
                    rt = true;
                }
                else if (extForce == "wmf")
                {
                    bitmap.Save(FileName, ImageFormat.Wmf);
                    rt = true;
                }
            }
            catch
            {
                ;
            }

            return rt;
        }

        /// <summary>
        /// Draws b at (LeftSpace, TopSpace) with size nWidth x nHeight. With SameOtherSpaceSize the
        /// same gap is also added on the right and bottom; a 100x100 image with 10 and 10 gives a
        /// 120x120 canvas.
        /// </summary>
        public Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight, int LeftSpace = 0, int TopSpace = 0, bool SameOtherSpaceSize = true, bool useSetG = false, bool fastBitmap = false)
        {
            int lgap = LeftSpace;
            int tgap = TopSpace;
            if (SameOtherSpaceSize)
            {
                lgap = LeftSpace * 2;
                tgap = TopSpace * 2;
            }

            Bitmap result = new Bitmap(nWidth + lgap, nHeight + tgap);
            Graphics g = Graphics.FromImage(result);

            // ----- Parameter Setting : useSetG or fastBitmap
            if (fastBitmap)
            {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            }
            else
            {
                if (useSetG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);
            }

            g.DrawImage(b, LeftSpace, TopSpace, nWidth, nHeight);
            g.Dispose();

            return result;
        }

        /// <summary>
        /// Centres b on a new backWidth x backHeight canvas at the given size; a bigger bitmap gets
        /// negative offsets and is clipped.
        /// </summary>
        public Bitmap ResizeAndCenterBitmap(Bitmap b, int bmpWidth, int bmpHeight, int backWidth, int backHeight)
        {
            Bitmap result = new Bitmap(backWidth, backHeight);

            Graphics g = Graphics.FromImage(result);
            g.DrawImage(b, (int)((double)backWidth - (double)(double)bmpWidth) / 2, (int)((double)backHeight - (double)(double)bmpHeight) / 2, bmpWidth, bmpHeight);
            g.Dispose();

            return result;
        }

        /// <summary>
        /// Copies b and then draws over on top of it at (nLeft, nTop) at its own size.
        /// </summary>
        public Bitmap OverlayImage(Bitmap b, Bitmap over, int nLeft, int nTop, bool useSetG = true)
        {
            Bitmap result = new Bitmap(b.Width, b.Height);
            Graphics g = Graphics.FromImage(result);

            if (useSetG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

            g.DrawImage(b, 0, 0, b.Width, b.Height);

            g.DrawImage(over, nLeft, nTop, over.Width, over.Height);
            g.Dispose();

            return result;
        }

        /// <summary>
        /// useCopyFromScreen grabs the on-screen pixels, so the form is brought to the front and,
        /// when isShown, made topmost for the capture. Its TopMost value is put back afterwards.
        /// </summary>
        private Bitmap CaptureForm(System.Windows.Forms.Form frm, bool useCopyFromScreen, bool isShown)
        {
            if (useCopyFromScreen)
            {
                bool istopmost = frm.TopMost;
                if (isShown) frm.TopMost = true;
                iasm.Process.ForegroundWindow(frm);
                Bitmap b = new Bitmap(frm.Width, frm.Height);
                Graphics g = Graphics.FromImage(b);
                g.CopyFromScreen(frm.Left, frm.Top, 0, 0, frm.Size, CopyPixelOperation.SourceCopy);
                g.Dispose();
                if (isShown) frm.TopMost = istopmost;
                return b;
            }
            else
            {
                return CaptureWindow(frm);
            }
        }

        public Bitmap CaptureWindow(Control ctl)
        {
            // get the size
            Bitmap bmp = new Bitmap(ctl.Width, ctl.Height);
            ctl.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));

            return bmp;
        }

        public Bitmap CaptureWindow(IntPtr handle)
        {
            return CaptureWindow(handle, 0, 0, -1, -1);
        }

        /// <summary>
        /// Copies the window area via its window DC. A Width or Height of zero or less means the
        /// window's own size, and AddLeft/AddTop offset the source.
        /// </summary>
        public Bitmap CaptureWindow(IntPtr handle, int AddLeft, int AddTop, int Width, int Height)
        {
            IntPtr hdcSrc = API.GetWindowDC(handle);
            APIRECT windowRect = new APIRECT();
            API.GetWindowRect(handle, ref windowRect);
            int width = windowRect.right - windowRect.left;
            int height = windowRect.bottom - windowRect.top;
            if (Width > 0) width = Width;
            if (Height > 0) height = Height;
            IntPtr hdcDest = API.CreateCompatibleDC(hdcSrc);
            IntPtr hBitmap = API.CreateCompatibleBitmap(hdcSrc, width, height);
            IntPtr hOld = API.SelectObject(hdcDest, hBitmap);

            // 0x00CC0020 is the SRCCOPY raster operation, a straight copy.
            API.BitBlt(hdcDest, 0, 0, width, height, hdcSrc, AddLeft, AddTop, 0x00CC0020);
            // The old object is selected back before the DC is deleted, and the HBITMAP is deleted
            // only after FromHbitmap has copied it.
            API.SelectObject(hdcDest, hOld);
            API.DeleteDC(hdcDest);
            API.ReleaseDC(handle, hdcSrc);

            Bitmap bmp = System.Drawing.Image.FromHbitmap(hBitmap);
            API.DeleteObject(hBitmap);
            return bmp;
        }

        /// <summary>
        /// Scales by the smaller of the two ratios so the result fits inside size; 800x600 into
        /// 400x400 gives a factor of 0.5 and a 400x300 result.
        /// </summary>
        public Bitmap ResizeImage(Bitmap imgToResize, Size size, bool useSetG = true)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            if (useSetG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);
            // Interpolation is set after the render option, so it always overrides it.
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }

        public Image ResizeImage(Image imgToResize, Size size, bool useSetG = true)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            if (useSetG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }

        public Image ResizeBitmap(Image b, int nWidth, int nHeight, int LeftSpace = 0, int TopSpace = 0, bool SameOtherSize = true, bool useSetG = true)
        {
            int lgap = LeftSpace;
            int tgap = TopSpace;
            if (SameOtherSize)
            {
                lgap = LeftSpace * 2;
                tgap = TopSpace * 2;
            }

            Bitmap result = new Bitmap(nWidth + lgap, nHeight + tgap);
            Graphics g = Graphics.FromImage(result);

            if (useSetG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

            g.DrawImage(b, LeftSpace, TopSpace, nWidth, nHeight);
            g.Dispose();

            return result;
        }

        /// <summary>
        /// Accepts ".jpg", "jpg" or a full path; when a separator or dot remains, the extension is
        /// taken from the path.
        /// </summary>
        public bool isJpeg(string ext)
        {
            ext = ExtensionString.ToTrimLower(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(ext, "."), "."));

            if (ExtensionString.indexOfEx(ext, "\\") >= 0 || (ExtensionString.indexOfEx(ext, ".") >= 0))
                ext = iasm.File.GetFileExtension(ext, true);

            if (ext == "jpg" || ext == "jpeg") return true;

            return false;
        }

        /// <summary>
        /// Only these seven extensions count as pictures for the media cache.
        /// </summary>
        public bool isPictureFile(string ext)
        {
            bool fg = false;

            ext = ExtensionString.RemoveLeft(ExtensionString.ToTrimLower(ext), ".");
            if (ExtensionString.indexOfEx(ext, ".") >= 0) ext = iasm.File.GetFileExtension(ext, true);

            if (ext == "png" ||
                ext == "gif" ||
                ext == "jpg" ||
                ext == "tif" ||
                ext == "jpeg" ||
                ext == "bmp" ||
                ext == "tiff")
            {
                fg = true;
            }

            return fg;
        }

        /// <summary>
        /// Unknown or empty extensions default to Bmp. "tif" is not listed, so it also maps to Bmp.
        /// </summary>
        public System.Drawing.Imaging.ImageFormat FileExtensionToImageFormat(string ext)
        {
            System.Drawing.Imaging.ImageFormat rt;
            rt = System.Drawing.Imaging.ImageFormat.Bmp;

            ext = ExtensionString.RemoveLeft(ExtensionString.ToTrimLower(ext), ".");
            if (ExtensionString.indexOfEx(ext, ".") >= 0) ext = iasm.File.GetFileExtension(ext, true);

            if (ext == "jpg" || ext == "jpeg")
            {
                rt = System.Drawing.Imaging.ImageFormat.Jpeg;
            }
            else if (ext == "gif")
            {
                rt = System.Drawing.Imaging.ImageFormat.Gif;
            }
            else if (ext == "png")
            {
                rt = System.Drawing.Imaging.ImageFormat.Png;
            }
            else if (ext == "bmp")
            {
                rt = System.Drawing.Imaging.ImageFormat.Bmp;
            }
            else if (ext == "emf")
            {
                rt = System.Drawing.Imaging.ImageFormat.Emf;
            }
            else if (ext == "exif")
            {
                rt = System.Drawing.Imaging.ImageFormat.Exif;
            }
            else if (ext == "ico")
            {
                rt = System.Drawing.Imaging.ImageFormat.Icon;
            }
            else if (ext == "tiff")
            {
                rt = System.Drawing.Imaging.ImageFormat.Tiff;
            }
            else if (ext == "wmf")
            {
                rt = System.Drawing.Imaging.ImageFormat.Wmf;
            }

            return rt;
        }

        /// <summary>
        /// Builds an OpenFileDialog filter. ver 1 gives one "All Images" entry, and other values
        /// add one entry per type.
        /// </summary>
        public string PictureFileFilter(bool includeIco = false, int ver = 2)
        {
            System.IO.StringWriter r = new System.IO.StringWriter();

            if (ver == 1)
            {
                r.Write("*.png,");
                r.Write("*.gif,");
                r.Write("*.jpg,");
                r.Write("*.tif,");
                r.Write("*.jpeg,");
                r.Write("*.bmp,");
                r.Write("*.tiff,");

                string r2 = ExtensionString.RemoveRight(r.ToString(), ",");
                string msg = "All Images (" + r2 + ")|" + r2.Replace(",", ";");

                return msg;
            }
            else
            {
                string extgroup = "JPG";
                extgroup += ",TIF";
                extgroup += ",BMP";
                extgroup += ",GIF";
                extgroup += ",PNG";
                extgroup += ",WMF";
                if (includeIco) extgroup += ",ICON";

                string extExtGroup = "*.JPG";
                extExtGroup += ",*.JPEG";
                extExtGroup += ",*.TIF";
                extExtGroup += ",*.BMP";
                extExtGroup += ",*.GIF";
                extExtGroup += ",*.PNG";
                extExtGroup += ",*.WMF";

                if (includeIco) extExtGroup += ",*.ICO";

                string All_Name = "지원되는 모든 형식";
                string Last_Name = " 이미지";

                // Any non-empty Language setting switches the labels to English.
                if(iasm.Language != "")
                {
                    All_Name = "All Images";
                    Last_Name = "";
                }

                r.Write(All_Name + "|" + extExtGroup.Replace(",", ";"));
                r.Write("|JPG" + Last_Name + "(*.Jpg,*.Jpeg)|*.jpg;*.jpeg");
                r.Write("|TIF" + Last_Name + "(*.Tif)|*.tif");
                r.Write("|BMP" + Last_Name + "(*.Bmp)|*.bmp");
                r.Write("|GIF" + Last_Name + "(*.Gif)|*.gif");
                r.Write("|PNG" + Last_Name + "(*.Png)|*.png");
                r.Write("|WMF" + Last_Name + "(*.Wmf)|*.wmf");
                if (includeIco) r.Write("|ICON" + Last_Name + "(*.ico)|*.ico");

                return ExtensionObject.ToTrim(r, "");
            }
        }

        /// <summary>
        /// JPEG and TIFF are mapped explicitly; every other extension becomes "image/" + ext
        /// unchanged.
        /// </summary>
        public string GetImageMine(String ext)
        {
            string rt = "";

            ext = ExtensionString.RemoveLeft(ExtensionString.ToTrimLower(ext), ".");
            if (ExtensionString.indexOfEx(ext, ".") >= 0) ext = iasm.File.GetFileExtension(ext, true);

            switch (ext)
            {
                case "jpg":
                case "jpeg":
                    rt = "image/jpeg";
                    break;
                case "tiff":
                case "tif":
                    rt = "image/tiff";
                    break;
                default:
                    rt = "image/" + ext;
                    break;
            }

            return rt;
        }

        public bool isMovieFile(string ext)
        {
            bool fg = false;

            ext = ExtensionString.RemoveLeft(ExtensionString.ToTrimLower(ext), ".");
            if (ExtensionString.indexOfEx(ext, ".") >= 0) ext = iasm.File.GetFileExtension(ext, true);

            if (ext == "avi" ||
                ext == "flv" ||
                ext == "mp4" ||
                ext == "rmv" ||
                ext == "rmvb" ||
                ext == "wmv" ||
                ext == "mpg" ||
                ext == "mpeg" ||
                ext == "mpe" ||
                ext == "asf" ||
                ext == "asx" ||
                ext == "rm" ||
                ext == "mov" ||
                ext == "dat" ||
                ext == "mkv" ||
                ext == "dat" ||
                ext == "divx" ||
                ext == "dvx" ||
                ext == "f4v" ||
                ext == "mmv" ||
                ext == "ts" ||
                ext == "skm" ||
                ext == "3gp" ||
                ext == "k3g")
            {
                fg = true;
            }

            return fg;
        }

        public bool isMusicFile(string ext)
        {
            bool fg = false;

            ext = ExtensionString.RemoveLeft(ExtensionString.ToTrimLower(ext), ".");
            if (ExtensionString.indexOfEx(ext, ".") >= 0) ext = iasm.File.GetFileExtension(ext, true);

            if (ext == "wav" ||
                ext == "mp3")
            {
                fg = true;
            }

            return fg;
        }

        public bool isMediaInfoFile(string ext)
        {
            bool fg = false;

            ext = ExtensionString.RemoveLeft(ExtensionString.ToTrimLower(ext), ".");
            if (ExtensionString.indexOfEx(ext, ".") >= 0) ext = iasm.File.GetFileExtension(ext, true);

            if (ext == "minfo")
            {
                fg = true;
            }

            return fg;
        }

        public bool isMovieTextFile(string ext)
        {
            bool fg = false;

            ext = ExtensionString.RemoveLeft(ExtensionString.ToTrimLower(ext), ".");
            if (ExtensionString.indexOfEx(ext, ".") >= 0) ext = iasm.File.GetFileExtension(ext, true);

            if (ext == "smi")
            {
                fg = true;
            }

            return fg;
        }

        /// <summary>
        /// A flag of 0x1 asks for the small icon, and 0 for the large one.
        /// </summary>
        public FileTypeIcon GetFileTypeIcon(string fName, bool isBigICON)
        {
            FileTypeIcon ret = new FileTypeIcon();

            IntPtr ptr;
            SHFILEINFO shinfo = new SHFILEINFO();
            uint flag = (0x1);

            ret.ICON = null; 
            ret.szDisplayName = "";
            ret.szTypeName = "";

            if (isBigICON)
                flag = 0;

            ptr = API.SHGetFileInfo(fName, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), ((uint)API.SHGetFileInfoConstants.SHGFI_ICON |
                                                                                    (uint)((uint)API.SHGetFileInfoConstants.SHGFI_TYPENAME | (uint)API.SHGetFileInfoConstants.SHGFI_DISPLAYNAME) |
                                                                                    flag));

            // Icon.FromHandle wraps the handle without copying it, so the returned Icon depends on
            // that handle staying alive.
            if (shinfo.hIcon != System.IntPtr.Zero)
            {
                try
                {
                    ret.ICON = System.Drawing.Icon.FromHandle(shinfo.hIcon);
                }
                catch
                {
                }
            }

            // retrieve the display name and type name  
            ret.szDisplayName = shinfo.szDisplayName;
            ret.szTypeName = shinfo.szTypeName;

            return ret;
        }

        /// <summary>
        /// Sets every pixel whose alpha is above 1 to the given alpha; pixels at alpha 0 or 1 stay
        /// transparent in the new bitmap.
        /// </summary>
        public Bitmap Transparent(Bitmap bitmap, int Alpha = 255)
        {
            Bitmap result = new Bitmap(bitmap.Width, bitmap.Height);

            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int Y = 0; Y < bitmap.Height; Y++)
                {
                    Color pixel = bitmap.GetPixel(x, Y);

                    if (pixel.A > 1)
                    {
                        Color newPixel = Color.FromArgb(Alpha, pixel.R, pixel.G, pixel.B);

                        result.SetPixel(x, Y, newPixel);
                    }
                }
            }

            return result;
        }

        /// <summary>    
        /// 두 직선의 교차점 좌표 찾기    
        /// </summary>     
        public PointF GetIntersectPoint(PointF AP1, PointF AP2, PointF BP1, PointF BP2)
        {
            float t = 1;
            float s;
            PointF retPos = new PointF(0, 0);

            float under = (BP2.Y - BP1.Y) * (AP2.X - AP1.X) - (BP2.X - BP1.X) * (AP2.Y - AP1.Y);
            float _t = (BP2.X - BP1.X) * (AP1.Y - BP1.Y) - (BP2.Y - BP1.Y) * (AP1.X - BP1.X);
            float _s = (AP2.X - AP1.X) * (AP1.Y - BP1.Y) - (AP2.Y - AP1.Y) * (AP1.X - BP1.X);

            t = _t / under;
            s = _s / under;
            retPos.X = AP1.X + t * (float)(AP2.X - AP1.X);
            retPos.Y = AP1.Y + t * (float)(AP2.Y - AP1.Y);

            return retPos;
        }

        /// <summary>
        /// True only when each segment has the other's endpoints strictly on opposite sides;
        /// touching or collinear cases return false, because a zero cross product counts as 1.
        /// </summary>
        public bool GetIntersectPointCheck(PointF AP1, PointF AP2, PointF BP1, PointF BP2)
        {
            int CCW1 = 0;
            int CCW2 = 0;

            CCW1 = CCWChecking(AP1, AP2, BP1) * CCWChecking(AP1, AP2, BP2);
            CCW2 = CCWChecking(BP1, BP2, AP1) * CCWChecking(BP1, BP2, AP2);

            if (CCW1 < 0 && CCW2 < 0)
            {
                //"교차";
                return true;
            }

            return false;
        }

        /// <summary>    
        /// CCW(Counter Clock-Wise의 이용한 선분의 교차 유무 체크    
        /// </summary>     
        private int CCWChecking(PointF Pt1, PointF Pt2, PointF Pt3)
        {
            int nRetValue = 0;
            float fRetValue = 0;

            // Twice the signed area of the triangle; a value of zero or more is treated as
            // counter-clockwise.
            fRetValue = ((Pt1.X * Pt2.Y) + (Pt2.X * Pt3.Y) + (Pt3.X * Pt1.Y)) - ((Pt1.Y * Pt2.X) + (Pt2.Y * Pt3.X) + (Pt3.Y * Pt1.X));

            if (fRetValue >= 0)
            {
                nRetValue = 1;
                //CCW(반시계 방향)    
            }
            else
            {
                nRetValue = -1;
                //CW(시계방향)    
            }

            return nRetValue;
        }

        /// <summary>
        /// Weighted grayscale; the default weights add up to 1.0, so white stays at 255. Pixels at
        /// alpha 0 or 1 are left transparent.
        /// </summary>
        public Bitmap Grayscale(Bitmap bitmap, int Alpha = 255, int BrightMove = 0, float mgR = 0.3f, float mgG = 0.59f, float mgB = 0.11f)
        {
            Bitmap result = new Bitmap(bitmap.Width, bitmap.Height);
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int Y = 0; Y < bitmap.Height; Y++)
                {
                    Color pixel = bitmap.GetPixel(x, Y);

                    if (pixel.A > 1)
                    {
                        int grayscale = (int)((pixel.R * mgR) + (pixel.G * mgG) + (pixel.B * mgB));

                        Color newPixel = Color.FromArgb(Alpha, grayscale, grayscale, grayscale);

                        result.SetPixel(x, Y, newPixel);
                    }
                }
            }

            // Brightness is applied afterwards with the AForge filter, in place on the result.
            if (BrightMove != 0)
            {
                AForge.Imaging.Filters.BrightnessCorrection filter = new AForge.Imaging.Filters.BrightnessCorrection(BrightMove);
                filter.ApplyInPlace(result);
            }

            return result;
        }

        public void UpdateImageHue(System.Drawing.Image bmp, System.Drawing.Graphics g, float trHue, float trSat, float trBri, bool useSetG = true)
        {
            // Saturation comes in as an offset from 0; adding 100 and dividing by 100 turns 0 into
            // a factor of 1.0, and -100 into 0, which is gray.
            trSat = trSat + 100f;
            if (bmp == null) return;

            if (useSetG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

            ImageAttributes imageAttrs = new ImageAttributes();
            QColorMatrix colorTransform = new QColorMatrix();
            colorTransform.RotateHue(trHue);
            colorTransform.SetSaturation2(trSat / 100.0f);
            colorTransform.SetBrightness(trBri / 100.0f);

            imageAttrs.SetColorMatrix(colorTransform.ToColorMatrix());

            Rectangle rcBounds = new Rectangle(0, 0, bmp.Width, bmp.Height);

            g.DrawImage(bmp, rcBounds, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imageAttrs);
        }

        /// <summary>
        /// useGDI draws through a colour matrix; otherwise every pixel goes through TransformVector
        /// with clamping to 0..255.
        /// </summary>
        public Bitmap UpdateImageHue(Bitmap bmp, float trHue, float trSat, float trBri, bool useGDI = true, bool useSetG = true)
        {
            trSat = trSat + 100f;
            Bitmap rt = null;

            if (bmp == null) return rt;

            if (useGDI)
            {
                ImageAttributes imageAttrs = new ImageAttributes();
                QColorMatrix colorTransform = new QColorMatrix();
                colorTransform.RotateHue(trHue);
                colorTransform.SetSaturation2(trSat / 100.0f);
                colorTransform.SetBrightness(trBri / 100.0f);

                imageAttrs.SetColorMatrix(colorTransform.ToColorMatrix());

                rt = new Bitmap(bmp.Width, bmp.Height);

                using (Graphics g = Graphics.FromImage(rt))
                {
                    if (useSetG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

                    Rectangle rcBounds = new Rectangle(0, 0, bmp.Width, bmp.Height);

                    g.DrawImage(bmp, rcBounds, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imageAttrs);
                }
            }
            else
            {
                rt = (Bitmap)bmp.Clone();

                QColorMatrix colorTransform = new QColorMatrix();
                colorTransform.RotateHue(trHue);
                colorTransform.SetSaturation2(trSat / 100.0f);
                colorTransform.SetBrightness(trBri / 100.0f);

                for (int x = 0; x < rt.Width; x++)
                {
                    for (int y = 0; y < rt.Height; y++)
                    {
                        Color c = rt.GetPixel(x, y);

                        c = QColorMatrix.Vector2Color(colorTransform.TransformVector(QColorMatrix.Color2Vector(c), true));
                        rt.SetPixel(x, y, c);
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// GDI GetPixel returns COLORREF in 0x00BBGGRR order, so red is the low byte.
        /// </summary>
        private System.Drawing.Color GetPixel(Graphics g, int x, int y)
        {
            int p;
            IntPtr hdc = g.GetHdc();
            p = (int)GetPixel(hdc, x, y);
            g.ReleaseHdc(hdc);

            return System.Drawing.Color.FromArgb(255, p & 0xff, (p & 0xff00) >> 8, (p & 0xff0000) >> 16);
        }

        public System.Drawing.Color GetPixel(System.Drawing.Bitmap bmp, int x, int y)
        {
            // Coordinates outside the bitmap return Color.Empty instead of throwing.
            if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
            {
                return bmp.GetPixel(x, y);
            }
            else
            {
                return System.Drawing.Color.Empty;
            }
        }

        public float GetPixelAvg(System.Drawing.Bitmap bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    return (c.R + c.G + c.B) / 3f;
                }
            }
            catch
            {
                ;
            }

            return 0;
        }

        public float GetPixelAvgR(System.Drawing.Bitmap bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    return c.R;
                }
            }
            catch
            {
                ;
            }

            return 0;
        }

        public float GetPixelAvgG(System.Drawing.Bitmap bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    return c.G;
                }
            }
            catch
            {
                ;
            }

            return 0;
        }

        public float GetPixelAvgB(System.Drawing.Bitmap bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    return c.B;
                }
            }
            catch
            {
                ;
            }

            return 0;
        }

        public double GetPixelAvg(System.Drawing.Bitmap bmp, System.Drawing.Rectangle rect)
        {
            return GetPixelAvg(bmp, rect.Left, rect.Top, rect.Width, rect.Height);
        }

        public double GetPixelAvg(System.Drawing.Bitmap bmp, int tx, int ty, int twidth, int theight)
        {
            if (bmp == null) return 0;

            BitmapData srcData = bmp.LockBits(
            new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            int stride = srcData.Stride;
            IntPtr Scan0 = srcData.Scan0;

            int totalcount = 0;
            int AvgCount = 0;
            int maxvalue = 0;

            unsafe
            {
                byte* p = (byte*)(void*)Scan0;

                for (int y = ty; y < ty + theight; ++y)
                {
                    for (int x = tx; x < tx + twidth; ++x)
                    {
                        for (int color = 0; color < 3; color++)
                        {
                            try
                            {
                                int byteIndex = (y * stride) + (x * 4) + color;

                                byte result = p[byteIndex];
                                totalcount += result;
                                AvgCount++;

                                maxvalue = Math.Max(maxvalue, (int)result);
                            }
                            catch
                            {
                                ;
                            }
                        }
                    }
                }
            }

            bmp.UnlockBits(srcData);

            double avg = (double)totalcount / (double)(AvgCount);
            return avg;
        }

        ///         AForge UnmanagedImage

        public System.Drawing.Color GetPixel(AForge.Imaging.UnmanagedImage bmp, int x, int y)
        {
            if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
            {
                return bmp.GetPixel(x, y);
            }
            else
            {
                return System.Drawing.Color.Empty;
            }
        }

        public float GetPixelAvg(AForge.Imaging.UnmanagedImage bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    return (c.R + c.G + c.B) / 3f;
                }
            }
            catch
            {
                ;
            }

            return 0;
        }

        public float GetPixelAvgR(AForge.Imaging.UnmanagedImage bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    return c.R;
                }
            }
            catch
            {
                ;
            }

            return 0;
        }

        public float GetPixelAvgG(AForge.Imaging.UnmanagedImage bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    return c.G;
                }
            }
            catch
            {
                ;
            }

            return 0;
        }

        public float GetPixelAvgB(AForge.Imaging.UnmanagedImage bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    return c.B;
                }
            }
            catch
            {
                ;
            }

            return 0;
        }

        public double GetPixelAvg(AForge.Imaging.UnmanagedImage bmp, System.Drawing.Rectangle rect)
        {
            return GetPixelAvg(bmp, rect.Left, rect.Top, rect.Width, rect.Height);
        }

        public double GetPixelAvg(AForge.Imaging.UnmanagedImage bmp, int tx, int ty, int twidth, int theight)
        {
            if (bmp == null) return 0;

            int totalcount = 0;
            int AvgCount = 0;
            int maxvalue = 0;

            for (int y = ty; y < ty + theight; ++y)
            {
                for (int x = tx; x < tx + twidth; ++x)
                {
                    System.Drawing.Color c = bmp.GetPixel(x, y);
                    int vv = (int)((c.R + c.G + c.B) / 3.0f);
                    totalcount += vv;
                    AvgCount++;

                    maxvalue = Math.Max(maxvalue, vv);
                }
            }

            double avg = (double)totalcount / (double)(AvgCount);
            return avg;
        }

        /// <summary>
        /// Bytes per pixel for the common formats; any other format is treated as 4.
        /// </summary>
        public int GetColorCount(System.Drawing.Imaging.BitmapData bmp)
        {
            int colorCount = 4;

            switch (bmp.PixelFormat)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    colorCount = 2;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    colorCount = 3;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    colorCount = 4;
                    break;
            }

            return colorCount;
        }

        /// <summary>
        /// Averages all colorCount bytes of the pixel, so for 32-bit formats the alpha byte is part
        /// of the average.
        /// </summary>
        public float GetPixelAvg(System.Drawing.Imaging.BitmapData bmp, int x, int y)
        {
            if (bmp == null) return 0;

            try
            {
                if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                {
                    int colorCount = GetColorCount(bmp);

                    int stride = bmp.Stride;

                    unsafe
                    {
                        byte* ptr = (byte*)(void*)bmp.Scan0;

                        float totalColors = 0;

                        for (int k = 0; k < colorCount; k++) totalColors += ptr[y * stride + x * colorCount + k];

                        return (float)totalColors / colorCount;
                    }
                }
            }
            catch
            {
                ;
            }

            return 0;
        }
        
        public double GetPixelAvg(System.Drawing.Imaging.BitmapData bmp, System.Drawing.Rectangle rect)
        {
            return GetPixelAvg(bmp, rect.Left, rect.Top, rect.Width, rect.Height);
        }

        /// <summary>
        /// The caller must keep the BitmapData locked and keep the rectangle inside it; nothing
        /// here checks bounds. An empty rectangle gives 0/0, which is NaN.
        /// </summary>
        public double GetPixelAvg(System.Drawing.Imaging.BitmapData bmp, int tx, int ty, int twidth, int theight)
        {
            if (bmp == null) return 0;

            int colorCount = GetColorCount(bmp);
            float totalavg = 0;
            int AvgCount = 0;
            float maxvalue = 0;

            int stride = bmp.Stride;

            unsafe
            {
                byte* ptr = (byte*)(void*)bmp.Scan0;

                for (int y = ty; y < ty + theight; ++y)
                {
                    for (int x = tx; x < tx + twidth; ++x)
                    {
                        float y1 = 0;

                        for (int k = 0; k < colorCount; k++) y1 += ptr[y * stride + x * colorCount + k];

                        float y2 = y1 / colorCount;
                        totalavg += y2;
                        AvgCount++;

                        maxvalue = (float)Math.Max(maxvalue, y2);
                    }
                }
            }

            double avg = (double)totalavg / AvgCount;
            return avg;
        }

        /// <summary>
        /// Clips the rectangle to 0..tSize: negative Left/Top trims the width/height, and an
        /// overflowing Right/Bottom is cut back. A rectangle lying fully outside can end with zero
        /// or negative size.
        /// </summary>
        public System.Drawing.Rectangle CheckRectOver(System.Drawing.Rectangle source, System.Drawing.Size tSize)
        {
            System.Drawing.Rectangle retRect = source;

            if (retRect.Left < 0)
            {
                retRect = new System.Drawing.Rectangle(0, retRect.Top, retRect.Width + retRect.Left, retRect.Height);
            }

            if (retRect.Top < 0)
            {
                retRect = new System.Drawing.Rectangle(retRect.Left, 0, retRect.Width, retRect.Height + retRect.Top);
            }

            if (retRect.Right > tSize.Width)
            {
                retRect = new System.Drawing.Rectangle(retRect.Left, retRect.Top, tSize.Width - retRect.Left, retRect.Height);
            }

            if (retRect.Bottom > tSize.Height)
            {
                retRect = new System.Drawing.Rectangle(retRect.Left, retRect.Top, retRect.Width, tSize.Height - retRect.Top);
            }

            return retRect;
        }

        public Bitmap CopyBitmapArea(Bitmap srcBitmap, System.Drawing.Rectangle section, PixelFormat pp)
        {
            System.Drawing.Rectangle newSize;

            try
            {
                newSize = new System.Drawing.Rectangle(section.X, section.Y, section.Width, section.Height);
                newSize = CheckRectOver(newSize, srcBitmap.Size);

                return srcBitmap.Clone(newSize, pp);
            }
            catch
            {
                ;
            }

            return null;
        }

        /// <summary>
        /// Clone cannot take an area starting at a negative position, so such areas are drawn onto
        /// a new bitmap instead; the uncovered part stays transparent.
        /// </summary>
        public Bitmap CopyBitmapArea(Bitmap srcBitmap, RectangleF section, PixelFormat pp)
        {
            //-- 영역이 음수인 경우에는 새 비트맵에 그려서 복사한다.
            try
            {
                if (section.Left < 0 || section.Top < 0)
                {
                    Bitmap outb = new Bitmap((int)Math.Ceiling(section.Width), (int)Math.Ceiling(section.Height), pp);
                    Graphics outg = Graphics.FromImage(outb);

                    Var.RenderOption(outg, RenderTypes.UsingVelraniaSetting);
                    outg.DrawImage(srcBitmap, (float)0, (float)0, section, GraphicsUnit.Pixel);
                    outg.Dispose();

                    return outb;
                }

                return srcBitmap.Clone(section, pp);
            }
            catch
            {
                ;
            }

            return null;
        }

        /// <summary>
        /// The screen DC is released right after the read; the COLORREF byte order is swapped into
        /// R, G, B.
        /// </summary>
        public Color GetScreenPixel(int screenX, int ScreenY)
        {
            IntPtr hDC = API.GetDC(IntPtr.Zero);
            int pixel = API.GetPixel(hDC, screenX, ScreenY);
            API.ReleaseDC(IntPtr.Zero, hDC);
            Color rt = Color.FromArgb((pixel & 0xff), (pixel & 0xff00) >> 8, (pixel & 0xff0000) >> 16);

            return rt;
        }

        public float GetScreenPixelAvg(int screenX, int ScreenY)
        {
            Color cc = Color.FromArgb(API.GetPixel(API.GetWindowDC(IntPtr.Zero), screenX, ScreenY));
            return (cc.R + cc.G + cc.B) / 3f;
        }

        /// <summary>
        /// Rotates the bitmap in place and returns the same instance. Flipping both ways equals a
        /// 180-degree turn, and the rotation runs after the flip.
        /// </summary>
        public Bitmap RotateImage(Bitmap bmp, bool FlipRotateVertical, bool FlipRotateHorizontal, FlipRotateMode FlipRotate)
        {
            if (FlipRotateVertical & FlipRotateHorizontal)
            {
                bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }
            else if (FlipRotateVertical)
            {
                bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
            }
            else if (FlipRotateHorizontal)
            {
                bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }

            switch (FlipRotate)
            {
                case FlipRotateMode.None:
                    break;
                case FlipRotateMode.Rotate90:
                    bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case FlipRotateMode.Rotate180:
                    bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case FlipRotateMode.Rotate270:
                    bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }

            return bmp;
        }

        public Image RotateImage(Image bmp, bool FlipRotateVertical, bool FlipRotateHorizontal, FlipRotateMode FlipRotate)
        {
            Image rt = bmp;

            if (FlipRotateVertical & FlipRotateHorizontal)
            {
                rt.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }
            else if (FlipRotateVertical)
            {
                rt.RotateFlip(RotateFlipType.Rotate180FlipX);
            }
            else if (FlipRotateHorizontal)
            {
                rt.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }

            switch (FlipRotate)
            {
                case FlipRotateMode.None:
                    break;
                case FlipRotateMode.Rotate90:
                    rt.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case FlipRotateMode.Rotate180:
                    rt.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case FlipRotateMode.Rotate270:
                    rt.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }

            return rt;
        }

        /// <summary>
        /// Flips and rotates a copy of the file and saves it to MakeFileName; the source stays
        /// locked only inside the using block.
        /// </summary>
        public bool RoateImage(string SourceFileName, string MakeFileName, bool FlipRotateVertical, bool FlipRotateHorizontal, FlipRotateMode FlipRotate)
        {
            bool rt = false;

            using (Image t1 = Image.FromFile(SourceFileName))
            {
                using (Bitmap bmp = new Bitmap(t1))
                {
                    if (FlipRotateVertical & FlipRotateHorizontal)
                    {
                        bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                    else if (FlipRotateVertical)
                    {
                        bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                    }
                    else if (FlipRotateHorizontal)
                    {
                        bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    }

                    switch (FlipRotate)
                    {
                        case FlipRotateMode.None:
                            break;
                        case FlipRotateMode.Rotate90:
                            bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            break;
                        case FlipRotateMode.Rotate180:
                            bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            break;
                        case FlipRotateMode.Rotate270:
                            bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            break;
                    }

                    iasm.File.CreateDirectory(MakeFileName);
                    SaveImage(MakeFileName, bmp);
                }
            }

            return rt;
        }

        /// <summary>
        /// Bounding size of a w x h image rotated by angle; 100x50 at 90 degrees gives 50x100. The
        /// angle is first brought into -180..180.
        /// </summary>
        public Size RotateImageSize(int bmpHeight, int bmpWidth, float angle)
        {
            angle = angle % 360;
            if (angle > 180) angle -= 360;

            // Calculate canvas size.
            var sin = (float)Math.Abs(Math.Sin(angle * Math.PI / 180));
            var cos = (float)Math.Abs(Math.Cos(angle * Math.PI / 180));
            var newwidth = sin * bmpHeight + cos * bmpWidth;
            var newheight = sin * bmpWidth + cos * bmpHeight;
            var xshift = 0f;
            var yshift = 0f;

            // Calculate shift.
            if (angle > 0)
            {
                if (angle <= 90) xshift = sin * bmpHeight;
                else
                {
                    xshift = newwidth;
                    yshift = newheight - sin * bmpWidth;
                }
            }
            else
            {
                if (angle >= -90) yshift = sin * bmpWidth;
                else
                {
                    xshift = newwidth - sin * bmpHeight;
                    yshift = newheight;
                }
            }

            System.Drawing.Size newSize = new System.Drawing.Size((int)(newwidth), (int)(newheight));

            return newSize;
        }

        /// <summary>
        /// Rotates into a canvas large enough for the whole image; xshift/yshift move the rotated
        /// image back into positive coordinates.
        /// </summary>
        public Bitmap RotateImage(Bitmap bmp, float angle, Color bkColor, bool useSetG = true)
        {
            angle = angle % 360;
            if (angle > 180) angle -= 360;

            System.Drawing.Imaging.PixelFormat imgformat = System.Drawing.Imaging.PixelFormat.Undefined;
            // A transparent background needs an alpha format, so 32bppArgb is forced; otherwise
            // the source format is kept.
            if (bkColor == Color.Transparent)
            {
                imgformat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            }
            else
            {
                imgformat = bmp.PixelFormat;
            }

            // Calculate canvas size.
            var sin = (float)Math.Abs(Math.Sin(angle * Math.PI / 180));
            var cos = (float)Math.Abs(Math.Cos(angle * Math.PI / 180));
            var newwidth = sin * bmp.Height + cos * bmp.Width;
            var newheight = sin * bmp.Width + cos * bmp.Height;
            var xshift = 0f;
            var yshift = 0f;

            // Calculate shift.
            if (angle > 0)
            {
                // For 0 < angle <= 90 the top-left corner swings left by sin*height, so the
                // drawing is shifted right by that amount.
                if (angle <= 90) xshift = sin * bmp.Height;
                else
                {
                    xshift = newwidth;
                    yshift = newheight - sin * bmp.Width;
                }
            }
            else
            {
                if (angle >= -90) yshift = sin * bmp.Width;
                else
                {
                    xshift = newwidth - sin * bmp.Height;
                    yshift = newheight;
                }
            }

            Bitmap returnBitmap = new Bitmap((int)newwidth, (int)newheight, imgformat);

            Graphics g = Graphics.FromImage(returnBitmap);

            if (useSetG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

            // 배경색
            // fill in the transparency color
            g.Clear(bkColor);

            // set the offset
            g.TranslateTransform(xshift, yshift);

            // rotate
            g.RotateTransform(angle);

            // set interpolation
            g.InterpolationMode = InterpolationMode.HighQualityBilinear; 

            // blt image
            g.DrawImageUnscaled(bmp, 0, 0);
            g.Dispose();

            return returnBitmap;
        }

        public Bitmap RotateImage(System.Drawing.Image bmp, float angle, Color bkColor, bool useSetG = true)
        {
            Bitmap bm = new Bitmap(bmp);
            Bitmap rets = RotateImage(bm, angle, bkColor, useSetG);
            bm.Dispose();

            return rets;
        }

        /// <summary>
        /// Rotates about the centre while keeping the original size, so the corners are cut off.
        /// </summary>
        public Bitmap RotateImage(Bitmap img, float rotationAngle, bool useSetG = true)
        {
            Bitmap bmp = new Bitmap(img.Width, img.Height);
            Graphics gfx = Graphics.FromImage(bmp);
            if (useSetG) Var.RenderOption(gfx, RenderTypes.UsingVelraniaSetting);
            gfx.TranslateTransform((float)bmp.Width / 2, (float)bmp.Height / 2);
            gfx.RotateTransform(rotationAngle);
            gfx.TranslateTransform(-(float)bmp.Width / 2, -(float)bmp.Height / 2);
            gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gfx.DrawImage(img, new System.Drawing.Point(0, 0));
            gfx.Dispose();
            return bmp;
        }

        public Image RotateImage(Image img, float rotationAngle, bool useSetG = true)
        {
            Bitmap bmp = new Bitmap(img.Width, img.Height);
            Graphics gfx = Graphics.FromImage(bmp);
            if (useSetG) Var.RenderOption(gfx, RenderTypes.UsingVelraniaSetting);
            gfx.TranslateTransform((float)bmp.Width / 2, (float)bmp.Height / 2);
            gfx.RotateTransform(rotationAngle);
            gfx.TranslateTransform(-(float)bmp.Width / 2, -(float)bmp.Height / 2);
            gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gfx.DrawImage(img, new System.Drawing.Point(0, 0));
            gfx.Dispose();
            return bmp;
        }

        public Image RotateImage(Image img, int W, int H, float rotationAngle, bool useSetG = true)
        {
            Bitmap bmp = new Bitmap(W, H);
            Graphics gfx = Graphics.FromImage(bmp);
            if (useSetG) Var.RenderOption(gfx, RenderTypes.UsingVelraniaSetting);
            gfx.TranslateTransform((float)bmp.Width / 2, (float)bmp.Height / 2);
            gfx.RotateTransform(rotationAngle);
            gfx.TranslateTransform(-(float)bmp.Width / 2, -(float)bmp.Height / 2);
            gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gfx.DrawImage(img, new System.Drawing.Point(0, 0));
            gfx.Dispose();
            return bmp;
        }

        /// <summary>
        /// Copies section of the source, scaled into a new bitmap of section size, rounded down to
        /// whole pixels.
        /// </summary>
        public Bitmap CopyBitmap(Bitmap srcBitmap, RectangleF section, bool useHighG = true, PixelFormat format = PixelFormat.Format32bppArgb)
        {
            // Create the new bitmap and associated graphics object
            Bitmap bmp = new Bitmap((int)section.Width, (int)section.Height, format);
            Graphics g = Graphics.FromImage(bmp);
            if(useHighG) Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

            g.DrawImage(srcBitmap, new RectangleF(0, 0, bmp.Width, bmp.Height), section, GraphicsUnit.Pixel);

            // Clean up
            g.Dispose();

            // Return the bitmap
            return bmp;
        }

        public Bitmap CopyBitmap(Bitmap srcBitmap)
        {
            Bitmap b = new Bitmap(srcBitmap.Width, srcBitmap.Height, srcBitmap.PixelFormat);
            Graphics g = Graphics.FromImage(b);

            g.DrawImage(srcBitmap, 0, 0);
            g.Dispose();

            return b;
        }

        public Bitmap CopyBitmap(Bitmap srcBitmap, PixelFormat pp)
        {
            Bitmap b = new Bitmap((int)Math.Ceiling((decimal)srcBitmap.Width), (int)Math.Ceiling((decimal)srcBitmap.Height), pp);
            Graphics g = Graphics.FromImage(b);
            Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, srcBitmap.Width, srcBitmap.Height);

            g.DrawImage(srcBitmap, rect, rect, GraphicsUnit.Pixel);
            g.Dispose();

            return b;
        }

        public Bitmap CopyBitmap(Bitmap srcBitmap, SizeF newSize, PixelFormat pp)
        {
            RectangleF dim = new RectangleF(0, 0, (float)newSize.Width, (float)newSize.Height);
            Bitmap b = new Bitmap((int)Math.Ceiling((decimal)dim.Width), (int)Math.Ceiling((decimal)dim.Height), pp);
            
            Graphics g = Graphics.FromImage(b);
            
            Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

            RectangleF dim2 = new RectangleF(0, 0, (float)srcBitmap.Width, (float)srcBitmap.Height);

            g.DrawImage(srcBitmap, dim, dim2, GraphicsUnit.Pixel);
            g.Dispose();

            return b;
        }

        /// <summary>
        /// BitBlt from the source Graphics' HDC; both HDCs must be released before either Graphics
        /// is used again.
        /// </summary>
        public Bitmap GraphicsToBitmap(Graphics g, Rectangle bounds, bool useSetG = false, PixelFormat format = PixelFormat.Format32bppArgb)
        {
            Bitmap returnBitmap = new Bitmap(bounds.Width, bounds.Height, format);
            
            using (Graphics returnGraphics = Graphics.FromImage(returnBitmap))
            {
                if(useSetG) Var.RenderOption(returnGraphics, RenderTypes.UsingVelraniaSetting);

                IntPtr hSrcDC = g.GetHdc();
                IntPtr hDC = returnGraphics.GetHdc();

                API.BitBlt(hDC, 0, 0, returnBitmap.Width, returnBitmap.Height, hSrcDC, bounds.Left, bounds.Top, 0x00CC0020);

                g.ReleaseHdc(hSrcDC);
                returnGraphics.ReleaseHdc(hDC);
            }

            return returnBitmap;
        }

        public Bitmap GraphicsToBitmap(Graphics g, System.Drawing.Size bounds, bool useSetG = false, PixelFormat format = PixelFormat.Format32bppArgb)
        {
            Bitmap returnBitmap = new Bitmap(bounds.Width, bounds.Height, format);
            
            using (Graphics returnGraphics = Graphics.FromImage(returnBitmap))
            {
                if(useSetG) Var.RenderOption(returnGraphics, RenderTypes.UsingVelraniaSetting);

                IntPtr hSrcDC = g.GetHdc();
                IntPtr hDC = returnGraphics.GetHdc();

                API.BitBlt(hDC, 0, 0, returnBitmap.Width, returnBitmap.Height, hSrcDC, 0, 0, 0x00CC0020);

                g.ReleaseHdc(hSrcDC);
                returnGraphics.ReleaseHdc(hDC);
            }

            return returnBitmap;
        }

        // 8BppPixelIndexed 이미지로부터 Bitmap에 복사한 뒤 grayPalette를 입혀준다.
        public Bitmap MakeBitmapFromRawByte(int width, int height, Byte[] bytes, bool DoGrayPallette = true, bool ShowError = false)
        {
            Bitmap destinationImage = null;

            try
            {
                destinationImage = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                BitmapData bmData = destinationImage.LockBits(new Rectangle(0, 0, destinationImage.Width, destinationImage.Height), ImageLockMode.WriteOnly, destinationImage.PixelFormat);
                
                System.Runtime.InteropServices.Marshal.Copy(bytes, 0, bmData.Scan0, bytes.Length);

                destinationImage.UnlockBits(bmData);
            }
            catch (Exception ex)
            {
                if (ShowError) System.Windows.Forms.MessageBox.Show(ExtensionObject.ToTrim(ex, ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            if (DoGrayPallette && destinationImage != null) SetGrayScalePalette(destinationImage);

            return destinationImage;
        }

        /// <summary>
        /// The gray palette is built once, from the first image's palette, and then reused for
        /// every later image.
        /// </summary>
        public void SetGrayScalePalette(Bitmap image)
        {
            if (grayPalette == null)
            {
                grayPalette = image.Palette;

                for (int i = 0; i < 256; i++)
                {
                    grayPalette.Entries[i] = Color.FromArgb(i, i, i);
                }
            }

            image.Palette = grayPalette;
        }


        /// <summary>
        /// Writes a scaled cache copy named FileHeader + x + "@" + name. x = 0 means fit into
        /// xZeroLimit, and other values scale by x/10, so 5 gives half size.
        /// </summary>
        public bool MakeThumbImage(string curFile, string FileHeader, System.Drawing.Image bmp, int x, bool SkipExist, int THUMBQUALITY = 100, string ForcedCachePath = "", int xZeroLimit = 50, string TransExt = "", string TransExtRealImage = "")
        {
            bool rt = false;

            TransExt = ExtensionString.RemoveLeft(TransExt, ".");
            string ext = ExtensionString.ToTrimLower(iasm.File.GetFileExtension(curFile, true));

            string scp = iasm.File.GetFilePath(curFile);
            if (ForcedCachePath != "") scp = ForcedCachePath;
            string item = iasm.File.GetFileName(curFile);
            string itempath = "";

            // With TransExt the extension of the cache file is replaced, for example so that sound
            // files get a picture extension.
            if (TransExt != "") // Minfo.. waves mp3 등 음악파일은 필수로 jpg 화 시킨다. 
            {
                itempath = scp + FileHeader + x.ToString() + "@" + iasm.File.GetFileOnlyName(item) + "." + TransExt;
            }
            else
            {
                itempath = scp + FileHeader + x.ToString() + "@" + item;
            }

            // ------------ 이미 캐시 파일로 복제가 되어 있다면 복제 하지 않는다.
            if (SkipExist && iasm.File.FileExist(itempath, true)) return rt;
                        
            // ------------ 디렉토리를 생성.
            iasm.File.CreateDirectory(curFile);

            // ------------ 확대, 축소 설정을 한다.
            float hhorgh = bmp.Width;
            float vvergh = bmp.Height;

            Image nb = null;

            if (x == 0)
            {
                //-- 무조건 xZeroLimit 사이즈로 축소.
                System.Windows.Size nzsize = iasm.Picture.RatioSize(xZeroLimit, xZeroLimit, hhorgh, vvergh);

                try
                {
                    nb = ResizeBitmap(bmp, (int)nzsize.Width, (int)nzsize.Height, 0, 0, true, true);
                    iasm.DoEvents(false);
                }
                catch (Exception ee)
                {
                }
            }
            else
            {
                // 15 gives 1.5 times the original size; the factor is not capped.
                float n = x / 10f;

                try
                {
                    nb = ResizeBitmap(bmp, (int)(hhorgh * n), (int)(vvergh * n), 0, 0, true, true);
                    iasm.DoEvents(false);
                }
                catch (Exception ee)
                {
                    
                }
            }

            if (nb != null)
            {
                try
                {
                    iasm.File.DeleteFile(itempath);
                }
                catch (Exception ee)
                {
                }

                iasm.Picture.SaveImage(itempath, nb, THUMBQUALITY, TransExtRealImage);

                nb.Dispose();
                nb = null;
            }

            // ----------------------< 결과

            if (itempath != "" && iasm.File.FileExist(itempath, true))
            {
                rt = true;
            }

            return rt;
        }

        /// <summary>
        /// Tiles the text over a copy of the bitmap, row by row from (xStart, yStart). includeLAST
        /// also draws the tile that crosses the right or bottom edge.
        /// </summary>
        public Bitmap WaterMarkApplyMany(Bitmap bitmap, string waterMarkText, string fontName, System.Drawing.FontStyle fontStyle, float FontSize, System.Drawing.Color color, System.Drawing.Color BGcolor, byte alpha, int xStart = 10, int yStart = 10, int xSpace = 30, int ySpace = 30, bool includeLAST = true, WaterMarkTextColorSwitch colorSwitch = WaterMarkTextColorSwitch.ForeBackSwitch, System.Drawing.Bitmap cenMark=null, float cenMarkPercent = 30, System.Drawing.Color borderColor = new System.Drawing.Color())
        {
            color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(alpha), color);
            bool useBG = true;
            // An empty background colour means no shadow is drawn; the check must come before
            // FromArgb, because FromArgb makes the colour non-empty.
            if (BGcolor.IsEmpty) useBG = false;
            BGcolor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(alpha), BGcolor);

            // 원본 이미지를 메모리로 복제함
            System.Drawing.Bitmap newbitmap = new System.Drawing.Bitmap(bitmap);

            // 이미지 그래픽스
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(newbitmap);

            if(!borderColor.IsEmpty)
            {
                System.Windows.Forms.ButtonBorderStyle clw = System.Windows.Forms.ButtonBorderStyle.Solid;
                int clw2 = 1;
                System.Windows.Forms.ControlPaint.DrawBorder(graphics, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    borderColor, clw2, clw, borderColor, clw2, clw, borderColor, clw2, clw, borderColor, clw2, clw);
            }

            Var.RenderOption(graphics, RenderTypes.UsingVelraniaSetting);

            Font font = new Font(fontName, FontSize, fontStyle);
            Font font2 = new Font(fontName, FontSize, fontStyle);

            //폰트 크기를 계산함
            SizeF fontSize = graphics.MeasureString(waterMarkText, font);

            //필압을 정함
            SolidBrush r = new SolidBrush(color);
            SolidBrush r2 = new SolidBrush(BGcolor);

            //워터마크 시작 y 좌표 지정
            float y;

            //워터마크 텍스트를 그려서 새로운 이미지를 만듬
            y = yStart;

            while (true)
            {
                // Without includeLAST, a row is started only if it fits fully.
                if (!includeLAST && y + fontSize.Height + ySpace > bitmap.Height)
                {
                    break;
                }

                int cnt = 0;
                float x = xStart;

                while (true)
                {
                    if (!includeLAST && x + fontSize.Width + xSpace > bitmap.Width)
                    {
                        break;
                    }


                    // ForeBackSwitchSet swaps the text and shadow brushes on every other tile;
                    // ForeBackSwitch only alternates the text colour.
                    if (colorSwitch == WaterMarkTextColorSwitch.ForeBackSwitchSet)
                    {
                        if (cnt % 2 == 0)
                        {
                            // The shadow is drawn 0.1 px off the text, under it.
                            if(useBG) graphics.DrawString(waterMarkText, font, r2, new System.Drawing.PointF((float)x + 0.1f, y + 0.1f));
                            graphics.DrawString(waterMarkText, font, r, new System.Drawing.PointF((float)x, y));
                        }
                        else
                        {
                            if (useBG) graphics.DrawString(waterMarkText, font, r, new System.Drawing.PointF((float)x + 0.1f, y + 0.1f));
                            graphics.DrawString(waterMarkText, font, r2, new System.Drawing.PointF((float)x, y));
                        }
                    }
                    else if (colorSwitch == WaterMarkTextColorSwitch.ForeBackSwitch)
                    {
                        if (cnt % 2 == 0)
                        {
                            graphics.DrawString(waterMarkText, font, r, new System.Drawing.PointF((float)x, y));
                        }
                        else
                        {
                            graphics.DrawString(waterMarkText, font, r2, new System.Drawing.PointF((float)x, y));
                        }
                    }
                    else
                    {
                        if(useBG) graphics.DrawString(waterMarkText, font, r2, new System.Drawing.PointF((float)x + 0.1f, y + 0.1f));
                        graphics.DrawString(waterMarkText, font, r, new System.Drawing.PointF((float)x, y));
                    }

                    if (includeLAST && x + fontSize.Width + xSpace > bitmap.Width)
                    {
                        break;
                    }
                    cnt++;
                    x += fontSize.Width + xSpace;
                }

                if (includeLAST && y + fontSize.Height + ySpace > bitmap.Height)
                {
                    break;
                }

                //Y 값을 증가시킴
                y += fontSize.Height + ySpace;
            }

            if(cenMark!=null)
            {
                //워터마크 중앙 이미지 그리기

                float mx, my;

                // The centre mark's width is cenMarkPercent of the bitmap width, and its height
                // keeps the mark's aspect; 30 on an 800 px image gives 240 px.
                mx = (float)bitmap.Width * cenMarkPercent / 100.0f;
                my = (float)mx * cenMark.Height / cenMark.Width;

                graphics.DrawImage(cenMark, new RectangleF((bitmap.Width - mx) / 2.0f, (bitmap.Height - my) / 2.0f, mx, my), new RectangleF(0, 0, cenMark.Width, cenMark.Height), GraphicsUnit.Pixel);
            }

            return newbitmap;
        }

        /// <summary>
        /// Draws one diagonal watermark along the image's diagonal, at the largest size from
        /// maxFontSize down that still fits.
        /// </summary>
        public Bitmap WaterMarkApplyOne(Bitmap bitmap, string waterMarkText, string fontName, int maxFontSize, System.Drawing.FontStyle fontStyle, System.Drawing.Color color, System.Drawing.Color BGcolor, byte alpha)
        {
            color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(alpha), color);
            BGcolor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(alpha), BGcolor);

            // 원본 이미지를 메모리로 복제함
            System.Drawing.Bitmap newbitmap = new System.Drawing.Bitmap(bitmap);

            //이미지 그래픽스
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(newbitmap);

            //비율대로 회전각을 구함
            double rotateAngle = (double)bitmap.Height / (double)bitmap.Width;
            // ca is the diagonal angle in degrees; a 4:3 image gives about 36.87.
            double ca = System.Math.Atan(rotateAngle) * (180 / System.Math.PI);
            double distance = System.Math.Sqrt(System.Convert.ToInt32(bitmap.Height) * System.Convert.ToInt32(bitmap.Height) + System.Convert.ToInt32(bitmap.Width) * System.Convert.ToInt32(bitmap.Width)) / 2;
            System.Drawing.StringFormat format2 = new System.Drawing.StringFormat();
            format2.Alignment = System.Drawing.StringAlignment.Center;
            format2.LineAlignment = System.Drawing.StringAlignment.Center;
            System.Drawing.Font font = new System.Drawing.Font(fontName, maxFontSize, fontStyle);
            int fontSize;

            for (fontSize = maxFontSize; fontSize > 0; fontSize--)
            {
                //차차 작은 폰트 크기를 만들어 싸이즈 계산
                font = new System.Drawing.Font(fontName, fontSize, fontStyle);
                System.Drawing.SizeF strlen = graphics.MeasureString(waterMarkText, font, int.MaxValue);
                //font 높이와 넓이
                double sinus = System.Math.Sin((ca * (System.Math.PI / 180)));
                double cosinus = System.Math.Cos((ca * (System.Math.PI / 180)));
                double Xaxis = sinus * strlen.Width;
                double Yaxis = cosinus * strlen.Height;
                double Xaxis2 = sinus * strlen.Height;
                double Yaxis2 = cosinus * strlen.Width;

                //워터마크 텍스트가 이미지 높이와 넓이 보다 작으면 워터마크 텍스트의 크기를 확정하고 루프를 벗어남
                if ((Xaxis + Yaxis) < bitmap.Height && (Xaxis2 + Yaxis2) < bitmap.Width)
                {
                    break;
                }
            }

            //안티 얼리어싱 해줌
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            //회전각만큼 회전시킴
            graphics.RotateTransform((float)ca);

            //워터마크 텍스트를 그려서 새로운 이미지를 만듬
            graphics.DrawString(waterMarkText, font, new System.Drawing.SolidBrush(BGcolor), new System.Drawing.Point((int)(distance) + 2, 2), format2);
            // Drawn at half the diagonal length along the rotated x axis, which is the image
            // centre; the shadow sits 2 px offset.
            graphics.DrawString(waterMarkText, font, new System.Drawing.SolidBrush(color), new System.Drawing.Point((int)(distance), 0), format2);

            return newbitmap;
        }

        /// <summary>
        /// 8-bit conversion by a GIF round trip, which lets the encoder pick the palette.
        /// </summary>
        private Bitmap ConvertColor8bitDept(System.Drawing.Image img)
        {
            MemoryStream memStream = new MemoryStream();
            img.Save(memStream, ImageFormat.Gif);
            memStream.Position = 0;

            return new Bitmap(memStream);
        }

        /// <summary>
        /// 24-bit only: each pixel is mapped to the closest entry of the destination's default
        /// palette, and results are cached by colour.
        /// </summary>
        private Bitmap ConvertTo8bppFormat(Bitmap bmpSource)
        {
            int imageWidth = bmpSource.Width;
            int imageHeight = bmpSource.Height;

            Bitmap bmpDest = null;
            BitmapData bmpDataDest = null;
            BitmapData bmpDataSource = null;

            // The table is sized for about 1M entries with a load factor of 1.0, so it rarely
            // grows.
            Hashtable m_knownColors = new Hashtable((int)Math.Pow(2, 20), 1.0f);

            try
            {
                bmpDest = new Bitmap(imageWidth, imageHeight, PixelFormat.Format8bppIndexed);
                bmpDataDest = bmpDest.LockBits(new Rectangle(0, 0, imageWidth, imageHeight), ImageLockMode.ReadWrite, bmpDest.PixelFormat);
                bmpDataSource = bmpSource.LockBits(new Rectangle(0, 0, imageWidth, imageHeight), ImageLockMode.ReadOnly, bmpSource.PixelFormat);

                int pixelSize = To8bppPixelInfoSize(bmpDataSource.PixelFormat);
                byte[] buffer = new byte[imageWidth * imageHeight * pixelSize];
                byte[] destBuffer = new byte[imageWidth * imageHeight];

                To8bppReadBmpData(bmpDataSource, buffer, pixelSize, imageWidth, imageHeight);

                // Use buffered key colors
                MatchColors(buffer, destBuffer, pixelSize, bmpDest.Palette, m_knownColors);

                To8bppWriteBmpData(bmpDataDest, destBuffer, imageWidth, imageHeight);

                return bmpDest;
            }
            finally
            {
                if (bmpDest != null)
                    bmpDest.UnlockBits(bmpDataDest);

                if (bmpSource != null)
                    bmpSource.UnlockBits(bmpDataSource);
            }
        }

        private void MatchColors(byte[] buffer, byte[] destBuffer, int pixelSize, ColorPalette pallete, Hashtable m_knownColors)
        {
            // Sets destBuffer from buffer
            int imageSize = destBuffer.Length;

            byte[] color = new byte[pixelSize];
            int palleteSize = pallete.Entries.Length;
            int offset = 256;
            int offset2 = 65536;
            int key = 0;

            for (int i = 0; i < imageSize; i++)
            {
                Array.Copy(buffer, i * pixelSize, color, 0, pixelSize);

                // The key packs three bytes into a unique int: b0 + b1*256 + b2*65536.
                key = color[0] + (color[1] * offset) + (color[2] * offset2);

                if (m_knownColors.ContainsKey(key) == false)
                {
                    // Color is unknown
                    destBuffer[i] = To8bppSimilarColor(pallete, color, palleteSize);
                    m_knownColors.Add(key, destBuffer[i]);
                }
                else
                {
                    // Color found in buffer
                    destBuffer[i] = (byte)m_knownColors[key];
                }
            }
        }

        private int To8bppPixelInfoSize(PixelFormat format)
        {
            switch (format)
            {
                case PixelFormat.Format24bppRgb:
                    {
                        return 3;
                    }
                default:
                    {
                        throw new ApplicationException("Only 24bit colors supported now");
                    }
            }
        }

        private void To8bppReadBmpData(BitmapData bmpDataSource, byte[] buffer, int pixelSize, int width, int height)
        {
            int scan0 = bmpDataSource.Scan0.ToInt32();

            for (int y = 0; y < height; y++)
            {
                IntPtr ptr = new IntPtr(scan0 + (System.Convert.ToInt32(y * bmpDataSource.Stride)));

                // Copy the line values into the array
                System.Runtime.InteropServices.Marshal.Copy(ptr, buffer, y * width * pixelSize, width * pixelSize);
            }
        }

        private void To8bppWriteBmpData(BitmapData bmpDataDest, byte[] destBuffer, int imageWidth, int imageHeight)
        {
            // Sets bmpDataDest from destBuffer 
            int scan0 = bmpDataDest.Scan0.ToInt32();

            for (int y = 0; y < imageHeight; y++)
            {
                IntPtr ptr = new IntPtr(scan0 + (System.Convert.ToInt32(y * bmpDataDest.Stride)));

                // Copy the values back to the bitmap
                System.Runtime.InteropServices.Marshal.Copy(destBuffer, y * imageWidth, ptr, imageWidth);
            }
        }

        private byte To8bppSimilarColor(ColorPalette palette, byte[] color, int palleteSize)
        {
            byte diff = 255;
            byte index = 0;

            if (color.Length == 3)
            {
                for (int i = 0; i < palleteSize - 1; i++)
                {
                    byte tmp = To8bppMaxDiff(color, palette.Entries[i]);

                    if (tmp < diff)
                    {
                        diff = tmp;
                        index = ((byte)i);
                    }
                }
            }
            else
            {
                throw new ApplicationException("Only 24bit colors supported now");
            }

            return index;
        }

        private static byte To8bppMaxDiff(byte[] a, System.Drawing.Color b)
        {
            // Distance is the largest single-channel difference. The buffer order is B, G, R, so
            // a[0] is compared with blue.
            byte diff1 = (a[0] > b.B) ? (byte)(a[0] - b.B) : (byte)(b.B - a[0]);
            byte diff2 = (a[1] > b.G) ? (byte)(a[1] - b.G) : (byte)(b.G - a[1]);
            byte diff3 = (a[2] > b.R) ? (byte)(a[2] - b.R) : (byte)(b.R - a[2]);
            byte ret = (diff1 > diff2) ? diff1 : diff2;
            ret = (ret > diff3) ? ret : diff3;

            return ret;
        }

        /// <summary>
        /// For 8bpp, 24-bit input goes through the palette matcher and any other format through the
        /// GIF path; other targets are simply redrawn.
        /// </summary>
        public Bitmap ConvertColorDept(Bitmap img, PixelFormat pixelmode, bool fastBitmap)
        {
            if (pixelmode == PixelFormat.Format8bppIndexed)
            {
                if (img.PixelFormat == PixelFormat.Format24bppRgb)
                {
                    return ConvertTo8bppFormat(img);
                }
                else
                {
                    return ConvertColor8bitDept(img);
                }
            }
            else
            {
                Bitmap n1 = new Bitmap(img.Width, img.Height, pixelmode);

                Graphics g = Graphics.FromImage(n1);

                if (fastBitmap)
                {
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                }
                else
                {
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                }

                g.DrawImage(img, 0, 0, img.Width, img.Height);
                g.Dispose();

                return n1;
            }
        }

        public Bitmap GetDifferenceImage(Bitmap image1, Bitmap image2, PixelFormat bformat = PixelFormat.Format32bppArgb, PixelFormat result_format = PixelFormat.Format32bppArgb)
        {
            int diffcount = 0;
            return GetDifferenceImage(image1, image2, bformat, result_format, ref diffcount);
        }

        /// <summary>
        /// Writes source-2 pixel values where the images differ and zeros where they match.
        /// diffcount counts differing bytes, not pixels.
        /// </summary>
        public Bitmap GetDifferenceImage(Bitmap image1, Bitmap image2, PixelFormat bformat, PixelFormat result_format, ref int diffcount)
        {
            if ((image1 == null) | (image2 == null))
            {
                return null;
            }
            else if (image1.Height != image2.Height || !(image1.Width == image2.Width))
            {
                return null;
            }

            int height = image1.Height;
            int width = image1.Width;

            //콜러 바이트 수 계산을 위해 BitmapData를 선언
            Bitmap b = new Bitmap(width, height, result_format);

            int colorCount1 = 4;
            switch (bformat)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    colorCount1 = 2;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    colorCount1 = 3;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    colorCount1 = 4;
                    break;
            }

            int colorCount2 = 4;
            switch (result_format)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    colorCount2 = 2;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    colorCount2 = 3;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    colorCount2 = 4;
                    break;
            }

            BitmapData data1 = image1.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, bformat);
            BitmapData data2 = image2.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, bformat);
            BitmapData data3 = b.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, result_format);
            unsafe
            {
                byte* src1 = (byte*)data1.Scan0;
                byte* src2 = (byte*)data2.Scan0;
                byte* dst = (byte*)data3.Scan0;
                int src_padding1, dst_padding, i, j, k;
                // The row padding is skipped after each row so the pointers stay aligned with the
                // stride.
                src_padding1 = Math.Abs(data1.Stride) - (image1.Width * colorCount1);
                dst_padding = Math.Abs(data3.Stride) - (b.Width * colorCount2);
                for (i = 0; i < height; i++)
                {
                    //각 픽셀에 대해 연산
                    for (j = 0; j < width; j++)
                    {
                        int vlen = 0;
                        byte[] isDiff = new byte[colorCount1];
                        bool issame = true;

                        //각 픽셀의 데이터는 이전 픽셀에 대해 (콜러 바이트 수) 만큼 차이
                        for (k = 0; k < colorCount1; k++)
                        {
                            isDiff[k] = (*(src2));

                            if ((*(src1)) == (*(src2)))
                            {
                                vlen++;
                            }
                            else
                            {
                                issame = false;
                                diffcount += 1;
                            }

                            src1++; src2++;
                        }

                        if (issame)
                        {
                            *dst = 0; dst[1] = 0; dst[2] = 0; dst[3] = 0;
                        }
                        else
                        {
                            if (colorCount1 == 3)
                            {
                                *dst = isDiff[0]; dst[1] = isDiff[1]; dst[2] = isDiff[2]; dst[3] = 255;
                            }
                            else if (colorCount1 == 4)
                            {
                                *dst = isDiff[0]; dst[1] = isDiff[1]; dst[2] = isDiff[2]; dst[3] = isDiff[3];
                            }
                        }

                        dst += colorCount2; //픽셀만큼 포인터 이동
                    }

                    //마지막 열이 아니라면 다음 열로 이동(즉 다음 라인에 대하여 반복)
                    if (src_padding1 > 0) { src1 += src_padding1; src2 += src_padding1; }
                    if (dst_padding > 0) dst += dst_padding;
                }
                //사용 메모리 해제
                image1.UnlockBits(data1);
                image2.UnlockBits(data2);
                b.UnlockBits(data3);

            }

            return b;
        }
        
        /// <summary>
        /// Returns a packed list for each differing pixel: x and y as little-endian ushort, then 3
        /// or 4 colour bytes. Coordinates above 65535 wrap.
        /// </summary>
        public List<byte> GetDifferenceImageBytes(Bitmap image1, Bitmap image2, PixelFormat bformat, PixelFormat result_format, ref int diffcount)
        {
            if ((image1 == null) | (image2 == null))
            {
                return null;
            }
            else if (image1.Height != image2.Height || !(image1.Width == image2.Width))
            {
                return null;
            }

            List<byte> returnValue = new List<byte>();

            int height = image1.Height;
            int width = image1.Width;

            int colorCount1 = 4;
            switch (bformat)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    colorCount1 = 2;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    colorCount1 = 3;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    colorCount1 = 4;
                    break;
            }

            int colorCount2 = 4;
            switch (result_format)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    colorCount2 = 2; break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    colorCount2 = 3; break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    colorCount2 = 4; break;
            }

            BitmapData data1 = image1.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, bformat);
            BitmapData data2 = image2.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, bformat);

            unsafe
            {
                byte* src1 = (byte*)data1.Scan0;
                byte* src2 = (byte*)data2.Scan0;

                byte[] dstm = new byte[4];

                int src_padding1, i, j, k;
                src_padding1 = Math.Abs(data1.Stride) - (image1.Width * colorCount1);
                for (i = 0; i < height; i++)
                {
                    //각 픽셀에 대해 연산
                    for (j = 0; j < width; j++)
                    {
                        int vlen = 0;
                        byte[] isDiff = new byte[colorCount1];
                        bool issame = true;

                        //각 픽셀의 데이터는 이전 픽셀에 대해 (콜러 바이트 수) 만큼 차이
                        for (k = 0; k < colorCount1; k++)
                        {
                            isDiff[k] = (*(src2));

                            if ((*(src1)) == (*(src2)))
                            {
                                vlen++;
                            }
                            else
                            {
                                issame = false;
                                diffcount += 1;
                            }

                            src1++; src2++;
                        }

                        if (issame)
                        {
                            dstm[0] = 0; dstm[1] = 0; dstm[2] = 0; dstm[3] = 0;
                        }
                        else
                        {
                            byte[] bx = System.BitConverter.GetBytes((ushort)j);
                            byte[] by = System.BitConverter.GetBytes((ushort)i);

                            if (colorCount1 == 3)
                            {
                                dstm[0] = isDiff[0]; dstm[1] = isDiff[1]; dstm[2] = isDiff[2]; dstm[3] = 255;

                                returnValue.Add(bx[0]); returnValue.Add(bx[1]);
                                returnValue.Add(by[0]); returnValue.Add(by[1]);

                                returnValue.Add(dstm[0]);
                                returnValue.Add(dstm[1]);
                                returnValue.Add(dstm[2]);

                            }
                            else if (colorCount1 == 4)
                            {
                                dstm[0] = isDiff[0]; dstm[1] = isDiff[1]; dstm[2] = isDiff[2]; dstm[3] = isDiff[3];

                                returnValue.Add(bx[0]); returnValue.Add(bx[1]);
                                returnValue.Add(by[0]); returnValue.Add(by[1]);

                                returnValue.Add(dstm[0]);
                                returnValue.Add(dstm[1]);
                                returnValue.Add(dstm[2]);
                                returnValue.Add(dstm[3]);
                            }
                        }
                    }

                    //마지막 열이 아니라면 다음 열로 이동(즉 다음 라인에 대하여 반복)
                    if (src_padding1 > 0) { src1 += src_padding1; src2 += src_padding1; }
                }
                //사용 메모리 해제
                image1.UnlockBits(data1);
                image2.UnlockBits(data2);

            }

            return returnValue;
        }

        /// <summary>
        /// Only quotes are removed, so a path cannot end the quoted argument.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            if (value == null) return "";

            return value.Replace("\"", "");
        }

        /// <summary>
        /// Runs ffmpeg -i with no output, which prints the stream info to stderr; the fields are
        /// cut out of that text.
        /// </summary>
        public VideoInformation GetVideoInforation(string Filename)
        {
            VideoInformation rt = new VideoInformation();
            rt.FileName = Filename;
            rt.Ext = iasm.File.GetFileExtension(Filename, true);

            if (!iasm.File.FileExist(rt.FileName, true)) return rt;

            string ffmpegpath = iasm.Module.AppPath() + "Data\\Component\\ffmpeg.exe";

            if (!iasm.File.FileExist(ffmpegpath, true))
            {
                if (iasm.Module.isWebApp())
                {
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ffmpegpath + " 파일이 존재하지 않습니다. 프로젝트에서 Data\\Component에 해당 파일을 추가하고 배포하였는지 확인 바랍니다.", "오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }

            string p = " -i \""+ EscapeArgument(Filename) +"\"";
            ReadProcessResult r = iasm.Process.ReadProcess(ffmpegpath, p, System.Diagnostics.ProcessWindowStyle.Hidden, 60);

            rt.Message = r.ErrorMessage;

            string trt = r.ErrorStream;
            rt.Source = trt;

            string inittime = "";

            try
            {
                // creation_time is taken from the rest of its line after the colon; a bad value is
                // ignored.
                inittime = ExtensionString.Substring(trt, "creation_time", "\r\n", false, false).ToTrim().RemoveLeft(":").ToTrim();

                if (iasm.Identify.IsDateTime(inittime))
                {
                    rt.HaveDateTime = true;
                    rt.DateTime = inittime.ToDateTime();
                }
            }
            catch
            {
            }

            trt = ExtensionString.Substring(trt, "Duration", "At Least", true, false).ToTrim();

            rt.DurationString = ExtensionString.Substring(trt, "Duration: ", ",", false);
            rt.Duration = ExtensionTimeSpan.ToTimeSpan(rt.DurationString);

            rt.Start = ExtensionString.Substring(trt, "start: ", ",", false);
            rt.BitRate = ExtensionString.Substring(trt, "bitrate: ", "\r\n", false);
            rt.AudioStream = ExtensionString.Substring(trt, "Audio:", "\r\n", false);
            rt.VideoStream = ExtensionString.Substring(trt, "Video:", "", false);

            // Success needs both a duration and a video stream, so audio-only files fail.
            if (rt.DurationString != "" && rt.VideoStream != "")
            {
                rt.Success = true;
                rt.Message = "";
            }
            else
            {
                if (trt != "")
                {
                    rt.Message = "해석할 정보가 없습니다.";
                }
            }

            return rt;
        }

        /// <summary>
        /// Takes one frame with a fast seek before -i and an accurate seek of SeekTimeAccruateSec
        /// after it. With PixelMarginValue, frames that are almost black or almost white are
        /// retried later.
        /// </summary>
        public ReadProcessResult MakeVideoThumb(string Filename, string ResultFile, TimeSpan TargetFrame, int SeekTimeAccruateSec = 1, int PixelMarginValue = 0, int WhenMarginAddSecond = 5)
        {
            string ffmpegpath = iasm.Module.AppPath() + "Data\\Component\\ffmpeg.exe";
            if (!iasm.File.FileExist(ffmpegpath, true))
            {
                string m = ffmpegpath + " 파일이 존재하지 않습니다. 프로젝트에서 Data\\Component에 해당 파일을 추가하고 배포하였는지 확인 바랍니다.";
                System.Windows.Forms.MessageBox.Show(m, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                ReadProcessResult r0 = new ReadProcessResult();
                r0.isSuccess = false;
                r0.ErrorMessage = m;
                return r0;
            }

            while (true)
            {
                System.IO.StringWriter param = new System.IO.StringWriter();
                // A target of 60 s with 1 s accuracy gives "-ss 00:00:59 -i … -ss 00:00:01".
                TimeSpan mnts = new TimeSpan(0, 0, (int)TargetFrame.TotalSeconds - SeekTimeAccruateSec);
                TimeSpan mnts2 = new TimeSpan(0, 0, SeekTimeAccruateSec);

                param.Write(" -ss " + mnts.ToString());
                param.Write(" -i \"" + EscapeArgument(Filename) + "\"");
                param.Write(" -ss " + mnts2.ToString());
                param.Write(" -an"); //음성 미포함
                param.Write(" -vframes 1"); //1프레임만
                param.Write(" -f image2 ");
                param.Write(" \"" + EscapeArgument(ResultFile) + "\"");
                param.Write(" -y"); //덮어씌우기

                iasm.File.CreateDirectory(iasm.File.GetFilePath(ResultFile));

                ReadProcessResult r = iasm.Process.ReadProcess(ffmpegpath, ExtensionObject.ToTrim(param, ""), System.Diagnostics.ProcessWindowStyle.Hidden, 120);
                if (r.isSuccess)
                {
                    if (iasm.File.FileExist(ResultFile, true))
                    {
                        if (PixelMarginValue > 0)
                        {
                            System.Drawing.Bitmap b = new System.Drawing.Bitmap(ResultFile);

                            ImageColorInfo ii = ExtensionDrawing.ToImageColorInfo(b, PixelFormat.Format24bppRgb, false);

                            // Average within PixelMarginValue of 0 or 255 means a blank frame; the
                            // target moves by WhenMarginAddSecond and the loop runs again with no
                            // retry limit.
                            if (ii.ColorAverage <= PixelMarginValue || ii.ColorAverage >= 255 - PixelMarginValue)
                            {
                                SeekTimeAccruateSec = 2;
                                TargetFrame = new TimeSpan(0, 0, (int)TargetFrame.TotalSeconds + WhenMarginAddSecond);
                                
                                b.Dispose();

                                continue;
                            }

                            b.Dispose();
                        }
                    }
                    else
                    {
                        r.isSuccess = false;
                        r.ErrorMessage = "결과 파일이 존재하지 않습니다.";
                    }
                }

                return r;
            }
        }

        /// <summary>
        /// Spreads ImageCount frames across the video, leaving StartEndSpaceSec at each end. Videos
        /// shorter than MinTotalSeconds return true with no images.
        /// </summary>
        public bool MakeVideoThumbs(string Filename, string ResultPath, int ImageCount, bool AddFileNameToSize = false, int StringZeroSize = 3, System.Action<int, string, bool> ProgressFnc = null, string FileExt = "jpg", int MinTotalSeconds = 120, int SeekTimeAccruateSec = 1, int PixelMarginValue = 0, bool WaitResult = true, int StartEndSpaceSec = 30)
        {
            int successCount = 0;

            bool rt = false;
            string ffmpegpath = iasm.Module.AppPath() + "Data\\Component\\ffmpeg.exe";
            if (!iasm.File.FileExist(ffmpegpath, true))
                System.Windows.Forms.MessageBox.Show(ffmpegpath + " 파일이 존재하지 않습니다. 프로젝트에서 Data\\Component에 해당 파일을 추가하고 배포하였는지 확인 바랍니다.", "오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

            VideoInformation info = iasm.Picture.GetVideoInforation(Filename);
            if (!info.Success) return rt;

            string resultFileNamePre = iasm.Net.MakeNameToWeb(iasm.File.GetFileName(Filename),true) + "_";
            if(AddFileNameToSize) resultFileNamePre = resultFileNamePre + iasm.File.GetFileSize(Filename) + "_";

            double imgTemp = info.Duration.TotalSeconds;

            if (imgTemp < MinTotalSeconds) return true;
            imgTemp = imgTemp - (StartEndSpaceSec * 2);

            iasm.File.CreateDirectory(ResultPath);

            for (int x = 0; x < ImageCount; x++)
            {
                int index = x;
                // Example: 600 s, 30 s margins, 4 images: the usable span is 540 s, and the frames
                // are at 164, 299, 434 and 569 s.
                int cursecs = StartEndSpaceSec + (int)((double)(imgTemp * (x + 1)) / ImageCount) - 1;

                string ResultFile = ResultPath + resultFileNamePre + ExtensionNumber.ToZeroString(x + 1, StringZeroSize) + ExtensionString.AddLeft(FileExt, ".");
                int AddSeconds = 5;
                // In the second half a blank frame moves backward instead of forward, so it stays
                // before the end.
                if (x > ImageCount / 2) AddSeconds = -5;

                // Without WaitResult each frame runs as a task and the method returns true at
                // once; successCount is not used then.
                if (!WaitResult)
                {
                    iasm.TaskEx(() =>
                    {
                        ReadProcessResult r = MakeVideoThumb(Filename, ResultFile, new TimeSpan(0, 0, cursecs), SeekTimeAccruateSec, PixelMarginValue, AddSeconds);

                        bool ss = false;
                        if (r.isSuccess && iasm.File.FileExist(ResultFile, true))
                        {
                            ss = true;
                        }
                        else
                        {
                            return;
                        }

                        if (ss) { successCount++; }
                        if (ProgressFnc != null) ProgressFnc(index, ResultFile, ss);
                    }, AggregateExceptionHandle.MessageBox);
                }
                else
                {
                    ReadProcessResult r = MakeVideoThumb(Filename, ResultFile, new TimeSpan(0, 0, cursecs), SeekTimeAccruateSec, PixelMarginValue, AddSeconds);

                    bool ss = false;
                    if (r.isSuccess && iasm.File.FileExist(ResultFile, true))
                    {
                        ss = true;
                    }
                    else
                    {
                        // In the waiting mode the first failure stops the loop, so later frames
                        // are not tried.
                        break;
                    }

                    if (ss) { successCount++; }
                    if (ProgressFnc != null) ProgressFnc(index, ResultFile, ss);
                }
            }

            if (WaitResult)
            {
                if (successCount == ImageCount) rt = true;
            }
            else
            {
                rt = true;
            }

            return rt;
        }

        /// <summary>
        /// Sets every non-black pixel to white, in place on the given bitmap, keeping alpha.
        /// </summary>
        public System.Drawing.Bitmap MakeWhiteIMAGE(System.Drawing.Bitmap img)
        {
            Bitmap cb = img;
            Color cc;
            for (int y = 0; y < cb.Height; y++)
            {
                for (int x = 0; x < cb.Width; x++)
                {
                    cc = cb.GetPixel(x, y);
                    if (!(cc.B == 0 & cc.R == 0 & cc.G == 0)) //검정말고 모두
                        cb.SetPixel(x, y, Color.FromArgb(cc.A, 255, 255, 255));
                }
            }

            return cb;
        }

        public System.Drawing.Bitmap MakeBlackIMAGE(System.Drawing.Bitmap img)
        {
            Bitmap cb = img;
            Color cc;
            for (int y = 0; y < cb.Height; y++)
            {
                for (int x = 0; x < cb.Width; x++)
                {
                    cc = cb.GetPixel(x, y);
                    if (!(cc.B == 0 & cc.R == 0 & cc.G == 0)) //검정말고 모두
                        cb.SetPixel(x, y, Color.FromArgb(cc.A, 0, 0, 0));
                }
            }

            return cb;
        }

        public ImageColorCount FindColorPercent(Bitmap image1, Color targetColor, int Range)
        {
            return FindColorPercent(image1, targetColor, Color.Empty, Range, null);
        }

        public unsafe ImageColorCount FindColorPercent(Bitmap image1, Color targetColor, Color targetColor2, int Range, HaveColorCount validColor = null)
        {
            ImageColorCount rt = new ImageColorCount();
            rt.TargetColor = targetColor;
            rt.Range = Range;

            switch (image1.PixelFormat)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    rt.ColorCount = 2;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    rt.ColorCount = 3;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    rt.ColorCount = 4;
                    break;
            }

            BitmapData data1 = image1.LockBits(new Rectangle(0, 0, image1.Width, image1.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, image1.PixelFormat);
            byte* src1 = (byte*)data1.Scan0;
            int src_padding1 = Math.Abs(data1.Stride) - (image1.Width * rt.ColorCount);
            for (int i = 0; i < image1.Height; i++)
            {
                for (int j = 0; j < image1.Width; j++)
                {
                    byte bb = 0;
                    byte gg = 0;
                    byte rr = 0;

                    for (int k = 0; k < rt.ColorCount; k++)
                    {
                        byte value = (*(src1));

                        if (k == 0)
                        {
                            rr = value;
                        }
                        else if (k == 1)
                        {
                            gg = value;
                        }
                        else if (k == 2)
                        {
                            bb = value;
                        }

                        src1++;
                    }

                    rt.TotalPixelCount++;

                    if (bb >= targetColor.R - Range && bb <= targetColor.R + Range &&
                            gg >= targetColor.G - Range && gg <= targetColor.G + Range &&
                            rr >= targetColor.B - Range && rr <= targetColor.B + Range)
                    {
                        rt.ColorPixelCount++;
                    }
                    else if (!targetColor2.IsEmpty)
                    {
                        if (bb >= targetColor2.R - Range && bb <= targetColor2.R + Range &&
                            gg >= targetColor2.G - Range && gg <= targetColor2.G + Range &&
                            rr >= targetColor2.B - Range && rr <= targetColor2.B + Range)
                        {
                            rt.ColorPixelCount++;
                        }
                    }                  
                }

                if (src_padding1 > 0)
                {
                    src1 += src_padding1;
                }
            }

            if(rt.TotalPixelCount > 0)
            {
                if (validColor != null)
                {
                    rt.Percent = (double)rt.ColorPixelCount / (double)(rt.TotalPixelCount - validColor.TransParentCount) * 100;
                }
                else
                {
                    rt.Percent = (double)rt.ColorPixelCount / (double)rt.TotalPixelCount * 100;
                }
            }

            image1.UnlockBits(data1);
            
            return rt;
        }

        /// <summary>
        /// Counts pixels whose fourth byte is zero as transparent; formats with fewer than 4 bytes
        /// leave both counts at 0.
        /// </summary>
        public unsafe HaveColorCount FindHaveColorCount(Bitmap image1)
        {
            HaveColorCount rt = new HaveColorCount();

            switch (image1.PixelFormat)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    rt.ColorCount = 2;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    rt.ColorCount = 3;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    rt.ColorCount = 4;
                    break;
            }

            BitmapData data1 = image1.LockBits(new Rectangle(0, 0, image1.Width, image1.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, image1.PixelFormat);
            byte* src1 = (byte*)data1.Scan0;
            int src_padding1 = Math.Abs(data1.Stride) - (image1.Width * rt.ColorCount);
            for (int i = 0; i < image1.Height; i++)
            {
                for (int j = 0; j < image1.Width; j++)
                {
                    byte bb = 0;
                    byte gg = 0;
                    byte rr = 0;
                    byte aa = 0;

                    for (int k = 0; k < rt.ColorCount; k++)
                    {
                        byte value = (*(src1));

                        if (k == 0)
                        {
                            rr = value;
                        }
                        else if (k == 1)
                        {
                            gg = value;
                        }
                        else if (k == 2)
                        {
                            bb = value;
                        }
                        else if (k == 3)
                        {
                            aa = value;

                            if (aa <= 0)
                            {
                                rt.TransParentCount++;
                            }
                            else
                            {
                                rt.ColorPixelCount++;
                            }
                        }

                        src1++;
                    }

                    rt.TotalPixelCount++;                
                }

                if (src_padding1 > 0)
                {
                    src1 += src_padding1;
                }
            }

            image1.UnlockBits(data1);

            return rt;
        }


        /// <summary>
        /// The average runs over every byte, including alpha for 4-byte formats, and the divisor
        /// counts ColorCount bytes per pixel.
        /// </summary>
        public unsafe ImageColorInfo ToImageColorInfo(Bitmap image1, PixelFormat bformat = PixelFormat.Format24bppRgb, bool includeColorRGB = false)
        {
            ImageColorInfo rt = new ImageColorInfo();
            int totalColor = 0;

            rt.ColorCount = 4;

            switch (bformat)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    rt.ColorCount = 2;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    rt.ColorCount = 3;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    break;
            }

            rt.Width = image1.Width;
            rt.Height = image1.Height;
            if (includeColorRGB) rt.Colors = new byte[rt.Width, rt.Height, rt.ColorCount];

            BitmapData data1 = image1.LockBits(new Rectangle(0, 0, rt.Width, rt.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bformat);
            byte* src1 = (byte*)data1.Scan0;
            int src_padding1 = Math.Abs(data1.Stride) - (image1.Width * rt.ColorCount);
            for (int i = 0; i < rt.Height; i++)
            {
                for (int j = 0; j < rt.Width; j++)
                {
                    for (int k = 0; k < rt.ColorCount; k++)
                    {
                        byte value = (*(src1));

                        if(includeColorRGB) rt.Colors[i,j,k] = value;

                        if (rt.ColorCount == 4) //ARGB 인 경우 
                        {
                            if (k <= 2)
                            {
                                totalColor = totalColor + value;
                            }
                        }
                        else
                        {
                            totalColor = totalColor + value;
                        }
                        
                        src1++;
                    }
                }
                
                if (src_padding1 > 0)
                {
                    src1 += src_padding1;
                }
            }

            image1.UnlockBits(data1);

            rt.ColorAverage = (float)totalColor / (float)(rt.Width * rt.Height * rt.ColorCount);

            return rt;
        }

        /// <summary>
        /// Waits for the page by pumping messages until it is Complete; a page that never completes
        /// blocks here.
        /// </summary>
        public Bitmap RenderHtml(string inputUrl, int targWidth, float Ratio = 1.0f)
        {
            WebBrowser wb = new WebBrowser();
            wb.ScrollBarsEnabled = false;
            wb.ScriptErrorsSuppressed = true;
            wb.Navigate(inputUrl);

            while (wb.ReadyState != WebBrowserReadyState.Complete)
            {
                // Wait to load.
                iasm.DoEvents(false);
            }

            int scWidth = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            wb.ScrollBarsEnabled = false;

            // Set zoom value
            int intPer = (int)(Ratio * 100f);
            if (intPer != 100)
            {
                try
                {
                    SHDocVw.WebBrowser axIWebBrowser2 = (SHDocVw.WebBrowser)wb.ActiveXInstance;
                    axIWebBrowser2.ExecWB(SHDocVw.OLECMDID.OLECMDID_OPTICAL_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, intPer, IntPtr.Zero);
                }
                catch
                {
                    ;
                }
            }


            // A target width of 0 uses the page's own scroll width; the scroll bar width is added
            // either way.
            if (targWidth == 0)
            {
                wb.Width = (int)(wb.Document.Body.ScrollRectangle.Width * Ratio) + scWidth;
            }
            else
            {
                wb.Width = (int)((double)targWidth * Ratio) + scWidth;
            }

            wb.Height = (int)(wb.Document.Body.ScrollRectangle.Height * Ratio);

            int w = wb.Width;
            int h = wb.Height;
            Rectangle re = new Rectangle(0, 0, 0, 0);

            Bitmap bitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb);

            wb.DrawToBitmap(bitmap, new Rectangle(0, 0, w, h));

            wb.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Compares only size, format and resolution, not pixels.
        /// </summary>
        public bool isSameImage(Bitmap bmp1, Bitmap bmp2)
        {
            bool rt = false;

            if (bmp1 == null || bmp2 == null) return rt;
            if (bmp1.Width != bmp2.Width || bmp1.Height != bmp2.Height) return rt;
            if (bmp1.PixelFormat != bmp2.PixelFormat) return rt;
            if (bmp1.VerticalResolution != bmp2.VerticalResolution || bmp1.HorizontalResolution != bmp2.HorizontalResolution) return rt;

            rt = true;

            return rt;
        }

        /// <summary>
        /// Samples ScanBytes bytes at ten evenly spaced offsets in the first width*height bytes of
        /// the buffers; any byte difference at or above Margin means different.
        /// </summary>
        public bool isSameImage(Bitmap bmp1, Bitmap bmp2, int ScanBytes, int Margin)
        {
            bool rt = false;

            if (bmp1 == null || bmp2 == null) return rt;
            if (bmp1.Width != bmp2.Width || bmp1.Height != bmp2.Height) return rt;
            if (bmp1.PixelFormat != bmp2.PixelFormat) return rt;

            int buff_size = (int)(bmp1.Width * bmp1.Height);

            int skipLine = (int)(buff_size / 10);

            BitmapData data1 = bmp1.LockBits(new System.Drawing.Rectangle(0, 0, bmp1.Width, bmp1.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp1.PixelFormat);
            unsafe
            {
                byte* src1 = (byte*)data1.Scan0;
                BitmapData data2 = bmp2.LockBits(new System.Drawing.Rectangle(0, 0, bmp2.Width, bmp2.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp2.PixelFormat);
                byte* src2 = (byte*)data2.Scan0;

                for (int i = 0; i < buff_size; i+=skipLine)
                {
                    int goindex = i;
                    for(int ix = 0; ix < ScanBytes; ix++)
                    {
                        if(goindex >= buff_size)
                        {
                            break;
                        }

                        if (Math.Abs(src1[goindex] - src2[goindex]) >= Margin)
                        {
                            bmp1.UnlockBits(data1);
                            bmp2.UnlockBits(data2);

                            return rt;
                        }
                        goindex++;
                    }
                }

                bmp1.UnlockBits(data1);
                bmp2.UnlockBits(data2);

                rt = true;
            }


            return rt;
        }

        /// <summary>
        /// Replaces every pixel matching the RGB of targetColor with transparent, in place, and
        /// returns the count.
        /// </summary>
        public int ImageTransparentColor(Bitmap soure, Color targetColor)
        {
            int rt = 0;

            if (soure == null) return rt;

            int buff_size = (int)(soure.Width * soure.Height);

            int skipLine = (int)(buff_size / 10);

            BitmapData data1 = soure.LockBits(new System.Drawing.Rectangle(0, 0, soure.Width, soure.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, soure.PixelFormat);

            AForge.Imaging.UnmanagedImage img = new AForge.Imaging.UnmanagedImage(data1);
            for (int i = 0; i < soure.Height; i++)
            {
                for (int j = 0; j < soure.Width; j++)
                {
                    System.Drawing.Color cc = img.GetPixel(j, i);
                    if (cc.R == targetColor.R && cc.G == targetColor.G && cc.B == targetColor.B)
                    {
                        img.SetPixel(j, i, System.Drawing.Color.Transparent);
                        rt++;
                    }
                }
            }

            soure.UnlockBits(data1);

            img.Dispose();

            return rt;
        }

        #region Media File

        /// <summary>
        /// Fills CachePath with cache images for each media file in svrPath, optionally recursing;
        /// returns the number of files made.
        /// </summary>
        public int MakeMediaCache(string svrPath, string CachePath, bool LoopSub)
        {
            bool cancel = false;
            int cwork = 0;

            MakeMediaCache(svrPath, CachePath, CachePath, ref cancel, ref cwork, null, false, LoopSub);

            return cwork;
        }

        public int MakeMediaCache(string svrPath, string CachePath, string CacheRealParent)
        {
            bool cancel = false;
            int cwork = 0;

            MakeMediaCache(svrPath, CachePath, CacheRealParent, ref cancel, ref cwork, null, false, false);

            return cwork;
        }

        /// <summary>
        /// CancelFlag is checked before and after each file and subdirectory, so a caller can stop
        /// between items.
        /// </summary>
        public void MakeMediaCache(string svrPath, string CachePath, string CacheRealParent, ref bool CancelFlag, ref int CountWorkd, System.Action<string, bool, bool> ProcessingFnc = null, bool makeOverWrite = false, bool LoopSub = false)
        {
            svrPath = ExtensionString.AddRight(svrPath, @"\");
            CachePath = ExtensionString.AddRight(CachePath, @"\");

            iasm.File.CreateDirectory(CachePath);
            if (CacheRealParent == "") CacheRealParent = CachePath;

            FileInfoData[] flist = null;

            try
            {
                flist = iasm.File.ApiGetFiles(svrPath, "*.*");
            }
            catch
            {
            }

            if (flist == null) return;

            for (int cx = 0; cx < flist.Length; cx++)
            {
                if (CancelFlag) return;

                var citem = flist[cx];
                string shsource = citem.File;

                string cname = citem.FileName;
                string sname = iasm.File.GetFileExtension(shsource, true);

                string thumbcache = CachePath + cname + Var.CacheImageExtension;
                string thumbMcache = CachePath + Var.CacheMiddle + cname + Var.CacheImageExtension;

                string CacheFail = CachePath + Var.CacheDefaultFile;

                if (!iasm.Picture.isPictureFile(shsource) && !iasm.Picture.isMovieFile(shsource) && !iasm.Picture.isMusicFile(shsource)) continue;

                bool mkfile = false;

                // Without overwrite a file is rebuilt only when one of its cache files is missing;
                // sound files also need their .minfo.
                if (makeOverWrite)
                {
                    mkfile = true;
                }
                else
                {
                    if (iasm.Picture.isMusicFile(shsource))
                    {
                        string souceMinfo = CachePath + cname + ".minfo";

                        if (iasm.File.FileExist(thumbcache, true) && iasm.File.FileExist(thumbMcache, true) && iasm.File.FileExist(souceMinfo, true))
                        {
                            mkfile = false;
                        }
                        else
                        {
                            mkfile = true;
                        }
                    }
                    else
                    {
                        if (iasm.File.FileExist(thumbcache, true) && iasm.File.FileExist(thumbMcache, true))
                        {
                            mkfile = false;
                        }
                        else
                        {
                            mkfile = true;
                        }
                    }
                }

                //-------------------------------------------> 캐시 만들기 처리
                if (mkfile)
                {
                    if(ProcessingFnc != null) ProcessingFnc(shsource, mkfile, false);

                    if (MakeMediaCacheFile(shsource, CachePath, CacheRealParent)) CountWorkd = CountWorkd + 1;

                    if (ProcessingFnc != null) ProcessingFnc(shsource, mkfile, true);
                }
                else
                {
                    if (ProcessingFnc != null) ProcessingFnc(shsource, mkfile, false);
                }

                if (CancelFlag) return;
            }


            if (LoopSub)
            {
                DirInfoData[] dlist = null;

                try
                {
                    dlist = iasm.File.ApiGetDirectory(svrPath);
                }
                catch
                {
                }

                if (dlist == null) return;

                for (int chi = 0; chi < dlist.Length; chi++)
                {
                    var item = dlist[chi];
                    string shPath = ExtensionString.AddRight(item.FilePath, @"\");
                    string pathname = item.PathName;

                    // Subfolders are mirrored by name under CachePath, while CacheRealParent stays
                    // the root for the shared default image.
                    string new_svrPath = svrPath + pathname;
                    string new_CachePath = CachePath + pathname;

                    MakeMediaCache(new_svrPath, new_CachePath, CacheRealParent, ref CancelFlag, ref CountWorkd, ProcessingFnc, makeOverWrite, LoopSub);

                    if (CancelFlag) return;
                }
            }
        }

        /// <summary>
        /// Builds the small and middle cache paths; the folder default image is made only when none
        /// exists yet in cachePath.
        /// </summary>
        public bool MakeMediaCacheFile(string sourceFile, string cachePath, string CacheRealParent, long Quality = 100L, int SmallSize = 300, int MiddleSize = 1024, int CacheDefaultSize = 400, string Image_Description = "")
        {
            // ---------------------------> 경로 설정 
            cachePath = ExtensionString.AddRight(cachePath, "\\");
            string cname = iasm.File.GetFileName(sourceFile);
            string thumbcache = cachePath + cname + Var.CacheImageExtension;
            string thumbMcache = cachePath + Var.CacheMiddle + cname + Var.CacheImageExtension;

            bool cd = false;
            if (CacheRealParent == "")
            {
                cd = false;
            }
            else
            {
                cd = !iasm.File.FileExist(cachePath + Var.CacheDefaultFile, true);
            }

            return MakeMediaCacheFile(sourceFile, thumbcache, thumbMcache, cd, CacheRealParent, Quality, SmallSize, MiddleSize, CacheDefaultSize, Image_Description);
        }

        /// <summary>
        /// Video and sound files are first turned into a temporary picture, which is deleted at the
        /// end, and the picture steps then treat it as the source.
        /// </summary>
        private bool MakeMediaCacheFile(string sourceFile, string cacheFile, string cacheFileMD, bool makeCacheDefault, string CacheRealParent, long Quality = 100L, int SmallSize = 300, int MiddleSize = 1024, int CacheDefaultSize = 400, string Image_Description = "", bool MakeDefaultForced = false)
        {
            bool rt = false;

            string cachePath = iasm.File.GetFilePath(cacheFile);
            iasm.File.CreateDirectory(cachePath);

            string CacheFail = cachePath + Var.CacheDefaultFile;

            if (!iasm.File.FileExist(sourceFile, true)) return rt;

            string TempImageFile = "";

            //----------------------------> 동영상이면 _Thumb_ 이라고 생성함.
            if (iasm.Picture.isMovieFile(sourceFile))
            {
                int takeSec = 10;
                VideoInformation inf = iasm.Picture.GetVideoInforation(sourceFile);
                // Short videos use their midpoint, with at least 1 s; a 6 s clip gives 3 s.
                if(inf.Duration.TotalSeconds <= takeSec) takeSec = (int)(inf.Duration.TotalSeconds / 2);

                if (takeSec <= 0) takeSec = 1;

                TempImageFile = cachePath + "_Thumb_" + iasm.File.GetFileName(cacheFile);
                iasm.File.DeleteFile(TempImageFile);

                ReadProcessResult ret = iasm.Picture.MakeVideoThumb(sourceFile, TempImageFile, new TimeSpan(0, 0, takeSec), 1, 0, 5);

                if (ret.isSuccess) sourceFile = TempImageFile;
            }

            //----------------------------> MP3 파일이면 _Thumb_ 이라고 생성함.
            if (iasm.Picture.isMusicFile(sourceFile))
            {
                string sourceFile2 = cacheFile;

                if(ExtensionString.indexOfEx(sourceFile2, ".") >= 0)
                {
                    int tr = sourceFile2.LastIndexOf(".");
                    sourceFile2 = sourceFile2.Substring(0, tr);
                }

                string souceMinfo = sourceFile2 + ".minfo";

                TempImageFile = cachePath + "_Thumb_" + iasm.File.GetFileName(cacheFile);

                MP3TagData m = new MP3TagData();
                Mp3Lib.Mp3File mFile = null;
                
                try
                {
                    mFile = new Mp3Lib.Mp3File(sourceFile);

                    m.DebugString = mFile.Audio.DebugString;
                    m.IsVbr = mFile.Audio.IsVbr;
                    m.NumPayloadBytes = mFile.Audio.NumPayloadBytes;
                    m.NumAudioBytes = mFile.Audio.NumAudioBytes;
                    m.NumPayloadFrames = mFile.Audio.NumPayloadFrames;
                    m.NumAudioFrames = mFile.Audio.NumAudioFrames;
                    m.Duration = mFile.Audio.Duration;
                    m.BitRateCalc = mFile.Audio.BitRateCalc;
                    m.BitRateMp3 = mFile.Audio.BitRateMp3;
                    m.BitRateVbr = mFile.Audio.BitRateVbr;
                    m.BitRate = mFile.Audio.BitRate;
                    m.HasInconsistencies = mFile.Audio.HasInconsistencies;

                    m.Song = mFile.TagHandler.Song;
                    m.Title = mFile.TagHandler.Title;
                    m.Artist = mFile.TagHandler.Artist;
                    m.Album = mFile.TagHandler.Album;
                    m.Year = mFile.TagHandler.Year;
                    m.Composer = mFile.TagHandler.Composer;
                    m.Genre = mFile.TagHandler.Genre;
                    m.Track = mFile.TagHandler.Track;
                    m.Disc = mFile.TagHandler.Disc;
                    m.Length = mFile.TagHandler.Length;
                    m.PaddingSize = mFile.TagHandler.PaddingSize;
                    m.Lyrics = mFile.TagHandler.Lyrics;
                    m.Comment = mFile.TagHandler.Comment;
                }
                catch
                {
                }

                // The .minfo XML is saved even when tag reading failed, in which case it holds
                // default values.
                iasm.Xml.SaveXML(souceMinfo, m);

                if (mFile != null)
                {
                    try
                    {
                        if(mFile.TagHandler != null && mFile.TagHandler.Picture != null)
                        {
                            // Without embedded art a blank 100x100 image stands in, so the file
                            // still gets a cache picture.
                            iasm.Picture.SaveImage(TempImageFile, mFile.TagHandler.Picture, 100, "jpg");
                        }
                        else
                        {
                            Bitmap b = new Bitmap(100, 100);
                            iasm.Picture.SaveImage(TempImageFile, b, 100, "jpg");
                            b.Dispose();
                            b = null;
                        }

                    }
                    catch
                    {
                        //이미지가 없으면 기본으로 만듬.
                        Bitmap b = new Bitmap(100, 100);
                        iasm.Picture.SaveImage(TempImageFile, b, 100, "jpg");
                        b.Dispose();
                        b = null;
                    }

                    sourceFile = TempImageFile;
                }
            }
            

            //----------------> Origin Image Check
            if (iasm.Picture.isPictureFile(sourceFile))
            {
                Bitmap img = null;

                try
                {
                    img = new Bitmap(sourceFile);

                    string _Image_Description = iasm.Picture.GetExifPropertyString(img, ExIFID.Image_Description);

                    iasm.File.CreateDirectory(cachePath);

                    RECTPICTURE sz;
                    sz = new RECTPICTURE();

                    //-------------- small image
                    if (SmallSize > 0)
                    {
                        sz = iasm.Picture.GetPhotoWidth(SmallSize, SmallSize, img.Width, img.Height, false, false);

                        // Images already inside the limit are copied unchanged instead of
                        // re-encoded.
                        if (img.Width > SmallSize || img.Height > SmallSize)
                        {
                            Bitmap ns = (Bitmap)iasm.Picture.ResizeBitmap(img, sz.Width, sz.Height, 0, 0, true, false);

                            //--- 설명 넣기
                            if (Image_Description != "")
                            {
                                iasm.Picture.SetExifProperty(ns, ExIFID.Image_Description, Image_Description);
                            }
                            else
                            {
                                if (_Image_Description != "") iasm.Picture.SetExifProperty(ns, ExIFID.Image_Description, _Image_Description);
                            }

                            iasm.Picture.SaveImage(cacheFile, ns, Quality);
                            ns.Dispose();
                        }
                        else
                        {
                            iasm.File.CopyFile(sourceFile, cacheFile, true);
                        }
                    }
                    //-------------- middle image
                    if (MiddleSize > 0)
                    {
                        sz = iasm.Picture.GetPhotoWidth(MiddleSize, MiddleSize, img.Width, img.Height, false, false);
                        if (img.Width > MiddleSize || img.Height > MiddleSize)
                        {
                            Bitmap ns = (Bitmap)iasm.Picture.ResizeBitmap(img, sz.Width, sz.Height, 0, 0, true, false);

                            //--- 설명 넣기
                            if (Image_Description != "")
                            {
                                iasm.Picture.SetExifProperty(ns, ExIFID.Image_Description, Image_Description);
                            }
                            else
                            {
                                if (_Image_Description != "") iasm.Picture.SetExifProperty(ns, ExIFID.Image_Description, _Image_Description);
                            }

                            iasm.Picture.SaveImage(cacheFileMD, ns, Quality);
                            ns.Dispose();
                        }
                        else
                        {
                            iasm.File.CopyFile(sourceFile, cacheFileMD, true);
                        }
                    }

                    rt = true;
                }
                catch (Exception ee)
                {

                }

                // The default image is a centre crop of CacheDefaultSize square; DeftoMinValue =
                // true makes the scaled image cover the square first.
                if (CacheRealParent != "" & makeCacheDefault)
                {
                    //----------------- Cache Default Image not exist!
                    try
                    {
                        if (img == null) img = new Bitmap(sourceFile);

                        RECTPICTURE sz = iasm.Picture.GetPhotoWidth(CacheDefaultSize, CacheDefaultSize, img.Width, img.Height, false, true);
                        Bitmap nd = (Bitmap)iasm.Picture.ResizeBitmap(img, sz.Width, sz.Height, 0, 0, true, false);
                        Bitmap nd2 = (Bitmap)iasm.Picture.CopyBitmap(nd, new RectangleF((nd.Width - CacheDefaultSize) / 2f, (nd.Height - CacheDefaultSize) / 2f, CacheDefaultSize, CacheDefaultSize), false, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                        if (Image_Description != "") iasm.Picture.SetExifProperty(nd2, ExIFID.Image_Description, Image_Description);

                        iasm.Picture.SaveImage(CacheFail, nd2, 70);

                        try
                        {
                            nd.Dispose();
                            nd2.Dispose();
                            //---------------> 상위 폴더에 기본 이미지를 복사함.
                            iasm.File.DeleteFile(CacheFail + "_tmp");
                            string tcachepath = cachePath;
                            // Copies the default image into each parent folder up to
                            // CacheRealParent, keeping existing ones unless forced.
                            while (true)
                            {
                                if (tcachepath.Length <= CacheRealParent.Length) break;
                                tcachepath = iasm.File.RemoveLastFilePath(tcachepath);
                                if (!iasm.File.FileExist(tcachepath + Var.CacheDefaultFileA, true) | MakeDefaultForced) iasm.File.CopyFile(CacheFail, tcachepath + Var.CacheDefaultFileA, true);
                            }
                        }
                        catch
                        {

                        }
                    }
                    catch
                    {

                    }
                }

                if (img != null)
                {
                    img.Dispose();
                }
            }

            if (TempImageFile != "") iasm.File.DeleteFile(TempImageFile);

            return rt;
        }

        #endregion

        #region Drawing : EXIF

        public List<ExifInfo> GetExifAllProperty(Bitmap bmp, string spLine = "\r\n")
        {
            EXIFextractor caZaam = new EXIFextractor(ref bmp, spLine);

            return caZaam.PropertiesList;
        }

        public List<ExifInfo> GetExifAllProperty(Image img, string spLine = "\r\n")
        {
            EXIFextractor caZaam = new EXIFextractor(ref img, spLine);

            return caZaam.PropertiesList;
        }

        public byte[] GetExifProperty(Bitmap bmp, ExIFID exid)
        {
            PropertyItem item = bmp.GetPropertyItem((int)exid);

            return item.Value;
        }

        public byte[] GetExifProperty(Image bmp, ExIFID exid)
        {
            PropertyItem item = null;

            try
            {
                item = bmp.GetPropertyItem((int)exid);
            }
            catch
            {
                ;
            }

            if (item == null)
            {
                return null;
            }
            else
            {
                return item.Value;
            }
        }

        public string GetExifPropertyString(Bitmap bmp, ExIFID exid)
        {
            PropertyItem item = null;

            try
            {
                item = bmp.GetPropertyItem((int)exid);
            }
            catch
            {
                ;
            }

            if (item == null)
            {
                return "";
            }
            else
            {
                // Type 2 is ASCII text; the trailing NUL is removed.
                if (item.Type == 2)
                {
                    System.Text.Encoding encode = System.Text.Encoding.UTF8;

                    return encode.GetString(item.Value).RemoveRight("\0");
                }
                else if (item.Type == 3) //SHORT
                {
                    return convertToInt16U(item.Value).ToString();
                }
                else if (item.Type == 4) //LONG
                {
                    return (convertToInt32U(item.Value)).ToString();
                }
                else return "";
            }
        }

        /// <summary>
        /// Little-endian decode as used by EXIF data from GDI+; any other array length gives 0.
        /// </summary>
        private int convertToInt32(byte[] arr)
        {
            if (arr.Length != 4) return 0;
            return (((arr[3] << 24) | (arr[2] << 16) | (arr[1] << 8) | arr[0]));
        }

        private int convertToInt16(byte[] arr)
        {
            if (arr.Length != 2) return 0;
            return ((arr[1] << 8) | arr[0]);
        }

        private uint convertToInt32U(byte[] arr)
        {
            if (arr.Length != 4) return 0;
            return System.Convert.ToUInt32(((arr[3] << 24) | (arr[2] << 16) | (arr[1] << 8) | arr[0]));
        }

        private uint convertToInt16U(byte[] arr)
        {
            if (arr.Length != 2) return 0;
            return System.Convert.ToUInt16((arr[1] << 8) | arr[0]);
        }

        public short GetExifPropertyShort(Bitmap bmp, ExIFID exid)
        {
            PropertyItem item = null;

            try
            {
                item = bmp.GetPropertyItem((int)exid);
            }
            catch
            {
                ;
            }

            if (item == null)
            {
                return 0;
            }
            else
            {
                return (short)convertToInt16U(item.Value);
            }
        }

        public int GetExifPropertyInt(Bitmap bmp, ExIFID exid)
        {
            PropertyItem item = null;

            try
            {
                item = bmp.GetPropertyItem((int)exid);
            }
            catch
            {
                ;
            }

            if (item == null)
            {
                return 0;
            }
            else
            {
                return (int)convertToInt32U(item.Value);
            }
        }

        public string GetExifPropertyString(Image bmp, ExIFID exid)
        {
            PropertyItem item = bmp.GetPropertyItem((int)exid);
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            return encode.GetString(item.Value).RemoveRight("\0");
        }

        public bool SetExifProperty(string filename, System.Drawing.Bitmap bmp, ExIFID exid, string txtdata, long qual, int maxCopyRetry = 20, bool PreventLastWriteDate = true)
        {
            return SetExifProperty(filename, bmp, new ExIFID[] { exid }, new string[] { txtdata }, qual, maxCopyRetry, PreventLastWriteDate);
        }

        /// <summary>
        /// Sets the tags, saves to a temp file, disposes the bitmap, then copies over the original
        /// with up to maxCopyRetry tries 100 ms apart. The bitmap is disposed here, so callers must
        /// not use it again.
        /// </summary>
        public bool SetExifProperty(string filename, System.Drawing.Bitmap bmp, ExIFID[] exid, string[] txtdata, long qual, int maxCopyRetry = 20, bool PreventLastWriteDate = true)
        {
            bool rt = false;

            System.DateTime dt = iasm.File.GetFileDateLastWrite(filename);
            string fileName = iasm.File.GetFileName(filename);

            for (int sx = 0; sx < exid.Length; sx++)
                EXIFextractor.setTag(bmp, exid[sx], txtdata[sx]);


            // Quality outside 1..100 becomes 100.
            if (qual <= 0 || qual > 100) qual = 100;

            string tempFilename = iasm.File.MakeTempFileName(fileName);
            iasm.Picture.SaveImage(tempFilename, bmp, qual);

            bmp.Dispose();
            bmp = null;

            int reTry = 0;

            while (true)
            {
                try
                {
                    iasm.File.CopyFile(tempFilename, filename, true);
                    iasm.File.DeleteFile(tempFilename);
                    rt = true;
                }
                catch
                {
                    reTry++;
                    if (reTry >= maxCopyRetry) break;
                    System.Threading.Thread.Sleep(100);
                    continue;
                }

                break;
            }

            // The original write time is restored, so date-based sorting does not change.
            if (PreventLastWriteDate) System.IO.File.SetLastWriteTime(filename, dt);

            return rt;
        }

        public bool RemoveExifProperty(string filename, System.Drawing.Bitmap bmp, ExIFID exid, long qual, int maxCopyRetry = 20, bool PreventLastWriteDate = true)
        {
            return RemoveExifProperty(filename, bmp, new ExIFID[] { exid }, qual, maxCopyRetry, PreventLastWriteDate);
        }

        public bool RemoveExifProperty(string filename, System.Drawing.Bitmap bmp, ExIFID[] exid, long qual, int maxCopyRetry = 20, bool PreventLastWriteDate = true)
        {
            bool rt = false;

            System.DateTime dt = iasm.File.GetFileDateLastWrite(filename);
            string fileName = iasm.File.GetFileName(filename);

            int xc = 0;

            for (int sx = 0; sx < exid.Length; sx++)
            {
                try
                {
                    bmp.RemovePropertyItem((int)exid[sx]);
                    xc++;
                }
                catch
                {

                }
            }

            // When no tag could be removed nothing is written, but the bitmap is still disposed.
            if (xc <= 0)
            {
                bmp.Dispose();
                bmp = null;
                return rt;
            }

            if (qual <= 0 || qual > 100) qual = 100;

            string tempFilename = iasm.File.MakeTempFileName(fileName);
            iasm.Picture.SaveImage(tempFilename, bmp, qual);

            bmp.Dispose();
            bmp = null;

            int reTry = 0;

            while (true)
            {
                try
                {
                    iasm.File.CopyFile(tempFilename, filename, true);
                    iasm.File.DeleteFile(tempFilename);
                    rt = true;
                }
                catch
                {
                    reTry++;
                    if (reTry >= maxCopyRetry) break;
                    System.Threading.Thread.Sleep(100);
                    continue;
                }

                break;
            }

            if (PreventLastWriteDate) System.IO.File.SetLastWriteTime(filename, dt);

            return rt;
        }

        public void SetExifProperty(Bitmap bmp, ExIFID exid, string txtdata)
        {
            EXIFextractor.setTag(bmp, exid, txtdata);
        }

        public void SetExifProperty(Image img, ExIFID exid, string txtdata)
        {
            EXIFextractor.setTag(img, exid, txtdata);
        }

        public void SetExifProperty(Bitmap bmp, ExIFID exid, byte[] bytedata)
        {
            EXIFextractor.setTag(bmp, exid, bytedata);
        }

        public void SetExifProperty(Image img, ExIFID exid, byte[] bytedata)
        {
            EXIFextractor.setTag(img, exid, bytedata);
        }

        /// <summary>
        /// Maps EXIF orientation 1..8 to the RotateFlip that turns the image upright; other values
        /// mean no change.
        /// </summary>
        public RotateFlipType OrientationToFlipType(int orientation)
        {
            switch (orientation)
            {
                case 1:
                    return RotateFlipType.RotateNoneFlipNone;
                case 2:
                    return RotateFlipType.RotateNoneFlipX;
                case 3:
                    return RotateFlipType.Rotate180FlipNone;
                case 4:
                    return RotateFlipType.Rotate180FlipX;
                case 5:
                    return RotateFlipType.Rotate90FlipX;
                case 6:
                    return RotateFlipType.Rotate90FlipNone;
                case 7:
                    return RotateFlipType.Rotate270FlipX;
                case 8:
                    return RotateFlipType.Rotate270FlipNone;
            }

            return RotateFlipType.RotateNoneFlipNone;
        }

        /// <summary>
        /// TIFF goes through LibTiff; the other cases optionally change format and/or size through
        /// CopyBitmap.
        /// </summary>
        public Bitmap LoadBitmapFile(string file, bool TransPixelFormat, PixelFormat PTarget = PixelFormat.Format24bppRgb, bool TransSize = false, float newSize_Width = 0, float newSize_Height = 0)
        {
            Bitmap rt = null;

            if (rt == null && (ExtensionString.ToTrimLower(iasm.File.GetFileExtension(file, true)) == "tif" || ExtensionString.ToTrimLower(iasm.File.GetFileExtension(file, true)) == "tiff"))
            {
                try
                {
                    using (BitMiracle.LibTiff.Classic.Tiff image = BitMiracle.LibTiff.Classic.Tiff.Open(file, "r"))
                    {
                        // Find the width and height of the image  
                        BitMiracle.LibTiff.Classic.FieldValue[] value = image.GetField(BitMiracle.LibTiff.Classic.TiffTag.IMAGEWIDTH);
                        int width = value[0].ToInt();

                        value = image.GetField(BitMiracle.LibTiff.Classic.TiffTag.IMAGELENGTH);
                        int height = value[0].ToInt();

                        // Read the image into the memory buffer   
                        int[] raster = new int[height * width];
                        if (!image.ReadRGBAImage(width, height, raster))
                        {
                            System.Windows.Forms.MessageBox.Show("Could not read image");
                            return rt;
                        }

                        rt = new Bitmap(width, height, PTarget);
                        Rectangle r = new Rectangle(0, 0, rt.Width, rt.Height);

                        BitmapData bits = rt.LockBits(r, ImageLockMode.ReadWrite, PTarget);

                        byte[] bytes = new byte[bits.Stride * bits.Height];

                        for (int y = 0; y < rt.Height; y++)
                        {
                            int rasterOffset = y * rt.Width;
                            // ReadRGBAImage returns rows bottom-up, so row y is written to
                            // height-1-y.
                            int bitsOffset = (rt.Height - y - 1) * bits.Stride;

                            for (int x = 0; x < rt.Width; x++)
                            {
                                int rgba = raster[rasterOffset++];
                                // Raster ints are ABGR; the bytes are written as B, G, R, the
                                // order of a 24-bit bitmap. Three bytes per pixel assume a 24-bit
                                // PTarget.
                                bytes[bitsOffset++] = (byte)((rgba >> 16) & 0xff);
                                bytes[bitsOffset++] = (byte)((rgba >> 8) & 0xff);
                                bytes[bitsOffset++] = (byte)(rgba & 0xff);
                            }
                        }

                        System.Runtime.InteropServices.Marshal.Copy(bytes, 0, bits.Scan0, bytes.Length);

                        rt.UnlockBits(bits);

                    }

                }
                catch
                {

                }


            }
            else
            {
                try
                {
                    rt = new Bitmap(file);

                    if (rt != null)
                    {
                        if (TransPixelFormat && (rt.PixelFormat != PTarget) && TransSize)
                        {
                            SizeF siz = new SizeF(newSize_Width, newSize_Height);
                            Bitmap bit = iasm.Picture.CopyBitmap(rt, siz, PTarget);
                            rt.Dispose();
                            rt = bit;
                        }
                        else if (TransPixelFormat && (rt.PixelFormat != PTarget) && (!TransSize))
                        {
                            Bitmap bit = iasm.Picture.CopyBitmap(rt, PTarget);
                            rt.Dispose();
                            rt = bit;
                        }
                        else if ((!TransPixelFormat) && TransSize)
                        {
                            SizeF siz = new SizeF(newSize_Width, newSize_Height);
                            Bitmap bit = iasm.Picture.CopyBitmap(rt, siz, rt.PixelFormat);
                            rt.Dispose();
                            rt = bit;
                        }
                    }
                }
                catch
                {

                }
                
            }

            return rt;
        }

        public Bitmap NewBitmap(string FileName)
        {
            Bitmap bmp = null;

            try
            {
                bmp = new Bitmap(FileName);
            }
            catch
            {
                return bmp;
            }

            // Orientation values above 1 are applied at load, so the bitmap comes back upright.
            int or = ExtensionString.ToInteger(iasm.Picture.GetExifPropertyString(bmp, sydetro.Type.ExIFID.Orientation));

            if (or > 1)
            {
                System.Drawing.RotateFlipType rotateFlip = iasm.Picture.OrientationToFlipType(or);
                bmp.RotateFlip(rotateFlip);
            }

            return bmp;
        }

        /// <summary>
        /// Writes one PNG per icon frame, named by frame height, so two frames of the same height
        /// overwrite each other.
        /// </summary>
        public int IconToPngFile(string iconFilename)
        {
            int rs = 0;

            System.IO.Stream iconStream = new System.IO.FileStream(iconFilename, FileMode.Open);
            System.Windows.Media.Imaging.IconBitmapDecoder decoder = new System.Windows.Media.Imaging.IconBitmapDecoder(iconStream, System.Windows.Media.Imaging.BitmapCreateOptions.PreservePixelFormat, System.Windows.Media.Imaging.BitmapCacheOption.None);

            string fileonlyname = iasm.File.GetFileOnlyName(iconFilename);
            string filePath = iasm.File.GetFilePath(iconFilename);

            foreach (System.Windows.Media.Imaging.BitmapFrame frame in decoder.Frames)
            {
                // create encoder. Using PNG in this example but TIFF would 
                // be better for icons as it support transparency and is lossless.
                System.Windows.Media.Imaging.BitmapEncoder encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
                encoder.Frames.Add(frame);

                // save the file
                int ss = frame.PixelHeight;
                string fname = filePath + fileonlyname + ss.ToString() + ".png";
                using (System.IO.Stream stream = new System.IO.FileStream(fname, FileMode.Create))
                {
                    encoder.Save(stream);
                    rs++;
                }
            }

            // tidy up
            iconStream.Close();

            return rs;
        }

        /// <param name="size">16, 32, 64, 128, 256 </param>
        public bool PngImageIconFile(string imageFilename, int size, bool keep_aspect_ratio = true)
        {
            bool rt = false;
            string fileonlyname = iasm.File.GetFileOnlyName(imageFilename);
            string filePath = iasm.File.GetFilePath(imageFilename);

            string fname = filePath + fileonlyname +  ".ico";

            System.IO.FileStream inputStream = new System.IO.FileStream(imageFilename, FileMode.Open);
            System.IO.FileStream outputStream = new System.IO.FileStream(fname, FileMode.OpenOrCreate);

            Bitmap img = (Bitmap)Image.FromStream(inputStream);

            if (img != null)
            {
                int width, height;
                if (keep_aspect_ratio)
                {
                    width = size;
                    // The height follows the aspect; 256 wide from 512x256 gives 128.
                    height = img.Height * size / img.Width;
                }
                else
                {
                    width = height = size;
                }
                Bitmap newImg = new Bitmap(img, new Size(width, height));

                if (newImg != null)
                {
                    MemoryStream pngStream = new MemoryStream();
                    newImg.Save(pngStream, ImageFormat.Png);

                    BinaryWriter wtr = new BinaryWriter(outputStream);
                    if (outputStream != null && wtr != null)
                    {
                        //Begin file header
                        wtr.Write((byte)0);			//0 for vista and 0 for win32
                        wtr.Write((byte)0);			//0 for vista and 0 for win32
                        wtr.Write((short)1);		//Specify 1 for ICO 2 for CUR
                        wtr.Write((short)1);		//How many images? Greater than 1 for hi-fi coloring Specified below

                        // The ICO header stores sizes as single bytes, so 256 is written as 0.
                        wtr.Write((byte)width);		//Width 0 for vista and 16 32 48 (pixels) for XP
                        wtr.Write((byte)height);	//Height 0 for vista and 16 32 48 for XP (Match the width)
                        wtr.Write((byte)0);			//Colors. Set zero for 256 color icons
                        wtr.Write((byte)0);			//Reserved. Set to zero

                        wtr.Write((short)0);		//Icon bit depth 0
                        wtr.Write((short)32);		//24 32 etc

                        wtr.Write((int)pngStream.Length);	//Size of actual image
                        // 22 = 6-byte header + one 16-byte directory entry, where the PNG data
                        // starts.
                        wtr.Write(22);				//The offset to the image data. 22 is normally your answer

                        wtr.Write(pngStream.ToArray());

                        wtr.Flush();

                        rt = true;
                    }
                }
            }

            inputStream.Close();
            outputStream.Close();

            return rt;
        }

        /// <summary>
        /// Maps percent coordinates into c with y going up from the bottom; (50, 50) is the centre.
        /// </summary>
        public System.Drawing.PointF AxisCal(System.Drawing.Rectangle c, float PointerX, float PointerY)
        {
            return new PointF()
            {
                X = (float)c.Left + ((float)c.Width * 0.01f * PointerX),
                Y = (float)c.Bottom - ((float)c.Height * 0.01f * PointerY)
            };
        }

        /// <summary>
        /// NV21: the full Y plane, then interleaved V/U at half resolution, one pair for every 2x2
        /// block.
        /// </summary>
        public Bitmap DecodeNv21(byte[] yuv420sp, int width, int height, System.Drawing.Imaging.PixelFormat format)
        {
            int frameSize = width * height;
            Bitmap bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);

            AForge.Imaging.UnmanagedImage um = new AForge.Imaging.UnmanagedImage(bmpData);

            for (int j = 0, yp = 0; j < height; j++)
            {
                // UV row offset for image row j; two image rows share one UV row.
                int uvp = frameSize + (j >> 1) * width;
                int u = 0, v = 0;

                for (int i = 0; i < width; i++, yp++)
                {
                    int y = (0xff & ((int)yuv420sp[yp])) - 16;
                    if (y < 0) y = 0;
                    // A new V/U pair is read on even columns and reused for the odd one.
                    if ((i & 1) == 0)
                    {
                        v = (0xff & yuv420sp[uvp++]) - 128;
                        u = (0xff & yuv420sp[uvp++]) - 128;
                    }

                    int y1192 = 1192 * y;
                    int r = (y1192 + 1634 * v);
                    int g = (y1192 - 833 * v - 400 * u);
                    int b = (y1192 + 2066 * u);

                    // Clamped to 18-bit fixed point before shifting each channel into its byte.
                    if (r < 0) r = 0; else if (r > 262143) r = 262143;
                    if (g < 0) g = 0; else if (g > 262143) g = 262143;
                    if (b < 0) b = 0; else if (b > 262143) b = 262143;

                    Color cc = Color.FromArgb((int)(0xff000000L | ((r << 6) & 0xff0000) | ((g >> 2) & 0xff00) | ((b >> 10) & 0xff)));
                    um.SetPixel(i, j, cc);
                }
            }

            bmp.UnlockBits(bmpData);
            um.Dispose();

            return bmp;
        }

        /// <summary>
        /// Looks for a date in EXIF first and falls back to the file name; a file that is not a
        /// bitmap goes straight to the name check.
        /// </summary>
        public MediaDateResult CheckMediaDate(string file)
        {
            string expstring;
            string modistring;
            MediaDateResult ret = new MediaDateResult();

            string finfoname = iasm.File.GetFileOnlyName(file);
            System.IO.FileInfo finfo = new System.IO.FileInfo(file);

            Bitmap bmp = null;            
            
            try
            {
                bmp = new Bitmap(file);
            }
            catch
            {

            }

            if (bmp != null)
            {
                expstring = iasm.Picture.GetExifPropertyString(bmp, sydetro.Type.ExIFID.Date_Time);

                if (expstring != "")
                {
                    // EXIF dates with a year before 1977 are ignored, so the fallback below can
                    // still run.
                    if (expstring.Substring(0, 4).ToInteger() >= 1977)
                        ret = iasm.Picture.CheckMediaDate(expstring, finfo.LastWriteTime, true);
                }

                // The original-date tag is read after the general date tag, so when both are
                // present its result replaces the first one.
                modistring = iasm.Picture.GetExifPropertyString(bmp, sydetro.Type.ExIFID.DTOrig);

                if (modistring != "" && modistring.Length >= 10)
                {
                    if (modistring.Substring(0, 4).ToInteger() >= 1977)
                        ret = iasm.Picture.CheckMediaDate(modistring, finfo.LastWriteTime, true);
                }

                bmp.Dispose();
                bmp = null;
            }

            // 파일명으로 설정된 날짜 찾기
            if (!ret.FinedDate) ret = iasm.Picture.CheckMediaDate(finfoname, finfo.LastWriteTime, false);

            return ret;
        }

        /// <summary>
        /// Guesses a date from a file name or an EXIF date string by trying a fixed series of
        /// patterns in order; the first pattern that matches sets FinedDate and every later pattern
        /// is skipped.
        /// </summary>
        public MediaDateResult CheckMediaDate(string Source, DateTime modiDate, bool isExifData)
        {
            MediaDateResult rt = new MediaDateResult();
            rt.Source = Source;
            rt.ModifyDate = modiDate;
            // Known leading prefixes are removed first so that the date digits start at index 0,
            // which every positional check below depends on.
            Source = Source.RemoveLeft("HCCTV2_").RemoveLeft("HCCTV1_").RemoveLeft("KakaoTalk_Video_").RemoveLeft("CYMERA_").RemoveLeft("Screenshot_").RemoveLeft("IMG_").RemoveLeft("생일_").RemoveLeft("아이디어 노트_");

            // Pattern "MM-DD@hh-mm-ss…": the name carries no year, so the year is taken from the
            // file's last write date; "04-01@…" with a write date in 2016 gives 2016-04-01.
            if (Source.Length > 16 && Source.Substring(2, 1) == "-" && Source.Substring(5, 1) == "@" && Source.Substring(8, 1) == "-") //04-01@20-19-32-664.jpg
            {
                rt.TargetDate = new DateTime(modiDate.Year, Source.Substring(0, 2).ToInteger(), Source.Substring(3, 2).ToInteger());

                rt.FinedDate = true;
            }

            // Pattern "yyyyMMdd_hhmmss" with exactly 15 characters; only the date part is used, so
            // "20130129_090428" gives 2013-01-29 at midnight.
            if (!rt.FinedDate && Source.Length == 15 && Source.Substring(8, 1) == "_" && (Source.Substring(0, 8).ToInteger() > 0))  // 20130129_090428.jpg
            {
                rt.TargetDate = new DateTime(Source.Substring(0, 4).ToInteger(), Source.Substring(4, 2).ToInteger(), Source.Substring(6, 2).ToInteger());

                rt.FinedDate = true;
            }

            // Names ending in "_deco" carry a dashed date and time; separators at 11, 14 and 17
            // become a space and colons so the text parses as a date-time.
            if (!rt.FinedDate && Source.Right("_deco".Length).ToTrimLower() == "_deco".ToTrimLower())
            {
                string tmp = Source.RemoveRight("_deco");
                if (tmp.Length == 19 && tmp.Substring(10, 1) == "-") //2016-11-14-20-51-15_deco.jpg
                {
                    // "2016-11-14-20-51-15" becomes "2016-11-14 20:51:15" before parsing.
                    tmp = tmp.ReplaceOneChar(11, " ").ReplaceOneChar(14, ":").ReplaceOneChar(17, ":");
                    rt.TargetDate = tmp.ToDateTime();
                    rt.FinedDate = true;
                }
            }

            // Looser "yyyyMMdd" followed by '_' or '-' at index 8; the year must be above 1977, so
            // small numeric names are not read as dates.
            if (!rt.FinedDate && Source.Length >= 9 && (Source.Substring(8, 1) == "_" || Source.Substring(8, 1) == "-" ) && Source.Substring(0, 4).ToInteger() > 1977) //20161114_...
            {
                rt.TargetDate = new DateTime(Source.Substring(0, 4).ToInteger(), Source.Substring(4, 2).ToInteger(), Source.Substring(6, 2).ToInteger());

                rt.FinedDate = true;
            }

            // Full dashed date-time "yyyy-MM-dd-hh-mm-ss"; each field is range-checked before
            // DateTime is built, so obviously bad values fall through to later patterns.
            if (!rt.FinedDate && Source.Length >= 19 && Source.Substring(4, 1) == "-" && Source.Substring(7, 1) == "-" && Source.Substring(10, 1) == "-" && Source.Substring(13, 1) == "-" && Source.Substring(16, 1) == "-" && Source.Substring(0, 4).ToInteger() > 1977 && Source.Substring(5, 2).ToInteger() <= 12 && Source.Substring(8, 2).ToInteger() <= 31 && Source.Substring(11, 2).ToInteger() <= 24 && Source.Substring(14, 2).ToInteger() <= 60 && Source.Substring(17, 2).ToInteger() <= 60) //2016-02-29-14-12-02-530_new.jpg
            {
                rt.TargetDate = new DateTime(Source.Substring(0, 4).ToInteger(), Source.Substring(5, 2).ToInteger(), Source.Substring(8, 2).ToInteger(), Source.Substring(11, 2).ToInteger(), Source.Substring(14, 2).ToInteger(), Source.Substring(17, 2).ToInteger());
                rt.FinedDate = true;
            }

            // Dashed date without a time; "2016-02-29_new" gives 2016-02-29.
            if (!rt.FinedDate && Source.Length >= 10 && Source.Substring(4, 1) == "-" && Source.Substring(7, 1) == "-" && Source.Substring(0, 4).ToInteger() > 1977 && Source.Substring(5, 2).ToInteger() <= 12 && Source.Substring(8, 2).ToInteger() <= 31) //2016-02-29_new.jpg
            {
                rt.TargetDate = new DateTime(Source.Substring(0, 4).ToInteger(), Source.Substring(5, 2).ToInteger(), Source.Substring(8, 2).ToInteger());

                rt.FinedDate = true;
            }

            // Dotted form "yyyy.MM.dd…" split on '.'; this works on the untrimmed rt.Source, so
            // stripped prefixes are not removed here.
            if (!rt.FinedDate && rt.Source.Split(".").Length >= 4)
            {
                string[] ii = rt.Source.Split(".");
                if (ii[0].ToTrim().ToInteger() >= 1977 && ii[1].ToTrim().ToInteger() <= 12 && ii[2].ToTrim().ToInteger() <= 31)
                {
                    rt.TargetDate = new DateTime(ii[0].ToTrim().ToInteger(), ii[1].ToTrim().ToInteger(), ii[2].ToTrim().ToInteger());
                    rt.FinedDate = true;
                }
            }

            // EXIF-style "yyyy:MM:dd hh:mm:ss", the layout read back from the date tags.
            if (!rt.FinedDate && Source.Length >= 19 && Source.Substring(4, 1) == ":" && Source.Substring(7, 1) == ":" && Source.Substring(10, 1) == " " && Source.Substring(13, 1) == ":" && Source.Substring(16, 1) == ":" && Source.Substring(0, 4).ToInteger() > 1977 && Source.Substring(5, 2).ToInteger() <= 12 && Source.Substring(8, 2).ToInteger() <= 31 && Source.Substring(11, 2).ToInteger() <= 24 && Source.Substring(14, 2).ToInteger() <= 60 && Source.Substring(17, 2).ToInteger() <= 60) //2016:10:12 11:52:49.jpg
            {
                rt.TargetDate = new DateTime(Source.Substring(0, 4).ToInteger(), Source.Substring(5, 2).ToInteger(), Source.Substring(8, 2).ToInteger(), Source.Substring(11, 2).ToInteger(), Source.Substring(14, 2).ToInteger(), Source.Substring(17, 2).ToInteger());
                rt.FinedDate = true;
            }

            // Short "yyMMdd " form; the two-digit year gets "20" prepended, so "161012 …" gives
            // 2016.
            if (!rt.FinedDate && Source.Length >= 19 && Source.Substring(6, 1) == " " && Source.Substring(0, 2).ToInteger() > 0 && Source.Substring(2, 2).ToInteger() <= 12 && Source.Substring(4, 2).ToInteger() <= 31)
            {
                rt.TargetDate = new DateTime(("20" + Source.Substring(0, 2)).ToInteger(), Source.Substring(2, 2).ToInteger(), Source.Substring(4, 2).ToInteger(), Source.Substring(11, 2).ToInteger(), Source.Substring(14, 2).ToInteger(), Source.Substring(17, 2).ToInteger());
                rt.FinedDate = true;
            }

            // isExifData is kept only when a date was found, so a failed parse never reports an
            // EXIF source.
            if (rt.FinedDate)
            {
                rt.isExifData = isExifData;
            }
            
            return rt;
        }

        #endregion

        #region Color

        /// <summary>
        /// Matrix33 scales alpha, so 0.5 draws the image at half opacity.
        /// </summary>
        public Bitmap CreateBitmapOpacity(Bitmap image, float opacity)
        {
            try
            {
                Bitmap bmp = new Bitmap(image.Width, image.Height);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    ColorMatrix matrix = new ColorMatrix();
                    matrix.Matrix33 = opacity;

                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                    g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }

                return bmp;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }
        }

        public Image CreateImageOpacity(Image image, float opacity)
        {
            try
            {
                Bitmap bmp = new Bitmap(image.Width, image.Height);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    ColorMatrix matrix = new ColorMatrix();
                    matrix.Matrix33 = opacity;

                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                    g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }

                return bmp;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }
        }

        public Color ReverseColor(Color CurrentColor)
        {
            Color cur = CurrentColor;
            Color rt;

            byte r = (byte)(255 - cur.R);
            byte g = (byte)(255 - cur.G);
            byte b = (byte)(255 - cur.B);

            rt = Color.FromArgb(r, g, b);

            return rt;
        }

        public Bitmap CenterOpacityMask(string SourceFile, bool changeBright, float fxMulti, float overDist = 50f, float overMulti = 2f)
        {
            PixelFormat format = PixelFormat.Format32bppArgb;
            Bitmap bmp = iasm.Picture.LoadBitmapFile(SourceFile, true, format, false, 0f, 0f);

            CenterOpacityMask(bmp, changeBright, fxMulti, overDist, overMulti);

            return bmp;
        }

        /// <summary>
        /// Brightens or fades pixels by their distance from the centre: 0 at the centre,
        /// 255*fxMulti at the corners. Past overDist percent, overMulti adds extra.
        /// </summary>
        public unsafe void CenterOpacityMask(Bitmap image1, bool changeBright, float fxMulti, float overDist = 50f, float overMulti = 2f)
        {
            PixelFormat format = PixelFormat.Format32bppArgb;
            int colorCount = 4;

            if (image1.PixelFormat == PixelFormat.Format24bppRgb)
            {
                colorCount = 3;
                format = PixelFormat.Format24bppRgb;
            }

            int height = image1.Height;
            int width = image1.Width;

            Point center = new Point((int)(width / 2f), (int)(height / 2f));
            float maxDistance = (float)Math.Abs(Math.Sqrt(Math.Pow(0 - center.X, 2) + Math.Pow(0 - center.Y, 2)));

            BitmapData data1 = image1.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, format);
            byte* src1 = (byte*)data1.Scan0;
            int src_padding1 = Math.Abs(data1.Stride) - (image1.Width * colorCount);

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    byte bb = *src1;
                    byte gg = src1[1];
                    byte rr = src1[2];
                    byte aa = 255;
                    if (colorCount == 4) aa = src1[3];

                    Point cur = new Point(j + 1, i + 1);
                    float distance = (float)Math.Abs(Math.Sqrt(Math.Pow(cur.X - center.X, 2) + Math.Pow(cur.Y - center.Y, 2)));

                    float percent = 100f;
                    if (distance > 0) percent = distance / maxDistance * 100f;

                    float multi = fxMulti;
                    int overValue = 0;
                    if (percent >= overDist) overValue = (int)((percent - overDist) * overMulti);

                    // With fxMulti 1 and a point halfway to the corner: 127 + (50-50)*2 = 127.
                    int value = (int)(255f * distance / maxDistance * multi) + overValue;

                    if (changeBright)
                    {
                        if (value > 255) value = 255;
                        float ratio = value / 255f;

                        rr = (byte)((255 - rr) * ratio + rr);
                        gg = (byte)((255 - gg) * ratio + gg);
                        bb = (byte)((255 - bb) * ratio + bb);

                        *src1 = bb;
                        src1[1] = gg;
                        src1[2] = rr;
                    }
                    else
                    {
                        int alpha = 255 - value;
                        if (alpha < 0) alpha = 0;
                        if (alpha > 255) alpha = 255;

                        if (colorCount == 4) src1[3] = (byte)alpha;
                    }

                    // The step is 3 or 4 bytes so it matches the locked format.
                    src1 += 3;
                    if (colorCount == 4) src1++;
                }

                if (src_padding1 > 0) src1 += src_padding1;
            }

            image1.UnlockBits(data1);
        }

        /// <summary>
        /// A negative factor scales toward black (-0.5 halves each channel); a positive one moves
        /// toward white (0.5 goes halfway to 255).
        /// </summary>
        public Color ChangeColorBrightness(Color color, float correctionFactor)
        {
            float red = color.R;
            float green = color.G;
            float blue = color.B;

            if (correctionFactor < 0)
            {
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            CheckColorByte(ref red, ref blue, ref green);

            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }

        private void CheckColorByte(ref float red, ref float blue, ref float green)
        {
            if (red < 0) red = 0;
            if (green < 0) green = 0;
            if (blue < 0) blue = 0;

            if (red > 255) red = 255;
            if (green > 255) green = 255;
            if (blue > 255) blue = 255;
        }

        private void CheckColorByte(ref byte red, ref byte blue, ref byte green)
        {
            if (red < 0) red = 0;
            if (green < 0) green = 0;
            if (blue < 0) blue = 0;

            if (red > 255) red = 255;
            if (green > 255) green = 255;
            if (blue > 255) blue = 255;
        }

        public void ChangeColorBrightness(ref byte r, ref byte g, ref byte b, float correctionFactor)
        {
            float red = r;
            float green = g;
            float blue = b;

            if (correctionFactor < 0)
            {
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            CheckColorByte(ref red, ref blue, ref green);

            r = (byte)red;
            g = (byte)green;
            b = (byte)blue;
        }

        #endregion

        /// <summary>
        /// 5x5 colour matrix in row-vector form: row 4 holds offsets that are scaled by 255 in
        /// TransformVector, matching the GDI+ ColorMatrix layout.
        /// </summary>
        public class QColorMatrix
        {
            public enum MatrixOrder
            {
                MatrixOrderPrepend = 0,
                MatrixOrderAppend = 1
            }

            private const int MatrixLength = 5;
            private const float rad = 0.017453292f;

            public static float lumR = 0.3086f;
            public static float lumG = 0.6094f;
            public static float lumB = 0.082f;

            private static QColorMatrix preHue = new QColorMatrix();
            private static QColorMatrix postHue = new QColorMatrix();
            private static bool initialized = false;

            private float[,] m = new float[MatrixLength, MatrixLength];

            public QColorMatrix()
            {
                Reset();
            }

            public QColorMatrix(float[,] m)
            {
                if (m == null)
                {
                    Reset();
                }
                else Copy(m);
            }

            public QColorMatrix(float[][] m)
            {
                FromJaggedMatrix(m);
            }

            public QColorMatrix(QColorMatrix qm)
            {
                Copy(qm);
            }

            public QColorMatrix(ColorMatrix cm)
            {
                FromColorMatrix(cm);
            }

            public float[,] Matrix
            {
                get { return m; }
            }

            public void FromJaggedMatrix(float[][] m)
            {
                Reset();

                if (m == null) return;

                for (int i = 0; i < m.Length; i++)
                {
                    if (m[i] == null) throw new ArgumentException();

                    for (int j = 0; j < m[i].Length; j++)
                    {
                        this.m[i, j] = m[i][j];
                    }
                }
            }

            public float[][] ToJaggedMatrix()
            {
                float[][] t = new float[MatrixLength][];

                for (int i = 0; i < t.Length; i++)
                {
                    t[i] = new float[MatrixLength];

                    for (int j = 0; j < t[i].Length; j++)
                    {
                        t[i][j] = m[i, j];
                    }
                }

                return t;
            }

            public void FromColorMatrix(ColorMatrix cm)
            {
                if (cm == null)
                {
                    Reset();
                    return;
                }

                for (int i = 0; i < MatrixLength; i++)
                {
                    for (int j = 0; j < MatrixLength; j++)
                    {
                        m[i, j] = cm[i, j];
                    }
                }
            }

            public ColorMatrix ToColorMatrix()
            {
                ColorMatrix cm = new ColorMatrix();

                for (int i = 0; i < MatrixLength; i++)
                {
                    for (int j = 0; j < MatrixLength; j++)
                    {
                        cm[i, j] = m[i, j];
                    }
                }

                return cm;
            }

            public void Reset()
            {
                for (int i = 0; i < MatrixLength; i++)
                {
                    for (int j = 0; j < MatrixLength; j++)
                    {
                        m[i, j] = ((i == j) ? 1.0f : 0.0f);
                    }
                }
            }

            public float[] TransformVector(float[] v)
            {
                return TransformVector(v, false);
            }

            public static float[] Color2Vector(Color c)
            {
                float[] p = new float[4];
                p[0] = c.R;
                p[1] = c.G;
                p[2] = c.B;
                p[3] = c.A;

                return p;
            }

            public static Color Vector2Color(float[] p)
            {
                if (p == null || p.Length < 4) throw new ArgumentException();

                return Color.FromArgb((int)p[3], (int)p[0], (int)p[1], (int)p[2]);
            }

            public float[] TransformVector(float[] v, bool normalize)
            {
                if (v == null || v.Length < 4) throw new ArgumentException();

                float[] temp = new float[4];

                for (int x = 0; x < 4; x++)
                {
                    temp[x] = 255.0f * m[4, x];

                    for (int y = 0; y < 4; y++)
                    {
                        temp[x] += v[y] * m[y, x];
                    }
                }

                for (int x = 0; x < 4; x++)
                {
                    v[x] = temp[x];

                    if (normalize)
                    {
                        if (v[x] < 0) v[x] = 0.0f;
                        else if (v[x] > 255.0f) v[x] = 255.0f;
                    }
                }

                return v;
            }

            public Color[] TransformColors(Color[] colors)
            {
                if (colors == null) return null;

                for (int i = 0; i < colors.Length; i++)
                {
                    colors[i] = Vector2Color(TransformVector(Color2Vector(colors[i]), true));
                }

                return colors;
            }

            public void Multiply(QColorMatrix matrix)
            {
                Multiply(matrix, MatrixOrder.MatrixOrderPrepend);
            }

            /// <summary>
            /// Prepend computes matrix*this and Append computes this*matrix; the order decides
            /// which transform acts on a colour first.
            /// </summary>
            public void Multiply(QColorMatrix matrix, MatrixOrder order)
            {
                if (matrix == null) throw new ArgumentException();

                float[,] a = null;
                float[,] b = null;

                if (order == MatrixOrder.MatrixOrderAppend)
                {
                    a = matrix.m;
                    b = m;
                }
                else
                {
                    a = m;
                    b = matrix.m;
                }

                float[,] temp = new float[MatrixLength, MatrixLength];

                for (int y = 0; y < MatrixLength; y++)
                {
                    for (int x = 0; x < MatrixLength; x++)
                    {
                        float t = 0;

                        for (int i = 0; i < MatrixLength; i++)
                        {
                            t += b[y, i] * a[i, x];
                        }

                        temp[y, x] = t;
                    }
                }

                for (int y = 0; y < MatrixLength; y++)
                {
                    for (int x = 0; x < MatrixLength; x++)
                    {
                        m[y, x] = temp[y, x];
                    }
                }
            }

            public void Scale(float scaleRed, float scaleGreen, float scaleBlue, float scaleOpacity)
            {
                Scale(scaleRed, scaleGreen, scaleBlue, scaleOpacity, MatrixOrder.MatrixOrderPrepend);
            }

            public void Scale(float scaleRed, float scaleGreen, float scaleBlue, float scaleOpacity, MatrixOrder order)
            {
                QColorMatrix qm = new QColorMatrix();
                qm.m[0, 0] = scaleRed;
                qm.m[1, 1] = scaleGreen;
                qm.m[2, 2] = scaleBlue;
                qm.m[3, 3] = scaleOpacity;

                Multiply(qm, order);
            }

            public void ScaleColors(float scale)
            {
                ScaleColors(scale, MatrixOrder.MatrixOrderPrepend);
            }

            public void ScaleColors(float scale, MatrixOrder order)
            {
                Scale(scale, scale, scale, 1.0f, order);
            }

            public void ScaleOpacity(float scaleOpacity)
            {
                ScaleOpacity(scaleOpacity, MatrixOrder.MatrixOrderPrepend);
            }

            public void ScaleOpacity(float scaleOpacity, MatrixOrder order)
            {
                Scale(1.0f, 1.0f, 1.0f, scaleOpacity, order);
            }

            public void Translate(float offsetRed, float offsetGreen, float offsetBlue, float offsetOpacity)
            {
                Translate(offsetRed, offsetGreen, offsetBlue, offsetOpacity, MatrixOrder.MatrixOrderPrepend);
            }

            public void Translate(float offsetRed, float offsetGreen, float offsetBlue, float offsetOpacity, MatrixOrder order)
            {
                QColorMatrix qm = new QColorMatrix();
                qm.m[4, 0] = offsetRed;
                qm.m[4, 1] = offsetGreen;
                qm.m[4, 2] = offsetBlue;
                qm.m[4, 3] = offsetOpacity;

                Multiply(qm, order);
            }

            public void TranslateColors(float offset)
            {
                TranslateColors(offset, MatrixOrder.MatrixOrderPrepend);
            }

            public void TranslateColors(float offset, MatrixOrder order)
            {
                Translate(offset, offset, offset, 0.0f, order);
            }

            public void TranslateOpacity(float offsetOpacity)
            {
                TranslateOpacity(offsetOpacity, MatrixOrder.MatrixOrderPrepend);
            }

            public void TranslateOpacity(float offsetOpacity, MatrixOrder order)
            {
                Translate(0.0f, 0.0f, 0.0f, offsetOpacity, order);
            }

            public void RotateRed(float phi)
            {
                RotateRed(phi, MatrixOrder.MatrixOrderPrepend);
            }

            public void RotateGreen(float phi)
            {
                RotateGreen(phi, MatrixOrder.MatrixOrderPrepend);
            }

            public void RotateBlue(float phi)
            {
                RotateBlue(phi, MatrixOrder.MatrixOrderPrepend);
            }

            public void RotateRed(float phi, MatrixOrder order)
            {
                RotateColor(phi, 2, 1, order);
            }

            public void RotateGreen(float phi, MatrixOrder order)
            {
                RotateColor(phi, 0, 2, order);
            }

            public void RotateBlue(float phi, MatrixOrder order)
            {
                RotateColor(phi, 1, 0, order);
            }

            public void ShearRed(float green, float blue)
            {
                ShearRed(green, blue, MatrixOrder.MatrixOrderPrepend);
            }

            public void ShearGreen(float red, float blue)
            {
                ShearGreen(red, blue, MatrixOrder.MatrixOrderPrepend);
            }

            public void ShearBlue(float red, float green)
            {
                ShearBlue(red, green, MatrixOrder.MatrixOrderPrepend);
            }

            public void ShearRed(float green, float blue, MatrixOrder order)
            {
                ShearColor(0, 1, green, 2, blue, order);
            }

            public void ShearGreen(float red, float blue, MatrixOrder order)
            {
                ShearColor(1, 0, red, 2, blue, order);
            }

            public void ShearBlue(float red, float green, MatrixOrder order)
            {
                ShearColor(2, 0, red, 1, green, order);
            }

            public void SetSaturation(float saturation)
            {
                SetSaturation(saturation, MatrixOrder.MatrixOrderPrepend);
            }

            /// <summary>
            /// Standard luminance-preserving saturation; 1 is unchanged and 0 is gray using
            /// lumR/G/B.
            /// </summary>
            public void SetSaturation(float saturation, MatrixOrder order)
            {
                float satCompl = 1.0f - saturation;
                float satComplR = lumR * satCompl;
                float satComplG = lumG * satCompl;
                float satComplB = lumB * satCompl;

                float[,] tm = new float[MatrixLength, MatrixLength];
                tm[0, 0] = satComplR + saturation;
                tm[0, 1] = satComplR;
                tm[0, 2] = satComplR;
                tm[1, 0] = satComplG;
                tm[1, 1] = satComplG + saturation;
                tm[1, 2] = satComplG;
                tm[2, 0] = satComplB;
                tm[2, 1] = satComplB;
                tm[2, 2] = satComplB + saturation;
                tm[3, 3] = 1.0f;
                tm[4, 4] = 1.0f;

                QColorMatrix qm = new QColorMatrix(tm);
                Multiply(qm, order);
            }

            /// <summary>
            /// Hue rotation: turns the gray axis onto blue, rotates around it, then turns back, so
            /// luminance stays constant.
            /// </summary>
            public void RotateHue(float phi)
            {
                InitHue();

                Multiply(preHue, MatrixOrder.MatrixOrderAppend);
                RotateBlue(phi, MatrixOrder.MatrixOrderAppend);
                Multiply(postHue, MatrixOrder.MatrixOrderAppend);
            }

            public void SetContrast(float scale)
            {
                ScaleColors(scale);
            }

            public void SetBrightness(float offset)
            {
                TranslateColors(offset, MatrixOrder.MatrixOrderAppend);
            }

            public void SetSaturation2(float saturation)
            {
                SetSaturation(saturation, MatrixOrder.MatrixOrderAppend);
            }

            /// <summary>
            /// preHue and postHue are static and built once, shared by every instance.
            /// </summary>
            private static void InitHue()
            {
                if (!initialized)
                {
                    initialized = true;

                    preHue.RotateRed(45.0f);
                    preHue.RotateGreen(-35.0f, MatrixOrder.MatrixOrderAppend);

                    float[] lum = new float[] { lumR, lumG, lumB, 1.0f };
                    preHue.TransformVector(lum);

                    float red = lum[0] / lum[2];
                    float green = lum[1] / lum[2];

                    // The shear makes the luminance vector lie on the blue axis so the rotation
                    // leaves gray alone.
                    preHue.ShearBlue(red, green, MatrixOrder.MatrixOrderAppend);

                    postHue.ShearBlue(-red, -green);
                    postHue.RotateGreen(35.0f, MatrixOrder.MatrixOrderAppend);
                    postHue.RotateRed(-45.0f, MatrixOrder.MatrixOrderAppend);
                }
            }

            /// <summary>
            /// Rotation in the plane of channels x and y; phi is in degrees and converted with rad.
            /// </summary>
            private void RotateColor(float phi, int x, int y, MatrixOrder order)
            {
                phi *= rad;

                QColorMatrix qm = new QColorMatrix();

                qm.m[x, x] = qm.m[y, y] = (float)Math.Cos(phi);

                float s = (float)Math.Sin(phi);
                qm.m[y, x] = s;
                qm.m[x, y] = -s;

                Multiply(qm, order);
            }

            private void ShearColor(int x, int y1, float d1, int y2, float d2, MatrixOrder order)
            {
                QColorMatrix qm = new QColorMatrix();
                qm.m[y1, x] = d1;
                qm.m[y2, x] = d2;

                Multiply(qm, order);
            }

            private void Copy(QColorMatrix qm)
            {
                if (qm == null)
                {
                    Reset();
                }
                else Copy(qm.m);
            }

            private void Copy(float[,] m)
            {
                // Only a full 5x5 array is accepted.
                if (m == null || m.Length != this.m.Length) throw new ArgumentException();

                Array.Copy(m, this.m, m.Length);
            }
        }
    }
}
