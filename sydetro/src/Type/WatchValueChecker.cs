/*
 * Describes a value-based watch entry test: a WatchValueCheck type, AnyChanged by default, and a
 * comparison value kept as text. Setters store a new value only when it differs from the current
 * one, recording the change through ChangeObjectDetail and SetChanged first. InitProperty resets
 * both fields directly and calls ClearChanged, and the lookups search the AllProperty list built
 * by MakeProperty.
 */
using System;
using System.ComponentModel;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class WatchValueChecker : HwCommStruct
    {
        private WatchValueCheck _CheckerType = WatchValueCheck.AnyChanged;
        /// <summary>
        /// CheckerValue is kept as a string with null as default, and no parsing or format check of
        /// it happens in this class.
        /// </summary>
        private String _CheckerValue = null;

        public WatchValueChecker() : base()
        {
            StructID = 217;
            ProductID = "iasm";
            StructVariable = "WatchValueChecker";
            StructName = "WatchDog진입값";
            StructDescription = "값에 의한 WatchDog에 대한 진입 환경을 설정합니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public WatchValueCheck CheckerType
        {
            get { return _CheckerType; }
            set
            {
                if (_CheckerType != value)
                {
                    if (ChangeObjectDetail(_CheckerType, value) == true) SetChanged("CheckerType", _CheckerType, value);
                    _CheckerType = value;
                }
            }
        }

        [Category("")]
        [Description("절대수치,상대%,같은값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public String CheckerValue
        {
            get { return _CheckerValue; }
            set
            {
                // Strings compare by content, so reassigning an equal string records nothing,
                // while switching between null and an empty string counts as a change.
                if (_CheckerValue != value)
                {
                    if (ChangeObjectDetail(_CheckerValue, value) == true) SetChanged("CheckerValue", _CheckerValue, value);
                    _CheckerValue = value;
                }
            }
        }

        public override void InitProperty()
        {
            _CheckerType = WatchValueCheck.AnyChanged;
            _CheckerValue = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(WatchValueChecker));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            // Both the argument and each Field pass through ToTrimLower, and the first equal entry
            // is returned, or null; GetPropertyUnit below returns its Unit instead, or an empty
            // string.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
            }
            return "";
        }

    }
}
