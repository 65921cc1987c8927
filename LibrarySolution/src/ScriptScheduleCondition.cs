/*
 * Holds the condition under which a scheduled global script runs: a schedule type, a weekday
 * bitmask and year, month, day, hour, minute and second fields, serialized with protobuf-net as
 * members 1 to 8. Each property setter ignores a value equal to the current one, asks the base
 * type through ChangeObjectDetail whether to record the change, calls SetChanged with the old and
 * new values and only then stores the new value. The seven day flags read and write bits of _Week
 * directly, so they bypass that change tracking. InitProperty restores the field defaults and then
 * calls ClearChanged, and MakeProperty loads the property metadata from COMMCODEINFO.
 */
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class ScriptScheduleCondition : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// Year, month and day default to -1 while week and time default to 0; InitProperty repeats
        /// these exact values, so any change to a default must be made in both places.
        /// </summary>
        private ScriptScheduleType _ScheduleType = ScriptScheduleType.YMDHMS;
        /// <summary>
        /// Weekday bitmask: Sunday is 1, Monday 2, Tuesday 4, Wednesday 8, Thursday 16, Friday 32
        /// and Saturday 64; for example, Monday plus Friday is 2 | 32 = 34.
        /// </summary>
        private Int16 _Week = 0;
        private Int16 _Year = -1;
        private Int16 _Month = -1;
        private Int16 _Day = -1;
        private Int16 _Hour = 0;
        private Int16 _Minute = 0;
        private Int16 _Second = 0;
        public ScriptScheduleCondition()
        {
            StructID = 43493;
            ProductID = "SmartDesigner";
            StructVariable = "ScriptScheduleCondition";
            StructName = "전역스크립트 스케줄 동작조건";
            StructDescription = "";
            Version = 1;
            // The automation mode is picked by casting the number 2 to HwDBAutomation, so the
            // member it selects depends on how that enum is numbered.
            UseDBAutomation = (sydetro.Type.HwDBAutomation)2;
            TableName = "";  
            UseHistory = false;
            
        }
        
        /// <summary>
        /// The ProtoMember numbers 1 to 8 are the protobuf wire tags, so renumbering them stops
        /// data that was already written from being read back into the right fields.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ScriptScheduleType ScheduleType
        {
            get { return _ScheduleType;}
            set
            {
                // An equal value returns at once, so no change record and no notification are
                // produced.
                if (_ScheduleType != value)
                {
                    // SetChanged runs before the assignment so that it still receives the old
                    // value next to the new one.
                    if(ChangeObjectDetail(_ScheduleType, value)) SetChanged("ScheduleType", _ScheduleType, value);                  
                    _ScheduleType = value;
				    // ScheduleType is the only property here that raises a property-changed
				    // notification; the other setters update their fields silently.
				    RaisePropertyChanged("ScheduleType");
                }
            }
        }
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public Int16 Week
        {
            get { return _Week;}
            set
            {
                // Any Int16 is accepted, so bits above 64 are kept in the mask even though no day
                // flag reads them.
                if (_Week != value)
                {
                    if(ChangeObjectDetail(_Week, value)) SetChanged("Week", _Week, value);                  
                    _Week = value;
				    
                }
            }
        }
        public Boolean IsSunday{
            // A flag is set when its bit is nonzero: with _Week at 34, 34 & 1 is 0, so Sunday is
            // false, while 34 & 2 is 2, so Monday is true.
            get { return (_Week & 1)>0;}
            set { 
                if(value == true)
                {
                    // The flag setters write _Week directly instead of going through Week, so
                    // turning a day on or off is neither change-tracked nor announced.
                    _Week |= 1;
                }else
                {
                    // ~1 is a mask with every bit set except bit 0, so the AND clears Sunday
                    // alone; for example, 35 becomes 34.
                    _Week &= unchecked((short)~1);
                }
            }
        }
        public Boolean IsMonday{
            get { return (_Week & 2)>0;}
            set { 
                if(value == true)
                {
                    _Week |= 2;
                }else
                {
                    _Week &= unchecked((short)~2);
                }
            }
        }
        public Boolean IsTuesday{
            get { return (_Week & 4)>0;}
            set { 
                if(value == true)
                {
                    _Week |= 4;
                }else
                {
                    _Week &= unchecked((short)~4);
                }
            }
        }
        public Boolean IsWednesday{
            get { return (_Week & 8)>0;}
            set { 
                if(value == true)
                {
                    _Week |= 8;
                }else
                {
                    _Week &= unchecked((short)~8);
                }
            }
        }
        public Boolean IsThursday{
            get { return (_Week & 16)>0;}
            set { 
                if(value == true)
                {
                    _Week |= 16;
                }else
                {
                    _Week &= unchecked((short)~16);
                }
            }
        }
        public Boolean IsFriday{
            get { return (_Week & 32)>0;}
            set { 
                if(value == true)
                {
                    _Week |= 32;
                }else
                {
                    _Week &= unchecked((short)~32);
                }
            }
        }
        public Boolean IsSaturday{
            get { return (_Week & 64)>0;}
            set { 
                if(value == true)
                {
                    _Week |= 64;
                }else
                {
                    _Week &= unchecked((short)~64);
                }
            }
        }
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true )]
        public Int16 Year
        {
            get { return _Year;}
            set
            {
                // No range check is made, so negative values such as the default -1 are stored as
                // given.
                if (_Year != value)
                {
                    if(ChangeObjectDetail(_Year, value)) SetChanged("Year", _Year, value);                  
                    _Year = value;
				    
                }
            }
        }
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true )]
        public Int16 Month
        {
            get { return _Month;}
            set
            {
                if (_Month != value)
                {
                    if(ChangeObjectDetail(_Month, value)) SetChanged("Month", _Month, value);                  
                    _Month = value;
				    
                }
            }
        }
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(5, IsRequired = true )]
        public Int16 Day
        {
            get { return _Day;}
            set
            {
                if (_Day != value)
                {
                    if(ChangeObjectDetail(_Day, value)) SetChanged("Day", _Day, value);                  
                    _Day = value;
				    
                }
            }
        }
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(6, IsRequired = true )]
        public Int16 Hour
        {
            get { return _Hour;}
            set
            {
                if (_Hour != value)
                {
                    if(ChangeObjectDetail(_Hour, value)) SetChanged("Hour", _Hour, value);                  
                    _Hour = value;
				    
                }
            }
        }
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(7, IsRequired = true )]
        public Int16 Minute
        {
            get { return _Minute;}
            set
            {
                if (_Minute != value)
                {
                    if(ChangeObjectDetail(_Minute, value)) SetChanged("Minute", _Minute, value);                  
                    _Minute = value;
				    
                }
            }
        }
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(8, IsRequired = true )]
        public Int16 Second
        {
            get { return _Second;}
            set
            {
                if (_Second != value)
                {
                    if(ChangeObjectDetail(_Second, value)) SetChanged("Second", _Second, value);                  
                    _Second = value;
				    
                }
            }
        }
        
        public override void InitProperty()
        {
            // The fields are written directly rather than through the setters, so the reset itself
            // records no changes before ClearChanged is called.
            _ScheduleType = ScriptScheduleType.YMDHMS;
            _Week = 0;
            _Year = -1;
            _Month = -1;
            _Day = -1;
            _Hour = 0;
            _Minute = 0;
            _Second = 0;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // The type is passed as the literal typeof(ScriptScheduleCondition), so even a derived
            // instance gets this class's property list.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ScriptScheduleCondition));
        }
    }
}
