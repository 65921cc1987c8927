/*
 * Defines an editor data object for a panel made of a graphics layer and a list of group entries.
 * Each setter records a change through ChangeObjectDetail and SetChanged before storing the new
 * value. InitProperty restores the empty state without recording changes, and the lookup methods
 * search the property descriptions that MakeProperty loads into AllProperty.
 */
#region ..using directives using directives
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using ProtoBuf;
#endregion

namespace sydetro.Type
{
    /// <summary>
    /// 객체-패널(BD_Pannel)
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_Pannel : EditorCommStruct
    {
        #region ..멤버

        #region ..호출타입 전용 멤버변수
        /// <summary>
        /// Runtime-only flag, excluded from both binary and protobuf serialization.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public bool isSampleData = false;

        /// <summary>
        /// Runtime selection index, excluded from both serializers. It starts at 0 and is not reset
        /// by InitProperty.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public int SelectIndex = 0;
        #endregion

        BD_GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// Starts as an empty list rather than null, so Groups can be enumerated on a freshly built
        /// object.
        /// </summary>
        List<BD_PannelGroupInfo> _Groups = new List<BD_PannelGroupInfo>();

        #endregion

        /// <summary>
        /// BD_Pannel을 초기화 합니다.
        /// </summary>
        public BD_Pannel()
        {
            // Type metadata for EditorCommStruct, assigned again on every construction.
            StructID = 650;
            ProductID = "iasm";
            StructVariable = "BD_Pannel";
            StructName = "객체-패널";
            StructDescription = "작화 패널 정보를 가지고 있는 클래스 입니다.";
            Version = 1;

            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
            Mode = EditorCommMode.Editing_WPFMode;

        }


        #region ..프로퍼티

        /// <summary>
        /// 그리기 정보를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("그리기 정보를 가지고 있는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                if (_GraphicLayer != value)
                {
                    // SetChanged needs the old layer, so it runs before the field is replaced. The
                    // field is assigned even when ChangeObjectDetail reports no change.
                    if(ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = (BD_GraphicsLayer)value;
                }
            }
        }


        /// <summary>
        /// 그룹 정보 나타냅니다.
        /// </summary>
        [Category("그룹")]
        [Description("그룹 정보 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public List<BD_PannelGroupInfo> Groups
        {
            get { return _Groups; }
            set
            {
                // != compares list references, so adding or removing items through the getter
                // changes the contents without passing through this setter or recording anything.
                // Only assigning a different list instance is recorded.
                if (_Groups != value)
                {
                    if (ChangeObjectDetail(_Groups, value)) SetChanged("Groups", _Groups, value);
                    _Groups = value;
                }
            }
        }


        #endregion


        #region ..구조체 초기화        
        public override void InitProperty()
        {
            // Fields are written directly rather than through the setters, so the reset is not
            // recorded as a change.
            _GraphicLayer = null;
            // Unlike the layer, the groups go back to a fresh empty list, so Groups is non-null
            // after a reset. The previous list instance is dropped, not cleared, so anyone still
            // holding it keeps its items.
            _Groups = new List<BD_PannelGroupInfo>();
            ClearChanged();
        }
        #endregion

        #region ..Property Editor에 표시하기 위한 기능들
        protected override void MakeProperty()
        {
            // Fills AllProperty, the list that GetPropertyInfo and GetPropertyUnit scan.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_Pannel));
        }
        /// <summary>
        /// Normalises both the requested name and each Field with ToTrimLower and returns the first
        /// matching entry, or null when none matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }
            return null;
        }
        /// <summary>
        /// Same scan as GetPropertyInfo, returning the entry's Unit, or an empty string when no
        /// field matches.
        /// </summary>
        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }
            return "";
        }
        #endregion

    }
}
