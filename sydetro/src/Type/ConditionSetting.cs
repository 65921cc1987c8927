/*
 * Holds one comparison condition as a protobuf-serializable HwCommStruct record: a target, a
 * CalculateOperation comparator, a value, and a ConditionOperation that links it to the next
 * condition. Every setter works the same way. It does nothing when the new value equals the stored
 * one. Otherwise it passes the old and new values to ChangeObjectDetail, records the change
 * through SetChanged only when that returns true, and stores the value either way. InitProperty
 * restores the initializer defaults and clears the change record, and the two lookup methods scan
 * AllProperty, which MakeProperty fills for this type.
 */
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type {
  [System.Serializable, ProtoContract()]
  public class ConditionSetting : HwCommStruct {
    /// <summary>
    /// 조건 설정 대상
    /// </summary>
    [Category(""), Description("조건 설정 대상"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired=true)]
    public string Target {
      get {
        return _Target;
      }
      set {
        // String != compares content, so assigning an equal string never reaches
        // ChangeObjectDetail or SetChanged.
        if (_Target != value) {
          if (ChangeObjectDetail(_Target, value)) SetChanged("Target", _Target, value);
          _Target = value;
        }
      }
    }
    private string _Target;
    /// <summary>
    /// CalculateOperation Enum 사용
    /// </summary>
    [Category(""), Description("CalculateOperation Enum 사용"), Localizable(true), Browsable(true), ProtoMember(20, IsRequired=true)]
    public CalculateOperation Calculator {
      get {
        return _Calculator;
      }
      set {
        if (_Calculator != value) {
          if (ChangeObjectDetail(_Calculator, value)) SetChanged("Calculator", _Calculator, value);
          _Calculator = value;
        }
      }
    }
    /// <summary>
    /// Starts at Equal, the same value InitProperty restores, so a new instance and a reset one
    /// agree; _AfterOperator likewise starts and resets to Or.
    /// </summary>
    private CalculateOperation _Calculator = CalculateOperation.Equal;
    /// <summary>
    /// 비교 연산자 를 표시합니다.
    /// </summary>
    [Category(""), Description("비교 연산자 를 표시합니다."), Localizable(true), Browsable(true), ProtoMember(30, IsRequired=true)]
    public string Value {
      get {
        return _Value;
      }
      set {
        if (_Value != value) {
          if (ChangeObjectDetail(_Value, value)) SetChanged("Value", _Value, value);
          _Value = value;
        }
      }
    }
    private string _Value;
    /// <summary>
    /// ConditionOperation Enum 사용
    /// </summary>
    [Category(""), Description("ConditionOperation Enum 사용"), Localizable(true), Browsable(true), ProtoMember(40, IsRequired=true)]
    public ConditionOperation AfterOperator {
      get {
        return _AfterOperator;
      }
      set {
        if (_AfterOperator != value) {
          if (ChangeObjectDetail(_AfterOperator, value)) SetChanged("AfterOperator", _AfterOperator, value);
          _AfterOperator = value;
        }
      }
    }
    private ConditionOperation _AfterOperator = ConditionOperation.Or;

    public ConditionSetting() {
      // StructID 150 and the descriptive strings identify this struct type; they are set only
      // here, and InitProperty leaves them untouched.
      StructID = 150;
      ProductID = "iasm";
      StructVariable = "ConditionSetting";
      StructName = "조건 설정";
      StructDescription = "조건 >= 값 and / or 같은 설정을 수행하는 클래스 입니다. (Role Engine과 DB 조건절 Where에서 사용합니다)";
      Version = 1;
      UseDBAutomation = HwDBAutomation.KeyPropertyDB;
      TableName = "";
      UseHistory = false;
    }


    /// <summary>
    /// Initialize some Property
    /// </summary>
    public override void InitProperty() {
      // Fields are written directly instead of through the setters, so the reset itself records
      // nothing; ClearChanged then drops anything recorded before.
      _Target = null;
      _Calculator = CalculateOperation.Equal;
      _Value = null;
      _AfterOperator = ConditionOperation.Or;
      ClearChanged();
    }

    protected override void MakeProperty() {
      AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(ConditionSetting));
    }

    /// <summary>
    /// Linear scan that compares the ToTrimLower form of propertyName with that of each entry's
    /// Field and returns the first match, or null when none matches; it relies on AllProperty
    /// having been filled by MakeProperty.
    /// </summary>
    public TextBoxExSimple GetPropertyInfo(string propertyName) {
      propertyName = propertyName.ToTrimLower();
      for (var i = 0; i < AllProperty.Count; i++) {
        if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
      }
      return null;
    }
    /// <summary>
    /// Same matching as GetPropertyInfo, but returns the entry's Unit, and an empty string instead
    /// of null when no property matches.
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
