using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
  /// <summary>
  /// BD_NumberFormat(수치 표시 포맷) 정보 클래스 입니다.
  /// </summary>
  [Serializable]
  [ProtoContract]
  public class BD_NumberFormat : HwCommStruct
  {
    // 시스템에서 설정된 설정값 사용 여부
    private bool _UsedSystemSetting = false;
    // 표시 형식
    private BD_NumberFormatTypes _DisplayType = BD_NumberFormatTypes.Normal;
    // 정수 숫자 표시 개수
    private int _UpCount = 0;
    // 소수점 이하 개수
    private int _DownCount = 0;
    // 남은 자리를 0으로 채울지 여부
    private bool _UsedFillZero = false;
    // 천단위 컴마 표시 여부
    private bool _UsedComma = false;
    // 지수의 상위 개수
    private int _Exp_UpCount = 0;
    // 지수의 하위 개수
    private int _Exp_DownCount = 0;

    /// <summary>
    /// 생성자 입니다.
    /// </summary>
    public BD_NumberFormat()
    {
      // 클래스의 ID를 설정합니다.
      this.StructID = (int) 611;
      // 제품 ID 정보를 설정합니다.
      this.ProductID = "iasm";
      // 클래스의 C# 변수 명칭을 설정합니다.
      this.StructVariable = "BD_NumberFormat";
      // 클래스의 한글 표기명을 설정 합니다.
      this.StructName = "수치 표시 포맷";
      // 클래스의 설명 정보를 설정합니다.
      this.StructDescription = "수치표시를 포맷 정보를 가지고 있는 클래스 입니다.";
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
    /// 시스팀에서 설정된 설정값 사요 여부 입니다.
    /// </summary>
    [Category("기본")]
    [Description("시스팀에서 설정된 설정값 사요 여부를 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(10, IsRequired = true)]
    public bool UsedSystemSetting
    {
      get
      {
        return this._UsedSystemSetting;
      }
      set
      {
        // An equal value returns here, so reassigning the current value records no change and
        // calls nothing below.
        if (this._UsedSystemSetting == value)
          return;
        // SetChanged must run before the assignment because it is handed the old value from the
        // field; moving the assignment up would record the new value as both old and new.
        if (this.ChangeObjectDetail((object) this._UsedSystemSetting, (object) value))
          this.SetChanged("UsedSystemSetting", (object) this._UsedSystemSetting, (object) value);
        // The field is updated even when ChangeObjectDetail returns false, so that call only
        // decides whether the change is recorded, never whether it is applied.
        this._UsedSystemSetting = value;
      }
    }

    /// <summary>
    /// 표시 형식 입니다.
    /// </summary>
    [Category("기본")]
    [Description("표시 형식을 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(20, IsRequired = true)]
    public BD_NumberFormatTypes DisplayType
    {
      get
      {
        return this._DisplayType;
      }
      set
      {
        // Enum values compare by their underlying number, so only a different member gets past
        // this check.
        if (this._DisplayType == value)
          return;
        if (this.ChangeObjectDetail((object) this._DisplayType, (object) value))
          this.SetChanged("DisplayType", (object) this._DisplayType, (object) value);
        this._DisplayType = value;
      }
    }

    /// <summary>
    /// 정수 숫자 표시 개수 정보 입니다.
    /// </summary>
    [Category("숫자")]
    [Description("정수 숫자 표시 개수 정보를 나타냅니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(30, IsRequired = true)]
    public int UpCount
    {
      get
      {
        return this._UpCount;
      }
      set
      {
        // Counts are stored as given; no range is enforced here, so zero or negative values are
        // kept unchanged.
        if (this._UpCount == value)
          return;
        if (this.ChangeObjectDetail((object) this._UpCount, (object) value))
          this.SetChanged("UpCount", (object) this._UpCount, (object) value);
        this._UpCount = value;
      }
    }

    /// <summary>
    /// 소수점 이하 개수 정보 입니다.
    /// </summary>
    [Category("숫자")]
    [Description("소수점 이하 개수를 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(40, IsRequired = true)]
    public int DownCount
    {
      get
      {
        return this._DownCount;
      }
      set
      {
        if (this._DownCount == value)
          return;
        if (this.ChangeObjectDetail((object) this._DownCount, (object) value))
          this.SetChanged("DownCount", (object) this._DownCount, (object) value);
        this._DownCount = value;
      }
    }

    /// <summary>
    /// 개수 만큼 남은 자리에 0으로 채워 넣을지 여부를 나타내는 정보 입니다.
    /// </summary>
    [Category("숫자")]
    [Description("개수 만큼 남은 자리에 0으로 채워 넣을지 여부를 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(50, IsRequired = true)]
    public bool UsedFillZero
    {
      get
      {
        return this._UsedFillZero;
      }
      set
      {
        if (this._UsedFillZero == value)
          return;
        if (this.ChangeObjectDetail((object) this._UsedFillZero, (object) value))
          this.SetChanged("UsedFillZero", (object) this._UsedFillZero, (object) value);
        this._UsedFillZero = value;
      }
    }

    /// <summary>
    /// 천단위씩 컴마를 표시 할지 나타내는 정보 입니다.
    /// </summary>
    [Category("숫자")]
    [Description("천단위씩 컴마를 표시 할지 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(60, IsRequired = true)]
    public bool UsedComma
    {
      get
      {
        return this._UsedComma;
      }
      set
      {
        if (this._UsedComma == value)
          return;
        if (this.ChangeObjectDetail((object) this._UsedComma, (object) value))
          this.SetChanged("UsedComma", (object) this._UsedComma, (object) value);
        this._UsedComma = value;
      }
    }

    /// <summary>
    /// 지수 사용시 지수의 상위 개수 정보 입니다.
    /// </summary>
    [Category("지수")]
    [Description("지수 사용시 지수의 상위 개수 정보를 나타냅니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(70, IsRequired = true)]
    public int Exp_UpCount
    {
      get
      {
        return this._Exp_UpCount;
      }
      set
      {
        if (this._Exp_UpCount == value)
          return;
        if (this.ChangeObjectDetail((object) this._Exp_UpCount, (object) value))
          this.SetChanged("Exp_UpCount", (object) this._Exp_UpCount, (object) value);
        this._Exp_UpCount = value;
      }
    }

    /// <summary>
    /// 지수 사용시 지수의 하위 개수 정보 입니다.
    /// </summary>
    [Category("지수")]
    [Description("지수 사용시 지수의 하위 개수 정보를 나타냅니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(80, IsRequired = true)]
    public int Exp_DownCount
    {
      get
      {
        return this._Exp_DownCount;
      }
      set
      {
        if (this._Exp_DownCount == value)
          return;
        if (this.ChangeObjectDetail((object) this._Exp_DownCount, (object) value))
          this.SetChanged("Exp_DownCount", (object) this._Exp_DownCount, (object) value);
        this._Exp_DownCount = value;
      }
    }

    /// <summary>
    /// 데이터 속성 값들을 초기화 합니다.
    /// </summary>
    public override void InitProperty()
    {
      // Fields are written directly instead of through the properties, so the reset records no
      // change entries; the values must stay the same as the field initializers so a reset object
      // matches a new one.
      this._UsedSystemSetting = false;
      this._DisplayType = BD_NumberFormatTypes.Normal;
      this._UpCount = 0;
      this._DownCount = 0;
      this._UsedFillZero = false;
      this._UsedComma = false;
      this._Exp_UpCount = 0;
      this._Exp_DownCount = 0;
      // Clearing comes last so that any change entries recorded before the reset are also dropped.
      this.ClearChanged();
    }

    /// <summary>
    /// 클래스의 속성 정보에 필요한 Attribute를 이용해 속성관계 정보를 만듭니다.
    /// </summary>
    protected override void MakeProperty()
    {
      // The member numbers in the ProtoMember attributes are the wire keys; renumbering a property
      // stops data saved earlier from being read back into it.
      this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof (BD_NumberFormat));
    }


    /// <summary>
    /// 요청한 속성 변수명의 속성관계 정보를 추출합니다.
    /// </summary>
    /// <param name="propertyName">요청한 속성 변수명</param>
    /// <returns>베이스 속성 정보</returns>
    public TextBoxExSimple GetPropertyInfo(string propertyName)
    {
      // Both the request and each stored field name are trimmed and lowercased, so " UpCount "
      // matches "upcount".
      propertyName = propertyName.ToTrimLower();
      // Linear scan in list order; if two entries share a name after normalising, the first one
      // wins.
      for (int index = 0; index < this.AllProperty.Count; ++index)
      {
        if (this.AllProperty[index].Field.ToTrimLower() == propertyName)
          return this.AllProperty[index];
      }
      // A name with no match returns null, so callers must check the result before use.
      return (TextBoxExSimple) null;
    }

    /// <summary>
    /// 요청한 속성 변수명의 속성 단위정보를 추출합니다.
    /// </summary>
    /// <param name="propertyName">요청한 속성 변수명</param>
    /// <returns>속성 단위정보</returns>
    public string GetPropertyUnit(string propertyName)
    {
      // Same normalised match as GetPropertyInfo.
      propertyName = propertyName.ToTrimLower();
      for (int index = 0; index < this.AllProperty.Count; ++index)
      {
        if (this.AllProperty[index].Field.ToTrimLower() == propertyName)
          return this.AllProperty[index].Unit;
      }
      // An empty string is returned both for an unknown name and for a property whose unit is
      // empty, so the two cases cannot be told apart here.
      return "";
    }
  }
}
