/*
 * Holds the editable settings of a digital clock graphic object: a layer, a common setting block
 * and a date-time display block. Each is a property that protobuf-net serializes under a fixed
 * field number. Every setter follows one pattern: ignore a value equal to the current one, pass
 * the old and new value to SetChanged when ChangeObjectDetail returns true, then store it.
 * InitProperty empties all three fields and clears the change record, and the constructor fills in
 * the struct metadata and the editing mode.
 */
using System;

namespace LibrarySolution
{
    using System.ComponentModel;
    using sydetro.Type;
    using ProtoBuf;
    using String = System.String;

    [Serializable]
    [ProtoContract ]
   
    public class GraphicDigitalClock : GraphicsCommStruct 
    {
        /// <summary>
        /// All three backing fields start as null, and InitProperty sets them back to null, so code
        /// that reads these properties must handle null.
        /// </summary>
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private DateTimeDisplayInfo _DateTimeDisplay = null;
       
        [Category("")]
        [Description("")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                if (_GraphicLayer != value)
                {
                    // SetChanged receives the previous field value, so the assignment must stay
                    // after this call; swapping the two lines would report the new value as both
                    // old and new.
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
      
        [Category("")]
        [Description("")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get { return _Common; }
            set
            {
                if (_Common != value)
                {
                    if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(3, IsRequired = true)]
        public DateTimeDisplayInfo DateTimeDisplay
        {
            get { return _DateTimeDisplay; }
            set
            {
                if (_DateTimeDisplay != value)
                {
                    if (ChangeObjectDetail(_DateTimeDisplay, value)) SetChanged("DateTimeDisplay", _DateTimeDisplay, value);
                    _DateTimeDisplay = value;
                }
            }
        }
       public override void InitProperty()
        {
            // The fields are written directly rather than through the setters, so the reset
            // records no change, and ClearChanged then drops any change recorded earlier.
            _GraphicLayer = null;
            _Common = null;
            _DateTimeDisplay = null;

            ClearChanged();
      }
      /// <summary>
      /// The typeof argument must name this class; a copy of this file made for another struct
      /// needs it changed, or it would look up property info for the wrong type.
      /// </summary>
      protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicDigitalClock)); }

        public GraphicDigitalClock() : base()
        {
            StructID = 43291; //공통코드(COMM_INFOGROUP) 에 등록된 구조체 ID
            ProductID = "SmartDesigner"; //공통코드(COMM_INFOGROUP) 에 등록된 제품 명칭
            StructVariable = "GraphicDigitalClock";
            StructName = "오브젝트 - 디지털 시계";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.AutoLog; //테이블 자동화 속성. 안쓰기 = 0, 자동으로 테이블 쓰기 = 1, 자동으로 로그 쓰기 = 2
            TableName = ""; // 수동으로 테이블 쓸때 테이블 스키마. UseDBAutomation = HwDBAutomation.None 인경우 사용되지 않음.
            UseHistory = false; //히스토리 로그 테이블에 수정한 로그를 남던지 여부.

            Mode = GraphicsCommMode.Editing_WPFMode;
  }

    }
}
