/*
 * Edits one BoolConditionList in place as a property panel, showing the bit, multi-bit or numeric
 * sub-panel that matches its TransType. Load must run first: it stores the data and project, fills
 * the type list and wires the handlers, and the handlers later read Data and PData. Every edit
 * follows the same order: the result of CopyHwCommStruct(Data) is taken first, then Data is
 * changed, then EventPropertyChanged receives the value taken first. BoolTypeNameChange has to be
 * called before Load for its rename to reach the type list.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_BoolConditionListSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_BoolConditionListSetting : UserControl
    {
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// 프로퍼티 창에서 조건이 변경 되었을때 Trrigerring 되는 이벤트
        /// </summary>
        public Action<LibrarySolution.BoolConditionList> EventPropertyChanged = null;

        LibrarySolution.ProjectData PData;

        /// <summary>
        /// The caller's object, kept by reference and changed in place by every handler below.
        /// </summary>
        LibrarySolution.BoolConditionList Data;

        /// <summary>
        /// Value Type 에 맞는 변수 Address범위
        /// </summary>
        public double[] BitNumberNumberArea = new double[] { 0, 8 };

        /// <summary>
        /// 프로젝트에 Bit Address가 정해져 있는경우 Load  하기전 설정
        /// </summary>
        public LibrarySolution.AddressExtend WordAreaDefaultData = null;

        /// <summary>
        /// Makes CreateDevice run once for the control's lifetime, shared by the 비트 and Not비트
        /// cases. Nothing shown resets it, so a later Load does not rebuild the address control.
        /// </summary>
        private bool isCreateBitUiAddress = false;

        /// <summary>
        /// 이벤트 발생시 실행하는 함수
        /// </summary>
        private void FireEventPropertyChanged(LibrarySolution.BoolConditionList Data)
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public UserProper_BoolConditionListSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 초기화 시키는 함수
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_PData, LibrarySolution.BoolConditionList _Data, List<LibrarySolution.TranslateType> AddTransType = null, List<LibrarySolution.NumberValueType> RemoveValueType = null)
        {
            Data = _Data;
            PData = m_PData;

            List<sydetro.Type.NameValue> Source = new List<sydetro.Type.NameValue>();
            // A null AddTransType keeps every TranslateType. Otherwise an entry is kept only if
            // its integer value is in the list, so an empty list leaves no choices.
            if (AddTransType == null)
            {
                Source = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.TranslateType));
            }
            else
            {
                foreach (sydetro.Type.NameValue item in LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.TranslateType)))
                {
                    if (AddTransType.Contains((LibrarySolution.TranslateType)item.Value.ToInteger())) Source.Add(item);
                }
            }

            // Renames only the first entry whose Value string equals the integer form of
            // ChangeType. For example, a ChangeType of 3 matches Value "3".
            if(this.isTypeNameChange)
            {
                foreach (var item in Source)
                {
                    if(item.Value.ToString() == this.ChangeType.ToInteger().ToString())
                    {
                        item.Name = this.ChangeName;
                        break;
                    }
                }
            }

            txtexTransType.ListData = Source;
            txtexTransType.EventTextChanged = (e) =>
            {
                LibrarySolution.TranslateType _TransType = (LibrarySolution.TranslateType)e.Text.ToInteger();
                // If the control is not loaded yet and the type differs, the handler returns
                // before the switch. When the type equals Data.TransType, the switch runs even
                // before loading, which is how Load itself sets up the panels.
                if (_TransType != Data.TransType)
                {
                    if (!this.IsLoaded) return;

                    LibrarySolution.BoolConditionList newdata = new LibrarySolution.BoolConditionList();
                    newdata = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.TransType = _TransType;

                    FireEventPropertyChanged(newdata);
                }

                // Each case shows one of three panels and hides the other two. A TransType with no
                // case here leaves the visibility unchanged.
                switch (Data.TransType)
                {
                    case LibrarySolution.TranslateType.비트:
                        grBit.Visibility = System.Windows.Visibility.Visible;
                        grMultiBit.Visibility = System.Windows.Visibility.Hidden;
                        grnumber.Visibility = System.Windows.Visibility.Hidden;
                        // A missing bit address is created with AddressType None, so the address
                        // control never gets null.
                        if (Data.BitAddress == null)
                        {
                            Data.BitAddress = new LibrarySolution.AddressData();
                            Data.BitAddress.AddressType = LibrarySolution.AddressTargetType.None;
                        }
                        if(!this.isCreateBitUiAddress)
                        {
                            CreateDevice();
                            this.isCreateBitUiAddress = true;
                        }
                        break;
                    case LibrarySolution.TranslateType.Not비트:
                        grBit.Visibility = System.Windows.Visibility.Visible;
                        grMultiBit.Visibility = System.Windows.Visibility.Hidden;
                        grnumber.Visibility = System.Windows.Visibility.Hidden;
                        if (Data.BitAddress == null)
                        {
                            Data.BitAddress = new LibrarySolution.AddressData();
                            Data.BitAddress.AddressType = LibrarySolution.AddressTargetType.None;
                        }
                        if (!this.isCreateBitUiAddress)
                        {
                            CreateDevice();
                            this.isCreateBitUiAddress = true;
                        }
                        break;
                    case LibrarySolution.TranslateType.MultiBit:
                        grBit.Visibility = System.Windows.Visibility.Hidden;
                        grMultiBit.Visibility = System.Windows.Visibility.Visible;
                        grnumber.Visibility = System.Windows.Visibility.Hidden;
                        break;
                    case LibrarySolution.TranslateType.연산:
                        grBit.Visibility = System.Windows.Visibility.Hidden;
                        grMultiBit.Visibility = System.Windows.Visibility.Hidden;
                        grnumber.Visibility = System.Windows.Visibility.Visible;
                        // txtnumbercondition edits this same list, so element replacements there
                        // also change Data.NumberCondition.
                        if (Data.NumberCondition == null) Data.NumberCondition = new sydetro.Type.HwCommList<LibrarySolution.NumberTranser>(null);
                        txtnumbercondition.RemoveValueType = RemoveValueType;
                        // By the time this runs, the sub-control has already written the new entry
                        // into Data. Setting element index back to Before hands listeners the
                        // state from before that one edit.
                        txtnumbercondition.DataChangedEvent = (LibrarySolution.NumberTranser Before, int index) =>
                        {
                            LibrarySolution.BoolConditionList newdata = new LibrarySolution.BoolConditionList();
                            newdata = sydetro.iasm.Convert.CopyHwCommStruct(Data);
                            newdata.NumberCondition[index] = Before;
                            FireEventPropertyChanged(newdata);
                        };
                        // Operator editing is limited to the W, X, Y and 변수 device areas.
                        txtnumbercondition.Load(PData, Data.NumberCondition, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.W영역, LibrarySolution.DeviceCodeArea.X영역, LibrarySolution.DeviceCodeArea.Y영역, LibrarySolution.DeviceCodeArea.변수영역 });
                        break;
                }
            };
            // Assigned after EventTextChanged is wired, so any change notification caused by this
            // value reaches the handler above.
            txtexTransType.Text = Data.TransType.ToInteger().ToString();

            #region 설정
            MultiBitCountCreate();
            #endregion
        }
        /// <summary>
        /// Set by BoolTypeNameChange and read only in Load.
        /// </summary>
        private bool isTypeNameChange = false;
        private LibrarySolution.TranslateType ChangeType;
        private string ChangeName;

        public void BoolTypeNameChange(LibrarySolution.TranslateType m_ChangeType, string m_ChangeName)
        {
            this.isTypeNameChange = true;
            this.ChangeType = m_ChangeType;
            this.ChangeName = m_ChangeName;
        }

        /// <summary>
        /// MultiBit 갯수 UI와 Address의 실시간 관계 설정 해주는 함수
        /// </summary>
        private void MultiBitCountCreate()
        {
            txtbitnumber.NumberArea = BitNumberNumberArea;
            txtbitnumber.EventTextChanged = (e) =>
                    {
                        int value = e.Text.ToInteger();
                        // The range check happens before the IsLoaded guard. Setting the initial
                        // text during Load is therefore ignored when it already equals
                        // Data.BitNumber.
                        if (value != Data.BitNumber)
                        {
                            if (!this.IsLoaded) return;

                            LibrarySolution.BoolConditionList newdata = new LibrarySolution.BoolConditionList();
                            newdata = sydetro.iasm.Convert.CopyHwCommStruct(Data);
                            // BitNumber is updated before MultiBitDataCheck, which resizes
                            // MultiBitaddress to the new count. Listeners are told only after both
                            // steps.
                            Data.BitNumber = value;
                            MultiBitDataCheck();
                            FireEventPropertyChanged(newdata);
                        }
                    };
            txtbitnumber.Text = Data.BitNumber.ToString();
            // Also run directly, because setting the text may match BitNumber and never start the
            // resize.
            MultiBitDataCheck();
        }

        /// <summary>
        /// BitNumber와 MultiBitaddress 데이타 체크하는 함수
        /// </summary>
        private void MultiBitDataCheck()
        {
            // Grows or shrinks MultiBitaddress at its end until it has BitNumber entries. For
            // example, BitNumber 5 with 3 entries adds 2 empty entries of type None, and BitNumber
            // 1 with 4 entries removes the last 3.
            if (Data.MultiBitaddress.Count != Data.BitNumber)
            {
                int count = Data.BitNumber - Data.MultiBitaddress.Count;
                if (count != 0)
                {
                    if (count > 0)
                    {
                        for (int i = 0; i < Math.Abs(count); i++)
                        {
                            LibrarySolution.MultiBitInfo newinfo = new LibrarySolution.MultiBitInfo();
                            newinfo.Address = new LibrarySolution.AddressData();
                            newinfo.Address.Device = new LibrarySolution.DeviceAddress();
                            newinfo.Address.AddressType = LibrarySolution.AddressTargetType.None;
                            Data.MultiBitaddress.Add(newinfo);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Math.Abs(count); i++)
                        {
                            // Stops removing at an empty list. A negative BitNumber such as -2
                            // with 3 entries therefore removes 3 and stops.
                            if (Data.MultiBitaddress.Count == 0) break;
                            Data.MultiBitaddress.RemoveAt(Data.MultiBitaddress.Count - 1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 설정 버튼 클릭시 실행 하게 되는 이벤트
        /// </summary>
        private void btnset_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            LibrarySolution.BoolConditionList newdata = new LibrarySolution.BoolConditionList();
            newdata = sydetro.iasm.Convert.CopyHwCommStruct(Data);

            // The dialog gets Data.MultiBitaddress itself. Only isAnd is copied back here, and
            // listeners are told only when the dialog returns true.
            FrmMultibit Frm = new FrmMultibit(PData, Data.MultiBitaddress, Data.isAnd);
            if (Frm.ShowDialog() == true)
            {
                Data.isAnd = Frm.isAnd;
                FireEventPropertyChanged(newdata);
            }
        }

        /// <summary>
        /// 주소 입력 UserControl 생성
        /// </summary>
        private void CreateDevice()
        {
            UserAddress ControlUC = new UserAddress();
            txtexAddress.CreateCustomControl(ControlUC);
            // Listeners hear from this handler only when DeviceAddressCompare reports Before and
            // After as different and the control is loaded. They receive the current data with
            // BitAddress set back to Before.
            ControlUC.EventPropertytwoChanged = (LibrarySolution.AddressData Before, LibrarySolution.AddressData After) =>
            {
                if (!LibrarySolution.AddressFunc.DeviceAddressCompare(Before, After, true))
                {
                    if (!this.IsLoaded) return;

                    LibrarySolution.BoolConditionList newdata = new LibrarySolution.BoolConditionList();
                    newdata = sydetro.iasm.Convert.CopyHwCommStruct(Data);
                    newdata.BitAddress = Before;
                    FireEventPropertyChanged(newdata);
                }
            };
            // Bit addresses are limited to the 흐름존 device area.
            ControlUC.Load(PData, Data.BitAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.흐름존 }, false);
        }
    }
}
