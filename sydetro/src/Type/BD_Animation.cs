/*
 * Defines an editor data object for an image animation that holds one graphics layer. The
 * constructor fills in the EditorCommStruct metadata. The GraphicLayer setter reports changes
 * through ChangeObjectDetail and SetChanged. InitProperty resets the layer without reporting a
 * change, and the lookup methods search the property descriptions that MakeProperty loads into
 * AllProperty.
 */
#region ..using directives using directives
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using ProtoBuf;
#endregion

namespace sydetro.Type
{
    /// <summary>
    /// 객체 -이미지 애니메이션(BD_Animation)
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_Animation : EditorCommStruct
    {
        #region ..멤버

        #region ..호출타입 전용 멤버변수

        /// <summary>
        /// Runtime-only flag. NonSerialized and ProtoIgnore keep it out of both binary and protobuf
        /// serialization.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public bool isSampleData = false;

        /// <summary>
        /// Callback slot that is likewise excluded from both serializers, so a deserialized copy
        /// has it null.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public Action<String> PannelStateAction = null;
        #endregion
               

        BD_GraphicsLayer _GraphicLayer = null;

        #endregion

        /// <summary>
        /// BD_Animation을 초기화 합니다.
        /// </summary>
        public BD_Animation()
        {
            // Type metadata for EditorCommStruct, assigned again on every construction.
            StructID = 860;
            ProductID = "iasm";
            StructVariable = "BD_Animation";
            StructName = "객체 -이미지 애니메이션";
            StructDescription = "작화 애니메이션 정보를 가지고 있는 클래스 입니다.";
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
                    // The old value must reach SetChanged before the field is overwritten. The
                    // change is recorded only when ChangeObjectDetail returns true, but the field
                    // is assigned either way.
                    if(ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = (BD_GraphicsLayer)value;
                }
            }
        }


        #endregion


        #region ..구조체 초기화        
        public override void InitProperty()
        {
            // Writes the field directly instead of through the setter, so the reset itself is not
            // recorded; ClearChanged then drops any earlier change records.
            _GraphicLayer = null;
            ClearChanged();
        }
        #endregion

        #region ..Property Editor에 표시하기 위한 기능들
        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_Animation));
        }
        /// <summary>
        /// Normalises the requested name and each entry's Field with ToTrimLower and compares them,
        /// scanning AllProperty in order. The first match wins, and null means no field matched.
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
        /// Same scan as GetPropertyInfo, but returns the matching entry's Unit, and an empty string
        /// rather than null when no field matches.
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
