/*
 * Small shared types: watermark color switching, zip-building details, a file-or-directory choice,
 * the keyboard hook record and packet error codes.
 */
using System;

namespace sydetro.Type
{
    public enum WaterMarkTextColorSwitch
    {
        None = 1,
        ForeBackSwitchSet = 2,
        ForeBackSwitch = 3,
    }

    public struct ZipFileMakeInfo
    {
        public string ZipPath;
        public string ZipFileName;
        public string _onlyfileName;
        public string _rndlocalTemp;
    }

    public enum isFileOrDir
    {
        File = 1,
        Directory = 2,
    }

    /// <summary>
    /// Passed by ref to keyboardHookProc, so the field order is its layout.
    /// </summary>
    public struct keyboardHookStruct
    {
        public int vkCode;
        public int scanCode;
        public int flags;
        public int time;
        public int dwExtraInfo;
    }

    /// <summary>
    /// None is 0, so a default pErrorType means no error.
    /// </summary>
    public enum pErrorType
    {
        None = 0,
        STX_Not_Match = 1,
        ETX_Not_Match = 2,
        UnKwownCode = 3,
        Packet_Size_Invalid = 4,
        CRC_Error = 5,
        Packet_Too_Small = 6,
    }
}
