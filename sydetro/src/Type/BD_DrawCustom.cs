/*
 * Keeps the data for a user-defined shape, which here is a single graphics layer serialized by
 * protobuf-net under tag 10 and shown in a property grid. Changes to the layer go through
 * ChangeObjectDetail and SetChanged in the setter, while InitProperty clears it without reporting.
 * MakeProperty and the two name lookups expose property metadata from AllProperty.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Media.Media3D;

namespace sydetro.Type
{    
    [Serializable, ProtoBuf.ProtoContract]
    public class BD_DrawCustom : EditorCommStruct
    {
        public BD_DrawCustom()
            : base()
        {
            // StructID 540 identifies this type among the shape classes.
            StructID = 540;
            ProductID = "iasm";
            StructVariable = "BD_DrawCustom";
            StructName = "도형- 사용자 정의";
            StructDescription = "작화 될 도형- 사용자 정의 정보 입니다.";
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
                // Assigning the layer this object already holds ends here without any change
                // report.
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        #endregion ^^^^^^^^^^ C# properties ^^^^^^^^^^

        public override void InitProperty()
        {
            // Bypassing the setter keeps the reset out of the change records before ClearChanged
            // runs.
            _GraphicLayer = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // This list must be filled before the lookups below are used, since they read
            // AllProperty.Count directly.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_DrawCustom));
        }
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int I = 0; I < this.AllProperty.Count; I++)
            {
                if (this.AllProperty[I].Field.ToTrimLower() == propertyName) return this.AllProperty[I];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int I = 0; I < this.AllProperty.Count; I++)
            {
                // The unit of the first matching entry is returned. If none matches, an empty
                // string comes back rather than null, unlike GetPropertyInfo.
                if (this.AllProperty[I].Field.ToTrimLower() == propertyName) return this.AllProperty[I].Unit;
            }
            return "";
        }
    }

}
