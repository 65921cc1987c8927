/*
 * Enums for FTP error codes and entry kinds. FtpFileType starts at 1, while FtpListMode adds All
 * as 0, so both share File as 1 and Directory as 2.
 */
using System;


namespace sydetro.Type {
    public enum FtpError {
        None = 0,
        NormalException = 1,
        WebException = 2,
        LoginError = 3,
        DirectoryNotExist = 4,
        DomainError = 5
    }

    public enum FtpFileType {
        File = 1,
        Directory = 2
    }

    public enum FtpListMode {
        All = 0,
        File = 1,
        Directory = 2
    }
}
