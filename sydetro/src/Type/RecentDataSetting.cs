/*
 * Describes recent-data collection: a label, an enable flag, a deadband switch and bands, and a
 * compressor. It also sets retention limits by minutes and by count for plain and compressed data,
 * plus delete-check intervals. Every property is a protobuf-net member with a fixed tag and uses
 * the same guarded setter, which ignores equal values and otherwise calls ChangeObjectDetail, then
 * SetChanged if that returns true, before storing. All six integer limits start at 0, and
 * InitProperty puts every field back to its initial value before calling ClearChanged.
 * GetPropertyInfo and GetPropertyUnit search AllProperty by name, and MakeProperty fills it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type {
  [System.Serializable, ProtoContract()]
  public class RecentDataSetting : HwCommStruct {
    /// <summary>
    /// 실시간 Recent 세팅 명칭
    /// </summary>
    [Category("기본설정"), Description("실시간 Recent 세팅 명칭"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired=true)]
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
    /// Recent 실시간 사용여부 확인
    /// </summary>
    [Category("기본설정"), Description("Recent 실시간 사용여부 확인"), Localizable(true), Browsable(true), ProtoMember(20, IsRequired=true)]
    public bool UseRecent {
      get {
        return _UseRecent;
      }
      set {
        if (_UseRecent != value) {
          if (ChangeObjectDetail(_UseRecent, value)) SetChanged("UseRecent", _UseRecent, value);
          _UseRecent = value;
        }
      }
    }
    private bool _UseRecent;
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
    /// 데드밴드 다중 개수 ( 미사용(전체사용), DeadBand 조합사용(특정조건데이터만
    /// </summary>
    [Category("DeadBand"), Description("데드밴드 다중 개수 ( 미사용(전체사용), DeadBand 조합사용(특정조건데이터만"), Localizable(true), Browsable(true), ProtoMember(40, IsRequired=true)]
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
    /// Non-null from the start; InitProperty swaps in a new empty list rather than clearing this
    /// one, so earlier references keep their bands.
    /// </summary>
    private List<DeadBandSetting> _AllBands = new List<DeadBandSetting>();
    /// <summary>
    /// 압축기 옵션 ( 없음, 개수압축, 시간압축) 중 선텍
    /// </summary>
    [Category("압축설정"), Description("압축기 옵션 ( 없음, 개수압축, 시간압축) 중 선텍"), Localizable(true), Browsable(true), ProtoMember(50, IsRequired=true)]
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
    /// Null until assigned and reset to null by InitProperty, so readers must allow for no
    /// compressor being set.
    /// </summary>
    private DataCompressorSetting _Compress;
    /// <summary>
    /// 최대보관 시간에대한 분
    /// </summary>
    [Category("정리옵션"), Description("최대보관 시간에대한 분"), Localizable(true), Browsable(true), ProtoMember(60, IsRequired=true)]
    public int MaxMinute {
      // Tags 60, 65, 70, 75, 85 and 95 fix these limits in serialized data; changing any of them
      // makes data already written load into the wrong property.
      get {
        return _MaxMinute;
      }
      set {
        // Int != compares values, so writing the same number again records nothing; the setter
        // accepts any int, negatives included.
        if (_MaxMinute != value) {
          if (ChangeObjectDetail(_MaxMinute, value)) SetChanged("MaxMinute", _MaxMinute, value);
          _MaxMinute = value;
        }
      }
    }
    private int _MaxMinute;
    /// <summary>
    /// 0=제한없음
    /// </summary>
    [Category("정리옵션"), Description("0=제한없음"), Localizable(true), Browsable(true), ProtoMember(65, IsRequired=true)]
    public int MaxCount {
      get {
        return _MaxCount;
      }
      set {
        if (_MaxCount != value) {
          if (ChangeObjectDetail(_MaxCount, value)) SetChanged("MaxCount", _MaxCount, value);
          _MaxCount = value;
        }
      }
    }
    /// <summary>
    /// Its description treats 0 as no limit, which is also the initial value, so a new instance has
    /// no count limit.
    /// </summary>
    private int _MaxCount;
    /// <summary>
    /// 최대보관(압축데이터) 시간에관련 분
    /// </summary>
    [Category("정리옵션"), Description("최대보관(압축데이터) 시간에관련 분"), Localizable(true), Browsable(true), ProtoMember(70, IsRequired=true)]
    public int MaxMinuteCompress {
      get {
        return _MaxMinuteCompress;
      }
      set {
        if (_MaxMinuteCompress != value) {
          if (ChangeObjectDetail(_MaxMinuteCompress, value)) SetChanged("MaxMinuteCompress", _MaxMinuteCompress, value);
          _MaxMinuteCompress = value;
        }
      }
    }
    private int _MaxMinuteCompress;
    /// <summary>
    /// 0=미사용
    /// </summary>
    [Category("정리옵션"), Description("0=미사용"), Localizable(true), Browsable(true), ProtoMember(75, IsRequired=true)]
    public int MaxCountCompress {
      get {
        return _MaxCountCompress;
      }
      set {
        if (_MaxCountCompress != value) {
          if (ChangeObjectDetail(_MaxCountCompress, value)) SetChanged("MaxCountCompress", _MaxCountCompress, value);
          _MaxCountCompress = value;
        }
      }
    }
    /// <summary>
    /// Its description treats 0 as unused; like the other limits it starts at 0.
    /// </summary>
    private int _MaxCountCompress;
    /// <summary>
    /// 0=키별로 사용, 1 &gt; 삭제체크분단위
    /// </summary>
    [Category("정리옵션"), Description("0=키별로 사용, 1 > 삭제체크분단위"), Localizable(true), Browsable(true), ProtoMember(85, IsRequired=true)]
    public int DelManageCheck {
      get {
        return _DelManageCheck;
      }
      set {
        if (_DelManageCheck != value) {
          if (ChangeObjectDetail(_DelManageCheck, value)) SetChanged("DelManageCheck", _DelManageCheck, value);
          _DelManageCheck = value;
        }
      }
    }
    /// <summary>
    /// By its description, 0 means handling per key, and values of 1 and up give the delete-check
    /// interval in minutes; it starts at 0, the per-key mode.
    /// </summary>
    private int _DelManageCheck;
    /// <summary>
    /// 0=키별로 사용, 1 &gt; 삭제체크분단위
    /// </summary>
    [Category("정리옵션"), Description("0=키별로 사용, 1 > 삭제체크분단위"), Localizable(true), Browsable(true), ProtoMember(95, IsRequired=true)]
    public int DelManageCheckCompress {
      get {
        return _DelManageCheckCompress;
      }
      set {
        if (_DelManageCheckCompress != value) {
          if (ChangeObjectDetail(_DelManageCheckCompress, value)) SetChanged("DelManageCheckCompress", _DelManageCheckCompress, value);
          _DelManageCheckCompress = value;
        }
      }
    }
    /// <summary>
    /// Same 0-or-minutes convention as DelManageCheck, applied to compressed data.
    /// </summary>
    private int _DelManageCheckCompress;

    public RecentDataSetting() {
      // StructID 100. Unlike HistoryDataSetting, this class declares no UseHistory, so the
      // assignment below sets the inherited member.
      StructID = 100;
      ProductID = "iasm";
      StructVariable = "RecentDataSetting";
      StructName = "실시간 RECENT 세팅";
      StructDescription = "Recent 데이터 수집에 대한 옵션을 설정 합니다.";
      Version = 1;
      UseDBAutomation = HwDBAutomation.KeyPropertyDB;
      TableName = "";
      UseHistory = false;
    }

    /// <summary>
    /// Initialize some Property
    /// </summary>
    public override void InitProperty() {
      _Display = null;
      _UseRecent = false;
      _UseDeadBand = false;
      _AllBands = new List<DeadBandSetting>();
      _Compress = null;
      // The six limits go back to 0, which their descriptions read as no limit, unused, or per-key
      // handling.
      _MaxMinute = 0;
      _MaxCount = 0;
      _MaxMinuteCompress = 0;
      _MaxCountCompress = 0;
      _DelManageCheck = 0;
      _DelManageCheckCompress = 0;
      ClearChanged();
    }

    protected override void MakeProperty() {
      AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(RecentDataSetting));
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
    /// Unit of that same match, or an empty string when no property matches.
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
