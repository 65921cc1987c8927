// Stand-in for vbAccelerator's ShellLink (vbAccelerator.Components.Shell): a shortcut (.lnk) with
// its target, arguments, description and icon. There is no COM here, so Save hands the values on
// to the IWshRuntimeLibrary stand-in, which writes the .lnk file itself.
namespace vbAccelerator.Components.Shell
{
    public class ShellLink
    {
        public string ShortCutFile { get; set; } = "";
        public string Target { get; set; } = "";
        public string Arguments { get; set; } = "";
        public string Description { get; set; } = "";
        public string IconPath { get; set; } = "";
        public int IconIndex { get; set; }

        public void Save()
        {
            var link = (IWshRuntimeLibrary.IWshShortcut)new IWshRuntimeLibrary.WshShell().CreateShortcut(ShortCutFile);
            link.TargetPath = Target;
            link.Arguments = Arguments;
            link.Description = Description;
            link.IconLocation = IconPath + "," + IconIndex;
            link.Save();
        }
    }
}
