/*
 * A dialog that edits one GraphicWordMegConditions object. Load hands parts of Data to child
 * editors (condition operator, fore and back color text boxes, blink settings) and hooks each
 * editor's change callback. Each callback writes its value into Data and raises
 * EventPropertyChanged. Load must run before the dialog is shown. OK closes with DialogResult true
 * only after userOper validates.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Data.SqlClient;
using sydetro;
using sydetro.Wpf.Tool;
using LibrarySolution;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using System.Data.OleDb;
using DevExpress.Xpf.Core;
using Microsoft.Win32;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicWordContition.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicWordContition : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Raised with Data after each change from any child editor. FireEventPropertyChanged does
        /// nothing when no handler is attached.
        /// </summary>
        public Action<GraphicWordMegConditions> EventPropertyChanged;
        void FireEventPropertyChanged() { if (EventPropertyChanged != null) EventPropertyChanged(Data); }

        public GraphicWordMegConditions Data;
        GraphicWordMeg Mdata;
        ProjectData Pdata;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public FrmGraphicWordContition()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata,GraphicWordMeg m_data, GraphicWordMegConditions _Data, List<DeviceCodeArea> Type)
        {
            Mdata = m_data;
            Pdata = m_Pdata;
            Data = _Data;
            userOper.Load(Pdata,Data.Condition, Type, null);
            userOper.EventPropertyChanged = new Action<NumberTranser>((NumberTranser e) =>
            {
                FireEventPropertyChanged();
            });
            // The color boxes hold ARGB text. Each edit is parsed back into a color on Data, and
            // the current color is converted to text for display.
            txtexForeColor.EventTextChanged = new Action<TextBoxEx>((TextBoxEx e) =>
            {
                Data.ForeColor = sydetro.ExtensionDrawing.ToStringARGBToColor(e.Text);
                FireEventPropertyChanged();
            });
            txtexForeColor.Text = Data.ForeColor.ToSystemColorTransMediaColor();
            txtexBackColor.EventTextChanged = new Action<TextBoxEx>((TextBoxEx e) =>
              {
                  Data.BackColor = sydetro.ExtensionDrawing.ToStringARGBToColor(e.Text);
                  FireEventPropertyChanged();
              });
            txtexBackColor.Text = Data.BackColor.ToSystemColorTransMediaColor();

            // Blink is created here when it is missing, so userBlink always has an object to edit.
            if (Data.Blink == null) Data.Blink = new BlinkSetting();
            userBlink.Load(Data.Blink);
            userBlink.EventPropertyChanged = new Action<BlinkSetting>((BlinkSetting e) =>
                {
                    FireEventPropertyChanged();
                });
        }
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // If userOper reports an invalid operator setting, the dialog stays open.
            if (!userOper.isCheckedErrorOper()) return;
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Cancel only sets the result; it does not undo edits the handlers have already
            // written into Data.
            this.DialogResult = false;
            this.Close();
        }
    }
}
