/*
 * Groups the storage options for one data store: a display name, a key filter, one
 * RealDataSetting, RecentDataSetting and HistoryDataSetting each, and lists of SendDataSetting and
 * SaveDataSetting. All of them are serialized with protobuf-net under the tags on each property.
 * Setters store a value only after an inequality check and report it through SetChanged when
 * ChangeObjectDetail agrees. Nested settings start null while both lists start empty, and
 * InitProperty brings back exactly that state before clearing recorded changes. GetPropertyInfo
 * and GetPropertyUnit read metadata from AllProperty, which MakeProperty builds from this type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type {
  [System.Serializable, ProtoContract()]
  public class DataStoreSetting : HwCommStruct {
    /// <summary>
    /// SaveData 표시 이름
    /// </summary>
    [Category(""), Description("SaveData 표시 이름"), Localizable(true), Browsable(true), ProtoMember(20, IsRequired=true)]
    public string DataStoreName {
      get {
        return _DataStoreName;
      }
      set {
        if (_DataStoreName != value) {
          if (ChangeObjectDetail(_DataStoreName, value)) SetChanged("DataStoreName", _DataStoreName, value);
          _DataStoreName = value;
        }
      }
    }
    /// <summary>
    /// The ProtoMember numbers (20, 21, 30, 40, 45, 50, 60) identify each property in serialized
    /// data, so renumbering one makes earlier data load into the wrong property or be skipped.
    /// IsRequired=true makes protobuf-net write the value even when it is the default.
    /// </summary>
    private string _DataStoreName;
    /// <summary>
    /// 비어있으면 전체
    /// </summary>
    [Category(""), Description("비어있으면 전체"), Localizable(true), Browsable(true), ProtoMember(21, IsRequired=true)]
    public string ManagedKey {
      get {
        return _ManagedKey;
      }
      set {
        if (_ManagedKey != value) {
          if (ChangeObjectDetail(_ManagedKey, value)) SetChanged("ManagedKey", _ManagedKey, value);
          _ManagedKey = value;
        }
      }
    }
    private string _ManagedKey;
    /// <summary>
    /// RealDataSetting Class  사용
    /// </summary>
    [Category(""), Description("RealDataSetting Class  사용"), Localizable(true), Browsable(true), ProtoMember(30, IsRequired=true)]
    public RealDataSetting RealSetting {
      get {
        return _RealSetting;
      }
      set {
        // For these nested objects != is a reference test unless their types overload it. So a
        // different instance with identical contents still counts as a change, and edits made to
        // the existing instance through the getter never pass through this setter.
        if (_RealSetting != value) {
          if (ChangeObjectDetail(_RealSetting, value)) SetChanged("RealSetting", _RealSetting, value);
          _RealSetting = value;
        }
      }
    }
    private RealDataSetting _RealSetting;
    /// <summary>
    /// RecentlDataSetting Class  사용
    /// </summary>
    [Category(""), Description("RecentlDataSetting Class  사용"), Localizable(true), Browsable(true), ProtoMember(40, IsRequired=true)]
    public RecentDataSetting RecentSetting {
      get {
        return _RecentSetting;
      }
      set {
        if (_RecentSetting != value) {
          if (ChangeObjectDetail(_RecentSetting, value)) SetChanged("RecentSetting", _RecentSetting, value);
          _RecentSetting = value;
        }
      }
    }
    private RecentDataSetting _RecentSetting;
    /// <summary>
    /// HistoryDataSetting Class  사용
    /// </summary>
    [Category(""), Description("HistoryDataSetting Class  사용"), Localizable(true), Browsable(true), ProtoMember(45, IsRequired=true)]
    public HistoryDataSetting HistorySetting {
      get {
        return _HistorySetting;
      }
      set {
        if (_HistorySetting != value) {
          if (ChangeObjectDetail(_HistorySetting, value)) SetChanged("HistorySetting", _HistorySetting, value);
          _HistorySetting = value;
        }
      }
    }
    private HistoryDataSetting _HistorySetting;
    /// <summary>
    /// SendlDataSetting Class List 변수 사용
    /// </summary>
    [Category(""), Description("SendlDataSetting Class List 변수 사용"), Localizable(true), Browsable(true), ProtoMember(50, IsRequired=true)]
    public List<SendDataSetting> SendSetting {
      get {
        return _SendSetting;
      }
      set {
        // Only replacing the whole list runs this check; Add or Remove on the list returned by the
        // getter changes its contents without any call to SetChanged.
        if (_SendSetting != value) {
          if (ChangeObjectDetail(_SendSetting, value)) SetChanged("SendSetting", _SendSetting, value);
          _SendSetting = value;
        }
      }
    }
    /// <summary>
    /// Starts as an empty list, not null, so entries can be added to a new instance directly;
    /// _DBSaveSetting below follows the same rule.
    /// </summary>
    private List<SendDataSetting> _SendSetting = new List<SendDataSetting>();
    /// <summary>
    /// SavelDataSetting Class List 변수 사용
    /// </summary>
    [Category(""), Description("SavelDataSetting Class List 변수 사용"), Localizable(true), Browsable(true), ProtoMember(60, IsRequired=true)]
    public List<SaveDataSetting> DBSaveSetting {
      get {
        return _DBSaveSetting;
      }
      set {
        if (_DBSaveSetting != value) {
          if (ChangeObjectDetail(_DBSaveSetting, value)) SetChanged("DBSaveSetting", _DBSaveSetting, value);
          _DBSaveSetting = value;
        }
      }
    }
    private List<SaveDataSetting> _DBSaveSetting = new List<SaveDataSetting>();

    public DataStoreSetting() {
      // StructID 120 and the descriptive strings identify this struct type and are set only in the
      // constructor.
      StructID = 120;
      ProductID = "iasm";
      StructVariable = "DataStoreSetting";
      StructName = "데이터 저장 세트";
      StructDescription = "데이터 저장에 대한 설정을 갖는 클래스. 저장(Active)여부와 DeadBand 사용여부, 종류를 설정합니다.";
      Version = 1;
      UseDBAutomation = HwDBAutomation.KeyPropertyDB;
      TableName = "";
      UseHistory = false;
    }


    /// <summary>
    /// Initialize some Property
    /// </summary>
    public override void InitProperty() {
      // Nested settings go back to null, and the lists are replaced with new empty ones rather
      // than cleared, so a list a caller obtained earlier keeps its entries but is no longer
      // attached to this object.
      _DataStoreName = null;
      _ManagedKey = null;
      _RealSetting = null;
      _RecentSetting = null;
      _HistorySetting = null;
      _SendSetting = new List<SendDataSetting>();
      _DBSaveSetting = new List<SaveDataSetting>();
      // Runs after the direct field writes, which record nothing themselves, so no change from
      // before the reset stays recorded.
      ClearChanged();
    }

    protected override void MakeProperty() {
      AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(DataStoreSetting));
    }

    /// <summary>
    /// Returns the first AllProperty entry whose Field matches propertyName once both pass through
    /// ToTrimLower, or null when none does.
    /// </summary>
    public TextBoxExSimple GetPropertyInfo(string propertyName) {
      propertyName = propertyName.ToTrimLower();
      for (var i = 0; i < AllProperty.Count; i++) {
        if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
      }
      return null;
    }
    /// <summary>
    /// Returns the matching entry's Unit instead, and an empty string for an unknown name.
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
