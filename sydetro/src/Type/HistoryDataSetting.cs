/*
 * Holds the options for history collection: a display label, an on/off flag, a deadband switch
 * with its list of DeadBandSetting entries, and a compressor setting. The data is serialized by
 * protobuf-net and grouped for a property grid by the Category attributes. Each setter compares
 * the new value with the stored one, records a differing value through SetChanged when
 * ChangeObjectDetail returns true, and then stores it. InitProperty resets every field to its
 * initial value and clears the change record, and the two lookup methods search AllProperty, which
 * MakeProperty builds.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type{
  [System.Serializable, ProtoContract()]
  public class HistoryDataSetting : HwCommStruct {
    /// <summary>
    /// History 표시명
    /// </summary>
    [Category("기본설정"), Description("History 표시명"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired=true)]
    public string Display {
      get {
        return _Display;
      }
      set {
        if (_Display != value) {
          if (ChangeObjectDetail(_Display, value)) SetChanged("Display", _Display, value);
          _Display = value;
        }
      }
    }
    private string _Display;
    /// <summary>
    /// History 사용여부 Check
    /// </summary>
    [Category("기본설정"), Description("History 사용여부 Check"), Localizable(true), Browsable(true), ProtoMember(20, IsRequired=true)]
    public bool UseHistory {
      get {
        return _UseHistory;
      }
      set {
        if (_UseHistory != value) {
          // Bool != compares values, so setting the flag to its current state records nothing.
          if (ChangeObjectDetail(_UseHistory, value)) SetChanged("UseHistory", _UseHistory, value);
          _UseHistory = value;
        }
      }
    }
    private bool _UseHistory;
    /// <summary>
    /// false면 무조건 저장, true면 조건 체크가 모두 True이면 저장
    /// </summary>
    [Category("DeadBand"), Description("false면 무조건 저장, true면 조건 체크가 모두 True이면 저장"), Localizable(true), Browsable(true), ProtoMember(30, IsRequired=true)]
    public bool UseDeadBand {
      get {
        return _UseDeadBand;
      }
      set {
        if (_UseDeadBand != value) {
          if (ChangeObjectDetail(_UseDeadBand, value)) SetChanged("UseDeadBand", _UseDeadBand, value);
          _UseDeadBand = value;
        }
      }
    }
    private bool _UseDeadBand;
    /// <summary>
    /// DeadBandSetting Class   List  변수  사용
    /// </summary>
    [Category("DeadBand"), Description("DeadBandSetting Class   List  변수  사용"), Localizable(true), Browsable(true), ProtoMember(40, IsRequired=true)]
    public List<DeadBandSetting> AllBands {
      get {
        return _AllBands;
      }
      set {
        if (_AllBands != value) {
          if (ChangeObjectDetail(_AllBands, value)) SetChanged("AllBands", _AllBands, value);
          _AllBands = value;
        }
      }
    }
    /// <summary>
    /// Kept non-null from construction and after InitProperty. By UseDeadBand's description, false
    /// stores every value and true stores only when all checks pass.
    /// </summary>
    private List<DeadBandSetting> _AllBands = new List<DeadBandSetting>();
    /// <summary>
    /// DataCompressSetting Class 변수 사용
    /// </summary>
    [Category("압축설정"), Description("DataCompressSetting Class 변수 사용"), Localizable(true), Browsable(true), ProtoMember(50, IsRequired=true)]
    public DataCompressorSetting Compress {
      get {
        return _Compress;
      }
      set {
        if (_Compress != value) {
          if (ChangeObjectDetail(_Compress, value)) SetChanged("Compress", _Compress, value);
          _Compress = value;
        }
      }
    }
    /// <summary>
    /// Null until assigned, and InitProperty sets it back to null.
    /// </summary>
    private DataCompressorSetting _Compress;

    public HistoryDataSetting() {
      StructID = 110;
      ProductID = "iasm";
      StructVariable = "HistoryDataSetting";
      StructName = "기록 데이터 설정";
      StructDescription = "기록 데이터 수집에 대한 옵션을 설정 합니다.";
      Version = 1;
      UseDBAutomation = HwDBAutomation.KeyPropertyDB;
      TableName = "";
      // This UseHistory resolves to the property declared in this class, so it goes through the
      // setter above; because _UseHistory is already false, the equality check makes it change
      // nothing.
      UseHistory = false;
    }


    /// <summary>
    /// Initialize some Property
    /// </summary>
    public override void InitProperty() {
      _Display = null;
      _UseHistory = false;
      _UseDeadBand = false;
      // A new list replaces the old one, so references held elsewhere keep the previous bands and
      // are detached from this object.
      _AllBands = new List<DeadBandSetting>();
      _Compress = null;
      ClearChanged();
    }

    protected override void MakeProperty() {
      AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(HistoryDataSetting));
    }

    /// <summary>
    /// First AllProperty entry whose Field equals propertyName after both pass through ToTrimLower,
    /// or null when absent.
    /// </summary>
    public TextBoxExSimple GetPropertyInfo(string propertyName) {
      propertyName = propertyName.ToTrimLower();
      for (var i = 0; i < AllProperty.Count; i++) {
        if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
      }
      return null;
    }
    /// <summary>
    /// Unit of that same match, or an empty string when absent.
    /// </summary>
    public string GetPropertyUnit(string propertyName) {
      propertyName = propertyName.ToTrimLower();
      for (var i = 0; i < AllProperty.Count; i++) {
        if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
      }
      return "";
    }
  }
}
