/*
 * FileRemove, FolderAdd and FolderDelete alias earlier members by value, and Reload skips to 9.
 */
namespace sydetro.Type
{
    public enum ImageLibraryModifyTypes
    {
        FileDelete = 0,
        DirectoryDelete = 1,
        DirectoryAdd = 2,
        FileAdd = 3,
        Check = 4,
        Copy = 5,
        FileRemove = FileDelete,
        FolderAdd = DirectoryAdd,
        FolderDelete = DirectoryDelete,
        Reload = 9
    }
}
