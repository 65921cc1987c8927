/*
 * Holds a project's web server and VNC options as two on/off flags, each with its own port. The
 * setters skip equal values and let ChangeObjectDetail decide whether SetChanged records the
 * change before they store the field. Only UseHTTP reads back through COMMDEFINE.GetPropertyValue.
 * InitProperty resets all four fields to false and 0 and resets the change state, and MakeProperty
 * builds AllProperty from this type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
    [ProtoContract]
    [Serializable]
    public class HttpSetting : HwCommStruct
    {
        #region Private Variable..

        private bool _UseHTTP = false;
        private int _HttpPort = 0;
        private bool _UseVNC = false;
        private int _VNCPort = 0;
        #endregion

        public HttpSetting()
            : base()
        {
            this.StructID = 43141;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "HttpSetting";
            this.StructName = "ProjectData - [프로젝트 속성] - [기타설정] - WebServer, VNC 설정정보";
            this.StructDescription = "[공통설정] - [프로젝트 속성] - [기타설정] - WebServer, VNC 설정정보";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.AutoI_AutoU;
            this.TableName = "";
            this.UseHistory = false;
        }

        #region Public Property..

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseHTTP
        {
            // The getter returns what GetPropertyValue yields for the property info of UseHTTP,
            // with the field as its last argument. The setter works on the field itself. The cast
            // to bool throws if the returned object is null or of another type.
            get { return (bool)COMMDEFINE.GetPropertyValue(this, GetProperty(nameof(UseHTTP), false), this._UseHTTP); }
            set
            {
                if (_UseHTTP != value)
                {
                    if (ChangeObjectDetail(this._UseHTTP, value)) SetChanged(nameof(UseHTTP), this._UseHTTP, value);
                    this._UseHTTP = value;
                }
            }
        }



        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int HttpPort
        {
            get { return _HttpPort; }
            set
            {
                // Both ports are plain int with no range check here, so HttpPort and VNCPort can
                // even hold the same number.
                if (_HttpPort != value)
                {
                    if (ChangeObjectDetail(this._HttpPort, value)) SetChanged(nameof(HttpPort), this._HttpPort, value);
                    this._HttpPort = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool UseVNC
        {
            get { return _UseVNC; }
            set
            {
                // UseVNC and VNCPort are independent, so turning VNC off leaves VNCPort at
                // whatever value it had.
                if (_UseVNC != value)
                {
                    if (ChangeObjectDetail(this._UseVNC, value)) SetChanged(nameof(UseVNC), this._UseVNC, value);
                    this._UseVNC = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public int VNCPort
        {
            get { return _VNCPort; }
            set
            {
                if (_VNCPort != value)
                {
                    if (ChangeObjectDetail(this._VNCPort, value)) SetChanged(nameof(VNCPort), this._VNCPort, value);
                    this._VNCPort = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// These values repeat the field initializers. The fields are set directly, so no change
        /// records are produced before ClearChanged runs.
        /// </summary>
        public override void InitProperty()
        {
            this._UseHTTP = false;
            this._HttpPort = 0;
            this._UseVNC = false;
            this._VNCPort = 0;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(HttpSetting));
        }
    }
}
