/*
 * Carries the numeric and enum settings a spectrum graph uses in its calculations, plus an RPM key
 * reference. Every property follows the same pattern: protobuf-net serializes it under a fixed
 * tag, and its setter reports the old and new value to SetChanged before storing. InitProperty
 * puts every field back to the value of its declaration initializer and then calls ClearChanged,
 * so a reset object matches a freshly constructed one field for field. MakeProperty loads the
 * metadata list that GetPropertyInfo and GetPropertyUnit search.
 */
using System;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable, ProtoContract]
    public class BD_SpectrumInfo : HwCommStruct
    {

        public BD_SpectrumInfo()
            : base()
        {
            // Only metadata is set here; the property fields keep their declaration initializers.
            StructID = 841;
            ProductID = "iasm";
            StructVariable = "BD_SpectrumInfo";
            StructName = "스펙트럼 정보";
            StructDescription = "스펙트럼 그래프에서 계산에 사용되는 정보를 가지고 있는 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;

        }              
        
        #region 각 요소 재정의
        /// <summary>
        /// These are the declaration defaults, and InitProperty repeats exactly these values. A
        /// change to one default must be mirrored there, or constructed and reset objects will
        /// differ.
        /// </summary>
        private BD_WaveFFTDataType _DataTypes = BD_WaveFFTDataType.SyncData;
        private double _FFTScale = 0;
        private BD_Keyinfo _RPMKey = null;
        private double _AmpSize = 0;
        private double _SampleRev = 0;
        private double _Rev = 0;
        private double _AsyncFMax = 0;
        private double _AsyncLine = 0;
        private double _AsyncFFT_Size = 0;
        private double _MaxFreq = 0;
        private BD_FFTWindowType _FFTWindowType = BD_FFTWindowType.Hanning;
        private BD_FFTXType _FFType = BD_FFTXType.HZ;
        private bool _isBoiler = false;


        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public BD_WaveFFTDataType DataTypes
        { 
            get { return _DataTypes; } 
            // An enum compares by value, so assigning the current value records nothing. Only a
            // different value reaches ChangeObjectDetail, and the field is stored whether or not
            // SetChanged runs.
            set { if (_DataTypes != value) { if (ChangeObjectDetail(_DataTypes, value)) SetChanged("DataTypes", _DataTypes, value); _DataTypes = value; } }
        }

        /// <summary>
        /// IsRequired = true makes protobuf-net write this member even when it is 0, the default,
        /// so a reader sees an explicit zero rather than an absent field.
        /// </summary>
        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public double FFTScale
        { 
            get { return _FFTScale; } 
            // For a double, != is true whenever either side is NaN, so assigning NaN passes the
            // guard every time, even when the field already holds NaN.
            set { if (_FFTScale != value) { if (ChangeObjectDetail(_FFTScale, value)) SetChanged("FFTScale", _FFTScale, value); _FFTScale = value; } }
        }

        /// <summary>
        /// This member is serialized under tag 41, between 30 and 50. protobuf-net matches fields
        /// by these tag numbers, so renumbering any of them stops previously stored data from
        /// mapping back to the same property.
        /// </summary>
        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 키 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(41, IsRequired = true)]
        public BD_Keyinfo RPMKey
        { 
            get { return _RPMKey; } 
            set { if (_RPMKey != value) { if (ChangeObjectDetail(_RPMKey, value)) SetChanged("RPMKey", _RPMKey, value); _RPMKey = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public double AmpSize
        { 
            get { return _AmpSize; } 
            set { if (_AmpSize != value) { if (ChangeObjectDetail(_AmpSize, value)) SetChanged("AmpSize", _AmpSize, value); _AmpSize = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public double SampleRev
        { 
            get { return _SampleRev; } 
            set { if (_SampleRev != value) { if (ChangeObjectDetail(_SampleRev, value)) SetChanged("SampleRev", _SampleRev, value); _SampleRev = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public double Rev
        { 
            get { return _Rev; } 
            set { if (_Rev != value) { if (ChangeObjectDetail(_Rev, value)) SetChanged("Rev", _Rev, value); _Rev = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public double AsyncFMax
        { 
            get { return _AsyncFMax; } 
            set { if (_AsyncFMax != value) { if (ChangeObjectDetail(_AsyncFMax, value)) SetChanged("AsyncFMax", _AsyncFMax, value); _AsyncFMax = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public double AsyncLine
        { 
            get { return _AsyncLine; } 
            set { if (_AsyncLine != value) { if (ChangeObjectDetail(_AsyncLine, value)) SetChanged("AsyncLine", _AsyncLine, value); _AsyncLine = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(100, IsRequired = true)]
        public double AsyncFFT_Size
        { 
            get { return _AsyncFFT_Size; } 
            set { if (_AsyncFFT_Size != value) { if (ChangeObjectDetail(_AsyncFFT_Size, value)) SetChanged("AsyncFFT_Size", _AsyncFFT_Size, value); _AsyncFFT_Size = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(110, IsRequired = true)]
        public double MaxFreq
        { 
            get { return _MaxFreq; } 
            set { if (_MaxFreq != value) { if (ChangeObjectDetail(_MaxFreq, value)) SetChanged("MaxFreq", _MaxFreq, value); _MaxFreq = value; } }
        }

        /// <summary>
        /// The tags jump from 110 to 140 here. The gap has no effect on serialization, since
        /// protobuf-net matches only on the numbers themselves.
        /// </summary>
        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(140, IsRequired = true)]
        public BD_FFTWindowType FFTWindowType
        { 
            get { return _FFTWindowType; } 
            set { if (_FFTWindowType != value) { if (ChangeObjectDetail(_FFTWindowType, value)) SetChanged("FFTWindowType", _FFTWindowType, value); _FFTWindowType = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(150, IsRequired = true)]
        public BD_FFTXType FFType
        { 
            get { return _FFType; } 
            set { if (_FFType != value) { if (ChangeObjectDetail(_FFType, value)) SetChanged("FFType", _FFType, value); _FFType = value; } }
        }

        [System.ComponentModel.Category(@"수식")]
        [System.ComponentModel.Description(@"수식에 사용될 정보 입니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(160, IsRequired = true)]
        public bool isBoiler
        { 
            get { return _isBoiler; } 
            set { if (_isBoiler != value) { if (ChangeObjectDetail(_isBoiler, value)) SetChanged("isBoiler", _isBoiler, value); _isBoiler = value; } }
        }
        #endregion 각 요소 재정의

        public override void InitProperty()
        {
            // Fields are assigned directly, bypassing the setters, so the reset itself logs no
            // per-field changes.
            _DataTypes = BD_WaveFFTDataType.SyncData;
            _FFTScale = 0;
            _RPMKey = null;
            _AmpSize = 0;
            _SampleRev = 0;
            _Rev = 0;
            _AsyncFMax = 0;
            _AsyncLine = 0;
            _AsyncFFT_Size = 0;
            _MaxFreq = 0;
            _FFTWindowType = BD_FFTWindowType.Hanning;
            _FFType = BD_FFTXType.HZ;
            _isBoiler = false;

            // This comes after the field resets, so it acts on the change state as it stands once
            // every field holds its default.
            ClearChanged();
        }

     
        
        protected override void MakeProperty()
        {
            // This assigns AllProperty from the metadata for this exact type. The two lookup
            // methods below read AllProperty.Count, which would throw NullReferenceException if
            // AllProperty were still null.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_SpectrumInfo));
        }
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Both sides go through ToTrimLower, so the lookup compares normalized text. The scan
            // is linear, the first matching entry wins, and null means no entry matched.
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
            // This returns an empty string rather than null when no entry matches, unlike
            // GetPropertyInfo; a found entry's Unit is returned as stored.
            return "";
        }
    }
}
