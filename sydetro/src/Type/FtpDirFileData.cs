/*
 * One FTP listing entry with an isFile flag, the last write date, a long FileSize and a name.
 */
using System;


namespace sydetro.Type {
    public struct FtpDirFileData {
        public bool isFile;
        public DateTime LastWriteDate;
        public long FileSize;
        public string Name;
    }
}
