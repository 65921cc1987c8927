/*
 * Static helpers for background images: they look up a fill mode's display name, cache a video
 * thumbnail as an ImageBrush in a project tag, and pack or test flags in the last byte of a 32-bit
 * image key. CreateMovieTemp and GetMovieTemp share the tag name "IMGTemp" plus the key, so a read
 * finds nothing until the matching create has run. CreateIMGNo writes rotation and mirror flags
 * into that byte, and isCheckIMGOrginal reports whether any of four flag bits in it is set.
 */
using sydetro;
using static sydetro.iasm;
using sydetro.Type;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LibrarySolution
{
    public static class BackgroundFunc
    {
        public static void Init()
        {

        }

        /// <summary>
        /// Searches the COMMCODEINFO list for FillMode one entry at a time, comparing integer
        /// values. It returns the name of the first match, or an empty string when no entry has
        /// that value.
        /// </summary>
        public static string GetFillMode(FillMode mode)
        {
            string Result = "";
            foreach (NameValue CheckNameValue in COMMCODEINFO.GetCommCodeListNameValue(typeof(FillMode)))
            {
                if (CheckNameValue.Value.ToInteger() == mode.ToInteger())
                {
                    Result = CheckNameValue.Name;
                    break;
                }
            }
            return Result;
        }
        public static void CreateMovieTemp(ProjectData Pdata, string MoviePath, uint IMGKey)
        {
            string Filename = PROJECTDEFINE.AppTempRoot + "Movietemp.png";
            Filename = File.GetFileNameRandom(Filename);
            Picture.MakeVideoThumb(MoviePath, Filename, TimeSpan.FromSeconds(1), 1, 0, 5);
            // The brush is stored under "IMGTemp" plus the key, which is the tag GetMovieTemp
            // reads. BitmapCacheOption.OnLoad asks WPF to read the whole image at load time, which
            // is what lets the file be deleted on the next line. IgnoreImageCache skips any bitmap
            // WPF already cached for that path.
            Pdata.SetTag("IMGTemp" + IMGKey.ToString(), sydetro.ixsaFen.Picture.ImageBrushToPath(Filename, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad));
            File.DeleteFile(Filename);
        }
        public static object GetMovieTemp(ProjectData Pdata, uint IMGKey)
        {
            ImageBrush Resultimg = null;
            // The as cast gives null when the stored tag is not an ImageBrush, so callers must
            // handle a null result.
            Resultimg = Pdata.GetTag("IMGTemp" + IMGKey.ToString()) as ImageBrush;
            return Resultimg;
        }

        public static uint CreateIMGNo(float Angle, int ScaleX, int ScaleY, uint IMGID)
        {
            // The first three bytes of IMGID are kept as they are and only byte 3 is rebuilt. Its
            // first four flags are copied from bits 8 down to 5 of the old byte 3, in that order.
            byte[] ImagebyteData = IMGID.ToBytes();
            BitArray arr = new BitArray(8);
            arr.Set(0, ImagebyteData[3].GetBit(8));
            arr.Set(1, ImagebyteData[3].GetBit(7));
            arr.Set(2, ImagebyteData[3].GetBit(6));
            arr.Set(3, ImagebyteData[3].GetBit(5));

            // Bits 4 and 5 encode the angle: 0 sets neither, 90 sets 4, 180 sets 5 and 270 sets
            // both. Any other angle, say 45, matches no branch and leaves both at the BitArray
            // default of false, which is the same as 0.
            if (Angle == 0)
            {
                arr.Set(4, false);
                arr.Set(5, false);
            }
            else if (Angle == 90)
            {
                arr.Set(4, true);
                arr.Set(5, false);
            }
            else if (Angle == 180)
            {
                arr.Set(4, false);
                arr.Set(5, true);
            }
            else if (Angle == 270)
            {
                arr.Set(4, true);
                arr.Set(5, true);
            }

            // A scale of -1 on an axis sets its mirror flag, bit 6 for X and bit 7 for Y. Any
            // other value, including 0 or 2, clears it.
            if (ScaleX == -1) arr.Set(6, true);
            else arr.Set(6, false);
            if (ScaleY == -1) arr.Set(7, true);
            else arr.Set(7, false);
            // The array passes through BitOperation.Reverse before BitOperation.ToByte packs it
            // into the new byte 3.
            BitOperation.Reverse(arr);
            return new byte[] { ImagebyteData[0], ImagebyteData[1], ImagebyteData[2], BitOperation.ToByte(arr) }.ToUInteger();
        }
        public static bool isCheckIMGOrginal(uint Key)
        {
            bool Result = true;
            byte[] ImagebyteData = Key.ToBytes();
            // Reads bits 1 to 4 of byte 3. The key counts as original only when all four are
            // clear, and the first set bit returns false at once.
            bool isUp = BitOperation.GetBit(ImagebyteData[3], 1);
            bool isDown = BitOperation.GetBit(ImagebyteData[3], 2);
            bool Left = BitOperation.GetBit(ImagebyteData[3], 3);
            bool Right = BitOperation.GetBit(ImagebyteData[3], 4);

            if (isUp)
            {
                Result = false;
                return Result;
            }
            if (isDown)
            {
                Result = false;
                return Result;
            }
            if (Left || Right)
            {
                Result = false;
                return Result;
            }
            return Result;
        }
    }
}
