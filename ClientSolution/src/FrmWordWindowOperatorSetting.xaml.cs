/*
 * Edits a WordWindowsConditionInfo that belongs to the caller. Its Condition is edited through the
 * operator editor, and its ScreenID through a text box or a screen picker. Load takes a snapshot
 * of the object with SaveTempData, and Cancel rolls it back with SaveTempRestore. OK closes with
 * DialogResult true only after the operator check passes and both ScreenFunc checks for WORD
 * screens pass.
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
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmWordWindowOperatorSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmWordWindowOperatorSetting : DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        ProjectData Pdata;
        public LibrarySolution.WordWindowsConditionInfo Data = new WordWindowsConditionInfo();

        public FrmWordWindowOperatorSetting()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, WordWindowsConditionInfo _Data, List<DeviceCodeArea> Type)
        {
            Pdata = m_Pdata;
            Data = _Data;

            Data.SaveTempData();
            txtexoper.Load(Pdata, Data.Condition, Type);

            txtexScreenID.EventTextChanged = (e) =>
            {
                // Each text change is converted with ToInteger, so Data.ScreenID follows the box
                // as the user types.
                Data.ScreenID = e.Text.ToInteger();
            };
            txtexScreenID.Text = Data.ScreenID.ToString();
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (!txtexoper.isCheckedErrorOper())
                return;

            // Both checks pass ScreenType.WORD to ScreenFunc and show the same message when they
            // fail; the second check also takes Data.ScreenID.
            if (!ScreenFunc.ScreenExist(Pdata, ScreenType.WORD))
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1023", "윈도우 화면이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            
            if (!ScreenFunc.ScreenNoExist(Pdata, Data.ScreenID, ScreenType.WORD))
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1023", "윈도우 화면이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            this.DialogResult = true;
            this.Close();

        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Puts back the state saved by SaveTempData in Load, and then closes with DialogResult
            // false.
            Data.SaveTempRestore();

            this.DialogResult = false;
            this.Close();
        }

        private void btnReset_Click(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnScreenIdSearch_Click(object sender, MouseButtonEventArgs e)
        {
            // The same WORD-screen check as OK is made here, so the picker is not opened when it
            // fails.
            if (!ScreenFunc.ScreenExist(Pdata, ScreenType.WORD))
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1023", "윈도우 화면이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            FrmWindowsSelect form = new FrmWindowsSelect();
            form.Owner = Window.GetWindow(this);

            // The picker starts with the current ScreenID and is limited to WORD screens. Its
            // result is written into the text box, not straight into Data.ScreenID.
            form.Load(Pdata, Data.ScreenID, new List<ScreenType>() { ScreenType.WORD });
            if (form.ShowDialog() == true)
                txtexScreenID.Text = form.ScreenID.ToString();
        }
    }
}
