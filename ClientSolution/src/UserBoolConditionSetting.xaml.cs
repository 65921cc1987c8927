/*
 * Edits one BoolCondition. A type selector shows either a bit address editor, a multi-bit count
 * with a dialog, or a single word condition, and EventPropertyChanged is raised after each type or
 * count change. Load cuts the offered types down twice: first by the optional AddTransType list,
 * then by RefTransTypeListData, which SET_LAMPCONDITION_TRANSTYPE can update from reference data
 * and which must therefore be set before Load. BoolTypeNameChange works on the list already
 * loaded, so it belongs after Load. A copy button, shown through isBaseCopy, passes the current
 * bit address to whoever handles EventAddressCopy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LibrarySolution;
using sydetro;

namespace ClientSolution
{
    /// <summary>
    /// UserBoolConditionSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserBoolConditionSetting : UserControl
    {
        BoolCondition Data;
        ProjectData Pdata;

        /// <summary>
        /// Raises EventPropertyChanged with 0 as its argument; nothing happens when no handler is
        /// set.
        /// </summary>
        public void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(0);
        }
        public Action<int> EventPropertyChanged = null;
        

        /// <summary>
        /// Starts with all translate types, so the filter in Load passes everything until
        /// SET_LAMPCONDITION_TRANSTYPE updates this list.
        /// </summary>
        List<sydetro.Type.NameValue> RefTransTypeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.TranslateType));
        public UserBoolConditionSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps references to both objects, so edits made in the panels go straight into _Data.
        /// </summary>
        public void Load(ProjectData m_Pdata, BoolCondition _Data, List<TranslateType> AddTransType = null)
        {
            Data = _Data;
            Pdata = m_Pdata;
            List<sydetro.Type.NameValue> TransTypeListData = new List<sydetro.Type.NameValue>();

            //표시될 Type을 재한한다.
            //AddTransType 없으면 Default = All Translate Type
            if (AddTransType != null)
            {
                foreach (sydetro.Type.NameValue CheckData in COMMCODEINFO.GetCommCodeListNameValue(typeof(TranslateType)))
                {
                    if (AddTransType.Contains((TranslateType)CheckData.Value.ToInteger()))
                        TransTypeListData.Add(CheckData);
                }
            }else{ TransTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TranslateType));  }

            //Reference 파일에 Trans Type이 정의되었다면 filter한다.
            if (RefTransTypeListData.Count > 0)
            {
                // Drops every type not found in the reference list, comparing integer values; when
                // the reference list is empty, the check above skips this and nothing is removed.
                // After a removal, i is stepped back so the entry that slid into place is checked
                // too. For example, with BitOn, BitOff and MultiBit offered and only BitOn in the
                // reference list, BitOff is removed at index 1, and i returns to 0 and reaches 1
                // again. MultiBit is then removed, which leaves BitOn alone.
                for (int i = 0; i < TransTypeListData.Count; i++)
                {
                    if (!RefTransTypeListData.Exists(CheckData => CheckData.Value.ToInteger() == TransTypeListData[i].Value.ToInteger()))
                    {
                        TransTypeListData.RemoveAt(i);
                        i--;
                    }
                }
            }

            //trans Type
            txtexTransType.ListData = TransTypeListData;
            txtexTransType.EventTextChanged = (e) =>
                {
                    // Any choice, even one outside the four handled types, stores the type and
                    // fires EventPropertyChanged; an unhandled type leaves the panels as they
                    // were.
                    Data.TransType = (TranslateType)e.Text.ToInteger();
                    switch (Data.TransType)
                    {
                        case TranslateType.BitOn:
                            grbit.Visibility = System.Windows.Visibility.Visible;
                            grmultibit.Visibility = System.Windows.Visibility.Collapsed;
                            grnumber.Visibility = System.Windows.Visibility.Collapsed;
                            btnLampBaseCopy.IsEnabled = true;
                            // Unlike the list panel, the address editor is reloaded every time
                            // BitOn or BitOff is chosen. A missing BitAddress is created first,
                            // with no target type.
                            if ( Data.BitAddress == null)
                            {
                                Data.BitAddress = new LibrarySolution.AddressData();
                                Data.BitAddress.AddressType = LibrarySolution.AddressTargetType.None;
                            }

                            txtbitaddress.Load(Pdata, Data.BitAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.EtcBit }, false);
                            break;
                        case TranslateType.BitOff:
                            grbit.Visibility = System.Windows.Visibility.Visible;
                            grmultibit.Visibility = System.Windows.Visibility.Collapsed;
                            grnumber.Visibility = System.Windows.Visibility.Collapsed;
                            btnLampBaseCopy.IsEnabled = true;
                            if (Data.BitAddress == null)
                            {
                                Data.BitAddress = new LibrarySolution.AddressData();
                                Data.BitAddress.AddressType = LibrarySolution.AddressTargetType.None;
                            }

                            txtbitaddress.Load(Pdata, Data.BitAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.EtcBit }, false);
                            break;
                        case TranslateType.MultiBit:
                            grbit.Visibility = System.Windows.Visibility.Collapsed;
                            grmultibit.Visibility = System.Windows.Visibility.Visible;
                            grnumber.Visibility = System.Windows.Visibility.Collapsed;
                            btnLampBaseCopy.IsEnabled = false;
                            break;
                        case TranslateType.WordCondition:
                            grbit.Visibility = System.Windows.Visibility.Collapsed;
                            grmultibit.Visibility = System.Windows.Visibility.Collapsed;
                            grnumber.Visibility = System.Windows.Visibility.Visible;
                            btnLampBaseCopy.IsEnabled = false;
                            // Here NumberCondition is a single NumberTranser, not a list, and it
                            // is created empty when missing. RemoveValueType is read at this
                            // point, so it must be set before WordCondition is chosen.
                            if (Data.NumberCondition == null)
                                Data.NumberCondition = new NumberTranser();

                            txtnumbercondition.Load(
                                Pdata,
                                Data.NumberCondition,
                                new List<DeviceCodeArea>() { 
                                    DeviceCodeArea.StaWord,
                                    DeviceCodeArea.EtcWord,
                                    DeviceCodeArea.BlockWord,
                                    DeviceCodeArea.LocalWord
                                }, RemoveValueType);
                            break;
                    }
                    FireEventPropertyChanged();
                };
            // Set after the handler is attached, so the stored type goes into the selector with
            // the handler in place.
            txtexTransType.Text = Data.TransType.ToInteger().ToString();

            txtbitnumber.NumberArea = new double[2] { 0, 8 };
            txtbitnumber.EventTextChanged = (e) =>
                {
                    // Reads the box's own Text rather than the event argument, then resizes
                    // Data.MultiBitaddress to match. Blank entries are appended, or surplus ones
                    // are removed from the end; for example, a count of 2 with 5 addresses removes
                    // the last three.
                    Data.BitNumber = txtbitnumber.Text.ToInteger();

                    int intValue = Data.BitNumber - Data.MultiBitaddress.Count;

                    if (intValue != 0)
                    {
                        if (intValue > 0)
                        {
                            for (int i = 0; i < Math.Abs(intValue) ; i++)
                            {
                                MultiBitInfo Data = new MultiBitInfo();
                                Data.Address = new AddressData();
                                Data.Address.Device = new DeviceAddress();
                                Data.Address.AddressType = AddressTargetType.None;
                                this.Data.MultiBitaddress.Add(Data);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < Math.Abs(intValue); i++)
                            {
                                // Stops once the list is empty, so a negative count cannot remove
                                // past the start.
                                if (this.Data.MultiBitaddress.Count == 0)
                                {
                                    break;
                                }
                                this.Data.MultiBitaddress.RemoveAt(this.Data.MultiBitaddress.Count - 1);
                            }
                        }
                    }
                    else
                    {
                        //변경없다.
                    }
                    // Fires even when the count matched the list and nothing was changed.
                    FireEventPropertyChanged();
                };
            txtbitnumber.Text = Data.BitNumber.ToString();  
        }
        List<NumberValueType> _RemoveValueType = null;
        public List<NumberValueType> RemoveValueType 
        {
            get { return _RemoveValueType; }
            set { _RemoveValueType = value; } 
        }

        /// <summary>
        /// Renames the first entry in the selector's current list whose value matches ChangeType,
        /// so it only has an effect after Load has filled that list.
        /// </summary>
        public void BoolTypeNameChange(TranslateType ChangeType, string ChangeName)
        {
            List<sydetro.Type.NameValue> TransTypeListData = txtexTransType.ListData;
            foreach (sydetro.Type.NameValue Data in TransTypeListData)
            {
                if (Data.Value.ToString() == ChangeType.ToInteger().ToString())
                {
                    Data.Name = ChangeName;
                    break;
                }
            }

            txtexTransType.ListData = TransTypeListData;
            // Data here is the field again; the selector is set back to the stored type after its
            // list is reassigned.
            txtexTransType.Text = ((int)Data.TransType).ToString();
        }

        private void btnset_Click(object sender, MouseButtonEventArgs e)
        {
            // The dialog edits the live address list; isAnd is copied back only on a true result.
            FrmMultibit p = new FrmMultibit(Pdata, Data.MultiBitaddress , Data.isAnd);
            if (p.ShowDialog() == true)
            {
                Data.isAnd = p.isAnd;
            }
        }

        /// <summary>
        /// Updates RefTransTypeListData through RefTrans_Enum, passed by ref, and applies
        /// LayoutControl to the selector; the list only affects the next Load. A null argument does
        /// nothing, and any exception from either call is caught and discarded.
        /// </summary>
        public void SET_LAMPCONDITION_TRANSTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref RefTransTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexTransType, data);
            }catch(Exception ex) { }
        }


        /// <summary>
        /// 주소 복사 시 다이얼로그 뜨게 하기 위해.
        /// </summary>
        public Action<AddressData> EventAddressCopy = null;

        bool _isBaseCopy = false;
        /// <summary>
        /// Shows or collapses the copy button. Its enabled state is set separately: it is enabled
        /// only for the BitOn and BitOff types.
        /// </summary>
        public bool isBaseCopy
        {
            get { return _isBaseCopy; }
            set
            {
                _isBaseCopy = value;
                if (_isBaseCopy)
                    btnLampBaseCopy.Visibility = System.Windows.Visibility.Visible;
                else
                    btnLampBaseCopy.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Hands addr to EventAddressCopy; nothing happens when no handler is set.
        /// </summary>
        public void FireEventAddressCopy(AddressData addr)
        {
            if (EventAddressCopy != null) EventAddressCopy(addr);
        }

        private void btnLampBaseCopy_Click(object sender, MouseButtonEventArgs e)
        {
            // Choosing BitOn or BitOff, the only types that enable this button, creates BitAddress
            // before enabling it.
            FireEventAddressCopy(Data.BitAddress);
        }

    }
}
