namespace System.IO
{
    /// <summary>
    /// FileSystemWatcher that carries a Tag (MultiPoolData pool watchers keep their pool info in it).
    /// </summary>
    public class FileSystemWatcherEx : FileSystemWatcher
    {
        public object Tag = null;
    }
}
