/*
 * Holds shadow options as a HwCommStruct: a direction, a color, a float distance and a use flag.
 * Each setter skips equal values, calls SetChanged only when ChangeObjectDetail returns true, and
 * always stores the new value. The color has no ProtoMember itself; a private int property carries
 * it to protobuf-net as ARGB and writes it back through the public setter when reading.
 * InitProperty restores the defaults directly, then calls ClearChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using sydetro.Type;
using System.Windows;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class ShadowSetting : HwCommStruct
    {
        private ShadowDirectionTypes _ShadowDir = ShadowDirectionTypes.Bottom;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public ShadowDirectionTypes ShadowDir
        {
            get { return _ShadowDir; }
            set
            {
                if (_ShadowDir != value)
                {
                    if (ChangeObjectDetail(_ShadowDir, value)) SetChanged("ShadowDir", _ShadowDir, value);
                    _ShadowDir = value;
                }
            }
        }

        /// <summary>
        /// Default is opaque gray: alpha 255 with red, green and blue all 89.
        /// </summary>
        private Color _ShadowColor = Color.FromArgb(255, 89, 89, 89);
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color ShadowColor
        {
            get { return _ShadowColor; }
            set
            {
                if (_ShadowColor != value)
                {
                    if (ChangeObjectDetail(_ShadowColor, value)) SetChanged("ShadowColor", _ShadowColor, value);
                    _ShadowColor = value;
                }
            }
        }
        /// <summary>
        /// Takes tag 2 in place of ShadowColor, which protobuf-net cannot see.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        private int ShadowColorSerialized
        {
            // Example: the default FromArgb(255, 89, 89, 89) is 0xFF595959, which ToArgb returns
            // as -10921639.
            get => ShadowColor.ToArgb();
            // Reading goes through the ShadowColor setter, so a loaded color that differs from the
            // current one, even only in known-color identity, runs ChangeObjectDetail and possibly
            // SetChanged.
            set => ShadowColor = Color.FromArgb(value);
        }

        /// <summary>
        /// A float with no range check, so zero and negative distances are stored as given.
        /// </summary>
        private float _ShadowDistance = 2;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public float ShadowDistance
        {
            get { return _ShadowDistance; }
            set
            {
                // An exact float comparison: a value that differs only by rounding, such as a
                // result of 0.1f + 0.2f compared with 0.3f, counts as a change.
                if (_ShadowDistance != value)
                {
                    if (ChangeObjectDetail(_ShadowDistance, value)) SetChanged("ShadowDistance", _ShadowDistance, value);
                    _ShadowDistance = value;
                }
            }
        }

        private bool _UsedShadow = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool UsedShadow
        {
            get { return _UsedShadow; }
            set
            {
                if (_UsedShadow != value)
                {
                    if (ChangeObjectDetail(_UsedShadow, value)) SetChanged("UsedShadow", _UsedShadow, value);
                    _UsedShadow = value;
                }
            }
        }

        /// <summary>
        /// Sets only identity and version metadata; UseDBAutomation, TableName and UseHistory are
        /// not touched here.
        /// </summary>
        public ShadowSetting()
        {
            StructID = 43409;
            ProductID = "SmartDesigner";
            StructVariable = @"ShadowSetting";
            StructName = @"주요 공통 블록 - 공통효과 - 그림자 설정";
            StructDescription = @"";
            Version = 12;
        }

        /// <summary>
        /// The values match the field initializers, so an instance reset by InitProperty serializes
        /// the same as one that was just constructed.
        /// </summary>
        public override void InitProperty()
        {
            _ShadowDir = ShadowDirectionTypes.Bottom;
            _ShadowColor = Color.FromArgb(255, 89, 89, 89);
            _ShadowDistance = 2;
            _UsedShadow = false;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ShadowSetting));
        }
    }
}
