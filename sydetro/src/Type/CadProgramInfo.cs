/*
 * Describes an installed CAD program: its executable path, registry application path, a version
 * label and a numeric version parsed from that label. The filling constructor also sets CanUse to
 * true.
 */
using sydetro;
using System;
using System.IO;
using System.Management;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace sydetro.Type
{
    public class CadProgramInfo
    {
        public int VerNumber;
        public string Version;
        public string CadExe;
        public bool CanUse;
        public string RegAppPath;

        public CadProgramInfo()
        {
        }
        public CadProgramInfo(string _Version, string _CadExe, string _RegAppPath)
        {
            Version = _Version;
            CadExe = _CadExe;
            RegAppPath = _RegAppPath;

            // Replaces the _Version argument with the result of iasm.File.GetFileLastPath applied
            // to CadExe.
            Version = iasm.File.GetFileLastPath(CadExe);
            // Applies the listed prefix removals and replacements. The text before the first
            // space, or the whole remainder when there is no space, is converted with ToInteger
            // into VerNumber.
            string temp = Version.RemoveLeft("AutoCAD ").RemoveLeft("LT ").ReplaceEx("Civil 3D ", "", false).ReplaceEx("Civil ", "", false);
            if (temp.indexOfEx(" ") >= 0)
            {
                temp = temp.Substring(0, temp.indexOfEx(" "));
                VerNumber = temp.ToInteger();
            }
            else
            {
                VerNumber = temp.ToInteger();
            }
            CanUse = true;
        }
    }
}
