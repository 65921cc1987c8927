/*
 * Turns keys from the shared iasm.RESOURCES table into WPF images, both for code and for XAML.
 * IMGME.GetBitmapImage looks a key up and, the first time it meets a stored System.Drawing.Bitmap,
 * converts it to a BitmapSource and writes that back into the table, so later lookups get the WPF
 * image directly. GetTransformedBitmap scales the result to a square of a given pixel size, and
 * GetImageControl wraps either kind of result in an Image element. The IMG markup extension
 * chooses between the two by its Size text and hands back an Image control only for MenuItem.Icon.
 */
using sydetro;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Threading;
namespace sydetro.Wpf.MarkupExtensions
{
    public static class IMGME
    {
        /// <summary>
        /// Held while a Bitmap entry is converted and replaced, so only one conversion runs at a
        /// time.
        /// </summary>
        public static object LockImgeCovert = new object();
        /// <summary>
        /// Returns null when the key is null, absent from RESOURCES, or maps to null, or when any
        /// lookup step throws. Stored values are expected to be a Bitmap or a BitmapSource; any
        /// other type makes the final cast throw.
        /// </summary>
        public static BitmapSource GetBitmapImage(string ResourceKey)
        {
            //◈ fileName가 넘어올때 resourceImg
            if(iasm.Picture.isPictureFile(ResourceKey)) ResourceKey = iasm.File.GetFileOnlyName(ResourceKey);
            object resource = null;
            try
            {
                if (ResourceKey != null && iasm.RESOURCES.ContainsKey(ResourceKey))
                {
                    object robj = iasm.RESOURCES[ResourceKey];
                    if (robj.GetType() == typeof(System.Drawing.Bitmap))
                    {
                        lock (LockImgeCovert)
                        {
                            System.Drawing.Bitmap bobj = (System.Drawing.Bitmap)robj;
                            BitmapSource bs = ixsaFen.Picture.ToBitmapSource(bobj);
                            // The cache entry is overwritten before the Bitmap is disposed. Later
                            // calls therefore take the else branch and never touch the disposed
                            // object.
                            iasm.RESOURCES[ResourceKey] = bs;
                            resource = bs;
                            bobj.Dispose();
                            bobj = null;
                        }
                    }
                    else
                    {
                        resource = iasm.RESOURCES[ResourceKey];
                    }
                }
                else
                {
                    return null;
                }
            }
            catch { return null; }

            if (resource == null) return null;
            else return (BitmapSource)resource;
        }
        /// <summary>
        /// 이미지를 가지고 원본 이미지보다 작게 하기 위해 변환
        /// </summary>
        /// <param name="ResourceKey">이미지</param>
        /// <param name="nSize">원하는 이미지 크기</param>
        /// <returns></returns>
        public static TransformedBitmap GetTransformedBitmap(string ResourceKey, double nSize)
        {
            //◈ fileName가 넘어올때 resourceImg
            if (iasm.Picture.isPictureFile(ResourceKey)) ResourceKey = iasm.File.GetFileOnlyName(ResourceKey);
            BitmapSource Source = GetBitmapImage(ResourceKey);
            if (Source == null) return null;
            else
            {
                // The scale factors are nSize over each pixel dimension, so the result is nSize by
                // nSize pixels whatever the aspect ratio. For example, a 256×128 source with nSize
                // 64 scales by 0.25 and 0.5 and comes out 64×64.
                TransformedBitmap tmb = new TransformedBitmap(Source, new ScaleTransform(nSize / Source.PixelWidth, nSize / Source.PixelHeight, 0, 0));
                return tmb;
            }
        }

        /// <summary>
        /// An nSize of 0 keeps the image at its stored size; any other value goes through
        /// GetTransformedBitmap.
        /// </summary>
        public static Image GetImageControl(string ResourceKey, double nSize = 0)
        {
            //◈ fileName가 넘어올때 resourceImg
            if (iasm.Picture.isPictureFile(ResourceKey)) ResourceKey = iasm.File.GetFileOnlyName(ResourceKey);
            Image imgControl = null;
            object source = null;
            if (nSize == 0)
            {
                source = GetBitmapImage(ResourceKey);
            }
            else
            {
                source = GetTransformedBitmap(ResourceKey, nSize);
            }
            // Only sources whose runtime type is exactly BitmapImage or TransformedBitmap produce
            // a control. Null or any other BitmapSource type returns null.
            if (source != null && (source.GetType() == typeof(BitmapImage) || source.GetType() == typeof(TransformedBitmap)))
            {
                imgControl = new Image();
                imgControl.BeginInit();
                if (source.GetType() == typeof(BitmapImage))
                {
                    imgControl.Source = (BitmapImage)source;
                }
                else if (source.GetType() == typeof(TransformedBitmap))
                {
                    imgControl.Source = (TransformedBitmap)source;
                }
                imgControl.EndInit();
            }
            return imgControl;
        }

        /// <summary>
        /// Applies the same exact-type filter to an image that has already been resolved.
        /// </summary>
        public static Image GetImageControl(object imgObject)
        {
            Image imgControl = null;
            if (imgObject != null && (imgObject.GetType() == typeof(BitmapImage) || imgObject.GetType() == typeof(TransformedBitmap)))
            {
                imgControl = new Image();
                imgControl.BeginInit();
                if (imgObject.GetType() == typeof(BitmapImage))
                {
                    imgControl.Source = (BitmapImage)imgObject;
                }
                else if (imgObject.GetType() == typeof(TransformedBitmap))
                {
                    imgControl.Source = (TransformedBitmap)imgObject;
                }
                imgControl.EndInit();
            }
            return imgControl;
        }
    }
    /// <summary>
    /// XAML extension taking a RESOURCES key and an optional Size text. An empty or null Size means
    /// the original size; otherwise Size is the edge of the square in pixels.
    /// </summary>
    public class IMG : MarkupExtension
    {
        public string ResourceKey { get; set; }
        public string Size { get; set; }

        public IMG() { }

        /// <summary>
        /// Both constructors cut a key that iasm.Picture.isPictureFile recognizes down to
        /// iasm.File.GetFileOnlyName. A key set through the property stays as given until IMGME
        /// repeats that step.
        /// </summary>
        public IMG( string nResourceKey)
        {
            ResourceKey = nResourceKey;
            if (iasm.Picture.isPictureFile(ResourceKey)) ResourceKey = iasm.File.GetFileOnlyName(ResourceKey);
            Size = "";
        }
        public IMG (string nResourceKey, string nSize)
        {
            ResourceKey = nResourceKey;
            if (iasm.Picture.isPictureFile(ResourceKey)) ResourceKey = iasm.File.GetFileOnlyName(ResourceKey);
            Size = nSize;
        }
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (target != null)
            {
                object obj = target.TargetObject;
                object prop = target.TargetProperty;


                if (obj != null && prop != null)
                {
                    //DependencyProperty 와 PropertyInfo(일반 속성) 구별
                    if (prop is DependencyProperty)
                    {
                        var dObj = obj as DependencyObject;
                        var depProp = prop as DependencyProperty;
                        var element = obj as FrameworkElement;

                        object source = null;



                        if (Size == null || Size == "")
                        {
                            source = IMGME.GetBitmapImage(ResourceKey);
                        }
                        else
                        {
                            double dSize = Size.ToDouble();
                            source = IMGME.GetTransformedBitmap(ResourceKey, dSize);
                        }

                        Image imgControl = null;
                        // MenuItem.Icon is given an Image element instead of the bitmap. If
                        // GetImageControl returns null, because the key is unresolved or the
                        // source has another type, the bare source is returned below.
                        if ((depProp.OwnerType == typeof(MenuItem) && depProp.Name == "Icon"))
                        {
                            imgControl = IMGME.GetImageControl(source);
                        }


                        
                        if(imgControl != null)
                        {
                            return imgControl;
                        }
                        return source;
                    }
                    else
                    {
                        // Plain CLR properties get the image directly. A property that is neither
                        // a DependencyProperty nor a PropertyInfo, or a missing target, ends in
                        // the exception below.
                        var propInfo = prop as PropertyInfo;
                        if (propInfo != null)
                        {
                            if (Size == null || Size == "") return IMGME.GetBitmapImage(ResourceKey);
                            return IMGME.GetTransformedBitmap(ResourceKey, Size.ToDouble());
                        }
                    }
                }
            }
            throw new InvalidOperationException("Inputs cannot be blank");
        }
    }
}
