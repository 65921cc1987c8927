/*
 * Holds the data types shared across the application: server and client configuration and runtime
 * classes built on the Global base classes, the protobuf-serialized communication settings,
 * project path and library key records, firmware records, and small row types for error,
 * find-replace, script and UI lists. Most types are plain field holders. CommunicationOption sets
 * its defaults in both its field initializers and InitProperty. ScriprtMessages parses a
 * compiler-style message string into line, column, severity and text inside its constructor.
 */
using sydetro;
using static sydetro.iasm;
using sydetro.Base;
using sydetro.Base.Socket;
using sydetro.Type;
using ProtoBuf;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Xml.Serialization;


namespace LibrarySolution
{
    [Serializable]
    public class ServerConfig : GlobalServerConfig
    {
        public ServerConfig() : base()
        {
            // After the base constructor runs, the listen port is replaced with
            // PROJECTDEFINE.ServerInitPort for every new server configuration.
            this.ListenPort = PROJECTDEFINE.ServerInitPort;
        }
    }


    [Serializable]
    public class ServerRun : GlobalServerRun
    {
        /// <summary>
        /// Null until a caller assigns a list; readers must check it before enumerating.
        /// </summary>
        public List<ClientSocketInfo> Clients = null;

        public ServerRun() : base()
        {


        }
    }





    public class ServerRunPrivate
    {



        public ServerRunPrivate()
        {

        }
    }
    [Serializable]
    public class ClientConfig : GlobalClientConfig
    {


        /// <summary>
        /// 복수문자 설정저장
        /// </summary>
        public CharSetting MultiTextCharData;
        public int MultiTextForeColorSerialized;
        public int MultiTextBackColorSerialized;

        public bool useReceiveThread = true;
        public bool useLogin = true;
        public CustomAuthMods CustomAuthMode = CustomAuthMods.User;

        public bool isMiledorZip = true;

        /// <summary>
        /// ComOption starts as a fresh CommunicationOption holding its defaults, while
        /// SavedComOption stays null until something assigns it. CommunicationOption.DeepCopy gives
        /// an independent copy for either one.
        /// </summary>
        public CommunicationOption ComOption = new CommunicationOption();
        public CommunicationOption SavedComOption = null;



        //해당 유저가 작업중인 프로젝트를 구분할수 있도록 리스트로 담아둠.
        public List<string> CurrentProjectList = new List<string>();

        public bool UseBaseTimer = true;
        public int BaseTimerInterval = 300000;


        //비정상 종료된 프로젝트 리스트.

        public List<string> AbnormalProjectList = new List<string>();

        public bool UseProjectAutoBackup = false;
        public int ProjectAutoBackupInterval = 60;


        /// <summary>
        /// 다중복사 Row 설정 횟수
        /// </summary>
        public int MultiCopyCountRow = 1;

        /// <summary>
        /// 다중복사 Column 설정 횟수
        /// </summary>
        public int MultiCopyCountColumn = 1;

        /// <summary>
        ///  다중복사 Row 설정 Gap
        /// </summary>
        public int MultiCopyIntervalRow = 1;
        /// <summary>
        /// 다중복사 Column 설정 Gap
        /// </summary>
        public int MultiCopyIntervalColumn = 1;

        /// <summary>
        /// 다중복사 정렬 방식
        /// </summary>
        public AlignTypes MultiCopyAlignType = AlignTypes.LRB;

        public bool MultiCopyConfigSave = true;

        public bool MultiTextConfigSave = true;


    }

    /// <summary>
    /// Protobuf contract holding serial, Ethernet and USB communication settings plus the selected
    /// CommOptionTypes value. Each property setter assigns only when the value differs, and each
    /// property has a fixed ProtoMember tag from 1 to 8.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class CommunicationOption : HwCommStruct
    {


        /// <summary>
        /// The field initializers set the defaults: no serial port, 115200 baud, empty IP, port
        /// 5000, no direct Ethernet, no USB info, RS232C and empty PC IP. InitProperty repeats
        /// exactly these values, so both places must change together.
        /// </summary>
        private string _Serial_Port = null;

        private int _Serial_Baud = 115200;

        private string _Ethernet_IP = "";

        private int _Ethernet_Port = 5000;

        private bool _Ethernet_Direct = false;

        private string _Usb_info = null;

        private CommOptionTypes _CommType = CommOptionTypes.RS232C;

        private string _Ethernet_PC_IP = "";

        public CommunicationOption() : base()
        {

        }



        /// <summary>
        /// Builds a new instance and copies all eight settings into it. The values are strings,
        /// ints, a bool and an enum, so the copy shares no mutable state with the source.
        /// </summary>
        public CommunicationOption DeepCopy()
        {

            CommunicationOption Result = new CommunicationOption();

            Result.Serial_Port = this._Serial_Port;
            Result.Serial_Baud = this._Serial_Baud;
            Result.Ethernet_IP = this._Ethernet_IP;
            Result.Ethernet_Port = this._Ethernet_Port;
            // Ethernet_Direct is written to the field directly while the others go through their
            // setters. The result is the same, because the setters only skip equal values.
            Result._Ethernet_Direct = this._Ethernet_Direct;
            Result.Usb_info = this._Usb_info;
            Result.CommType = this._CommType;
            Result.Ethernet_PC_IP = this._Ethernet_PC_IP;


            return Result;
        }


        /// <summary>
        /// ProtoMember tags 1 to 8 define the serialized layout; renumbering a tag means data
        /// written earlier no longer maps to the same property.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1)]
        public string Serial_Port
        {
            get { return this._Serial_Port; }
            set
            {
                if (this._Serial_Port != value)
                {

                    this._Serial_Port = value;

                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2)]
        public int Serial_Baud
        {
            get { return this._Serial_Baud; }
            set
            {
                if (this._Serial_Baud != value)
                {

                    this._Serial_Baud = value;

                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3)]
        public string Ethernet_IP
        {
            get { return this._Ethernet_IP; }
            set
            {
                if (this._Ethernet_IP != value)
                {

                    this._Ethernet_IP = value;

                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4)]
        public int Ethernet_Port
        {
            get { return this._Ethernet_Port; }
            set
            {
                if (this._Ethernet_Port != value)
                {

                    this._Ethernet_Port = value;

                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5)]
        public bool Ethernet_Direct
        {
            get { return this._Ethernet_Direct; }
            set
            {
                if (this._Ethernet_Direct != value)
                {

                    this._Ethernet_Direct = value;

                }
            }
        }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6)]
        public string Usb_info
        {
            get { return this._Usb_info; }
            set
            {
                if (this._Usb_info != value)
                {

                    this._Usb_info = value;

                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7)]
        public CommOptionTypes CommType
        {
            get { return this._CommType; }
            set
            {
                if (this._CommType != value)
                {

                    this._CommType = value;

                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8)]
        public string Ethernet_PC_IP
        {
            get { return this._Ethernet_PC_IP; }
            set
            {
                if (this._Ethernet_PC_IP != value)
                {

                    this._Ethernet_PC_IP = value;

                }
            }
        }





        /// <summary>
        /// Resets every field to the same defaults as the field initializers, writing the fields
        /// directly.
        /// </summary>
        public override void InitProperty()
        {


            _Serial_Port = null;

            _Serial_Baud = 115200;

            _Ethernet_IP = "";

            _Ethernet_Port = 5000;

            _Ethernet_Direct = false;

            _Usb_info = null;

            _CommType = CommOptionTypes.RS232C;

            _Ethernet_PC_IP = "";


        }
    }


    [Serializable]
    public class ClientRun : GlobalClientRun
    {
        public ClientRun() : base()
        {


        }


    }


    [Serializable]
    public class ClientProjectData : GlobalClientProjectData
    {


        /// <summary>
        /// SERVERCONFIG and SERVERRUN start null; nothing here creates them.
        /// </summary>
        public ServerConfig SERVERCONFIG = null;


        public ServerRun SERVERRUN = null;






    }


    /// <summary>
    /// Plain holder for the project's zip, binary and folder paths by content type; all of them
    /// start null.
    /// </summary>
    [Serializable]
    public class ProjectPathData
    {


        public string ZipFile;
        public string ProjectBin;
        public string ProjectPath;

        public string Path_Image;
        public string Path_Screen;
        public string Path_Sound;
        public string Path_Script;
        public string Path_Multimedia;
        public string Path_Font;
        public string Path_Parts;
        public string Path_PartsTemp;
        public string Path_PLC;
        public string Path_Protocol;
        public string Path_Protocol_Old;
        public string Path_Common;
        public string Path_SystemFont;


    }




    /// <summary>
    /// Library entry key together with its image color type and fill mode. The key defaults to 0
    /// and the fill mode to None, both through the backing fields declared at the end of the class.
    /// </summary>
    [Serializable]
    public class LibiraryKeyInfo
    {
        public uint Key
        {
            get
            {

                return _Key;
            }
            set
            {
                _Key = value;
            }
        }

        private ImageColor _ImageType;
        public ImageColor ImageType
        {
            get
            {

                return _ImageType;
            }
            set
            {
                _ImageType = value;
            }
        }

        public FillMode ImageFillMode
        {
            get
            {

                return _ImageFillMode;
            }
            set
            {
                _ImageFillMode = value;
            }
        }



        private uint _Key = 0;
        private FillMode _ImageFillMode = FillMode.None;


    }







    /// <summary>
    /// Outcome of a firmware operation: a success flag and message, the ExtDir path, the raw and
    /// parsed header, the core and info file names, and a FirmwareFileData form of the header.
    /// </summary>
    public class FirmwareResult
    {
        public bool isSuccess;
        public string Message;
        public string ExtDir;
        public byte[] HeaderBytes;
        public FirmwareHeader Header;

        public String FirmwareCoreFile;

        public String FirmwareInfoFile;

        public FirmwareFileData HeaderTrans;


    }
    public class FirmwareInfoData
    {
        public string Version;
        public string GP;
        public ushort InfoCode;
        public ushort ModelID;
        public DateTime ReleaseDate;
    }

    public class FirmwareFileData
    {

        public string HeaderString;
        public ushort HV1;
        public ushort HV2;
        public uint ModelCode;
        public string Version;


    }


    /// <summary>
    /// Grid row types built on TagBase. ErrorItem places a message by screen number, name, line and
    /// column. FindReplaceItem names a device address or tag and where it was found.
    /// </summary>
    public class ErrorItem : TagBase
    {

        public int Head { get; set; }
        public string ScreenNo { get; set; }
        public string ScreenName { get; set; }
        public string Line { get; set; }
        public string Column { get; set; }
        public string Description { get; set; }
    }

    public class FindReplaceItem : TagBase
    {

        public string DeviceAddr { get; set; }
        public string TagName { get; set; }

        /// <summary>
        /// Screen Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Screen Object Name
        /// </summary>
        public string ObjectName { get; set; }
        public string Description { get; set; }

    }


    /// <summary>
    /// Script diagnostic split into severity, message, line and column; the parameterless
    /// constructor leaves everything unset.
    /// </summary>
    public class ScriprtMessages
    {
        public ErrorType Head;
        public string Message;
        public string Column;
        public string Line;
        public ScriprtMessages()
        {

        }

        /// <summary>
        /// Parses messages shaped like line:column:text. For "3:14:warning unused variable" there
        /// are two colons and both leading pieces pass Identify.IsNumber, so Line becomes "3",
        /// Column "14" and the message "warning unused variable". The severity check then sets Head
        /// to Warning and strips the word, leaving "unused variable".
        /// </summary>
        public ScriprtMessages(string ErrorMessage)
        {
            // Line and Column stay empty, and Message keeps the whole input, when the text does
            // not start with two numeric colon-separated parts.
            Column = "";
            Line = "";
            Message = ErrorMessage;


            if (ErrorMessage.GetCharCount(":") >= 2)
            {
                string[] splitdata = ErrorMessage.Split(":");

                if (splitdata.Length >= 2)
                {
                    if (Identify.IsNumber(splitdata[0]) == true
                        && Identify.IsNumber(splitdata[1]) == true)
                    {
                        using (StringWriter sw = new StringWriter())
                        {
                            // NextNode counts the colons seen so far. Characters before the first
                            // colon go to Line, those between the first and second go to Column,
                            // and later ones go to the message writer; colon characters themselves
                            // are not copied.
                            int NextNode = 0;
                            for (int a1 = 0; a1 < ErrorMessage.Length; a1++)
                            {
                                string Data = ErrorMessage.Substring(a1, 1);

                                if (Data == ":")
                                {
                                    NextNode++;
                                    continue;
                                }
                                if (NextNode == 0)
                                {
                                    Line += Data;
                                }
                                else if (NextNode == 1)
                                {
                                    Column += Data;
                                }
                                else
                                {
                                    sw.Write(Data);
                                }

                            }

                            Message = sw.ToString();


                        }





                    }


                }





            }
            // Severity is detected on the trimmed message in both the parsed and the unparsed
            // case. When the message starts with neither "warning" nor "error" after ToTrimLower,
            // Head keeps its default value.
            Message = Message.ToTrim();
            if (Message.Left("warning".Length).ToTrimLower() == "warning")
            {
                Head = ErrorType.Warning;
                Message = Message.RemoveLeft("warning").ToTrim();
            }
            else if (Message.Left("error".Length).ToTrimLower() == "error")
            {
                Head = ErrorType.Error;
                Message = Message.RemoveLeft("error").ToTrim();
            }

        }



    }


    /// <summary>
    /// Describes a user condition script found at a given line and location. Type starts as NONE,
    /// ScriptID at 0 and isExists false.
    /// </summary>
    public class UserConditionScript
    {



        public int ScriptLine;
        public string Location;
        public int ScriptID = 0;

        public UserConditionScriptTypes Type = UserConditionScriptTypes.NONE;



        public string ScriptFormat = "";

        public bool isExists = false;





    }

    /// <summary>
    /// Guide line geometry with flags for whether it is fixed and whether it is horizontal; both
    /// flags start false.
    /// </summary>
    public class SupportLineInfo
    {


        public System.Windows.Media.LineGeometry Line;
        public bool isFix = false;

        public bool isHorizontal = false;
    }

    /// <summary>
    /// Pairs display text with an object value.
    /// </summary>
    public class EnumItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
    }
}
