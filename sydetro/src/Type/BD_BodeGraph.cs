/*
 * Describes a Bode graph element for the editor by holding one BD_GraphicsLayer reference,
 * serialized under protobuf tag 10 and tracked through ChangeObjectDetail and SetChanged when
 * replaced. It derives from EditorCommStruct and sets Mode to Editing_WPFMode in its constructor.
 */
namespace sydetro.Type
{
    using System;
    using System.ComponentModel;

    using ProtoBuf;

    /// <summary>
    /// 그래프 - BodeGraph
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class BD_BodeGraph : EditorCommStruct
    {
        /// <summary>
        /// Null by default and after InitProperty, so readers must handle a graph with no layer.
        /// </summary>
        BD_GraphicsLayer _GraphicLayer = null;

        /// <summary>
        /// 그리기 정보를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("그리기 정보를 가지고 있는 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set 
            {
                // Assigning the current layer again is ignored; otherwise the old layer is
                // reported to SetChanged before being replaced.
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }

        /// <summary>
        /// 생성자입니다.
        /// 자동생성DB 사용시 DB의 테이블명은 "iasm_BD_BodeGraph" 입니다.
        /// </summary> 
        public BD_BodeGraph()
        {
            this.StructID = 770;
            this.ProductID = @"iasm";
            this.StructVariable = @"BD_BodeGraph";
            this.StructName = "그래프-BodeGraph";
            this.StructDescription = @"작화 Bode 그래프 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            // Mode is set only in the constructor, so InitProperty leaves it unchanged.
            this.Mode = EditorCommMode.Editing_WPFMode;
        }

        /// <summary>
        /// 인스턴스의 속성을 초기값으로 초기화합니다.
        /// </summary>
        public override void InitProperty()
        {
            // Drops the layer reference without the setter, so no change is recorded; ClearChanged
            // follows to clear earlier ones.
            this._GraphicLayer = null;

            this.ClearChanged();
        }

        /// <summary>
        /// 속성 정보를 만듭니다.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_BodeGraph));
        }

        /// <summary>
        /// 속성의 이름으로 정보를 가져옵니다.
        /// </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Linear, normalized lookup over AllProperty that returns the first matching entry or
            // null; it needs MakeProperty to have run.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            return null;
        }        

        /// <summary> 속성의 이름으로 단위를 가져옵니다. </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 단위</returns>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            return "";
        }
    }
}
