/*
 * Defines, as protobuf-net contracts, the data a client sends when it links and the reply it gets
 * back. BD_CLIENTLINK holds the client's identifying strings and its full typed collections, each
 * beside a HashCode string. BD_CLIENTLINKRES carries a ReponseCode and, for each area, a hash plus
 * a byte array in place of the typed collection. Both hold a list of BD_KEYHASHBYTES for extra
 * key-named entries, which GetMoreData looks up by key. BDrArrayData is a plain holder with one
 * array slot per element type and no serialization attributes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace sydetro.Type
{
    /// <summary>
    /// The ProtoMember tag numbers decide what goes on the wire, not the order of declaration, so
    /// changing a tag breaks reading data written with the old one. IsRequired is set on every
    /// member, so protobuf-net writes each value even when it equals its default.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_CLIENTLINK
    {
        /// <summary>
        /// Business Data name因為多系統架構，必須要有識別才能存下來! Server Check
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public string BDCompanyName = "";
        /// <summary>
        /// Business Data name因為多系統架構，必須要有識別才能存下來! Server Check
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        public string BDSystemName = "";
        /// <summary>
        /// 如果下面出現的類別為 db_setting_opdata，那麼同樣檔名也必須要有識別! Server Check
        /// </summary>
        [ProtoMember(30, IsRequired = true)]
        public string PGMID = "";
        /// <summary>
        /// 該程式設定OEM廠家資訊! Server Check
        /// </summary>
        [ProtoMember(40, IsRequired = true)]
        public string OemID = "";
        /// <summary>
        /// 該功能性授權資訊! Server Check
        /// </summary>
        [ProtoMember(50, IsRequired = true)]
        public string LimitID = "";
        /// <summary>
        /// 通常會需要來判斷此檔案是否已經停用
        /// </summary>
        [ProtoMember(60, IsRequired = true)]
        public string FilePath = "";
        /// <summary>
        /// 程式設定集合
        /// </summary>
        [ProtoMember(70, IsRequired = true)]
        public List<BD_PGMSetting> ALL_PGM_SETTING = new List<BD_PGMSetting>();
        /// <summary>
        /// Hash that goes with ALL_PGM_SETTING above; each collection in this class sits beside its
        /// own HashCode_ string in the same way.
        /// </summary>
        [ProtoMember(80, IsRequired = true)]
        public string HashCode_PGM = "";


        [ProtoMember(90, IsRequired = true)]
        public SortedList<string, KeyInfo> ALL_KEYINFO = new SortedList<string, KeyInfo>();
        [ProtoMember(100, IsRequired = true)]
        public string HashCode_Keys = "";
        /// <summary>
        /// Key 代碼集合
        /// </summary>
        [ProtoMember(101, IsRequired = true)]
        public SortedList<string, string> HashCode_itemKeys = new SortedList<string, string>();


        /// <summary>
        /// Business Data Variables template
        /// </summary>
        [ProtoMember(110, IsRequired = true)]
        public List<NameValue> BDVarTemplate = new List<NameValue>();
        [ProtoMember(120, IsRequired = true)]
        public string HashCode_BDVar = "";


        [ProtoMember(130, IsRequired = true)]
        public List<LogSystemSetting> LogRegistered = new List<LogSystemSetting>();
        [ProtoMember(140, IsRequired = true)]
        public string HashCode_LogSetting = "";
        /// <summary>
        /// Server Process use only
        /// </summary>
        [ProtoMember(400, IsRequired = true)]
        public bool isLocalServer = false;


        /// <summary>
        /// Declared after tag 400 but tagged 200; only the tag number matters when serializing. It
        /// defaults to null, while the collections start out empty.
        /// </summary>
        [ProtoMember(200, IsRequired = true)]
        public BD_SystemInfo ServerSystemInfo = null;
        [ProtoMember(210, IsRequired = true)]
        public string HashCode_ServerSystemInfo = "";


        [ProtoMember(300, IsRequired = true)]
        public List<BD_KEYHASHBYTES> MoreSyncData = new List<BD_KEYHASHBYTES>();


        [ProtoMember(410, IsRequired = true)]
        public string ManagedKey = "";
                


        /// <summary>
        /// Returns the first entry in MoreSyncData whose Key matches curKey after both sides pass
        /// through ToTrimLower. If nothing matches it returns null, since List.Find returns the
        /// default value for a reference type.
        /// </summary>
        public BD_KEYHASHBYTES GetMoreData(string curKey)
        {
            // The argument is normalized once here, so the lambda below compares each stored Key,
            // normalized the same way, against a single value.
            curKey = curKey.ToTrimLower();
            var link = this.MoreSyncData.Find(x => x.Key.ToTrimLower() == curKey);
            return link;
        }
    }



    /// <summary>
    /// Reply to a BD_CLIENTLINK. The request's typed collections appear here as byte arrays next to
    /// their hash strings. Some tags differ from the request's: HashCode_PGM is 80 there and 20
    /// here, so the two classes cannot be read as each other.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_CLIENTLINKRES
    {

        /// <summary>
        /// 0不變 -1失敗 1為確認收到 
        /// 5.傳送過來的PGM無授權或OemID Error
        /// 6.PGMID設定Error
        /// 7.Client端的PGM setting
        /// 8.Client端的PGM Codes
        /// 9.Client端的BDVar setting
        /// 10.Client端的Key setting
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public int ReponseCode = 0;

        /// <summary>
        /// 程式設定集合
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        public string HashCode_PGM = "";
        /// <summary>
        /// 程式設定集合
        /// </summary>
        [ProtoMember(30, IsRequired = true)]
        public byte[] ALL_PGM_SETTING_bytes = null;


        [ProtoMember(40, IsRequired = true)]
        public string HashCode_Keys = "";
        /// <summary>
        /// 程式設定集合
        /// </summary>
        [ProtoMember(50, IsRequired = true)]
        public byte[] ALL_KEYINFO_Bytes = null;
        /// <summary>
        /// Key code with key's data rowid
        /// </summary>
        [ProtoMember(52, IsRequired = true)]
        public SortedList<string, byte[]> ALL_KEYINFO_Items = new SortedList<string, byte[]>();


        [ProtoMember(60, IsRequired = true)]
        public string HashCode_BDVar = "";
        [ProtoMember(70, IsRequired = true)]
        public byte[] BDVarTemplate_Bytes = null;

        [ProtoMember(130, IsRequired = true)]
        public byte[] LogRegistered_Bytes = null;
        [ProtoMember(140, IsRequired = true)]
        public string HashCode_LogSetting = "";


        [ProtoMember(210, IsRequired = true)]
        public string HashCode_ServerSystemInfo = "";
        [ProtoMember(200, IsRequired = true)]
        public byte[] ServerSystemInfo_Bytes = null;

        /// <summary>
        /// 自行多開的同步資料
        /// </summary>
        [ProtoMember(300, IsRequired = true)]
        public List<BD_KEYHASHBYTES> MoreSyncData = new List<BD_KEYHASHBYTES>();
        /// <summary>
        /// Starts at BD_FS_MODE.None and goes together with SyncDataBytes, which defaults to null.
        /// </summary>
        [ProtoMember(310, IsRequired = true)]
        public BD_FS_MODE SyncDataMode = BD_FS_MODE.None;
        [ProtoMember(320, IsRequired = true)]
        public byte[] SyncDataBytes = null;
    }



    /// <summary>
    /// One key-named entry: a hash plus either serialized Bytes or, in memory only, a SourceObject.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_KEYHASHBYTES
    {
        [ProtoMember(10, IsRequired = true)]
        public string Key = "";
        [ProtoMember(20, IsRequired = true)]
        public string HashCode = "";
        [ProtoMember(30, IsRequired = true)]
        public byte[] Bytes = null;
                        

        /// <summary>
        /// Has no ProtoMember tag, so protobuf-net neither writes nor reads it, and it is null
        /// after a protobuf round trip.
        /// </summary>
        public object SourceObject = null;
        public BD_KEYHASHBYTES()
        {

        }
        /// <summary>
        /// Sets SourceObject and leaves Bytes null, so an entry built this way carries only Key and
        /// HashCode through protobuf.
        /// </summary>
        public BD_KEYHASHBYTES(string m_Key, string m_HashCode, object m_SourceObject)
        {
            this.Key = m_Key;
            this.HashCode = m_HashCode;
            this.SourceObject = m_SourceObject;
        }
        /// <summary>
        /// Sets Bytes and leaves SourceObject null; the array reference is stored as given, not
        /// copied.
        /// </summary>
        public BD_KEYHASHBYTES(string m_Key, string m_HashCode, byte[] m_Bytes)
        {
            this.Key = m_Key;
            this.HashCode = m_HashCode;
            this.Bytes = m_Bytes;
        }
    }

    /// <summary>
    /// Has no serialization attributes. Every array starts null and Len starts at 0, so a reader
    /// must check which array was filled; nothing in this class ties Type or Len to a particular
    /// array.
    /// </summary>
    public class BDrArrayData
    {
        public bool CanNumberArray;
        public PointDataType Type;
        public long Len = 0;
        public bool[] dBoolArray = null;
        public byte[] dSmallArray = null;
        public short[] dShortArray = null;
        public int[] dIntArray = null;
        public long[] dLongArray = null;
        public float[] dFloatArray = null;
        public double[] dDoubleArray = null;
        public DateTime[] dDateTimeArray = null;
        public string[] dStringArray = null;
    }
}
