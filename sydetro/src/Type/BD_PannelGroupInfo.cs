using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
  /// <summary>
  /// 객체 패널 - 그룹 정보 정보 클래스 입니다.
  /// </summary>
  [Serializable]
  [ProtoContract]
  public class BD_PannelGroupInfo : HwCommStruct
  {
    // 명칭
    private string _Title = (string) null;
    // 이미지
    private BD_GraphicsLayer _Image = (BD_GraphicsLayer) null;

    /// <summary>
    /// 생성자 입니다.
    /// </summary>
    public BD_PannelGroupInfo()
    {
      // 클래스의 ID를 설정합니다.
      this.StructID = (int) 651;
      // 제품 ID 정보를 설정합니다.
      this.ProductID = "iasm";
      // 클래스의 C# 변수 명칭을 설정합니다.
      this.StructVariable = "BD_PannelGroupInfo";
      // 클래스의 한글 표기명을 설정 합니다.
      this.StructName = "객체 패널 - 그룹 정보";
      // 클래스의 설명 정보를 설정합니다.
      this.StructDescription = "";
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
    /// 명칭 입니다.
    /// </summary>
    [Category("기본")]
    [Description("명칭을 나타냅니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(10, IsRequired = true)]
    public string Title
    {
      get
      {
        return this._Title;
      }
      set
      {
        // String equality compares contents, so assigning an equal but separate string records
        // nothing; null equals only null.
        if (this._Title == value)
          return;
        // The old title is passed before it is overwritten so the change record keeps it.
        if (this.ChangeObjectDetail((object) this._Title, (object) value))
          this.SetChanged(nameof (Title), (object) this._Title, (object) value);
        this._Title = value;
      }
    }

    /// <summary>
    /// 이미지 입니다.
    /// </summary>
    [Category("기본")]
    [Description("이미지")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(20, IsRequired = true)]
    public BD_GraphicsLayer Image
    {
      get
      {
        return this._Image;
      }
      set
      {
        // Unlike Title, the image is compared by reference, so an equal but separate instance
        // still reaches the change check.
        if (object.ReferenceEquals((object) this._Image, (object) value))
          return;
        if (this.ChangeObjectDetail((object) this._Image, (object) value))
          this.SetChanged(nameof (Image), (object) this._Image, (object) value);
        this._Image = value;
      }
    }

    /// <summary>
    /// 데이터 속성 값들을 초기화 합니다.
    /// </summary>
    public override void InitProperty()
    {
      // Null matches the field initializers; writing fields directly keeps the reset out of the
      // change records.
      this._Title = (string) null;
      this._Image = (BD_GraphicsLayer) null;
      // Clearing after the writes drops entries recorded before the reset.
      this.ClearChanged();
    }

    /// <summary>
    /// 클래스의 속성 정보에 필요한 Attribute를 이용해 속성관계 정보를 만듭니다.
    /// </summary>
    protected override void MakeProperty()
    {
      this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof (BD_PannelGroupInfo));
    }


    /// <summary>
    /// 요청한 속성 변수명의 속성관계 정보를 추출합니다.
    /// </summary>
    /// <param name="propertyName">요청한 속성 변수명</param>
    /// <returns>베이스 속성 정보</returns>
    public TextBoxExSimple GetPropertyInfo(string propertyName)
    {
      // Case and surrounding spaces are ignored; first match wins and null means not found.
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
      // An empty string is returned both for unknown names and for properties with an empty unit.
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
