/*
 * Holds a single BD_GraphicsLayer reference, serialized by protobuf-net as tag 10, inside an
 * editor comm struct whose constructor also sets an editing Mode. The setter logs a change only
 * when the new layer differs and ChangeObjectDetail agrees. InitProperty nulls the layer and then
 * calls ClearChanged. The two lookup methods scan the AllProperty list that MakeProperty fills
 * from this type's property info.
 */
using System;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable, ProtoContract]
    public class BD_SingleWireDrawing : EditorCommStruct
    {

        public BD_SingleWireDrawing()
            : base()
        {
            StructID = 820;
            ProductID = "iasm";
            StructVariable = "BD_SingleWireDrawing";
            StructName = "그래프-단선도그래프";
            StructDescription = "작화 단선도 그래프 정보를 가지고 있는 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
            Mode = EditorCommMode.Editing_WPFMode;           
        }              
        
        #region 각 요소 재정의
        private BD_GraphicsLayer _GraphicLayer = null;


        [System.ComponentModel.Category(@"기본")]
        [System.ComponentModel.Description(@"그리기 정보를 가지고 있는 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        { 
            get { return _GraphicLayer; } 
            // SetChanged receives the old value because it runs before the field is overwritten.
            // The field is assigned whenever the value differs, even if ChangeObjectDetail returns
            // false.
            set { if (_GraphicLayer != value) { if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value); _GraphicLayer = value; } }
        }
        #endregion 각 요소 재정의

        public override void InitProperty()
        {
            _GraphicLayer = null; 

            // The field is reset directly, bypassing the setter, and ClearChanged comes last so
            // that it acts on the already reset state.
            ClearChanged();
        }

     
        
        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_SingleWireDrawing));
        }
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The first entry whose ToTrimLower form equals the argument's wins; null means no
            // entry matched.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }
            return "";
        }
    }
}
