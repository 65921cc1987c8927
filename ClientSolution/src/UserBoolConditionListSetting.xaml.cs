/*
 * Edits a BoolConditionList through a type selector and three panels: one bit address, a multi-bit
 * count with a dialog that sets the addresses, and a list of word conditions. Load fixes which
 * translate types are offered and can rename one of them. It then wires the selector so that each
 * choice writes Data.TransType, shows the matching panel and loads that panel's editor with the
 * shared ProjectData. BoolTypeNameChange and BitNumberNumberArea only take effect if set before
 * Load.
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
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// UserBoolConditionListSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserBoolConditionListSetting : UserControl
    {
        BoolConditionList Data;
        ProjectData PData;

        /// <summary>
        /// Passed to the bit-count box as its NumberArea at the end of Load, so a caller must
        /// replace it before Load for it to apply.
        /// </summary>
        public double[] BitNumberNumberArea = new double[2] { 0, 8 };

        public UserBoolConditionListSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handed to the word-condition editor as AddItem each time WordCondition is chosen.
        /// </summary>
        public AddressExtend WordAreaDefaultData = null;
        /// <summary>
        /// Keeps references to both objects, so edits made in the panels go straight into _Data.
        /// RemoveValueType is captured by the selector handler and is only used when WordCondition
        /// is chosen.
        /// </summary>
        public void Load(ProjectData m_Pdata, BoolConditionList _Data, List<TranslateType> AddTransType = null, List<NumberValueType> RemoveValueType = null)
        {
            Data = _Data;
            PData = m_Pdata;
            List<sydetro.Type.NameValue> TransTypeListData = new List<sydetro.Type.NameValue>();

            //표시될 Type을 재한한다.
            //AddTransType 없으면 Default = All Translate Type
            if (AddTransType == null)
            {
                TransTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TranslateType));
            }
            else
            {
                foreach (sydetro.Type.NameValue CheckData in COMMCODEINFO.GetCommCodeListNameValue(typeof(TranslateType)))
                {
                    // Each entry's Value holds the enum's integer, so it is cast back to
                    // TranslateType to test membership.
                    if (AddTransType.Contains((TranslateType)CheckData.Value.ToInteger()))
                        TransTypeListData.Add(CheckData);
                }
            }

            // _lamp, _st 타입 별로 Bit의 Title을 다르게 보여줘야 할때
            if (isTypeNameChange)
            {
                // Only the first entry whose value matches ChangeType is renamed, in place on the
                // entry already in the list.
                foreach (sydetro.Type.NameValue Data in TransTypeListData)
                {
                    if (Data.Value.ToString() == ChangeType.ToInteger().ToString())
                    {
                        Data.Name = ChangeName;
                        break;
                    }
                }
            }

            // Attached before Text is set below, so the handler is in place when the stored type
            // is put into the selector.
            txtexTransType.EventTextChanged = (e) =>
                {
                    Data.TransType = (TranslateType)e.Text.ToInteger();
                    switch (Data.TransType)
                    {
                        case TranslateType.BitOn:
                            grbit.Visibility = System.Windows.Visibility.Visible;
                            grmultibit.Visibility = System.Windows.Visibility.Collapsed;
                            grnumber.Visibility = System.Windows.Visibility.Collapsed;
                            // The bit address editor is loaded once only, even if the user
                            // switches between BitOn and BitOff. If a type is never chosen, no
                            // empty BitAddress is created for it.
                            if (!isCreateBitUiAddress)
                            {
                                CreateDevice();
                                isCreateBitUiAddress = true;
                            }
                            break;
                        case TranslateType.BitOff:
                            grbit.Visibility = System.Windows.Visibility.Visible;
                            grmultibit.Visibility = System.Windows.Visibility.Collapsed;
                            grnumber.Visibility = System.Windows.Visibility.Collapsed;
                            if (!isCreateBitUiAddress)
                            {
                                CreateDevice();
                                isCreateBitUiAddress = true;
                            }
                            break;
                        case TranslateType.MultiBit:
                            grbit.Visibility = System.Windows.Visibility.Collapsed;
                            grmultibit.Visibility = System.Windows.Visibility.Visible;
                            grnumber.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case TranslateType.WordCondition:
                            grbit.Visibility = System.Windows.Visibility.Collapsed;
                            grmultibit.Visibility = System.Windows.Visibility.Collapsed;
                            grnumber.Visibility = System.Windows.Visibility.Visible;
                            // A missing list is created empty and kept on Data, so the word editor
                            // always has a list to edit.
                            if (Data.NumberCondition == null)
                                Data.NumberCondition = new HwCommList<NumberTranser>();

                            txtnumbercondition.RemoveValueType = RemoveValueType;
                            txtnumbercondition.AddItem = WordAreaDefaultData;
                            txtnumbercondition.Load(
                                PData,
                                Data.NumberCondition,
                                new List<DeviceCodeArea>() { 
                                DeviceCodeArea.StaWord,
                                DeviceCodeArea.EtcWord,
                                DeviceCodeArea.BlockWord,
                                DeviceCodeArea.LocalWord
                            });
                            break;
                    }
                };
            txtexTransType.ListData = TransTypeListData;
            txtexTransType.Text = Data.TransType.ToInteger().ToString();

            MultiBitCountCreate();
        }

        /// <summary>
        /// Wires the bit-count box so that it resizes Data.MultiBitaddress to the entered count.
        /// Blank entries are appended, and surplus entries are removed from the end, so the entries
        /// kept at the front are untouched. For example, with 3 addresses and a count of 5,
        /// intValue is 2 and two blank entries are added; with 4 addresses and a count of 1, the
        /// last three are removed.
        /// </summary>
        void MultiBitCountCreate()
        {
            txtbitnumber.NumberArea = BitNumberNumberArea;
            txtbitnumber.EventTextChanged = (e) =>
            {
                Data.BitNumber = e.Text.ToInteger();

                int intValue = Data.BitNumber - Data.MultiBitaddress.Count;

                if (intValue != 0)
                {
                    if (intValue > 0)
                    {
                        for (int i = 0; i < Math.Abs(intValue); i++)
                        {
                            // This local Data shadows the field inside the loop, which is why the
                            // list is reached through this.Data.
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
                            // Stops once the list is empty, so a negative count cannot remove more
                            // entries than exist.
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
            };
            txtbitnumber.Text = Data.BitNumber.ToString();           
        }

        private void btnset_Click(object sender, MouseButtonEventArgs e)
        {
            // The dialog gets the live address list and the current isAnd flag; Owner ties it to
            // the window holding this control.
            FrmMultibit p = new FrmMultibit(PData, Data.MultiBitaddress, Data.isAnd);
            p.Owner = Window.GetWindow(this);
            // On a true result only isAnd is copied back; any other result replaces
            // Data.MultiBitaddress with the dialog's Data, cast to the list type.
            if (p.ShowDialog() == true)
            {
                Data.isAnd = p.isAnd;
            }
            else
            {
                Data.MultiBitaddress = (HwCommList<MultiBitInfo>)p.Data;
            }
        }

        /// <summary>
        /// Set after the first CreateDevice call and never cleared, so later BitOn or BitOff
        /// choices reuse the editor loaded then.
        /// </summary>
        bool isCreateBitUiAddress = false;
        /// <summary>
        /// Creates BitAddress with no target type when it is missing, then loads the bit editor on
        /// it, limited to the EtcBit area.
        /// </summary>
        void CreateDevice()
        {
            if (Data.BitAddress == null)
            {
                Data.BitAddress = new LibrarySolution.AddressData();
                Data.BitAddress.AddressType = LibrarySolution.AddressTargetType.None;
            }

            txtbitaddress.Load(PData, Data.BitAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.EtcBit }, false);
        }

        bool isTypeNameChange = false;
        TranslateType ChangeType;
        string ChangeName;
        /// <summary>
        /// Only stores the type and its new display name; Load is what applies them, so this must
        /// be called first.
        /// </summary>
        public void BoolTypeNameChange(TranslateType m_ChangeType, string m_ChangeName)
        {
            isTypeNameChange = true;
            ChangeType = m_ChangeType;
            ChangeName = m_ChangeName;
        }

    }
}
