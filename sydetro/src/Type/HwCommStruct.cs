using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using sydetro.Base.Extension;

namespace sydetro.Type
{
    [Serializable()]
    public class HwCommStruct : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
            {
                temp(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region 소프트웨어에서 설정하는 값
        /// <summary>
        /// 통신정의의 Tree에서 소속된 Parent
        /// </summary>
        public HwCommStruct Parent = null;

        /// <summary>
        /// 상품ID
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ProductID = "";

        /// <summary>
        /// 클래스 변수명
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string StructVariable = "";

        /// <summary>
        /// 구조체명
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string StructName = "";

        /// <summary>
        /// 설명
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string StructDescription = "";

        /// <summary>
        /// 구조체ID
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort StructID = 0;

        /// <summary>
        /// 구조체 Version
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Byte Version = 1;

        /// <summary>
        /// HW Load 전송Code
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort Load_SendCode = 0;

        /// <summary>
        /// HW Load 수신Code
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort[] Load_ReceiveCode = null;

        /// <summary>
        /// HW Save 전송 Code
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort Save_SendCode = 0;

        /// <summary>
        /// HW Save 수신 Code
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort[] Save_ReceiveCode = null;

        /// <summary>
        /// DB Table 인덱스 Column 설정값
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] KeyProperty = null;

        /// <summary>
        /// DB Table Work Type
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public HwDBAutomation UseDBAutomation = HwDBAutomation.None;

        /// <summary>
        /// Data Table Name
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string TableName = "";

        /// <summary>
        /// 이력 테이블 명
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string TableHistoryName = "";

        /// <summary>
        /// 이력을 남길 것인지 검토한다.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool UseHistory = false;

        /// <summary>
        /// DB에 저장시 Key Item이 Parent Column에 영향을 주는 경우 이 Parent Column을 
        /// 기록하게 됨.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public HwDBAddFields[] AddFields = null;
        #endregion

        #region  코딩 작업시 사용자가 설정에 설정하는 값
        /// <summary>
        /// 사용자 설정 가능한 폴더
        /// </summary>
        public string TagVar = "";

        /// <summary>
        /// 사용자가 만드는 구조체인 경우 표현되는 이름
        /// </summary>
        public string TagName = "";

        /// <summary>
        /// 사용자 설정 가능한 설명
        /// </summary>
        public string TagDescription = "";
        #endregion

        #region Changed 트랙킹 처리
        /// <summary>
        /// 생성된 후 변경이 발생했는지를 확인한다.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private bool _AnyChanged = false;

        /// <summary>
        /// 변경 Argument가 기록됨
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<ArgumentChange> ChangedArgument = new List<ArgumentChange>();
        #endregion

        #region ByteControl Property Filed
        /// <summary>
        /// 내부 Comm Data를 작성가능하게 상태로 설정함
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private bool _CheckvalidateEnabled = false;
        #endregion

        #region 구조 Property조건에 맞게 정의하는 Field
        /// <summary>
        /// 전체 Property List
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<TextBoxExSimple> AllProperty = new List<TextBoxExSimple>();
        #endregion

        #region 임시 복사/환원 Field
        /// <summary>
        /// 복사 Clone을 저장하기위한 사용임
        /// </summary>
        bool _SaveTempAnyChanged = false;
        bool _SaveTempDataAnyChanged = false;
        byte[] SavedTempBytes = null;

        /// <summary>
        /// SaveTemp 함수 호출 시 sequence에 오류가 발생한 경우에 대한 체크를 위해 사용됨
        /// 0=Clear, 1=SaveTempDataClone()
        /// </summary>
        int SaveTempStatus = 0;

        /// <summary>
        /// SaveTempData 함수에서 저장할때 사용한 Data
        /// </summary>
        SortedList<string, object> SavedTempData = null;
        #endregion

        #region Object Type TAG 처리
        /// <summary>
        /// 임의의 값을 자유롭게 보관할 수 있다.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object Tag = null;

        /// <summary>
        /// Key TAG값
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [ProtoBuf.ProtoIgnore()]
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// UI에서 작업제어를 위한 실물 Container 정의
        /// </summary>
        [NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
        [ProtoBuf.ProtoIgnore()]
        public Control Pannel = null;

        #endregion

        /// <summary>
        /// MakeProperty runs before InitProperty, so initialization in derived classes can rely on
        /// the property list built by MakeProperty.
        /// </summary>
        public HwCommStruct()
        {
            MakeProperty();
            InitProperty();
        }

        /// <summary>
        /// DB Work 가 가능하여 TableName이 존재하는지를 검토한다.
        /// </summary>
        public bool CanDBWork
        {
            get
            {
                // DB work needs both an automation mode and at least one table name, either the
                // data table or the history table.
                return this.UseDBAutomation != HwDBAutomation.None && (this.TableName != "" || this.TableHistoryName != "");
            }
        }

        /// <summary>
        /// Table Name에 기존한 Table을 생성하고 수정/삭제를 한다.
        /// 파라메타로 전달한 List<NameValue>를 대응되는 속성명,값의 내용을 수정한다.
        /// </summary>
        /// <param name="AddData">정의되어 있는 DBInfo에 대해 추가하여 Column Value에 변경을 요청하는 경우 사용</param>
        /// <param name="targetVersion">대상 Version</param>
        public void UpdateDB(List<NameValue> AddData = null, int targetVersion = 0)
        {
            // Returns quietly when DB work is not set up, so callers get no sign that nothing was
            // written.
            if (!CanDBWork) return;
            COMMDEFINE.DoDBWork(this, targetVersion, AddData);
        }

        /// <summary>
        /// [속성] 특정 Property에 대한 값을 가져오거나 설정한다.
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        public object this[string Field]
        {
            get { return this.GetPropertyValue(Field); }
            set { this.SetPropertyValue(Field, value); }
        }

        /// <summary>
        /// 내부 기록값의 변경여부를 확인함.
        /// </summary>
        public bool AnyChanged
        {
            get
            {
                // The own flag is checked first; nested records are only walked when this record
                // itself is unchanged.
                if (this._AnyChanged) return true;
                else
                {
                    for (int i = 0; i < this.AllProperty.Count; i++)
                    {
                        TextBoxExSimple simple = this.AllProperty[i];
                        if (simple.VarType == InputVarType.ClassData)
                        {
                            object d = this.GetPropertyValue(simple.Field);
                            bool IsArray = COMMDEFINE.isArrayType(simple);
                            if (IsArray)
                            {
                                System.Collections.IEnumerable ds = d as System.Collections.IEnumerable;
                                if (ds != null)
                                {
                                    foreach (var v in ds)
                                    {
                                        // A direct cast, so an element that is not a HwCommStruct
                                        // throws here; ClearChanged uses "as" and skips such
                                        // items.
                                        HwCommStruct bd = (HwCommStruct)v;
                                        if (bd != null)
                                        {
                                            if (bd.AnyChanged) return true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                HwCommStruct bd = (HwCommStruct)d;
                                if (bd == null)
                                {
                                    // Reading the changed state can create and assign a missing
                                    // child record when auto-create mode is on, so this getter can
                                    // change the object.
                                    if (COMMDEFINE.NullHandleMode == NullHandle.AutoCreateInstance)
                                    {
                                        object newobj = iasm.Convert.GetNewObject(simple.SourceType.Type);
                                        this.SetPropertyValue(simple.Field, newobj);
                                        bd = (HwCommStruct)newobj;
                                    }
                                }
                                if (bd != null && bd.AnyChanged) return true;
                            }
                        }
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// 관련 Property 조건을 검토하여 Change Level을 처리
        /// </summary>
        /// <param name="propertyname">Field</param>
        /// <param name="oldvalue">기존값</param>
        /// <param name="newValue">신규값</param>
        public void SetChanged(string propertyname, object oldvalue = null, object newValue = null)
        {
            // NoCheck leaves the flag untouched, so AnyChanged then only reports changes already
            // flagged or found in children.
            if (COMMDEFINE.ChangeCheck == ChangedCheckLevel.NoCheck) return;

            _AnyChanged = true;

            // OnlyChanged sets the flag but records no argument details, so ChangedArgument stays
            // empty in that mode.
            if (COMMDEFINE.ChangeCheck == ChangedCheckLevel.OnlyChanged) return;

            // Formatting the old or new value for the record can throw; any failure is dropped so
            // that setting the change flag still stands.
            try
            {
                ChangedArgument.Add(new ArgumentChange(propertyname
                    , iasm.Convert.ClassDebug(oldvalue, "=", "", ",", false, true, null)
                    , iasm.Convert.ClassDebug(newValue, "=", "", ",", false, true, null)
                ));
            }
            catch
            {

            }
        }
        /// <summary>
        /// Clears this record and, through each ClassData property, every nested record, creating
        /// missing children first when auto-create mode is on.
        /// </summary>
        public void ClearChanged()
        {
            this._AnyChanged = false;
            this.ChangedArgument.Clear();
            // Checked only after the flag and list are reset, so a record without a property list
            // still ends up unchanged.
            if (this.AllProperty == null) return;
            for (int p = 0; p < this.AllProperty.Count; p++)
            {
                TextBoxExSimple simple = this.AllProperty[p];
                if (simple.VarType == InputVarType.ClassData)
                {
                    object d = this.GetPropertyValue(simple.Field);
                    bool IsArray = COMMDEFINE.isArrayType(simple);
                    if (IsArray)
                    {
                        System.Collections.IEnumerable ds = d as System.Collections.IEnumerable;
                        if (ds != null)
                        {
                            foreach (var item in ds)
                            {
                                HwCommStruct bd1 = item as HwCommStruct;
                                if (bd1 != null) bd1.ClearChanged();
                            }
                        }
                    }
                    else
                    {
                        HwCommStruct bd = d as HwCommStruct;
                        if (bd == null)
                        {
                            if (COMMDEFINE.NullHandleMode == NullHandle.AutoCreateInstance)
                            {
                                object newobj = iasm.Convert.GetNewObject(simple.SourceType.Type);
                                this.SetPropertyValue(simple.Field, newobj);
                                bd = (HwCommStruct)newobj;
                            }
                        }
                        if (bd != null) bd.ClearChanged();
                    }
                }
            }

        }

        #region ByteControl Property
        /// <summary>
        /// 내부 Comm Data를 작성가능하게 상태로 설정함
        /// </summary>
        public bool CheckvalidateEnabled
        {
            get { return _CheckvalidateEnabled; }
            set
            {
                if (this._CheckvalidateEnabled != value)
                {

                    this._CheckvalidateEnabled = value;
                }
            }
        }
        #endregion

        protected virtual void MakeProperty()
        {
        }

        /// <summary>
        /// BaseData에 초기화 코딩을 할 내용을 재정의 함
        /// </summary>
        public virtual void InitProperty()
        {
        }

        /// <summary>
        /// Property 정보를 가져온다.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public TextBoxExSimple GetProperty(string propertyName, bool includeSub = false)
        {
            return COMMDEFINE.GetProperty(this, propertyName, includeSub);
        }

        /// <summary>
        /// 내부 Class에서 특정 Type을 가지는 속성들을 찾아서 Parent Class의 Property 이름을 추출한다.
        /// ToXml이용할때 속성 값을 상속 받도록 지정이 필요한 경우 사용
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="propertyType"></param>
        /// <param name="includeSub"></param>
        /// <returns></returns>
        public static List<PropertyTypeList> GetPropertyListByType(HwCommStruct Target, System.Type propertyType, bool includeSub = false)
        {
            List<PropertyTypeList> propertyNames = new List<PropertyTypeList>();
            COMMDEFINE.GetPropertyListByType(propertyNames, Target, propertyType, includeSub);
            return propertyNames;
        }

        /// <summary>
        /// Data Setting을 Byte[]로 전환한다.
        /// </summary>
        /// <param name="CommWorkDir"></param>
        /// <param name="targetVersion">지정 Version만큼만 Bytes를 구성한다.</param>
        /// <param name="bb">Link Mode로 처리하는 기능부여시 적게하기 위해 구현</param>
        public virtual ToByteResultALL ToBytes(CommWorkMode CommWorkDir, int targetVersion = 0, ByteControl bb = null)
        {
            // A nonzero global maximum version always overrides the caller's targetVersion, so the
            // argument only counts when that maximum is 0 or less.
            if (COMMDEFINE.MAXSTRUCTVERSION > 0) targetVersion = COMMDEFINE.MAXSTRUCTVERSION;
            return COMMDEFINE.ToBytes(this, CommWorkDir, targetVersion, bb);
        }

        /// <summary>
        /// Serial Byte로 전환하는 방법으로 임시 저장함수용 SaveTempRestore시 복원할때 사용한다.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ToByteSW<T>(T data)
        {
            MemoryStream stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize<T>(stream, data);
            byte[] Value = stream.ToArray();
            return Value;
        }

        /// <summary>
        /// Serivalize Class을 Byte[] 형태로 변환
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            System.Type CurrentType = this.GetType();
            object TypeChange = System.Convert.ChangeType(this, CurrentType);
            // The runtime type is used as the generic argument so protobuf writes the derived
            // class's members rather than only the base class contract.
            return typeof(HwCommStruct).GetMethod("ToByteSW").MakeGenericMethod(CurrentType).Invoke(this, new object[] { this }) as byte[];
        }

        /// <summary>
        /// Byte[]에서 ByteControl로 값 재구성
        /// </summary>
        /// <param name="CommWorkDir"></param>
        /// <param name="packet"></param>
        /// <param name="MessageFnc"></param>
        /// <param name="TargetPropertyNames"></param>
        /// <param name="SkipPropertyNames"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public virtual FromByteResultALL FromBytes(CommWorkMode CommWorkDir, Byte[] packet, Action<string, System.Drawing.Color> MessageFnc = null, string[] TargetPropertyNames=null, string[] SkipPropertyNames = null, ByteControl br = null)
        {
            return COMMDEFINE.FromBytes(this, CommWorkDir, packet, MessageFnc, TargetPropertyNames, SkipPropertyNames, br);
        }

        /// <summary>
        /// Serial Byte로 FromBytes 방법으로 임시 저장함수용 SaveTempRestore시 복원할때 사용한다.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="packet"></param>
        /// <returns></returns>
        public static T FromByteSW<T>(byte[] packet)
        {
            MemoryStream stream = new MemoryStream(packet);
            T Value = ProtoBuf.Serializer.Deserialize<T>(stream);
            return Value;
        }

        /// <summary>
        /// Byte[]를 Serivalize Class 형태로 변환
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="packet"></param>
        /// <returns></returns>
        public T FromBytes<T>(byte[] packet)
        {
            MemoryStream stream = new MemoryStream(packet);
            T Value = ProtoBuf.Serializer.Deserialize<T>(stream);
            return Value;
        }


        /// <summary>
        /// 각 구조체별 검토로직을 여기에 Implementation한다.
        /// </summary>
        /// <param name="CommWorkDir"></param>
        /// <returns></returns>
        public virtual HwValidationResult Validation(CommWorkMode CommWorkDir, int targetVersion = 0, bool ShowErrorMessage = true)
        {
            return COMMDEFINE.Validation(this, CommWorkDir, targetVersion, ShowErrorMessage);
        }

        /// <summary>
        /// 지정 Object에 저장된 내용을 Validation한다.
        /// </summary>
        /// <param name="includeSub"></param>
        /// <param name="WorkingFlag"></param>
        /// <param name="PassingData"></param>
        /// <returns></returns>
        public HwValidationResult ManualValidation(bool includeSub, bool ErrorSubBreak, int WorkingFlag, params object[] PassingData)
        {
            HwValidationResult result = new HwValidationResult();
            result.isSuccess = false;

            // The result created above is always replaced by the helper's result.
            result = COMMDEFINE.ManualValidation(this, includeSub, ErrorSubBreak, WorkingFlag, PassingData);
            return result;
        }

        /// <summary>
        /// 각 구조체별 Load를 위한 명령의 Received내용의 Byte을 Class의 내용으로 변경하여 준다.
        /// </summary>
        /// <returns></returns>
        public virtual HwCommLoadResult LoadComm(int targetVersion = 0)
        {
            return COMMDEFINE.LoadComm(this, targetVersion);
        }

        /// <summary>
        /// 각 구조체별 Save를 위한 요청시 Send 하는 Class내부의 데이터를 Parsing하여 전송할 데이터를 구성 Byte의 내용으로 변경하여 준다.
        /// </summary>
        /// <param name="targetVersion"></param>
        /// <returns></returns>
        public virtual HwCommSaveResult SaveComm(int targetVersion = 0)
        {
            return COMMDEFINE.SaveComm(this, targetVersion);

        }

        /// <summary>
        /// Property을 Get으로 얻어 CommData의 길이를 구함
        /// </summary>
        /// <param name="CommWorkDir"></param>
        /// <param name="simple"></param>
        /// <param name="targetVersion"></param>
        /// <param name="bb"></param>
        /// <returns></returns>
        public int GetPropertyLength(CommWorkMode CommWorkDir, TextBoxExSimple simple, int targetVersion = 0, ByteControl bb = null)
        {
            return COMMDEFINE.GetPropertyLength(this, CommWorkDir, simple, targetVersion, bb);
        }

        /// <summary>
        /// Data Packet에 대한 내용을 Byte Packet의 Length을 구함
        /// </summary>
        /// <param name="CommWorkDir"></param>
        /// <param name="targetVersion"></param>
        /// <returns></returns>
        public int GetLength(CommWorkMode CommWorkDir, int targetVersion = 0)
        {
            return COMMDEFINE.GetLength(this, CommWorkDir, targetVersion);
        }

        /// <summary>
        /// 이 Class에 대한 대상 Version값 만큼의 길이를 구한다.
        /// </summary>
        /// <param name="CommWorkDir"></param>
        /// <param name="targetVersion"></param>
        /// <returns></returns>
        public int CalculateLength(CommWorkMode CommWorkDir, int targetVersion = 0)
        {
            return COMMDEFINE.GetLengthVersion(this, CommWorkDir, targetVersion);
        }

        /// <summary>
        /// Data Packet에 대한 Property 개수를 구함
        /// </summary>
        public int GetPropertyCount(CommWorkMode CommWorkDir, int targetVersion = 0)
        {
            return COMMDEFINE.GetPropertyCount(this, CommWorkDir, targetVersion);
        }

        /// <summary>
        /// Debug하기 위한 Xml값을 문자열로 변환함
        /// </summary>
        /// <param name="RunIE"></param>
        /// <returns></returns>
        public string ToDebugXml(bool RunIE, int targetVersion = 0)
        {
            return COMMDEFINE.ToDebugXml(this, RunIE, targetVersion);
        }

        /// <summary>
        /// Comm Property에 대한 내용을 Table구조로 표시함
        /// </summary>
        /// <param name="RunIE"></param>
        /// <returns></returns>
        public string ToDebugHtml(CommWorkMode CommWorkDir, bool showDetail, bool RunIE, int targetVersion = 0, int LoopDept = 0)
        {
            return COMMDEFINE.ToDebugHtml(this, CommWorkDir, showDetail, RunIE, targetVersion, LoopDept);
        }

        /// <summary>
        /// 현재 데이타를 저장함.
        /// </summary>
        public void SaveTempData()
        {
            // A new list replaces the previous snapshot each call, so only the latest SaveTempData
            // can be restored.
            this.SavedTempData = new SortedList<string, object>();
            this._SaveTempDataAnyChanged = this._AnyChanged;
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                TextBoxExSimple simple = this.AllProperty[i];
                bool IsArray = COMMDEFINE.isArrayType(simple);
                object d = this.GetPropertyValue(simple.Field);
                // Always true, so the two else branches that store the raw value never run.
                bool isCloneable = true;
                if (isCloneable)
                {
                    if (simple.VarType == InputVarType.ClassData)
                    {
                        if (d != null)
                        {
                            if (IsArray)
                            {
                                System.Type type2 = d.GetType();
                                object TypeChange2 = System.Convert.ChangeType(d, type2);
                                // Arrays of records are deep-copied through a protobuf round trip,
                                // so later edits to the live array do not reach the snapshot; the
                                // element type must be protobuf-serializable.
                                byte[] tempBytes = typeof(HwCommStruct).GetMethod("ToByteSW").MakeGenericMethod(type2).Invoke(null, new object[] { TypeChange2 }) as byte[];
                                // The bytes are kept in a local, so pending clone bytes from
                                // SaveTempDataClone stay as they are.
                                this.SavedTempData[simple.Field] = typeof(HwCommStruct).GetMethod("FromByteSW").MakeGenericMethod(type2).Invoke(null, new object[] { tempBytes });
                            }
                            else
                            {
                                System.Type type2 = d.GetType();
                                object TypeChange2 = System.Convert.ChangeType(d, type2);
                                byte[] tempBytes = typeof(HwCommStruct).GetMethod("ToByteSW").MakeGenericMethod(type2).Invoke(null, new object[] { TypeChange2 }) as byte[];
                                this.SavedTempData[simple.Field] = typeof(HwCommStruct).GetMethod("FromByteSW").MakeGenericMethod(type2).Invoke(null, new object[] { tempBytes });
                            }
                        }
                        else
                        {
                            // A null child is stored as null, so restore later sets the field back
                            // to null even if auto-creation fills it in below.
                            this.SavedTempData[simple.Field] = d;
                        }
                    }
                    else
                    {
                        this.SavedTempData[simple.Field] = d;
                    }
                }
                else
                {
                    this.SavedTempData[simple.Field] = d;
                }
                // Each nested record also takes its own snapshot, so SaveTempRestore can recurse
                // into it; without that call the child's restore returns at once because its
                // SavedTempData is null.
                if (simple.VarType == InputVarType.ClassData)
                {
                    if (IsArray)
                    {
                        System.Collections.IEnumerable ds = d as System.Collections.IEnumerable;
                        if (ds != null)
                        {
                            foreach (var v in ds)
                            {
                                HwCommStruct bd = (HwCommStruct)v;
                                if (bd != null) bd.SaveTempData();
                            }
                        }
                    }
                    else
                    {
                        HwCommStruct bd = (HwCommStruct)d;
                        if (bd == null)
                        {
                            if (COMMDEFINE.NullHandleMode == NullHandle.AutoCreateInstance)
                            {
                                object newobj = iasm.Convert.GetNewObject(simple.SourceType.Type);
                                this.SetPropertyValue(simple.Field, newobj);
                                bd = (HwCommStruct)newobj;
                            }
                        }
                        if (bd != null) bd.SaveTempData();
                    }
                }
            }
        }

        /// <summary>
        /// 저장된 데이타로 환원함.
        /// </summary>
        public void SaveTempRestore()
        {
            if (this.SavedTempData == null) return;
            this.SaveTempStatus = 0;
            // The changed flag comes from the copy taken in SaveTempData.
            this._AnyChanged = _SaveTempDataAnyChanged;
            for (int i = 0; i < AllProperty.Count; i++)
            {
                TextBoxExSimple simple = AllProperty[i];

                // Read before the restore on purpose: this is the live child whose own
                // SaveTempData snapshot is restored below.
                object d = this.GetPropertyValue(simple.Field);
                bool IsArray = COMMDEFINE.isArrayType(simple);
                // The saved value is set back before the nested loop, but the loop walks the
                // object read before that set, so the restore recursion reaches the instances that
                // were live, not the saved copies.
                if (SavedTempData.ContainsKey(simple.Field)) this.SetPropertyValue(simple.Field, SavedTempData[simple.Field]);

                if (simple.VarType == InputVarType.ClassData)
                {
                    if (IsArray)
                    {
                        System.Collections.IEnumerable ds = d as System.Collections.IEnumerable;
                        if (ds != null)
                        {
                            foreach (var v in ds)
                            {
                                HwCommStruct bd = (HwCommStruct)v;
                                if (bd != null) bd.SaveTempRestore();
                            }
                        }
                    }
                    else
                    {
                        HwCommStruct bd = (HwCommStruct)(d ?? this.GetPropertyValue(simple.Field));
                        if (bd == null)
                        {
                            if (COMMDEFINE.NullHandleMode == NullHandle.AutoCreateInstance)
                            {
                                object newobj = iasm.Convert.GetNewObject(simple.SourceType.Type);
                                this.SetPropertyValue(simple.Field, newobj);
                                bd = (HwCommStruct)newobj;
                            }
                        }
                        if (bd != null) bd.SaveTempRestore();
                    }
                }
            }
        }
        public void SaveTempRestore(HashSet<string> ignoreSet)
        {
            if (this.SavedTempData == null) return;
            this.SaveTempStatus = 0;
            this._AnyChanged = _SaveTempDataAnyChanged;
            for (int i = 0; i < AllProperty.Count; i++)
            {
                TextBoxExSimple simple = AllProperty[i];

                object d = this.GetPropertyValue(simple.Field);
                bool IsArray = COMMDEFINE.isArrayType(simple);
                // Ignored fields skip both the value restore and the recursion into their
                // children, so a nested record left out keeps its current state entirely.
                if (ignoreSet.Contains(simple.Field)) continue;
                if (SavedTempData.ContainsKey(simple.Field)) this.SetPropertyValue(simple.Field, SavedTempData[simple.Field]);

                if (simple.VarType == InputVarType.ClassData)
                {
                    if (IsArray)
                    {
                        System.Collections.IEnumerable ds = d as System.Collections.IEnumerable;
                        if (ds != null)
                        {
                            foreach (var v in ds)
                            {
                                HwCommStruct bd = (HwCommStruct)v;
                                // Children always restore in full; the ignore set applies only to
                                // fields of this record.
                                if (bd != null) bd.SaveTempRestore();
                            }
                        }
                    }
                    else
                    {
                        HwCommStruct bd = (HwCommStruct)(d ?? this.GetPropertyValue(simple.Field));
                        if (bd == null)
                        {
                            if (COMMDEFINE.NullHandleMode == NullHandle.AutoCreateInstance)
                            {
                                object newobj = iasm.Convert.GetNewObject(simple.SourceType.Type);
                                this.SetPropertyValue(simple.Field, newobj);
                                bd = (HwCommStruct)newobj;
                            }
                        }
                        if (bd != null) bd.SaveTempRestore();
                    }
                }
            }
        }
        public void SaveTempDataClone()
        {
            System.Type type = this.GetType();
            object TypeChange = System.Convert.ChangeType(this, type);
            this._SaveTempAnyChanged = this._AnyChanged;
            // The whole record is serialized through protobuf under its runtime type, so the
            // derived class must be a protobuf contract; members marked ProtoIgnore, such as
            // TagLists and Pannel, are not in the copy.
            SavedTempBytes = typeof(HwCommStruct).GetMethod("ToByteSW").MakeGenericMethod(type).Invoke(null, new object[] { TypeChange }) as byte[];
            // Status 1 marks a pending clone; each restore-clone call resets it to 0 and drops the
            // bytes, so one clone can be taken back only once.
            this.SaveTempStatus = 1;
        }

        /// <summary>
        /// 내부 저장된 내용으로 임시 Class를 구성하여 준다.
        /// </summary>
        /// <returns></returns>
        public HwCommStruct SaveTempRestoreClone()
        {
            // A bad sequence only shows a message and carries on; with null bytes the deserialize
            // call that follows then fails instead of returning null.
            if (this.SaveTempStatus != 1 || this.SavedTempBytes == null)
            {
                MessageBox.Show("환원 Sequence 이상!");
            }
            System.Type type = this.GetType();
            HwCommStruct Value = typeof(HwCommStruct).GetMethod("FromByteSW").MakeGenericMethod(type).Invoke(null, new object[] { SavedTempBytes }) as HwCommStruct;
            this.SaveTempStatus = 0;
            SavedTempBytes = null;
            return Value;
        }
        public T SaveTempRestore<T>()
        {
            if (this.SaveTempStatus != 1 || this.SavedTempBytes == null)
            {
                MessageBox.Show("환원 Sequence 이상!");
                // The generic forms return default(T) on a bad sequence, so callers get null for
                // reference types and must check it.
                return default(T);
            }
            System.Type type = this.GetType();
            // T is deserialized as given and the runtime type is not used, so T must match the
            // type that was cloned.
            T Value = FromByteSW<T>(SavedTempBytes);
            this.SaveTempStatus = 0;
            SavedTempBytes = null;
            return Value;
        }

        /// <summary>
        /// 내부 저장된 내용으로 임시 Class를 구성하여 준다.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T SaveTempRestoreClone<T>()
        {
            if (this.SaveTempStatus != 1 || this.SavedTempBytes == null)
            {
                MessageBox.Show("환원 Sequence 이상!");
                return default(T);
            }
            else
            {
                System.Type type = this.GetType();
                T Value = FromByteSW<T>(SavedTempBytes);
                this.SaveTempStatus = 0;
                SavedTempBytes = null;
                return Value;
            }
        }

        /// <summary>
        /// Source에 대해 Target으로 Copy한다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public static void ReferenceCopy(HwCommStruct source, HwCommStruct target)
        {
            // Values are assigned as-is, so reference-type properties, nested records among them,
            // end up shared between source and target.
            for (int i = 0; i < source.AllProperty.Count; i++)
            {
                TextBoxExSimple simple = source.AllProperty[i];
                object d = source.GetPropertyValue(simple.Field);
                target.SetPropertyValue(simple.Field, d);
            }
        }


        /// <summary>
        /// MessageBoxEx을 사용하여 제품의 Error을 표현함
        /// </summary>
        /// <param name="bbret"></param>
        public static void ErrorMessage(ToByteResultALL bbret)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            string message = "";
            // An empty error list still shows a general error message, so the user always sees a
            // message box.
            if (bbret.ErrorData.Count > 0)
            {
                for (int i = 0; i < bbret.ErrorData.Count; i++)
                    sw.WriteLine("[" + bbret.ErrorData[i].ErrorCode.ToString() + "]" + bbret.ErrorData[i].ErrorMessage);
                message = ExtensionObject.ToTrim(sw, "");
            }
            else
            {
                message = "오류가 발생하였습니다";
            }
            MessageBoxEx.Show(message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error,-1);
        }

        public static void ErrorMessage(FromByteResultALL bbret)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            string message = "";
            if (bbret.ErrorData.Count > 0)
            {
                for (int i = 0; i < bbret.ErrorData.Count; i++)
                    sw.WriteLine("[" + bbret.ErrorData[i].ErrorCode.ToString() + "]" + bbret.ErrorData[i].ErrorMessage);
                message = ExtensionObject.ToTrim(sw, "");
            }
            else
            {
                message = "오류가 발생하였습니다";
            }
            MessageBoxEx.Show(message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error,-1);
        }

        #region Tag 처리 Method

        public SortedList<string, object> CopyTagList()
        {
            var value = new SortedList<string, object>();
            // When no tag was ever set, TagLists is null and an empty list is returned.
            for (int i = 0; this.TagLists != null && i < this.TagLists.Count; i++)
            {
                value.Add(this.TagLists.Keys[i], this.TagLists.Values[i]);
            }
            return value;
        }

        /// <summary>
        /// Key TAG명을 전부 불러온다
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                if (TagLists != null && TagLists.Keys != null)
                {
                    return TagLists.Keys.ToArray();
                }
                else return null;
            }
        }

        /// <summary>
        /// Key, Tag에 대한 값을 설정
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Data"></param>
        public void SetTag(string Key, object Data)
        {
            // TagLists is created on first use, which makes the null checks that follow always
            // false.
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                // Setting an existing key to null removes it, while a new key is added even with a
                // null value.
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// Key, Tag에 대한 값을 가져온다.
        /// </summary>
        /// <param name="Key"></param>
        public object GetTag(string Key)
        {
            // Blank keys after trimming give null without touching the list; any other key creates
            // the list if it is missing.
            if (ExtensionString.ToTrim(Key) == "") return null;
            else
            {
                object Value = null;
                if (TagLists == null) TagLists = new SortedList<string, object>();
                if (TagLists == null) return Value;
                else
                {
                    if (TagLists.ContainsKey(Key))
                        Value = TagLists[Key];
                    return Value;
                }
            }
        }

        /// <summary>
        /// Tag에 설정한 값에 대해 문자열로 형태로 강제로 Parsing하여 취득하도록 함.
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetTagString(string Key)
        {
            if (ExtensionString.ToTrim(Key) == "") return "";
            else
            {
                object obj = this.GetTag(Key);
                // A missing key and a null value both give an empty string.
                if (obj == null) return "";
                else return obj.ToString();
            }
        }
        #endregion

        #region Custom Value 구현
        /// <summary>
        /// 이전 값과 새로운 값의 구조가 다른 경우 검토
        /// </summary>
        /// <param name="current"></param>
        /// <param name="newData"></param>
        /// <returns></returns>
        public bool ChangeObjectDetail(object current, object newData)
        {
            // The result starts as "changed" and only becomes false when both values are
            // enumerable with equal counts and equal items in order; any other pair of shapes
            // reports a change.
            bool Value = true;
            System.Collections.IList currentIL = current as System.Collections.IList;
            if (currentIL != null)
            {
                System.Collections.IList newIL = newData as System.Collections.IList;
                if (currentIL != null && newIL != null) { if (currentIL.Count != newIL.Count) return Value; }
            }
            else
            {
                System.Array currentArray = current as System.Array;
                if (currentArray != null)
                {
                    System.Array newArray = current as System.Array;
                    if (currentArray != null && newArray != null) { if (currentArray.Length != currentArray.Length) return Value; }
                }
            }
            // This check runs for lists and arrays too, so a list whose count matched above is
            // still compared item by item here.
            System.Collections.IEnumerable currentIE = current as System.Collections.IEnumerable;
            if (currentIE != null)
            {
                System.Collections.IEnumerable newIE = newData as System.Collections.IEnumerable;
                bool checkChanged = false;
                if (currentIE != null && newIE != null)
                {
                    // Count() on a non-generic IEnumerable comes from the project's extension
                    // namespace; each side is walked once here and again below, so a one-shot
                    // sequence will look empty on the second pass.
                    if (currentIE.Count() != newIE.Count())
                    {
                        checkChanged = true;
                    }
                    else
                    {
                        var en1 = currentIE.GetEnumerator();
                        var en2 = newIE.GetEnumerator();

                        // Counts are equal at this point, so both enumerators run out together and
                        // no trailing item is skipped.
                        while (en1.MoveNext() && en2.MoveNext())
                        {
                            var item1 = en1.Current;
                            var item2 = en2.Current;
                            // Items are compared with their own Equals, so a null element in the
                            // current sequence throws instead of counting as a change; reference
                            // types without an Equals override compare by identity.
                            if (!item1.Equals(item2))
                            {
                                checkChanged = true;
                                break;
                            }
                        }
                    }
                    if (!checkChanged) Value = false;
                }
            }

            return Value;
        }
        #endregion

        /// <summary>
        /// 동배열 변수인 경우 GetBytes 처리값을 사용하여 처리하도록 함
        /// GetBytes 끝난 후 호출바람
        /// </summary>
        /// <param name="value"></param>
        public bool FromBDGroup(object value)
        {
            // Per its summary, meant for a value set up by GetBytes and to be called only after
            // GetBytes is done.
            return BD_DEFINE.ToHwCommStruct(this, value);
        }
    }
}
