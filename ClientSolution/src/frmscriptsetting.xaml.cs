/*
 * Edits a GlobalScriptSetting in a dialog: the script to run, its edge type and device, and a list
 * of trigger conditions of bit, word-compare, word-change or schedule type. The constructor builds
 * the date and time choice lists and makes the window its own DataContext. Load must then be
 * called with the project and the setting. It seeds a default bit condition when none exist,
 * builds the editable setting and condition list, and wires the script-ID and edge-type text
 * boxes. Each row's editor control is loaded from its own Loaded event. OK checks the addresses of
 * every condition and only then writes the edited fields and conditions back into the passed
 * setting.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;
using DevExpress.Mvvm;
using LibrarySolution;
using System.Collections.ObjectModel;

namespace ClientSolution
{
    /// <summary>
    /// FrmScirptSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmScirptSetting : DevExpress.Xpf.Core.DXWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Notifies the XAML bindings, which resolve against this window because it is its own
        /// DataContext.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Setting built in Load from Data. OK writes its CondOper, TimeOut, DelayTime, Period and
        /// MaxRunCount back into Data.
        /// </summary>
        GlobalScriptSetting globalScriptSetting;
        public GlobalScriptSetting GlobalScriptSetting
        {
            get { return globalScriptSetting; }
            set
            {
                globalScriptSetting = value;
                RaisePropertyChanged("GlobalScriptSetting");
            }
        }
        /// <summary>
        /// Row chosen in the condition list; DelScriptCondition removes this row.
        /// </summary>
        ScriptCondition selectedScriptCondition;
        public ScriptCondition SelectedScriptCondition
        {
            get
            {
                return selectedScriptCondition;
            }
            set
            {
                selectedScriptCondition = value;
                RaisePropertyChanged("SelectedScriptCondition");
            }
        }
        public DelegateCommand AddScriptConditionCommand { get; private set; }
        public DelegateCommand DelScriptConditionCommand { get; private set; }

        /// <summary>
        /// Rows shown and edited. Load replaces the whole collection, and this property raises no
        /// notice itself, so Load raises it by hand.
        /// </summary>
        public ObservableCollection<ScriptCondition> ScriptConditionList { get; set; } = new ObservableCollection<ScriptCondition>();
        /// <summary>
        /// Project used to load and check addresses. It is set by Load, which must run before any
        /// editor Loaded event or OK.
        /// </summary>
        public ProjectData ProjectData;
        /// <summary>
        /// The setting passed to Load. OK writes into it, and so do the two text-box handlers.
        /// </summary>
        public GlobalScriptSetting Data;
        public List<EnumItem> Years { get; set; } = new List<EnumItem>();
        public List<EnumItem> Months { get; set; } = new List<EnumItem>();
        public List<EnumItem> Days { get; set; } = new List<EnumItem>();
        public List<EnumItem> Hours { get; set; } = new List<EnumItem>();
        public List<EnumItem> Minutes { get; set; } = new List<EnumItem>();
        public List<EnumItem> Seconds { get; set; } = new List<EnumItem>();
        public FrmScirptSetting()
        {
            InitializeComponent();
            AddScriptConditionCommand = new DelegateCommand(AddScriptCondition);
            DelScriptConditionCommand = new DelegateCommand(DelScriptCondition);
            // Year, month and day lists start with an Every entry valued -1; hours, minutes and
            // seconds have no such entry.
            Years.Add(new EnumItem() { Text = "Every", Value = (short)-1 });
            Months.Add(new EnumItem() { Text = "Every", Value = (short)-1 });
            Days.Add(new EnumItem() { Text = "Every", Value = (short)-1 });
            // Twenty years starting from the current one: if the current year is Y, the values are
            // Y through Y+19.
            for (short i = 0; i < 20; i++)
            {
                int v = DateTime.Now.Year + i;
                Years.Add(new EnumItem() { Text = v.ToString(), Value = (short)v });
            }
            // Months 1 to 12, then days 1 to 31; days are not limited by month here.
            for (short i = 1; i <= 12; i++)
            {



                Months.Add(new EnumItem() { Text = i.ToString(), Value = i }
                    
                );
            }
            for (short i = 1; i <= 31; i++)
            {
                Days.Add(new EnumItem() { Text = i.ToString(), Value = i }
                );
            }
            // Hours 0 to 23. Minutes and seconds share one loop because both run 0 to 59.
            for (short i = 0; i <= 23; i++)
            {
                Hours.Add(new EnumItem() { Text = i.ToString(), Value = i }
                );
            }
            for (short i = 0; i <= 59; i++)
            {
                Minutes.Add(new EnumItem() { Text = i.ToString(), Value = i }
                );
                Seconds.Add(new EnumItem() { Text = i.ToString(), Value = i }
                 );
            }
            // Bindings resolve only after this line, by which time the lists are filled and the
            // commands exist.
            this.DataContext = this;
        }
        public void Load(ProjectData Pdata, GlobalScriptSetting m_Data)
        {
            ProjectData = Pdata;
            Data = m_Data;
            // A null or empty condition list gets one bit condition seeded from the setting's
            // Device and EdgeType, so the dialog always starts with at least one row.
            if (Data.Conditions == null)
            {
                Data.Conditions = new HwCommList<ScriptCondition>();
            }
            if (Data.Conditions.Count == 0)
            {
                // All four sub-condition objects are created up front, so each row editor has an
                // object to bind to whichever type is chosen.
                ScriptCondition ss1 = new ScriptCondition();
                ss1.ScriptBitCondition = new ScriptBitCondition();
                ss1.ScriptWordCompareCond = new NumberTranser();
                ss1.ScriptWordChangeCond = new AddressData();
                ss1.ScriptScheduleCondition = new ScriptScheduleCondition();
                ss1.ScriptCondType = ScriptConditionType.ScriptBit;
                ss1.ScriptBitCondition.Device = Data.Device;
                // Maps the edge type onto a bit trigger type; any other EdgeType leaves
                // TriggerType at its default.
                switch (Data.EdgeType)
                {
                    case EdgeTrigger.Off:
                        ss1.ScriptBitCondition.TriggerType = BitTriggerType.OFFCondition;
                        break;
                    case EdgeTrigger.On:
                        ss1.ScriptBitCondition.TriggerType = BitTriggerType.ONCondition;
                        break;
                    case EdgeTrigger.Change:
                        ss1.ScriptBitCondition.TriggerType = BitTriggerType.EdgeCondition;
                        break;
                }
                Data.Conditions.Add(ss1);

            };
            // The rows come from GlobalScriptSetting, which CopyHwCommStruct produces from Data.
            // Its scalar fields reach Data only in OK.
            GlobalScriptSetting = iasm.Convert.CopyHwCommStruct<GlobalScriptSetting>(Data);
            ScriptConditionList = new ObservableCollection<ScriptCondition>(GlobalScriptSetting.Conditions.ToList());
            RaisePropertyChanged("ScriptConditionList");
            // Gives txtaddr a Word-typed address to edit when the setting has none. The box itself
            // only allows the Bit area.
            if (Data.Device == null)
            {
                Data.Device = new AddressData();
                Data.Device.AddressType = AddressTargetType.Word;
            }
            this.txtaddr.Load(Pdata, Data.Device, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
            // The project's scripts; the handler below captures this list.
            List<ScriptData> ScData = Pdata.AllScript.Items;
            this.txtexid.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>(
                delegate (sydetro.Wpf.Tool.UI.TextBoxEx e)
                {
                    // On each text change the text is parsed with ToUInteger and matched against
                    // ScriptID. On a match, Data.ScriptIndex is written at once rather than in OK,
                    // and the script's text is shown; if IDs repeat, the last match wins.
                    IEnumerable<ScriptData> infos = ScData.Where(info => info.ScriptID == e.Text.ToUInteger());
                    if (infos.Count() != 0)
                    {
                        Data.ScriptIndex = e.Text.ToUInteger();
                        foreach (ScriptData info in infos)
                        {
                            txtexscriptText.Text = info.ScriptText;
                        }
                    }
                });
            // Offers scripts as name/ID pairs and preselects the one matching Data.ScriptIndex, or
            // the first one otherwise. With no scripts, txtexid is left untouched.
            if (ScData.Count != 0)
            {
                List<NameValue> ScriptDatas = new List<NameValue>();
                foreach (ScriptData SData in ScData)
                    ScriptDatas.Add(new NameValue(SData.ScriptName, SData.ScriptID.ToString()));
                this.txtexid.ListData = ScriptDatas;
                IEnumerable<NameValue> infos = ScriptDatas.Where(data => data.Value.ToUInteger() == Data.ScriptIndex);
                if (infos.Count() != 0)
                {
                    foreach (NameValue info in infos)
                        txtexid.Text = info.Value;
                }
                else
                {
                    txtexid.Text = ScriptDatas[0].Value;
                }
            }
            else
            {
            }
            // Change is dropped from the edge choices, so only the other edge types can be picked.
            // The break is required because removing from the list inside foreach would make the
            // next enumeration step throw.
            List<NameValue> EdgeTriggers = COMMCODEINFO.GetCommCodeListNameValue(typeof(EdgeTrigger));
            foreach (NameValue info in EdgeTriggers)
            if (info.Value.ToInteger() == ((int)EdgeTrigger.Change).ToInteger())
            {
                EdgeTriggers.Remove(info);
                    break;
            }
            this.txtextype.ListData = EdgeTriggers;
            // The edge type is written to Data immediately on each change, as an integer parsed
            // from the text.
            this.txtextype.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>(
                delegate (sydetro.Wpf.Tool.UI.TextBoxEx e)
                {
                    Data.EdgeType = (EdgeTrigger)e.Text.ToInteger();
                });
            // Shows the current edge type by its numeric value, the same form as the list's Value
            // entries.
            txtextype.Text = ((int)Data.EdgeType).ToString();

        }
        #region Button
        /// <summary>
        /// Checks every row before anything is written. A failure does not stop the loop, and one
        /// ischange flag is passed by ref to every check.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            bool isvalid = true;
            bool ischange = false;
            foreach (var data in ScriptConditionList)
            {
                switch (data.ScriptCondType)
                {
                    // Non and schedule rows have no address to check.
                    case ScriptConditionType.Non:
                        break;
                    case ScriptConditionType.ScriptBit:
                        if (!AddressFunc.InvaildCheckAddressData(ProjectData, data.ScriptBitCondition.Device, ref ischange))
                        {
                            isvalid = false;
                        }
                        break;
                    case ScriptConditionType.ScriptWordCompare:
                        // Word compare checks its main address first. Start, middle and end values
                        // are checked only when their type is Address; constant values are
                        // skipped.
                        if (!AddressFunc.InvaildCheckAddressData(ProjectData, data.ScriptWordCompareCond.AddressInfo.Address, ref ischange))
                        {
                            isvalid = false;
                        }
                        if (data.ScriptWordCompareCond.NumberArea.StartValue.ValueType== NumberValueType.Address)
                        {
                            if (!AddressFunc.InvaildCheckAddressData(ProjectData, data.ScriptWordCompareCond.NumberArea.StartValue.ValueAddress, ref ischange))
                            {
                                isvalid = false;
                            }
                        }
                        if (data.ScriptWordCompareCond.MiddleValue.ValueType== NumberValueType.Address)
                        {
                            if (!AddressFunc.InvaildCheckAddressData(ProjectData, data.ScriptWordCompareCond.MiddleValue.ValueAddress, ref ischange))
                            {
                                isvalid = false;
                            }
                        }
                        if (data.ScriptWordCompareCond.NumberArea.EndValue.ValueType == NumberValueType.Address)
                        {
                            if (!AddressFunc.InvaildCheckAddressData(ProjectData, data.ScriptWordCompareCond.NumberArea.EndValue.ValueAddress, ref ischange))
                            {
                                isvalid = false;
                            }
                        }
                        break;
                    case ScriptConditionType.ScriptWordChanged:
                        if (!AddressFunc.InvaildCheckAddressData(ProjectData, data.ScriptWordChangeCond, ref ischange))
                        {
                            isvalid = false;
                        }
                        break;
                    case ScriptConditionType.ScriptSchedule:
                        break;

                }
            }
            // If any row fails, OK writes nothing and the dialog stays open.
            if (!isvalid)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3063"/*유효한 조건이 아닙니다.*/));
                return;
            }
            if(txtaddr.GetDeviceName.IsNullOrEmpty())
            {
            }
            // Copies the five scalar fields from the edited setting, then replaces Data's
            // conditions with the rows in their current order.
            Data.CondOper = globalScriptSetting.CondOper;
            Data.TimeOut = globalScriptSetting.TimeOut;
            Data.DelayTime = globalScriptSetting.DelayTime;
            Data.Period = globalScriptSetting.Period;
            Data.MaxRunCount = globalScriptSetting.MaxRunCount;
            Data.Conditions.Clear();
            foreach (var info in ScriptConditionList)
            {
                Data.Conditions.Add(info);
                
            }
            DialogResult = true;
            Close();
        }
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        #endregion
        /// <summary>
        /// Enter acts as OK and Escape as Cancel. The handlers never read their arguments, so null
        /// is passed for both.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnokay_Click(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                btncancel_Click(null, null);
            }
            base.OnKeyUp(e);
        }
        /// <summary>
        /// New rows get all four sub-condition objects, like the seeded row in Load, but keep the
        /// default condition type.
        /// </summary>
        public void AddScriptCondition()
        {
            ScriptCondition scriptCondition = new ScriptCondition();
            scriptCondition.ScriptBitCondition = new ScriptBitCondition();
            scriptCondition.ScriptWordCompareCond = new NumberTranser();
            scriptCondition.ScriptWordChangeCond = new AddressData();
            scriptCondition.ScriptScheduleCondition = new ScriptScheduleCondition();
            ScriptConditionList.Add(scriptCondition);
        }
        public void DelScriptCondition()
        {
            // At least one condition always remains: with two rows one can be removed, with one
            // nothing happens. With no row selected, Remove is given null and no row is removed.
            if (ScriptConditionList != null && ScriptConditionList.Count > 1)
            {
                ScriptConditionList.Remove(SelectedScriptCondition);
            }
        }
        /// <summary>
        /// Runs when a row's bit-address editor loads. The row comes from the control's
        /// DataContext, a missing Device is created so the editor has an object to fill, and only
        /// the Bit area is allowed.
        /// </summary>
        private void Bit_Loaded(object sender, RoutedEventArgs e)
        {
            UserAddress uc = e.OriginalSource as UserAddress;
            ScriptCondition data = uc.DataContext as ScriptCondition;
            if (data.ScriptBitCondition.Device == null)
            {
                data.ScriptBitCondition.Device = new AddressData();
            }
            uc.Load(ProjectData, data.ScriptBitCondition.Device, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

        }
        /// <summary>
        /// Word-compare editor: same pattern, allowing the word-bit, word, double-word and real
        /// areas.
        /// </summary>
        private void WordValue_Loaded(object sender, RoutedEventArgs e)
        {
            UserOperatorSetting uc = e.OriginalSource as UserOperatorSetting;
            ScriptCondition data = uc.DataContext as ScriptCondition;
            if (data.ScriptWordCompareCond == null)
            {
                data.ScriptWordCompareCond = new NumberTranser();
            }
            uc.Load(ProjectData, data.ScriptWordCompareCond, new List<DeviceCodeArea>() { DeviceCodeArea.WordBit ,DeviceCodeArea.Word , DeviceCodeArea.DWord , DeviceCodeArea.Real }, null);

        }
        /// <summary>
        /// Word-change editor: same pattern as the bit editor, but with the same word-type areas as
        /// word compare.
        /// </summary>
        private void WordChanged_Loaded(object sender, RoutedEventArgs e)
        {
            UserAddress uc = e.OriginalSource as UserAddress;
            ScriptCondition data = uc.DataContext as ScriptCondition;
            if (data.ScriptWordChangeCond == null)
            {
                data.ScriptWordChangeCond = new AddressData();
            }
            uc.Load(ProjectData, data.ScriptWordChangeCond, new List<DeviceCodeArea>(){ DeviceCodeArea.WordBit ,DeviceCodeArea.Word , DeviceCodeArea.DWord , DeviceCodeArea.Real },false);

        } 
    }
}
