/*
 * Markup extension that looks a key up in iasm.RESOURCES and returns the stored object. It falls
 * back to the Description text when the key is empty or missing, or when the lookup throws. For
 * Image.Source and ImageBrush.ImageSource the fallback is null instead of the text. Targets that
 * are neither dependency nor CLR properties raise InvalidOperationException.
 */
using sydetro;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace sydetro.Wpf.MarkupExtensions
{
    public class RESX : System.Windows.Markup.MarkupExtension
    {
        public string ResourceType { get; set; }
        public string Description { get; set; }
        public string ResourceKey { get; set; }

        public RESX() { }
        /// <summary>
        /// Leaves ResourceKey as "", so ProvideValue returns the fallback unless ResourceKey is
        /// later set on its own.
        /// </summary>
        public RESX( string nResourceType, string nDescription)
        {
            ResourceType = nResourceType;
            Description = nDescription;
            ResourceKey = "";
        }
        public RESX(string nResourceType, string nResourceKey, string nDescription)
        {
            ResourceType = nResourceType;
            Description = nDescription;
            ResourceKey = nResourceKey;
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
                        object resource = null;
                        string rkey = ResourceKey.ToTrim();
                        // The guards short-circuit in order, and any exception from the table is
                        // dropped, which leaves resource null.
                        try { if (ResourceKey != "" && iasm.RESOURCES != null && ResourceKey != null && iasm.RESOURCES.ContainsKey(ResourceKey)) resource = iasm.RESOURCES[ResourceKey]; } catch { }
                        if (resource == null || ResourceKey == null)
                        {
                            // These two image properties get null instead of the Description
                            // string. A string assigned there would not be an image source.
                            if (depProp.OwnerType == typeof(Image) && depProp.Name == "Source") { return null; }
                            if (depProp.OwnerType == typeof(ImageBrush) && depProp.Name == "ImageSource") { return null; }
                            return Description;
                        }
                        else
                        {
                            if (resource != null) return resource;
                        }

                        return resource;

                    }
                    else
                    {
                        // CLR properties have no image special case, so a missing resource always
                        // yields Description.
                        var propInfo = prop as PropertyInfo;
                        if (propInfo != null)
                        {
                            object resource = null;
                            try { if (ResourceKey != "" && iasm.RESOURCES != null && ResourceKey != null && iasm.RESOURCES.ContainsKey(ResourceKey)) resource = iasm.RESOURCES[ResourceKey]; } catch { }
                            if (resource != null) return resource;
                            return Description;
                        }
                    }
                }

            }
            throw new InvalidOperationException("Inputs cannot be blank");
        }
    }
}
