/*
 * Carries the options that determine a table name. These are an ID whose presence, per its
 * description, selects a global setting; a TableNameType kind; a DBH selector; header and template
 * strings; a script; and a list of NameValue replacers. The properties are protobuf-net members,
 * with Script and Replacer at tags 180 and 190, well apart from the rest. Each setter stores only
 * changed values and passes them through ChangeObjectDetail and SetChanged. InitProperty returns
 * the object to its initial state, including NotDefined and an empty replacer list. AllProperty,
 * built by MakeProperty, backs the name lookups at the end.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type {
  [System.Serializable, ProtoContract()]
  public class TableNameSetting : HwCommStruct {
    /// <summary>
    /// ID가 있으면 Gloal, 없으면 개별 설정
    /// </summary>
    [Category(""), Description("ID가 있으면 Gloal, 없으면 개별 설정"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired=true)]
    public string TableNameID {
      get {
        return _TableNameID;
      }
      set {
        // String != compares content, so null and an empty string differ here, and switching
        // between them goes through change recording.
        if (_TableNameID != value) {
          if (ChangeObjectDetail(_TableNameID, value)) SetChanged("TableNameID", _TableNameID, value);
          _TableNameID = value;
        }
      }
    }
    private string _TableNameID;
    /// <summary>
    /// TableName ENUM 사용
    /// </summary>
    [Category(""), Description("TableName ENUM 사용"), Localizable(true), Browsable(true), ProtoMember(15, IsRequired=true)]
    public TableNameType NameType {
      get {
        return _NameType;
      }
      set {
        if (_NameType != value) {
          if (ChangeObjectDetail(_NameType, value)) SetChanged("NameType", _NameType, value);
          _NameType = value;
        }
      }
    }
    /// <summary>
    /// NotDefined is both the initial and the reset value, so an untouched instance reports
    /// NotDefined.
    /// </summary>
    private TableNameType _NameType = TableNameType.NotDefined;
    /// <summary>
    /// DB가 다른경우 구분(For 대용량)
    /// </summary>
    [Category(""), Description("DB가 다른경우 구분(For 대용량)"), Localizable(true), Browsable(true), ProtoMember(20, IsRequired=true)]
    public string DBH {
      get {
        return _DBH;
      }
      set {
        if (_DBH != value) {
          if (ChangeObjectDetail(_DBH, value)) SetChanged("DBH", _DBH, value);
          _DBH = value;
        }
      }
    }
    private string _DBH;
    /// <summary>
    /// 테이블  표시 이름
    /// </summary>
    [Category(""), Description("테이블  표시 이름"), Localizable(true), Browsable(true), ProtoMember(30, IsRequired=true)]
    public string TableHeader {
      get {
        return _TableHeader;
      }
      set {
        if (_TableHeader != value) {
          if (ChangeObjectDetail(_TableHeader, value)) SetChanged("TableHeader", _TableHeader, value);
          _TableHeader = value;
        }
      }
    }
    private string _TableHeader;
    /// <summary>
    /// 템플릿 표시 이름
    /// </summary>
    [Category(""), Description("템플릿 표시 이름"), Localizable(true), Browsable(true), ProtoMember(40, IsRequired=true)]
    public string Template {
      get {
        return _Template;
      }
      set {
        if (_Template != value) {
          if (ChangeObjectDetail(_Template, value)) SetChanged("Template", _Template, value);
          _Template = value;
        }
      }
    }
    private string _Template;
    /// <summary>
    /// ScriptSetting Class  사용
    /// </summary>
    [Category(""), Description("ScriptSetting Class  사용"), Localizable(true), Browsable(true), ProtoMember(180, IsRequired=true)]
    public ScriptSetting Script {
      get {
        return _Script;
      }
      set {
        if (_Script != value) {
          if (ChangeObjectDetail(_Script, value)) SetChanged("Script", _Script, value);
          _Script = value;
        }
      }
    }
    /// <summary>
    /// Null unless assigned, and InitProperty puts it back to null.
    /// </summary>
    private ScriptSetting _Script;
    /// <summary>
    /// NameValue Class List 변수 사용
    /// </summary>
    [Category(""), Description("NameValue Class List 변수 사용"), Localizable(true), Browsable(true), ProtoMember(190, IsRequired=true)]
    public List<NameValue> Replacer {
      get {
        return _Replacer;
      }
      set {
        // The list is compared by reference, so only a new list instance reaches SetChanged;
        // editing the current list through the getter records nothing.
        if (_Replacer != value) {
          if (ChangeObjectDetail(_Replacer, value)) SetChanged("Replacer", _Replacer, value);
          _Replacer = value;
        }
      }
    }
    /// <summary>
    /// Starts empty rather than null, the same state InitProperty restores.
    /// </summary>
    private List<NameValue> _Replacer = new List<NameValue>();

    public TableNameSetting() {
      // StructID 130. TableName below is the inherited member, set to empty here, and is separate
      // from the naming data this class holds.
      StructID = 130;
      ProductID = "iasm";
      StructVariable = "TableNameSetting";
      StructName = "테이블 설정";
      StructDescription = "테이블 이름을 결정하는 설정입니다.";
      Version = 1;
      UseDBAutomation = HwDBAutomation.KeyPropertyDB;
      TableName = "";
      UseHistory = false;
    }


    /// <summary>
    /// Initialize some Property
    /// </summary>
    public override void InitProperty() {
      _TableNameID = null;
      _NameType = TableNameType.NotDefined;
      _DBH = null;
      _TableHeader = null;
      _Template = null;
      _Script = null;
      // A new empty list replaces the old one, detaching any list a caller still holds;
      // ClearChanged then discards recorded changes.
      _Replacer = new List<NameValue>();
      ClearChanged();
    }

    protected override void MakeProperty() {
      AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(TableNameSetting));
    }

    /// <summary>
    /// Returns the first AllProperty entry whose Field matches propertyName once both pass through
    /// ToTrimLower, or null when nothing matches.
    /// </summary>
    public TextBoxExSimple GetPropertyInfo(string propertyName) {
      propertyName = propertyName.ToTrimLower();
      for (var i = 0; i < AllProperty.Count; i++) {
        if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
      }
      return null;
    }
    /// <summary>
    /// Returns the matched entry's Unit, or an empty string for an unknown name.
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
