/*
 * Dialog for choosing a number for a screen. Edits are written straight into the caller's
 * ScreenData.ScreenNo. OK closes only when the number is nonzero and no screen of the same Type in
 * the project already uses it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using sydetro.Wpf.Tool.UI;
using System.Windows;

namespace ClientSolution
{
    public partial class FrmScreenNoSelect : DXWindow
    {

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        private ProjectData Pdata;
        private ScreenData ScData;

        public FrmScreenNoSelect()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, ScreenData  m_ScData)
        {
            Pdata = m_Pdata;
            ScData = m_ScData;
            // The range starts at 0 even though OK rejects 0, so the box accepts 0 while typing.
            txtexNo.NumberArea = new double[] { 0, int.MaxValue};
            // Writes go directly to the caller's ScreenData, and Cancel does not undo them.
            txtexNo.EventTextChanged = e => 
            {
                ScData.ScreenNo = e.Text.ToInteger();
            };
            txtexNo.Text = ScData.ScreenNo.ToString();
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (ScData.ScreenNo == 0)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2237", "화면번호가 올바르지 않습니다."));
                return;
            }

            // Duplicates are checked only among screens of the same Type. For example, a type A
            // screen numbered 5 does not block a type B screen numbered 5.
            List<ScreenData> filterScreen = Pdata.AllScreens.FindAll(Data => Data.Type == ScData.Type);

            if (filterScreen.Count != 0)
            {
                if (filterScreen.Exists(data => data.ScreenNo == ScData.ScreenNo))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2238", "같은 화면 번호가 존재합니다."));
                    return;
                }
            }

            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
