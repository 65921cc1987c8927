/*
 * Markup extension that turns a property path into a Binding against the element named "main" and
 * returns what that Binding provides for the target. It handles only dependency properties. Any
 * other target, or a missing IProvideValueTarget service, ends in InvalidOperationException.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using sydetro;

namespace sydetro.Wpf.MarkupExtensions
{
    [MarkupExtensionReturnType(typeof(BindingExpression))]
    public class BIND : MarkupExtension
    {
        /// <summary>
        /// Static, so every BIND instance shares one path. Each constructor call overwrites it for
        /// all of them, and ProvideValue reads whatever value was set last.
        /// </summary>
        public static string  BindKey
        {
            get; set;
        }

        public BIND(){ }
        public BIND(string nBindKey)
        {
            BindKey = nBindKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if(target != null)
            {
                object obj = target.TargetObject;
                object prop = target.TargetProperty;

                if(obj != null && prop != null)
                {
                    //DependencyProperty 와 PropertyInfo(일반 속성) 구별
                    if(prop is DependencyProperty)
                    {
                        var dObj = obj as DependencyObject;
                        var depProp = prop as DependencyProperty;
                        var element = obj as FrameworkElement;
                        // The path is BindKey and the source is found by ElementName "main" in the
                        // target's name scope. The binding has no source if no element carries
                        // that name.
                        Binding binding = new Binding(BindKey);
                        binding.ElementName = "main";
                        if (binding != null) return binding.ProvideValue(serviceProvider);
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
