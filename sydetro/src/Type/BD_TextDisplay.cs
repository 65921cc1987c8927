using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
  /// <summary>
  /// 작화 문자표시 정보 클래스 입니다.
  /// </summary>
  [Serializable]
  [ProtoContract]
  public class BD_TextDisplay : EditorCommStruct
  {
    // 그리기 정보
    private BD_GraphicsLayer _GraphicLayer = (BD_GraphicsLayer) null;

    /// <summary>
    /// 생성자 입니다.
    /// </summary>
    public BD_TextDisplay()
    {
      // 클래스의 ID를 설정합니다.
      this.StructID = (int) 620;
      // 제품 ID 정보를 설정합니다.
      this.ProductID = "iasm";
      // 클래스의 C# 변수 명칭을 설정합니다.
      this.StructVariable = "BD_TextDisplay";
      // 클래스의 한글 표기명을 설정 합니다.
      this.StructName = "객체-문자표시";
      // 클래스의 설명 정보를 설정합니다.
      this.StructDescription = "작화 문자표시 정보를 가지고 있는 클래스 입니다.";
      // 클래스의 버전 정보
      this.Version = 1;
      // 클래스의 DB 사용방법
      this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
      // 클래스의 DB 테이블 이름을 나타냅니다.
      this.TableName = "";
      // 히스토리 데이터를 사용할지 여부
      this.UseHistory = false;

      // 편집 모드를 설정합니다.
      this.Mode = EditorCommMode.Editing_WPFMode;
    }

    /// <summary>
    /// 그리기 정보 입니다.
    /// </summary>
    [Category("기본")]
    [Description("그리기 정보를 가지고 있는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(10, IsRequired = true)]
    public BD_GraphicsLayer GraphicLayer
    {
      get
      {
        return this._GraphicLayer;
      }
      set
      {
        // Reference comparison: a different instance with the same contents still goes on to the
        // change check, while changes made inside the current instance are never seen by this
        // setter.
        if (object.ReferenceEquals((object) this._GraphicLayer, (object) value))
          return;
        // The old value is passed before the field is replaced so the change record keeps the
        // previous instance.
        if (this.ChangeObjectDetail((object) this._GraphicLayer, (object) value))
          this.SetChanged("GraphicLayer", (object) this._GraphicLayer, (object) value);
        this._GraphicLayer = value;
      }
    }

    /// <summary>
    /// 데이터 속성 값들을 초기화 합니다.
    /// </summary>
    public override void InitProperty()
    {
      // Resetting drops the reference without going through the setter, so no change is recorded
      // for the removal.
      this._GraphicLayer = (BD_GraphicsLayer) null;
      this.ClearChanged();
    }

    /// <summary>
    /// 클래스의 속성 정보에 필요한 Attribute를 이용해 속성관계 정보를 만듭니다.
    /// </summary>
    protected override void MakeProperty()
    {
      this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof (BD_TextDisplay));
    }


    /// <summary>
    /// 요청한 속성 변수명의 속성관계 정보를 추출합니다.
    /// </summary>
    /// <param name="propertyName">요청한 속성 변수명</param>
    /// <returns>베이스 속성 정보</returns>
    public TextBoxExSimple GetPropertyInfo(string propertyName)
    {
      // Matching ignores case and surrounding spaces; the first matching entry is returned and
      // null when none matches.
      propertyName = propertyName.ToTrimLower();
      for (int index = 0; index < this.AllProperty.Count; ++index)
      {
        if (this.AllProperty[index].Field.ToTrimLower() == propertyName)
          return this.AllProperty[index];
      }
      return (TextBoxExSimple) null;
    }

    /// <summary>
    /// 요청한 속성 변수명의 속성 단위정보를 추출합니다.
    /// </summary>
    /// <param name="propertyName">요청한 속성 변수명</param>
    /// <returns>속성 단위정보</returns>
    public string GetPropertyUnit(string propertyName)
    {
      // An empty string means either no such property or a property with an empty unit.
      propertyName = propertyName.ToTrimLower();
      for (int index = 0; index < this.AllProperty.Count; ++index)
      {
        if (this.AllProperty[index].Field.ToTrimLower() == propertyName)
          return this.AllProperty[index].Unit;
      }
      return "";
    }
  }
}
