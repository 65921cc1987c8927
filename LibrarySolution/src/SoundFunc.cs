using System;
using static sydetro.iasm;

namespace LibrarySolution
{
    /// <summary>
    /// Sound files of the project: a sound item of a file is kept as a copy in the project's
    /// SOUND folder, under its SoundFileName.
    /// </summary>
    public static class SoundFunc
    {
        public static void Init()
        {

        }

        /// <summary>
        /// The path of the item's copy in the project's SOUND folder.
        /// </summary>
        public static string GetSoundFilePath(SoundInfoItem Item, ProjectData Pdata)
        {
            return ProjectDataFuncEx.GetProjectPath(Pdata).Path_Sound + Item.SoundFileName;
        }

        /// <summary>
        /// Copies the file the user picked (the item's "FilePath" tag) into the project. An item
        /// with no picked file is left as it is.
        /// </summary>
        public static void SoundFIleCopy(SoundInfoItem Item, ProjectData Pdata)
        {
            string Source = Item.GetTag("FilePath") as string;
            if (string.IsNullOrEmpty(Source) || string.IsNullOrEmpty(Item.SoundFileName)) return;
            File.CopyFile(Source, GetSoundFilePath(Item, Pdata), true);
        }

        /// <summary>
        /// Removes the item's copy from the project, if there is one.
        /// </summary>
        public static void SoundFIledelete(SoundInfoItem Item, ProjectData Pdata)
        {
            if (string.IsNullOrEmpty(Item.SoundFileName)) return;
            string Path = GetSoundFilePath(Item, Pdata);
            if (File.FileExist(Path, false)) File.DeleteFile(Path);
        }
    }
}
