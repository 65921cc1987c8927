using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
  /// <summary>
  /// BD_Iteration(반복문자) 정보 클래스 입니다. 수치 표시 값의 남은 자리를 반복문자로 채웁니다.
  /// </summary>
  [Serializable]
  [ProtoContract]
  public class BD_Iteration : HwCommStruct
  {
    // 반복문자 사용 여부
    private bool _UsedIteration = false;
    // 반복할 문자 (첫 글자를 사용)
    private string _IterationChar = "*";
    // 반복문자를 포함한 전체 자리수
    private int _IterationCount = 10;

    /// <summary>
    /// 생성자 입니다.
    /// </summary>
    public BD_Iteration()
    {
      // 클래스의 ID를 설정합니다.
      this.StructID = (int) 612;
      // 제품 ID 정보를 설정합니다.
      this.ProductID = "iasm";
      // 클래스의 C# 변수 명칭을 설정합니다.
      this.StructVariable = "BD_Iteration";
      // 클래스의 한글 표기명을 설정 합니다.
      this.StructName = "반복문자";
      // 클래스의 설명 정보를 설정합니다.
      this.StructDescription = "수치표시의 반복문자 정보를 가지고 있는 클래스 입니다.";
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
    /// 반복문자 사용 여부 입니다.
    /// </summary>
    [Category("기본")]
    [Description("반복문자 사용 여부를 나타내는 정보 입니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(10, IsRequired = true)]
    public bool UsedIteration
    {
      get
      {
        return this._UsedIteration;
      }
      set
      {
        if (this._UsedIteration == value)
          return;
        if (this.ChangeObjectDetail((object) this._UsedIteration, (object) value))
          this.SetChanged("UsedIteration", (object) this._UsedIteration, (object) value);
        this._UsedIteration = value;
      }
    }

    /// <summary>
    /// 반복할 문자 입니다.
    /// </summary>
    [Category("기본")]
    [Description("남은 자리를 채울 반복문자를 나타냅니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(20, IsRequired = true)]
    public string IterationChar
    {
      get
      {
        return this._IterationChar;
      }
      set
      {
        if (this._IterationChar == value)
          return;
        if (this.ChangeObjectDetail((object) this._IterationChar, (object) value))
          this.SetChanged("IterationChar", (object) this._IterationChar, (object) value);
        this._IterationChar = value;
      }
    }

    /// <summary>
    /// 반복문자를 포함한 전체 자리수 입니다.
    /// </summary>
    [Category("기본")]
    [Description("반복문자를 포함한 전체 자리수를 나타냅니다.")]
    [Localizable(true)]
    [Browsable(true)]
    [ProtoMember(30, IsRequired = true)]
    public int IterationCount
    {
      get
      {
        return this._IterationCount;
      }
      set
      {
        if (this._IterationCount == value)
          return;
        if (this.ChangeObjectDetail((object) this._IterationCount, (object) value))
          this.SetChanged("IterationCount", (object) this._IterationCount, (object) value);
        this._IterationCount = value;
      }
    }

    /// <summary>
    /// 데이터 속성 값들을 초기화 합니다.
    /// </summary>
    public override void InitProperty()
    {
      this._UsedIteration = false;
      this._IterationChar = "*";
      this._IterationCount = 10;
      this.ClearChanged();
    }
  }
}
