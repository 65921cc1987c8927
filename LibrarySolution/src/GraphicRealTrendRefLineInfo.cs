/*
 * Holds one reference line of a trend graph: an address value, a dash style and a color. The color
 * is stored through a private int property that packs it as ARGB. The public setters guard on
 * equality, report the old and new value when ChangeObjectDetail allows, then store. InitProperty
 * restores the declared defaults and clears the change record.
 */
using ProtoBuf;
using sydetro.Type;
using System.Drawing;
using System;
#nullable disable warnings

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class GraphicRealTrendRefLineInfo : HwCommStruct
    {
        private NumberData _Address = null;
        private GraphicRealTrendLineType _LineDash = GraphicRealTrendLineType.Line;
        /// <summary>
        /// The default color is Color.Black. After a store and reload it becomes an unnamed color
        /// with the same ARGB, 0xFF000000.
        /// </summary>
        private Color _LineColor = Color.Black;

        public GraphicRealTrendRefLineInfo()
        {
            StructID = 43284;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicRealTrendRefLineInfo";
            StructName = "오브젝트 - 그래프 - 실시간 트렌드 - 참조선 정보";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.OnlyLog;
            TableName = "";
            UseHistory = false;
        }

        #region [ 속성 ]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public NumberData Address
        {
            get { return _Address; }
            set
            {
                if (_Address == value)
                    return;
                if (ChangeObjectDetail(_Address, value))
                    SetChanged(nameof(Address), _Address, value);
                _Address = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public GraphicRealTrendLineType LineDash
        {
            get { return _LineDash; }
            set
            {
                if (_LineDash == value)
                    return;
                if (ChangeObjectDetail(_LineDash, value))
                    SetChanged(nameof(LineDash), _LineDash, value);
                _LineDash = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        public Color LineColor
        {
            get { return _LineColor; }
            set
            {
                // Color == also compares the named-color state, so a reloaded black is not equal
                // to Color.Black here.
                if (_LineColor == value)
                    return;
                if (ChangeObjectDetail(_LineColor, value))
                    SetChanged(nameof(LineColor), _LineColor, value);
                _LineColor = value;
            }
        }
        /// <summary>
        /// This is tag 3. The getter packs the color with ToArgb, and the setter rebuilds it
        /// through LineColor, so reading stored data goes through the change check.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        int LineColorSerialized
        {
            get { return LineColor.ToArgb(); }
            set { LineColor = Color.FromArgb(value); }
        }
        #endregion


        #region [ 함수]
        /// <summary>
        /// This resets the fields without using the setters, then clears the change record, so the
        /// line starts with no pending changes.
        /// </summary>
        public override void InitProperty()
        {
            _Address = null;
            _LineDash = GraphicRealTrendLineType.Line;
            _LineColor = Color.Black;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicRealTrendRefLineInfo));
        }

        #endregion

    }
}
