/*
 * Describes one chord shape as a graphics layer plus start and end angle positions, serialized by
 * protobuf-net, with the property attributes driving a property grid. Values come in through the
 * setters, which call ChangeObjectDetail and, when it returns true, SetChanged with the old and
 * new values before storing. InitProperty returns every field to null or 0. The name lookups read
 * the AllProperty list that MakeProperty builds from this type.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Media.Media3D;

namespace sydetro.Type
{    
    [Serializable, ProtoBuf.ProtoContract]
    public class BD_DrawChord : EditorCommStruct
    {
        public BD_DrawChord()
            : base()
        {
            // StructID 510 identifies this class. ProductID, Version, UseDBAutomation, TableName,
            // UseHistory and Mode are set the same way in every BD_Draw class; only the ID,
            // variable, name and description strings differ.
            StructID = 510;
            ProductID = "iasm";
            StructVariable = "BD_DrawChord";
            StructName = "도형 - 현";
            StructDescription = "작화 될 도형 - 현 정보 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
            Mode = EditorCommMode.Editing_WPFMode;
        }

        #region ==================== C# properties ====================

        private BD_GraphicsLayer _GraphicLayer = null;
        [System.ComponentModel.Category("기본")]
        [System.ComponentModel.Description("그리기 정보를 가지고 있는 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;

            }
            set
            {
                // The != test skips the change report when the same layer is assigned again;
                // whether two distinct layer objects count as equal depends on how
                // BD_GraphicsLayer defines equality.
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        private float _StartAngle = 0;
        [System.ComponentModel.Category("기본")]
        [System.ComponentModel.Description("시작 각도 위치 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public float StartAngle
        {
            get
            {
                return _StartAngle;

            }
            set
            {
                // NaN never equals itself, so assigning NaN passes this check each time, even if
                // the field already holds NaN.
                if (_StartAngle != value)
                {
                    if (ChangeObjectDetail(_StartAngle, value)) SetChanged("StartAngle", _StartAngle, value);
                    _StartAngle = value;
                }
            }
        }
        private float _EndAngle = 0;
        [System.ComponentModel.Category("기본")]
        [System.ComponentModel.Description("끝 각도 위치 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public float EndAngle
        {
            get
            {
                return _EndAngle;

            }
            set
            {
                if (_EndAngle != value)
                {
                    if (ChangeObjectDetail(_EndAngle, value)) SetChanged("EndAngle", _EndAngle, value);
                    _EndAngle = value;
                }
            }
        }
        #endregion ^^^^^^^^^^ C# properties ^^^^^^^^^^

        public override void InitProperty()
        {
            _GraphicLayer = null;
            _StartAngle = 0;
            _EndAngle = 0;
            // ClearChanged comes after the direct field writes, which bypass the setters and so
            // add no change records of their own.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // AllProperty is built from the BD_DrawChord type, so the lookups below see this
            // class's properties.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_DrawChord));
        }
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int I = 0; I < this.AllProperty.Count; I++)
            {
                // Example: if AllProperty held GraphicLayer, StartAngle and EndAngle in that
                // order, asking for EndAngle misses twice and then returns the third entry. An
                // empty list returns null at once.
                if (this.AllProperty[I].Field.ToTrimLower() == propertyName) return this.AllProperty[I];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int I = 0; I < this.AllProperty.Count; I++)
            {
                if (this.AllProperty[I].Field.ToTrimLower() == propertyName) return this.AllProperty[I].Unit;
            }
            return "";
        }
    }

}
