/*
 * Static entry point that exposes one shared instance of each Wpf.Functions helper as a public
 * static field and lets the host register its ProgramInfo. The helpers are created by the type's
 * static initialisation, and SetProgram only stores the given value into iasm.PGMINFO.
 */
using sydetro.Type;
using System;
using System.Text;
using System.Windows.Threading;

namespace sydetro
{
    public class ixsaFen
    {
        #region LibraryInfo
        public static void SetProgram(ProgramInfo _PGMINFO)
        {
            iasm.PGMINFO = _PGMINFO;
        }
        #endregion

        #region Functions
        public static sydetro.Wpf.Functions.Picture Picture = new Wpf.Functions.Picture();
        public static sydetro.Wpf.Functions.Convert Convert = new Wpf.Functions.Convert();
        public static sydetro.Wpf.Functions.Windows Windows = new Wpf.Functions.Windows();
        public static sydetro.Wpf.Functions.Process Process = new Wpf.Functions.Process();
        public static sydetro.Wpf.Functions.Geometry Geometry = new Wpf.Functions.Geometry();
        public static sydetro.Wpf.Functions.Module Module = new Wpf.Functions.Module();
        public static sydetro.Wpf.Functions.VisualElement Visual = new Wpf.Functions.VisualElement();
        #endregion
    }
}
