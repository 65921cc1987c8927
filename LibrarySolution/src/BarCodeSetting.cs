/*
 * Holds the barcode reader part of the project data as two child objects, one for serial and one
 * for USB readers. The constructor sets the identifying metadata inherited from HwCommStruct. Each
 * setter reports a replacement through ChangeObjectDetail and SetChanged before it stores the new
 * value. InitProperty drops both children and resets the change state, and MakeProperty passes
 * this type to COMMCODEINFO to fill AllProperty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
    [ProtoContract]
    [Serializable]
    public class BarCodeSetting : HwCommStruct
    {
        #region Private Variable..

        private LibrarySolution.SerialBarCodeSetting _SerialBarcodeSetting = null;
        private USBBarCodeSetting _UsbBarcodeSetting = null;

        #endregion

        public BarCodeSetting()
            : base()
        {
            this.StructID = 43144;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "BarCodeSetting";
            this.StructName = "ProjectData - [프로젝트 속성] - [특수기기 설정]";
            this.StructDescription = "[공통설정]-[프로젝트 속성]-[특수기기설정]";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.AutoI_AutoU;
            this.TableName = "";
            this.UseHistory = false;
        }

        #region Public Property..

        [ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.SerialBarCodeSetting SerialBarcodeSetting
        {
            get { return _SerialBarcodeSetting; }
            set
            {
                // Unless SerialBarCodeSetting overloads !=, this compares references, so assigning
                // the same instance again records nothing. The old value reaches SetChanged before
                // the field is overwritten.
                if (_SerialBarcodeSetting != value)
                {
                    if (ChangeObjectDetail(this._SerialBarcodeSetting, value)) SetChanged(nameof(SerialBarcodeSetting), this._SerialBarcodeSetting, value);
                    this._SerialBarcodeSetting = value;
                }
            }
        }

        [ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public USBBarCodeSetting UsbBarcodeSetting
        {
            get { return _UsbBarcodeSetting; }
            set
            {
                if (_UsbBarcodeSetting != value)
                {
                    if (ChangeObjectDetail(this._UsbBarcodeSetting, value)) SetChanged(nameof(UsbBarcodeSetting), this._UsbBarcodeSetting, value);
                    this._UsbBarcodeSetting = value;
                }
            }
        }

        #endregion

        public override void InitProperty()
        {
            // The fields are cleared directly rather than through the setters, so the reset itself
            // produces no change record. ClearChanged runs last, after both fields are null.
            this._SerialBarcodeSetting = null;
            this._UsbBarcodeSetting = null;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BarCodeSetting));
        }
    }
}
