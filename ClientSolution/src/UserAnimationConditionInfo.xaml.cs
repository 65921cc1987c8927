/*
 * Edits one AnimationConditionInfo of a ProjectData. A device-type picker chooses between a bit
 * address and a word condition, and the word condition in turn chooses a direct address or an
 * operator expression. Load wires change handlers that write each choice back into the condition,
 * switch panels and create missing sub-objects before handing them to nested editors. The operator
 * expression is edited in a dialog opened by btndetail_Click, and its text summary comes from
 * OperFunc.RefreshOper.
 */
using System.Collections.Generic;
using System.Linq;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using sydetro;
using sydetro.Type;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Input;
using System.Collections;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Shell;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Linq;

namespace ClientSolution
{
    /// <summary>
    /// UserAnimationConditionInfo.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserAnimationConditionInfo : UserControl
    {
        private MainWindow main = (MainWindow) LibrarySolution.PROJECTDEFINE.ClientMain;

        public SortedList<string, object> TagLists = null;

        private AnimationConditionInfo Data;
        private ProjectData PData;

        /// <summary>
        /// Picker entries built from the AnimationConditionAddressType enum; SETDEVICETYPES may
        /// reshape them through a ref call.
        /// </summary>
        List<NameValue> DeviceList = COMMCODEINFO.GetCommCodeListNameValue(typeof(AnimationConditionAddressType));

        List<NameValue> WordDirect = COMMCODEINFO.GetCommCodeListNameValue(typeof(AnimationConditionWordType));            

        public UserAnimationConditionInfo()
        {       
            InitializeComponent();         
        }

        public void Load(ProjectData m_PData,AnimationConditionInfo m_Data)
        {       
            PData = m_PData;
            Data = m_Data;

            DeviceType.ListData = DeviceList;
            // The picker text carries the enum's integer value, which is cast back and stored
            // before the panels are switched.
            DeviceType.EventTextChanged = (e) =>            
            {
                Data.DeviceType = (AnimationConditionAddressType)e.Text.ToInteger();

                switch (Data.DeviceType)
                {
                    case AnimationConditionAddressType.BitAddress:
                        grbit.Visibility = Visibility.Visible;
                        grword.Visibility = Visibility.Hidden;
                        Word_Condition.Visibility = Visibility.Collapsed;
                        // A bit address is created only on first use, starting as a plain address
                        // target, so an existing one keeps its settings.
                        if (Data.Bit_Address == null)
                        {
                            Data.Bit_Address = new AddressData();
                            Data.Bit_Address.AddressType = AddressTargetType.Address;
                        }
                        // Reloaded on every switch to BitAddress and limited to the Bit device
                        // area.
                        Bit_Address.Load(PData, Data.Bit_Address, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
                        break;
                    // The word case loads no editor itself; the Word_Condition handler fills the
                    // word panel.
                    case AnimationConditionAddressType.WordAddress:
                        grbit.Visibility = Visibility.Hidden;
                        grword.Visibility = Visibility.Visible;
                        Word_Condition.Visibility = Visibility.Visible;
                        break;
                }

            };          

            // The handler is attached first, so if assigning Text raises EventTextChanged the
            // panels follow the stored type; a value matching neither case leaves visibility
            // untouched.
            DeviceType.Text = Data.DeviceType.ToInteger().ToString();

            Word_Condition.ListData = WordDirect;
            Word_Condition.EventTextChanged = (e) =>
            {                              

                Data.Word_Condition = (AnimationConditionWordType)e.Text.ToInteger();

                switch (Data.Word_Condition)
                {
                    case AnimationConditionWordType.DirectAddress:
                        Word_DirectAddress.Visibility = Visibility.Visible;
                        Word_InDirectAddress.Visibility = Visibility.Collapsed;
                        if (Data.Word_DirectAddress == null)
                            Data.Word_DirectAddress = new AddressData();
                        // Direct word addresses may use the Word, L, R or Z areas, the same set
                        // btndetail_Click gives the operator dialog.
                        Word_DirectAddress.Load(PData, Data.Word_DirectAddress, new List<DeviceCodeArea> { DeviceCodeArea.Word, DeviceCodeArea.L, DeviceCodeArea.R, DeviceCodeArea.Z }, false);
                        break;
                    case AnimationConditionWordType.InDirectAddress:                       
                        Word_DirectAddress.Visibility = Visibility.Collapsed;
                        Word_InDirectAddress.Visibility = Visibility.Visible;
                        // A newly created expression leaves the summary label as it is; an
                        // existing one has its summary rebuilt.
                        if (Data.Word_InDirectAddress == null)
                        {
                            Data.Word_InDirectAddress = new NumberTranser();
                        }
                        else
                        {
                            this.txtexopershow.Content = OperFunc.RefreshOper(PData, Data.Word_InDirectAddress);
                        }
                        break;
                }
            };

            Word_Condition.Text = Data.Word_Condition.ToInteger().ToString();
        }

        /// <summary>
        /// Edits the stored indirect expression with constants as the only value type; the summary
        /// label is rebuilt only when ShowDialog returns true, not on false or null.
        /// </summary>
        private void btndetail_Click(object sender, MouseButtonEventArgs e)
        {
            FrmOperatorSetting dlg = new FrmOperatorSetting();

            dlg.Load(PData, Data.Word_InDirectAddress, new List<DeviceCodeArea> { DeviceCodeArea.Word, DeviceCodeArea.L, DeviceCodeArea.R, DeviceCodeArea.Z }, new List<NumberValueType> { NumberValueType.constant });
            bool? Result = dlg.ShowDialog();
            if (Result == true)
            {
                this.txtexopershow.Content = OperFunc.RefreshOper(PData, Data.Word_InDirectAddress);
            }
        }

        public string[] TagKeys {  
            get { return TagLists.Keys.ToArray(); }
        }

        /// <summary>
        /// For an existing key the entry is removed and re-added only with a non-null value, so
        /// SetTag("k", null) deletes "k"; for an absent key the same call stores a null entry.
        /// </summary>
        public void SetTag(string Key,object Data)
        {
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();

            if (this.TagLists == null) return;

            if (this.TagLists.ContainsKey(Key))
            { 
                this.TagLists.Remove(Key);
                if (Data != null)
                {
                    this.TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (this.TagLists == null) return;
                this.TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// A key that ToTrim leaves empty and a missing key both give null, as does a stored null,
        /// so the three cannot be told apart.
        /// </summary>
        public object GetTag(string Key) {
            if (Key.ToTrim() == "") return null;
            else
            {
                object objret = null;

                if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
                if (this.TagLists == null) return objret;
                else
                {
                    if (this.TagLists.ContainsKey(Key))  objret = this.TagLists[Key];
                    return objret;
                }
            }
        }

        /// <summary>
        /// Empty string for a blank key, a missing key or a stored null; otherwise the value's
        /// ToString.
        /// </summary>
        public string GetTagString(string Key) {
            if (Key.ToTrim() == "") return "";
            else
            {
                object temp = GetTag(Key);
                if (temp == null) return "";
                else return temp.ToString();
            }
        }

        #region // Reference

        /// <summary>
        /// Null input is ignored and exceptions are swallowed. If RefTrans_Enum replaces
        /// DeviceList, the picker sees the new list only when this runs before Load, which copies
        /// the field into ListData.
        /// </summary>
        public void SETDEVICETYPES(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref DeviceList);
                ReferenceFileFunc.LayoutControl(DeviceType, data);
               
            }
            catch { }
        }

        /// <summary>
        /// Same as SETDEVICETYPES, for the word-condition picker and WordDirect.
        /// </summary>
        public void SETDIRECTTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref WordDirect);
                ReferenceFileFunc.LayoutControl(Word_Condition, data);

            }
            catch { }
        }

        #endregion


    }
}
