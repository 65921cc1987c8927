// Stand-in for the Windows Script Host interop (WScript.Shell): there is no COM here, so
// WshShell.CreateShortcut returns a shortcut that writes a minimal Shell Link (.lnk, MS-SHLLINK)
// file itself on Save: the target as a local base path, plus description, arguments, icon
// location and hot key. No ID list, working folder or extra data blocks are written.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string Hotkey { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>A shortcut to be saved at PathLink; as in WSH, returned as object.</summary>
        public object CreateShortcut(string PathLink) => new WshShortcut(PathLink);
    }

    class WshShortcut : IWshShortcut
    {
        public WshShortcut(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public string TargetPath { get; set; } = "";
        public string Arguments { get; set; } = "";
        public string Description { get; set; } = "";
        public string Hotkey { get; set; } = "";
        public string IconLocation { get; set; } = "";

        public void Save()
        {
            var icon = IconLocation ?? "";
            int iconIndex = 0, comma = icon.LastIndexOf(',');
            if (comma >= 0 && int.TryParse(icon.Substring(comma + 1).Trim(), out iconIndex)) icon = icon.Substring(0, comma);
            var strings = new[] { Description, Arguments, icon };
            uint flags = 0x2 | 0x80; // HasLinkInfo | IsUnicode
            if (!string.IsNullOrEmpty(Description)) flags |= 0x4;
            if (!string.IsNullOrEmpty(Arguments)) flags |= 0x20;
            if (!string.IsNullOrEmpty(icon)) flags |= 0x40;

            using (var w = new BinaryWriter(File.Create(FullName)))
            {
                w.Write(0x4C);
                w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                w.Write(flags);
                w.Write(Directory.Exists(TargetPath) ? 0x10 : 0x20); // directory or archive
                w.Write(0L); w.Write(0L); w.Write(0L);
                w.Write(File.Exists(TargetPath) ? (uint)new FileInfo(TargetPath).Length : 0u);
                w.Write(iconIndex);
                w.Write(1); // SW_SHOWNORMAL
                w.Write(ParseHotkey(Hotkey));
                w.Write((short)0); w.Write(0); w.Write(0);

                // LinkInfo: a VolumeID with an empty label, the target as local base path, an empty suffix.
                var basePath = Encoding.Default.GetBytes((TargetPath ?? "") + "\0");
                const int header = 0x1C, volume = 0x11;
                w.Write(header + volume + basePath.Length + 1);
                w.Write(header);
                w.Write(1); // VolumeIDAndLocalBasePath
                w.Write(header);
                w.Write(header + volume);
                w.Write(0);
                w.Write(header + volume + basePath.Length);
                w.Write(volume); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0); // fixed drive, no serial, empty label
                w.Write(basePath);
                w.Write((byte)0);

                foreach (var s in strings)
                {
                    if (string.IsNullOrEmpty(s)) continue;
                    w.Write((ushort)s.Length);
                    w.Write(Encoding.Unicode.GetBytes(s));
                }
                w.Write(0); // terminal block
            }
        }

        /// <summary>"Ctrl+Alt+X" as the link's hot key: the key's virtual-key code, then the modifiers.</summary>
        static ushort ParseHotkey(string text)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            int key = 0, mods = 0;
            foreach (var part in text.Split('+'))
            {
                var p = part.Trim().ToUpperInvariant();
                if (p == "SHIFT") mods |= 1;
                else if (p == "CTRL" || p == "CONTROL") mods |= 2;
                else if (p == "ALT") mods |= 4;
                else if (p.Length == 1) key = p[0];
                else if (p.StartsWith("F") && int.TryParse(p.Substring(1), out var f)) key = 0x6F + f;
            }
            return (ushort)(key | mods << 8);
        }
    }
}
