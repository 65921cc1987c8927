/*
 * Edits the operator condition, foreground and background colors and blink setting of a
 * GraphicNumberDisplayConditions. Load sets Data to the result of CopyHwCommStruct on the passed
 * object, gives it a default Condition or Blink where these are null, and then wires the
 * sub-editors and color boxes. Each edit writes into Data and then passes the whole of Data to
 * EventPropertyChanged. OK or Enter closes with DialogResult true, but only once
 * userOper.isCheckedErrorOper passes; Cancel or Escape closes with false.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.ServiceModel;
using System.ServiceModel.Channels;

using sydetro.Type;
using sydetro.Wpf.Tool;
using LibrarySolution;
using sydetro;
using System.Windows.Forms;


using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;

using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Bars;

namespace ClientSolution
{
    /// <summary>
    /// FrmOperatorCharSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmOperatorCharSetting : DXWindow
    {

        /// <summary>
        /// Passes the current Data object to the subscriber, and does nothing when no handler is
        /// assigned.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }
        public Action<GraphicNumberDisplayConditions> EventPropertyChanged;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public GraphicNumberDisplayConditions Data = new GraphicNumberDisplayConditions();

        public FrmOperatorCharSetting()
        {
            InitializeComponent();
        }

        public void Load(ProjectData Pdata, GraphicNumberDisplayConditions _Data, List<DeviceCodeArea> Type)
        {
            // Data is set before the defaults below, so the sub-editors and color handlers all
            // work on this object and not on _Data.
            Data = _Data.CopyHwCommStruct<GraphicNumberDisplayConditions>();

            // A null Condition is replaced with a new NumberTranser, so that userOper.Load below
            // gets an object to edit.
            if (Data.Condition == null)
                Data.Condition = new NumberTranser();

            userOper.Load(Pdata, Data.Condition, Type);
            userOper.EventPropertyChanged = (e) =>
            {
                FireEventPropertyChanged();
            };

            txtexForeColor.EventTextChanged = (e) =>
            {
                // The box text is parsed as an ARGB string into Data.Forecolor, and just below,
                // Data.Forecolor is turned back into text to fill the box.
                Data.Forecolor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            txtexForeColor.Text = Data.Forecolor.ToSystemColorTransMediaColor();

            txtexBackColor.EventTextChanged = (e) =>
            {
                Data.Backcolor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            txtexBackColor.Text = Data.Backcolor.ToSystemColorTransMediaColor();


            if (Data.Blink == null)
                Data.Blink = new BlinkSetting();

            userBlink.Load(Data.Blink);
            userBlink.EventPropertyChanged = (e) =>
            {
                FireEventPropertyChanged();
            };
            
        }

        /// <summary>
        /// If the operator editor's check fails, the window stays open and no DialogResult is set.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (!userOper.isCheckedErrorOper())
                return;

            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            // Enter repeats the OK path and Escape repeats the Cancel path, and base.OnKeyUp still
            // runs afterwards in both cases.
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                if (!userOper.isCheckedErrorOper())
                    return;
                this.DialogResult = true;
                this.Close();
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.DialogResult = false;
                this.Close();
            }
            base.OnKeyUp(e);
        }
    }
}
