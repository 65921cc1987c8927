/*
 * A WPF user control that edits a GraphicWordMeg object in the form passed to Load. Load connects
 * three input fields: an address field restricted to four device areas, a state counter field
 * limited to a numeric range, and a message selection field filled from a code list. Changing the
 * selection writes it back to Data and turns the form's state menu on or off. State counter edits
 * are not stored in Data here; they go out through EventStateConterChanged. The SET_ methods apply
 * reference data to a field's layout, range or choices.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Wpf;
using sydetro.Type;
using sydetro.Wpf.Tool;
using LibrarySolution;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicWordMeg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicWordMeg : UserControl
    {
        #region >>> Define >>>
        /// <summary>
        /// Subscribers get the state counter as an integer each time its text changes.
        /// </summary>
        public Action<int> EventStateConterChanged;
        private void FireEventStateConterChanged(int cnt)
        {
            if (EventStateConterChanged != null)
                EventStateConterChanged(cnt);
        }

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private GraphicWordMeg Data = null;
        private FrmGraphicWordMeg FrmData = null;
        private List<NameValue> DataTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
        /// <summary>
        /// Default lower and upper bounds for the state counter, 0 to 255, given to the input field
        /// in Load.
        /// </summary>
        double[] StateCounter = new double[] { 0, 255 };
        private List<NameValue> MegSelectedListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(WordMessageSelected));
        #endregion

        #region >>> Window >>>
        public UserGraphicWordMeg()
        {
            InitializeComponent();
            this.Unloaded += new RoutedEventHandler(UserNumberTransListSetting_Unloaded);
        }
        private void UserNumberTransListSetting_Unloaded(object sender, RoutedEventArgs e)
        {
            // Releases the edited object when the control is unloaded; the selection handler reads
            // Data, so Load must run again before it is used.
            Data = null;
        }
        public void Load(ProjectData Pdata, GraphicWordMeg _Data, FrmGraphicWordMeg _FrmData)
        {
            
            Data = _Data;
            FrmData = _FrmData;

            txtexNumberAddress.LoadWordLamp(
                Pdata, Data,
                new List<DeviceCodeArea>() { DeviceCodeArea.DataW, DeviceCodeArea.AuxW, DeviceCodeArea.AuxB, DeviceCodeArea.ExtendW }, null, false);
            
            txtexStateCounter.NumberArea = StateCounter;
            txtexStateCounter.EventTextChanged = (e) =>
            {
                FireEventStateConterChanged(e.Text.ToInteger());
            };
            txtexStateCounter.Text = this.Data.StateCounter.ToString();

            txtexMegSelected.ListData = MegSelectedListData;
            txtexMegSelected.EventTextChanged = (e) =>
            {
                // The field text holds the enum's integer code, so the text "1" becomes the member
                // whose value is 1.
                Data.MegSelected = (WordMessageSelected)e.Text.ToInteger();
                // Only NORMAL and PARAM change Menu_State; any other value leaves it as it was.
                switch (Data.MegSelected)
                {
                    case WordMessageSelected.NORMAL:
                        FrmData.Menu_State.IsEnabled = false;
                        break;
                    case WordMessageSelected.PARAM:
                        FrmData.Menu_State.IsEnabled = true;
                        break;
                }
                // The last item of the first menu's panel follows Menu_State, and this step is
                // skipped when Child is not a StackPanel.
                StackPanel menu = FrmData.Menu1.Child as StackPanel;
                if (menu != null)
                    menu.Children[menu.Children.Count - 1].IsEnabled = FrmData.Menu_State.IsEnabled;
            };
            txtexMegSelected.Text = Data.MegSelected.ToInteger().ToString();
            
        }

        #endregion

        #region >>> TransferFunc >>>

        public void SET_GRAPHICWORDMEG_DATATYPE(ReferenceStruct data)
        {
            txtexNumberAddress.SET_AddressNumberDataType(data);
        }
        public void SET_GRAPHICWORDMEG_STATECOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // Reference data can replace the counter range; null data returns early, and any
                // exception is caught, so the range and layout stay as they were.
                StateCounter = ReferenceFileFunc.RefTarns_Range(data, this.StateCounter);
                ReferenceFileFunc.LayoutControl(txtexStateCounter, data);
            }
            catch { }
        }
        public void SET_GRAPHICWORDMEG_MEGSELECTED(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // The selection list is passed by ref, so reference data can change the choices
                // offered by txtexMegSelected.
                ReferenceFileFunc.RefTrans_Enum(data, ref MegSelectedListData);
                ReferenceFileFunc.LayoutControl(txtexMegSelected, data);
            }
            catch { }
        }

        #endregion
    }
}
