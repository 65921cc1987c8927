/*
 * Describes a statistics graph element for the editor as a single BD_GraphicsLayer reference,
 * serialized under protobuf tag 10 and change-tracked through ChangeObjectDetail and SetChanged.
 * It derives from EditorCommStruct, and its constructor sets Mode to Editing_WPFMode beside the
 * usual metadata.
 */
namespace sydetro.Type
{
    using System;
    using System.ComponentModel;

    using ProtoBuf;

    /// <summary>
    /// 그래프 - StatisticsGraph
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class BD_StatisticsGraph : EditorCommStruct
    {
        /// <summary>
        /// Starts null and returns to null in InitProperty; code reading GraphicLayer must allow
        /// for no layer.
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
                if (_GraphicLayer != value)
                {
                    // The previous layer is handed to SetChanged before it is overwritten; the new
                    // one is stored even if ChangeObjectDetail returns false.
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }

        /// <summary>
        /// 생성자입니다.
        /// 자동생성DB 사용시 DB의 테이블명은 "iasm_BD_StatisticsGraph" 입니다.
        /// </summary> 
        public BD_StatisticsGraph()
        {
            this.StructID = 790;
            this.ProductID = @"iasm";
            this.StructVariable = @"BD_StatisticsGraph";
            this.StructName = "그래프-StatisticsGraph";
            this.StructDescription = @"작화 통계 그래프 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            // Set only here; InitProperty resets the layer but leaves Mode and the metadata above
            // as they are.
            this.Mode = EditorCommMode.Editing_WPFMode;
        }

        /// <summary>
        /// 인스턴스의 속성을 초기값으로 초기화합니다.
        /// </summary>
        public override void InitProperty()
        {
            // Direct field write, so the reset is not tracked; ClearChanged below then discards
            // earlier tracked changes.
            this._GraphicLayer = null;

            this.ClearChanged();
        }

        /// <summary>
        /// 속성 정보를 만듭니다.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_StatisticsGraph));
        }

        /// <summary>
        /// 속성의 이름으로 정보를 가져옵니다.
        /// </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Normalizes both sides with ToTrimLower and returns the first match in AllProperty,
            // or null; AllProperty comes from MakeProperty.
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
            // Returns the matched Unit, or an empty string when no entry matches.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            return "";
        }
    }
}
