/*
 * Defines a protobuf-net message, StructID 2002, holding a flag byte, a project ID string and a
 * byte list kept in an HwCommList. The two scalar fields are plain storage, but FirmwareInfo is
 * linked back to this object. InitProperty builds a new list with this instance passed in and
 * wires the list's PropertiChange callback to SetChanged. It calls ClearChanged only after both
 * are in place.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_HW_DownloadStartResponse : HwCommStruct
    {
        #region Constructor

        public Comm_HW_DownloadStartResponse()
        {
            this.StructID = 2002;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_HW_DownloadStartResponse";
            this.StructName = "Comm_HW_DownloadStartResponse";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Stores the given list reference as is and attaches no PropertiChange callback to it;
        /// StructVariable, UseDBAutomation, TableName and UseHistory are left as the base class set
        /// them.
        /// </summary>
        public Comm_HW_DownloadStartResponse(Byte m_HWFlag, String m_ProjectID, HwCommList<byte> m_FirmwareInfo)
        {
            this.StructID = 2002;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_HW_DownloadStartResponse";
            this.StructDescription = "";
            this.Version = 1;
            this._HWFlag = m_HWFlag;
            this._ProjectID = m_ProjectID;
            this._FirmwareInfo = m_FirmwareInfo;
        }
        #endregion

        #region Property
        private Byte _HWFlag = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Byte HWFlag
        {
            get
            {
                return this._HWFlag;
            }
            set
            {
                if (this._HWFlag != value)
                {
                    this._HWFlag = value;
                }

            }
        }
        /// <summary>
        /// Starts null and returns to null in InitProperty, so code reading ProjectID has to handle
        /// null.
        /// </summary>
        private String _ProjectID = null;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public String ProjectID
        {
            get
            {
                return this._ProjectID;
            }
            set
            {
                if (this._ProjectID != value)
                {
                    this._ProjectID = value;
                }

            }
        }
        /// <summary>
        /// Starts null; InitProperty is the only code here that gives it a list carrying the change
        /// callback.
        /// </summary>
        private HwCommList<byte> _FirmwareInfo = null;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public HwCommList<byte> FirmwareInfo
        {
            get
            {
                return this._FirmwareInfo;
            }
            set
            {
                // Compares references rather than contents, so another list with the same bytes
                // still replaces the stored one, and that list gets no callback from this class.
                if ((object)this._FirmwareInfo != (object)value)
                {
                    this._FirmwareInfo = value;
                }

            }
        }
        #endregion

        #region Method

        public override void InitProperty()
        {
            this._HWFlag = 0;
            this._ProjectID = null;
            this._FirmwareInfo = new HwCommList<byte>(this);
            // The lambda ignores its argument and passes the current list as both the old and the
            // new value to SetChanged, under the name FirmwareInfo.
            this._FirmwareInfo.PropertiChange = new Action<object>((ex) => { SetChanged("FirmwareInfo", this._FirmwareInfo, this._FirmwareInfo); });
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_HW_DownloadStartResponse));
        }

        #endregion
    }
}
