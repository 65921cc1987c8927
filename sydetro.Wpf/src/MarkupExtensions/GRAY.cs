/*
 * Markup extension that shows a resource image in grayscale. It takes a BitmapSource from
 * iasm.RESOURCES and returns a Gray32Float FormatConvertedBitmap of it. It also starts a
 * background task that waits until that value has been returned, then, on the element's
 * dispatcher, sets the element's OpacityMask to an ImageBrush of the original image. That mask
 * carries the original's alpha onto the gray result. Keys that are null or missing, or lookups
 * that throw, give null; targets that are not dependency properties end in
 * InvalidOperationException.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using sydetro.Wpf;
using sydetro;
using System.IO;

namespace sydetro.Wpf.MarkupExtensions
{
    public class GRAY : System.Windows.Markup.MarkupExtension
    {
        public string ResourceType { get; set; }
        public string ResourceKey { get; set; }
        public string Opacity { get; set; }
        public GRAY() { }

        public GRAY( string nResourceType , string nResourceKey,string nOpacity)
        {
            ResourceType = nResourceType;
            ResourceKey = nResourceKey;
            // Only this constructor trims a key that iasm.Picture.isPictureFile recognizes down to
            // iasm.File.GetFileOnlyName. A key set through the property is used as given.
            if (iasm.Picture.isPictureFile(ResourceKey)) ResourceKey = iasm.File.GetFileOnlyName(ResourceKey);
            Opacity = nOpacity;
        }
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider.GetService(typeof(System.Windows.Markup.IProvideValueTarget)) as System.Windows.Markup.IProvideValueTarget;
            if (target != null)
            {
                object obj = target.TargetObject;
                object prop = target.TargetProperty;

                if (obj != null && prop != null)
                {
                    if (prop is System.Windows.DependencyProperty)
                    {
                        var dObj = obj as System.Windows.DependencyObject;
                        var depProp = prop as System.Windows.DependencyProperty;
                        var elements = obj as System.Windows.FrameworkElement;
                        // Captured by the task below. It stays false until just before
                        // ProvideValue returns, so the mask is applied only after the gray image
                        // has been handed back.
                        bool isReturned = false;

                        object resource = null;
                        try
                        {
                            // A null key or a failing lookup returns null. The stored resource
                            // must be a BitmapSource, or the cast below throws.
                            if (ResourceKey != null)
                            {
                                if (iasm.RESOURCES.ContainsKey(ResourceKey)) resource = iasm.RESOURCES[ResourceKey];

                            }
                            else
                            {
                                return null;
                            }
                        }
                        catch { return null; }
                        if (resource == null) return null;

                        // Converts to Gray32Float with no palette and an alpha threshold of zero.
                        System.Windows.Media.Imaging.FormatConvertedBitmap fcb = new FormatConvertedBitmap(
                        (System.Windows.Media.Imaging.BitmapSource)resource,
                        System.Windows.Media.PixelFormats.Gray32Float,
                        null,
                        0);

                        // The task loops on isReturned, then marshals to the element's UI thread
                        // through Dispatcher.Invoke. If the target is not a FrameworkElement,
                        // elements is null and the resulting exception is swallowed by the catch.
                        iasm.TaskEx(() =>
                        {
                            while (!isReturned) { };
                            try
                            {
                                elements.Dispatcher.Invoke(() =>
                                {
                                    elements.OpacityMask = new ImageBrush((BitmapSource)resource);

                                });
                            }
                            catch { }
                        });

                        isReturned = true;
                        return fcb;
                    }
                    else
                    {
                        var propInfo = prop as PropertyInfo;
                    }
                }

            }
            throw new InvalidOperationException("Inputs cannot be blank");
        }
    }
}
