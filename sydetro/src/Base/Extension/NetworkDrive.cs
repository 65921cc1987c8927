using System;
using System.ComponentModel;
using sydetro.Type;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// 공유 자원(ShareName)을 로컬 드라이브(LocalDrive)로 연결합니다 (WNetUseConnection).
    /// </summary>
    public class NetworkDrive
    {
        /// <summary>연결할 드라이브 문자 (예 "Z:")</summary>
        public string LocalDrive = "";
        /// <summary>연결할 공유 자원 (예 \\server\share)</summary>
        public string ShareName = "";
        /// <summary>같은 드라이브가 이미 연결되어 있으면 끊고 다시 연결</summary>
        public bool Force = false;
        /// <summary>다시 로그온할 때도 연결 유지</summary>
        public bool Persistent = false;
        /// <summary>사용자 이름/암호를 저장</summary>
        public bool SaveCredentials = false;

        private const uint CONNECT_UPDATE_PROFILE = 0x1;
        private const uint CONNECT_CMD_SAVECRED = 0x1000;
        private const int ERROR_ALREADY_ASSIGNED = 85;

        public void MapDrive(string Username, string Password)
        {
            NETRESOURCE resource = new NETRESOURCE();
            resource.dwType = 1; // RESOURCETYPE_DISK
            resource.lpLocalName = LocalDrive;
            resource.lpRemoteName = ShareName;

            uint flags = 0;
            if (Persistent) flags |= CONNECT_UPDATE_PROFILE;
            if (SaveCredentials) flags |= CONNECT_CMD_SAVECRED;

            int capacity = 64;
            uint resultFlags;
            System.Text.StringBuilder systemName = new System.Text.StringBuilder(capacity);
            int result = API.WNetUseConnection(IntPtr.Zero, ref resource, Password, Username, flags, systemName, ref capacity, out resultFlags);
            if (result == ERROR_ALREADY_ASSIGNED && Force)
            {
                API.WNetCancelConnection2(LocalDrive, 0, true);
                result = API.WNetUseConnection(IntPtr.Zero, ref resource, Password, Username, flags, systemName, ref capacity, out resultFlags);
            }
            if (result != 0) throw new Win32Exception(result);
        }
    }
}
