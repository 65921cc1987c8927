// Stand-in for DevExpress.Xpf.Core (DXWindow, ThemeManager, Theme, LoadingDecorator):
// plain WPF windows and controls; a theme is only a registered name.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    /// <summary>A window; DevExpress' skinned window stands on WPF's own.</summary>
    public class DXWindow : Window
    {
        /// <summary>Whether the title bar shows the title text; a WPF window always does.</summary>
        public bool ShowTitle { get; set; } = true;
        /// <summary>Whether the title bar shows the icon; a WPF window always does.</summary>
        public bool ShowIcon { get; set; } = true;
    }

    /// <summary>A registered theme name.</summary>
    public class Theme
    {
        public const string LightGrayName = "LightGray";
        static readonly List<Theme> themes = new List<Theme>();

        public Theme(string name) { Name = name; }
        public Theme(string name, string fullName, string category, Uri smallGlyph, Uri largeGlyph)
        {
            Name = name;
        }
        public string Name { get; private set; }
        public string AssemblyName { get; set; }
        public bool IsStandard { get; set; }

        public static Theme FindTheme(string name) => themes.Find(t => t.Name == name);
        public static void RegisterTheme(Theme theme)
        {
            if (FindTheme(theme.Name) == null) themes.Add(theme);
        }
    }

    /// <summary>Holds the theme name set on an element or the application; WPF draws its own look.</summary>
    public static class ThemeManager
    {
        public static readonly DependencyProperty ThemeNameProperty = DependencyProperty.RegisterAttached(
            "ThemeName", typeof(string), typeof(ThemeManager), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static string ApplicationThemeName { get; set; }
        public static void SetThemeName(DependencyObject d, string value) => d.SetValue(ThemeNameProperty, value);
        public static void SetTheme(DependencyObject d, Theme theme) => SetThemeName(d, theme?.Name);
    }

    /// <summary>Shows a wait indicator over its content while IsSplashScreenShown is set.</summary>
    public class LoadingDecorator : ContentControl
    {
        public static readonly DependencyProperty IsSplashScreenShownProperty = DependencyProperty.Register(
            "IsSplashScreenShown", typeof(bool), typeof(LoadingDecorator), new PropertyMetadata(false, (d, e) => ((LoadingDecorator)d).Cursor = (bool)e.NewValue ? System.Windows.Input.Cursors.Wait : null));

        public bool IsSplashScreenShown
        {
            get => (bool)GetValue(IsSplashScreenShownProperty);
            set => SetValue(IsSplashScreenShownProperty, value);
        }
    }
}
