/*
 * Registers a DevExpress theme the first time it is needed and hands out its name. Both name
 * getters call InitTheme themselves, so callers get a name whose theme is already registered,
 * without calling InitTheme first.
 */
using DevExpress.Xpf.Core;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;

namespace LibrarySolution
{
    public static class Auto_Theme
    {
        private static bool themeInited = false;
        private static string _ThemeName = "MiledorTheme";

        public static void InitTheme()
        {
            // This guard stops RegisterTheme from running twice. The flag is set only after
            // registration returns, so if registration throws, the next call tries again.
            if (themeInited)
                return;

            Theme theme = new Theme(_ThemeName, "DevExpress.Xpf.Themes.MiledorTheme.v15.2", "Standard Themes", null, null);
            theme.AssemblyName = "DevExpress.Xpf.Themes.MiledorTheme.v15.2";
            Theme.RegisterTheme(theme);
            themeInited = true;
        }

        public static string ThemeName
        {
            get
            {
                if (themeInited)
                    return _ThemeName;
                else
                {
                    InitTheme();
                    return _ThemeName;
                }
            }
        }

        public static string GetMiledorThemeName()
        {
            if (themeInited)
                return _ThemeName;
            else
            {
                InitTheme();
                return ThemeName;
            }
        }

    }
}
