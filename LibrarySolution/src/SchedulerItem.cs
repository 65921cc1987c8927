/*
 * Defines three change-tracked settings records on HwCommStruct that can be serialized both with
 * the .NET serializer and with protobuf-net. SchedulerItem holds a condition plus a list of
 * SchedulerRun actions, and RecipeSetting holds device addresses, edge triggers, flags and a list
 * of RecipeItem entries. Every property setter follows one pattern: it returns early when the
 * value is unchanged, asks ChangeObjectDetail about the old/new pair, records both through
 * SetChanged if that returns true, and then stores the value. InitProperty resets each record,
 * creates owned child lists whose edits are reported as changes to the parent property, and ends
 * with ClearChanged. MakeProperty fills AllProperty for the concrete type.
 */
using sydetro;
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Media;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using static System.Net.Mime.MediaTypeNames;

namespace LibrarySolution
{
    /// <summary>
    /// Of this class's own members, only the five properties carry ProtoMember, so protobuf-net
    /// writes just those, keyed by tags 1 to 5. Renumbering a tag would stop stored data from
    /// mapping back to the same property.
    /// </summary>
    [Serializable] [ProtoContract]
    public  class SchedulerItem : HwCommStruct
    {
         int _Index =0;
         LoggingCondition _Conditions =null;
         /// <summary>
         /// Stays null from the field initializer until InitProperty or the Runinfos setter assigns
         /// a list, so readers of Runinfos before then must handle null.
         /// </summary>
         HwCommList<SchedulerRun> _Runinfos =null;
        string _Name = null;
        string _Desc = null;

        /// <summary>
        /// Only assigns the identity metadata inherited from HwCommStruct. It does not call
        /// InitProperty, so the fields keep their initializer values, including a null Runinfos.
        /// </summary>
        public SchedulerItem()
        {
            StructID = 43055;
            ProductID = "SmartDesigner";
            StructVariable = "SchedulerItem";
            StructName = "스케줄러 - 항목(아이템) 정보";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NoTable;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// IsRequired makes protobuf-net write the member even when it holds its default, such as 0
        /// or null. In the setter, SetChanged receives the old value because the field is assigned
        /// last. Example: Index 0 set to 5 calls ChangeObjectDetail(0, 5), then SetChanged("Index",
        /// 0, 5) if that returned true, then stores 5. Setting 5 again does nothing. The store
        /// happens even when ChangeObjectDetail returns false, in which case no change is recorded.
        /// </summary>
        [Category(""), Description("['화면 스케줄러'일 경우 사용 안함]"), Localizable(true), Browsable(true), ProtoMember(1, IsRequired = true)]
        public int Index { get => _Index; set { if (_Index != value) { if (ChangeObjectDetail(_Index, value)) SetChanged(nameof(Index), _Index, value); _Index = value; } } }
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoMember(2, IsRequired = true)]
        public LoggingCondition Conditions { get => _Conditions; set { if (_Conditions != value) { if (ChangeObjectDetail(_Conditions, value)) SetChanged(nameof(Conditions), _Conditions, value); _Conditions = value; } } }
        /// <summary>
        /// Assigning a new list only swaps the reference held here. The PropertiChange hook is
        /// attached in InitProperty to the list created there, so an assigned list forwards its
        /// inner edits only if it already carries such a hook.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoMember(3, IsRequired = true)]
        public HwCommList<SchedulerRun> Runinfos { get => _Runinfos; set { if (_Runinfos != value) { if (ChangeObjectDetail(_Runinfos, value)) SetChanged(nameof(Runinfos), _Runinfos, value); _Runinfos = value; } } }
        [Category(""), Description("사용자가 작성 (필수 아님)"), Localizable(true), Browsable(true), ProtoMember(4, IsRequired = true)]
        public string Name { get => _Name; set { if (_Name != value) { if (ChangeObjectDetail(_Name, value)) SetChanged(nameof(Name), _Name, value); _Name = value; } } }
        [Category(""), Description("사용자가 작성 (필수 아님)"), Localizable(true), Browsable(true), ProtoMember(5, IsRequired = true)]
        public string Desc { get => _Desc; set { if (_Desc != value) { if (ChangeObjectDetail(_Desc, value)) SetChanged(nameof(Desc), _Desc, value); _Desc = value; } } }


        /// <summary>
        /// Writes the backing fields directly, bypassing the setters, so none of these resets
        /// passes through ChangeObjectDetail or SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _Index =0;
            _Conditions =null;
            
            // The list receives this record as its owner and replaces any earlier list, so items
            // held before the call are no longer reachable through Runinfos.
            _Runinfos = new HwCommList<SchedulerRun>(this);
            // The list object itself is unchanged when its contents change, so the same reference
            // is passed as both old and new value. The handler ignores its argument and reads
            // _Runinfos when it runs, not when it was created.
            _Runinfos.PropertiChange = (ex) => SetChanged(nameof(Runinfos), _Runinfos, _Runinfos);
            
            _Name = null;
            _Desc = null;
            // Must come last so that the record starts from a state with no pending changes after
            // the reset. Moving it earlier would leave whatever was recorded before the reset in
            // place.
            ClearChanged();
        }

        /// <summary>
        /// Passes its own type, so a copied class must change the typeof argument or AllProperty
        /// would describe the wrong class.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SchedulerItem));
        }
    }

    /// <summary>
    /// Represents one action. RunType chooses which payload applies, but the record keeps
    /// BitAddress, WordAddress, ScriptKey and UserConditionScriptKey side by side. Changing RunType
    /// clears none of them, and all of them are serialized regardless of the type.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class SchedulerRun : HwCommStruct
    {
         SchedulerRunType _RunType = SchedulerRunType.BitON;
         AddressData _BitAddress =null;
         WordFunction _WordAddress = null;
         int _ScriptKey =0;
         string _Desc =null;

         /// <summary>
         /// Has no link in this class to RunType, so its value is kept and serialized whatever
         /// action type is chosen. It defaults to 0, as does ScriptKey.
         /// </summary>
         int _UserConditionScriptKey =0;

        /// <summary>
        /// Sets a StructID distinct from SchedulerItem's and RecipeSetting's and leaves every
        /// property at its field initializer.
        /// </summary>
        public SchedulerRun()
        {
            StructID = 43056;
            ProductID = "SmartDesigner";
            StructVariable = "SchedulerRun";
            StructName = "스케줄러 - 동작 정보";
            StructDescription = "스케줄러 - [동작탭] 항목";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NoTable;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// 1:비트ON, 2:비트OFF, 3:비트반전, 4:워드, 5:스크립트
        /// </summary>
        [Category(""), Description("1:비트ON, 2:비트OFF, 3:비트반전, 4:워드, 5:스크립트"), Localizable(true), Browsable(true), ProtoMember(1, IsRequired = true)]
        public SchedulerRunType RunType { get => _RunType; set { if (_RunType != value) { if (ChangeObjectDetail(_RunType, value)) SetChanged(nameof(RunType), _RunType, value); _RunType = value; } } }
        [Category(""), Description("비트 on . 비트 off , 비트 반전시 해당하는 주소값"), Localizable(true), Browsable(true), ProtoMember(2, IsRequired = true)]
        public AddressData BitAddress { get => _BitAddress; set { if (_BitAddress != value) { if (ChangeObjectDetail(_BitAddress, value)) SetChanged(nameof(BitAddress), _BitAddress, value); _BitAddress = value; } } }
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoMember(3, IsRequired = true)]
        public WordFunction WordAddress { get => _WordAddress; set { if (_WordAddress != value) { if (ChangeObjectDetail(_WordAddress, value)) SetChanged(nameof(WordAddress), _WordAddress, value); _WordAddress = value; } } }
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoMember(4, IsRequired = true)]
        public int ScriptKey { get => _ScriptKey; set { if (_ScriptKey != value) { if (ChangeObjectDetail(_ScriptKey, value)) SetChanged(nameof(ScriptKey), _ScriptKey, value); _ScriptKey = value; } } }
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoMember(5, IsRequired = true)]
        public string Desc { get => _Desc; set { if (_Desc != value) { if (ChangeObjectDetail(_Desc, value)) SetChanged(nameof(Desc), _Desc, value); _Desc = value; } } }
        /// <summary>
        /// Takes tag 6, after Desc's 5. Any member added later needs a new unused number rather
        /// than a reused one.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoMember(6, IsRequired = true)]
        public int UserConditionScriptKey { get => _UserConditionScriptKey; set { if (_UserConditionScriptKey != value) { if (ChangeObjectDetail(_UserConditionScriptKey, value)) SetChanged(nameof(UserConditionScriptKey), _UserConditionScriptKey, value); _UserConditionScriptKey = value; } } }
        /// <summary>
        /// Has no child lists, so it only restores the field initializer values and clears the
        /// change record. Those values match the declarations above, so a reset object equals a
        /// newly constructed one.
        /// </summary>
        public override void InitProperty()
        {
            _RunType = SchedulerRunType.BitON;
            _BitAddress =null;
            _WordAddress =null;
            _ScriptKey =0;
            _Desc = null;
            _UserConditionScriptKey =0;

            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SchedulerRun));
        }
    }

    /// <summary>
    /// Groups device settings into four sets: start triggers for write and read, recipe
    /// working-area and selection addresses, completion and error indicators, and backup control.
    /// It also holds a list of default recipes. Each group is a set of independent properties, and
    /// nothing here checks that a group is complete.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class RecipeSetting : HwCommStruct
    {
        /// <summary>
        /// Each Use flag pairs with an address and an edge trigger, but the setters do not couple
        /// them. Assigning WriteStartAddress leaves UseWriteStart false, and turning the flag off
        /// keeps the address.
        /// </summary>
        bool _UseWriteStart = false;
        AddressData _WriteStartAddress = null;
        EdgeTrigger _WriteStartEdge = EdgeTrigger.Up;

        bool _UseReadStart = false;
        AddressData _ReadStartAddress = null;
        EdgeTrigger _ReadStartEdge = EdgeTrigger.Up;

        AddressData _RecipeWorkAddress = null;
        AddressData _RecipeWorkWriteAddress = null;
        AddressData _RecipeNoAddress = null;
        AddressData _RecipeBlockAddress = null;

        AddressData _PrintCompleteAddress = null;
        AddressData _PrintErrorAddress = null;

        /// <summary>
        /// The backup group takes protobuf tags 13 to 16. BackupLocation starts as
        /// SaveDeviceType.None and the edge starts as Up, the same as the write and read triggers.
        /// </summary>
        AddressData _PrintBackupStartAddress = null;
        EdgeTrigger _WriteBackupStartEdge = EdgeTrigger.Up;
        SaveDeviceType _BackupLocation = SaveDeviceType.None;
        AddressData _PrintBackupCompleteAddress = null;




        /// <summary>
        /// Null until InitProperty creates an owned list, so a newly constructed RecipeSetting
        /// exposes a null DefaultRecipes.
        /// </summary>
        HwCommList<RecipeItem> _DefaultRecipes = null;



        /// <summary>
        /// Carries the highest tag, 18, even though it is declared after DefaultRecipes at 17.
        /// Tags, not declaration order, decide the serialized mapping.
        /// </summary>
        bool _UseControlDevice = false;

        
        public RecipeSetting()
        {
            StructID = 43059;
            ProductID = "SmartDesigner";
            StructVariable = "RecipeSetting";
            StructName = "ProjectData - [공통설정] - [레시피]";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NoTable;
            TableName = "";
            UseHistory = false;
        }

        [Category(""), Description("쓰기 시작 디바이스 사용 여부"), Localizable(true), Browsable(true), ProtoMember(1, IsRequired = true)]
        public bool UseWriteStart { get => _UseWriteStart; set { if (_UseWriteStart != value) { if (ChangeObjectDetail(_UseWriteStart, value)) SetChanged(nameof(UseWriteStart), _UseWriteStart, value); _UseWriteStart = value; } } }
        [Category(""), Description("쓰기시작 디바이스"), Localizable(true), Browsable(true), ProtoMember(2, IsRequired = true)]
        public AddressData WriteStartAddress { get => _WriteStartAddress; set { if (_WriteStartAddress != value) { if (ChangeObjectDetail(_WriteStartAddress, value)) SetChanged(nameof(WriteStartAddress), _WriteStartAddress, value); _WriteStartAddress = value; } } }
        [Category(""), Description("쓰기시작 에지설정"), Localizable(true), Browsable(true), ProtoMember(3, IsRequired = true)]
        public EdgeTrigger WriteStartEdge { get => _WriteStartEdge; set { if (_WriteStartEdge != value) { if (ChangeObjectDetail(_WriteStartEdge, value)) SetChanged(nameof(WriteStartEdge), _WriteStartEdge, value); _WriteStartEdge = value; } } }
        [Category(""), Description("읽기 시작 디바이스 사용"), Localizable(true), Browsable(true), ProtoMember(4, IsRequired = true)]
        public bool UseReadStart { get => _UseReadStart; set { if (_UseReadStart != value) { if (ChangeObjectDetail(_UseReadStart, value)) SetChanged(nameof(UseReadStart), _UseReadStart, value); _UseReadStart = value; } } }
        [Category(""), Description("읽기시작 디바이스"), Localizable(true), Browsable(true), ProtoMember(5, IsRequired = true)]
        public AddressData ReadStartAddress { get => _ReadStartAddress; set { if (_ReadStartAddress != value) { if (ChangeObjectDetail(_ReadStartAddress, value)) SetChanged(nameof(ReadStartAddress), _ReadStartAddress, value); _ReadStartAddress = value; } } }
        [Category(""), Description("읽기시작 에지설정"), Localizable(true), Browsable(true), ProtoMember(6, IsRequired = true)]
        public EdgeTrigger ReadStartEdge { get => _ReadStartEdge; set { if (_ReadStartEdge != value) { if (ChangeObjectDetail(_ReadStartEdge, value)) SetChanged(nameof(ReadStartEdge), _ReadStartEdge, value); _ReadStartEdge = value; } } }
        [Category(""), Description("레시피 작업영역 디바이스"), Localizable(true), Browsable(true), ProtoMember(7, IsRequired = true)]
        public AddressData RecipeWorkAddress { get => _RecipeWorkAddress; set { if (_RecipeWorkAddress != value) { if (ChangeObjectDetail(_RecipeWorkAddress, value)) SetChanged(nameof(RecipeWorkAddress), _RecipeWorkAddress, value); _RecipeWorkAddress = value; } } }
        [Category(""), Description("[작업영역 => 레시피] 쓰기 디바이스"), Localizable(true), Browsable(true), ProtoMember(8, IsRequired = true)]
        public AddressData RecipeWorkWriteAddress { get => _RecipeWorkWriteAddress; set { if (_RecipeWorkWriteAddress != value) { if (ChangeObjectDetail(_RecipeWorkWriteAddress, value)) SetChanged(nameof(RecipeWorkWriteAddress), _RecipeWorkWriteAddress, value); _RecipeWorkWriteAddress = value; } } }
        [Category(""), Description("레시피 번호 지정 디바이스"), Localizable(true), Browsable(true), ProtoMember(9, IsRequired = true)]
        public AddressData RecipeNoAddress { get => _RecipeNoAddress; set { if (_RecipeNoAddress != value) { if (ChangeObjectDetail(_RecipeNoAddress, value)) SetChanged(nameof(RecipeNoAddress), _RecipeNoAddress, value); _RecipeNoAddress = value; } } }
        [Category(""), Description("레시피 블록 번호 지정 디바이스"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired = true)]
        public AddressData RecipeBlockAddress { get => _RecipeBlockAddress; set { if (_RecipeBlockAddress != value) { if (ChangeObjectDetail(_RecipeBlockAddress, value)) SetChanged(nameof(RecipeBlockAddress), _RecipeBlockAddress, value); _RecipeBlockAddress = value; } } }
        [Category(""), Description("전송 완료 표시 디바이스"), Localizable(true), Browsable(true), ProtoMember(11, IsRequired = true)]
        public AddressData PrintCompleteAddress { get => _PrintCompleteAddress; set { if (_PrintCompleteAddress != value) { if (ChangeObjectDetail(_PrintCompleteAddress, value)) SetChanged(nameof(PrintCompleteAddress), _PrintCompleteAddress, value); _PrintCompleteAddress = value; } } }
        [Category(""), Description("전송 중 에러 표시 디바이스"), Localizable(true), Browsable(true), ProtoMember(12, IsRequired = true)]
        public AddressData PrintErrorAddress { get => _PrintErrorAddress; set { if (_PrintErrorAddress != value) { if (ChangeObjectDetail(_PrintErrorAddress, value)) SetChanged(nameof(PrintErrorAddress), _PrintErrorAddress, value); _PrintErrorAddress = value; } } }

        [Category(""), Description("백업 시작 디바이스"), Localizable(true), Browsable(true), ProtoMember(13, IsRequired = true)]
        public AddressData PrintBackupStartAddress { get => _PrintBackupStartAddress; set { if (_PrintBackupStartAddress != value) { if (ChangeObjectDetail(_PrintBackupStartAddress, value)) SetChanged(nameof(PrintBackupStartAddress), _PrintBackupStartAddress, value); _PrintBackupStartAddress = value; } } }
        [Category(""), Description("백업 시작 에지설정"), Localizable(true), Browsable(true), ProtoMember(14, IsRequired = true)]
        public EdgeTrigger WriteBackupStartEdge { get => _WriteBackupStartEdge; set { if (_WriteBackupStartEdge != value) { if (ChangeObjectDetail(_WriteBackupStartEdge, value)) SetChanged(nameof(WriteBackupStartEdge), _WriteBackupStartEdge, value); _WriteBackupStartEdge = value; } } }
        [Category(""), Description("백업 위치"), Localizable(true), Browsable(true), ProtoMember(15, IsRequired = true)]
        public SaveDeviceType BackupLocation { get => _BackupLocation; set { if (_BackupLocation != value) { if (ChangeObjectDetail(_BackupLocation, value)) SetChanged(nameof(BackupLocation), _BackupLocation, value); _BackupLocation = value; } } }
        [Category(""), Description("백업 완료 디바이스"), Localizable(true), Browsable(true), ProtoMember(16, IsRequired = true)]
        public AddressData PrintBackupCompleteAddress { get => _PrintBackupCompleteAddress; set { if (_PrintBackupCompleteAddress != value) { if (ChangeObjectDetail(_PrintBackupCompleteAddress, value)) SetChanged(nameof(PrintBackupCompleteAddress), _PrintBackupCompleteAddress, value); _PrintBackupCompleteAddress = value; } } }



        /// <summary>
        /// Replacing this list through the setter records one change for the reference swap. Edits
        /// inside the list are reported only by the PropertiChange hook that InitProperty attaches
        /// to its own list.
        /// </summary>
        [Category(""), Description("레시피 항목 (배열)"), Localizable(true), Browsable(true), ProtoMember(17, IsRequired = true)]
        public HwCommList<RecipeItem> DefaultRecipes { get => _DefaultRecipes; set { if (_DefaultRecipes != value) { if (ChangeObjectDetail(_DefaultRecipes, value)) SetChanged(nameof(DefaultRecipes), _DefaultRecipes, value); _DefaultRecipes = value; } } }

        [Category(""), Description("제어 디바이스 사용 여부"), Localizable(true), Browsable(true), ProtoMember(18, IsRequired = true)]
        public bool UseControlDevice { get => _UseControlDevice; set { if (_UseControlDevice != value) { if (ChangeObjectDetail(_UseControlDevice, value)) SetChanged(nameof(UseControlDevice), _UseControlDevice, value); _UseControlDevice = value; } } }


        /// <summary>
        /// Mirrors the field initializers one for one, except DefaultRecipes, which gets a new
        /// owned list instead of null. Keeping the two in step matters when a field is added,
        /// because a missing reset line would let the old value survive a reset.
        /// </summary>
        public override void InitProperty()
        {
            _UseWriteStart = false;
            _WriteStartAddress = null;
            _WriteStartEdge = EdgeTrigger.Up;

            _UseReadStart = false;
            _ReadStartAddress = null;
            _ReadStartEdge = EdgeTrigger.Up;

            _RecipeWorkAddress = null;
            _RecipeWorkWriteAddress = null;
            _RecipeNoAddress = null;
            _RecipeBlockAddress = null;

            _PrintCompleteAddress = null;
            _PrintErrorAddress = null;


            _PrintBackupStartAddress = null;
            _WriteBackupStartEdge = EdgeTrigger.Up;
            _BackupLocation = SaveDeviceType.None;
            _PrintBackupCompleteAddress = null;


            // Passing this makes the record the list's owner. The handler below reports any change
            // to the list as a change to DefaultRecipes, using the same reference as both old and
            // new value.
            _DefaultRecipes = new HwCommList<RecipeItem>(this);
            _DefaultRecipes.PropertiChange = (ex) => SetChanged(nameof(DefaultRecipes), _DefaultRecipes, _DefaultRecipes);

            _UseControlDevice = false;
            // Runs after the list is created and hooked, so nothing recorded before the reset
            // remains pending afterwards.
            ClearChanged();
        }
        /// <summary>
        /// Uses typeof(RecipeSetting), so AllProperty lists this class's properties for
        /// COMMCODEINFO-based lookups.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(RecipeSetting));
        }
    }






}
