using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
  /// <summary>
  /// 시간표시 정보 클래스 입니다.
  /// </summary>
  [Serializable]
  [ProtoContract]
  public class BD_DateTimeDisplayInfo : HwCommStruct
  {
    // 표시 할 날짜 정보
    private BD_DisplayDateType _DisplayDateType = BD_DisplayDateType.YYYYMMDD;
    // 표시 할 시간 정보
    private BD_DisplayTimeType _DisplayTimeType = BD_DisplayTimeType.HHMM;
    // 시간 및 날짜 표시를  0으로 채워서 표시 여부
    private bool _isZeroFill = false;
    // 요일을 표시 할지 나타내는 정보
    private bool _isDay = false;
    // 날짜 및 시간을 표시 형식 정보
    private BD_DisplayDateTimeType _DateTimeType = BD_DisplayDateTimeType.DateandTime;

    /// <summary>
    /// 생성자 입니다.
    /// </summary>
    public BD_DateTimeDisplayInfo()
    {
      // 클래스의 ID를 설정합니다.
      this.StructID = (int) 671;
      // 제품 ID 정보를 설정합니다.
      this.ProductID = "iasm";
      // 클래스의 C# 변수 명칭을 설정합니다.
      this.StructVariable = "BD_DateTimeDisplayInfo";
      // 클래스의 한글 표기명을 설정 합니다.
      this.StructName = "시간표시 정보";
      // 클래스의 설명 정보를 설정합니다.
      this.StructDescription = "시간 표시를 위한 정보를 가지고 있는 클래스 입니다.";
      // 클래스의 버전 정보
      this.Version = 1;
      // 클래스의 DB 사용방법
      this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
      // 클래스의 DB 테이블 이름을 나타냅니다.
      this.TableName = "";
      // 히스토리 데이터를 사용할지 여부
      this.UseHistory = false;
    }

    /// <summary>
    /// 표시 할 날짜 정보 입니다.
    /// </summary>
    [Category("기본")]
    [Description("표시 할 날짜 정보를 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(10, IsRequired = true)]
    public BD_DisplayDateType DisplayDateType
    {
      get
      {
        return this._DisplayDateType;
      }
      set
      {
        // Only a different enum member passes; assigning the current member is a no-op.
        if (this._DisplayDateType == value)
          return;
        // The old value is passed before the field changes so the change record keeps it; the
        // field is updated even if the call returns false.
        if (this.ChangeObjectDetail((object) this._DisplayDateType, (object) value))
          this.SetChanged("DisplayDateType", (object) this._DisplayDateType, (object) value);
        this._DisplayDateType = value;
      }
    }

    /// <summary>
    /// 표시 할 시간 정보 입니다.
    /// </summary>
    [Category("기본")]
    [Description("표시 할 시간 정보를 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(20, IsRequired = true)]
    public BD_DisplayTimeType DisplayTimeType
    {
      get
      {
        return this._DisplayTimeType;
      }
      set
      {
        if (this._DisplayTimeType == value)
          return;
        if (this.ChangeObjectDetail((object) this._DisplayTimeType, (object) value))
          this.SetChanged("DisplayTimeType", (object) this._DisplayTimeType, (object) value);
        this._DisplayTimeType = value;
      }
    }

    /// <summary>
    /// 시간 및 날짜 표시를  0으로 채워서 표시 여부 입니다.
    /// </summary>
    [Category("기본")]
    [Description("시간 및 날짜 표시를  0으로 채워서 표시 여부를 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(30, IsRequired = true)]
    public bool isZeroFill
    {
      get
      {
        return this._isZeroFill;
      }
      set
      {
        // An equal flag returns early, so toggling only records a change when the value actually
        // flips.
        if (this._isZeroFill == value)
          return;
        if (this.ChangeObjectDetail((object) this._isZeroFill, (object) value))
          this.SetChanged("isZeroFill", (object) this._isZeroFill, (object) value);
        this._isZeroFill = value;
      }
    }

    /// <summary>
    /// 요일을 표시 할지 나타내는 정보 입니다.
    /// </summary>
    [Category("기본")]
    [Description("요일을 표시 할지 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(40, IsRequired = true)]
    public bool isDay
    {
      get
      {
        return this._isDay;
      }
      set
      {
        if (this._isDay == value)
          return;
        if (this.ChangeObjectDetail((object) this._isDay, (object) value))
          this.SetChanged("isDay", (object) this._isDay, (object) value);
        this._isDay = value;
      }
    }

    /// <summary>
    /// 날짜 및 시간을 표시 형식 정보 입니다.
    /// </summary>
    [Category("기본")]
    [Description("날짜 및 시간을 표시 정보를 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(50, IsRequired = true)]
    public BD_DisplayDateTimeType DateTimeType
    {
      get
      {
        return this._DateTimeType;
      }
      set
      {
        if (this._DateTimeType == value)
          return;
        // This format setting is stored independently of the date and time types; nothing here
        // keeps the three consistent with each other.
        if (this.ChangeObjectDetail((object) this._DateTimeType, (object) value))
          this.SetChanged("DateTimeType", (object) this._DateTimeType, (object) value);
        this._DateTimeType = value;
      }
    }

    /// <summary>
    /// 데이터 속성 값들을 초기화 합니다.
    /// </summary>
    public override void InitProperty()
    {
      // These defaults must stay the same as the field initializers so a reset object matches a
      // freshly built one.
      this._DisplayDateType = BD_DisplayDateType.YYYYMMDD;
      this._DisplayTimeType = BD_DisplayTimeType.HHMM;
      this._isZeroFill = false;
      this._isDay = false;
      this._DateTimeType = BD_DisplayDateTimeType.DateandTime;
      // Fields were written directly, so this only drops entries recorded before the reset.
      this.ClearChanged();
    }

    /// <summary>
    /// 클래스의 속성 정보에 필요한 Attribute를 이용해 속성관계 정보를 만듭니다.
    /// </summary>
    protected override void MakeProperty()
    {
      // ProtoMember numbers are the wire keys; changing them stops data saved earlier from loading
      // into these properties.
      this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof (BD_DateTimeDisplayInfo));
    }


    /// <summary>
    /// 요청한 속성 변수명의 속성관계 정보를 추출합니다.
    /// </summary>
    /// <param name="propertyName">요청한 속성 변수명</param>
    /// <returns>베이스 속성 정보</returns>
    public TextBoxExSimple GetPropertyInfo(string propertyName)
    {
      // Both sides are trimmed and lowercased, so " isDay " matches "isday"; the first match is
      // returned.
      propertyName = propertyName.ToTrimLower();
      for (int index = 0; index < this.AllProperty.Count; ++index)
      {
        if (this.AllProperty[index].Field.ToTrimLower() == propertyName)
          return this.AllProperty[index];
      }
      // Unknown names return null.
      return (TextBoxExSimple) null;
    }

    /// <summary>
    /// 요청한 속성 변수명의 속성 단위정보를 추출합니다.
    /// </summary>
    /// <param name="propertyName">요청한 속성 변수명</param>
    /// <returns>속성 단위정보</returns>
    public string GetPropertyUnit(string propertyName)
    {
      propertyName = propertyName.ToTrimLower();
      for (int index = 0; index < this.AllProperty.Count; ++index)
      {
        if (this.AllProperty[index].Field.ToTrimLower() == propertyName)
          return this.AllProperty[index].Unit;
      }
      // An empty string is returned both for unknown names and for properties whose unit is empty.
      return "";
    }
  }
}
