/*
 * Dialog for choosing character display and data settings and applying them to a given list of
 * shapes on a drawing panel. Load must run before OK: it fills CharData from the saved
 * configuration, or from new defaults when parts are null, and hands that data to the embedded
 * character-setting control. OK applies CharData to the shapes, stores the checkbox state and,
 * only when the box is checked, the settings, then saves the configuration.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LibrarySolution;
using sydetro;
using GraphicDrawingPannelLibrary;
namespace ClientSolution
{
    /// <summary>
    /// FrmMultiText.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmMultiText : DXWindow
    {
        private ProjectData Pdata = null;
        private ScreenData Scdata = null;
        private MainDraw Drawpannel = null;
        private List<ShapeEx> Datas = null;
        private ShapeEx CurShapeEx = null;
        /// <summary>
        /// Resolved once, when the window is constructed, from the application's registered main
        /// window.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private Dictionary<Int32, GraphicsCommStruct> DicGraphicsCommStruct = new Dictionary<Int32, GraphicsCommStruct>();
        private CharSetting CharData = null;
        public FrmMultiText()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, ScreenData m_Scdata, MainDraw m_Drawpannel, List<ShapeEx> m_Datas)
        {
            Pdata = m_Pdata;
            Scdata = m_Scdata;
            Drawpannel = m_Drawpannel;
            Datas = m_Datas;
            CharData = iasm.Convert.CopyHwCommStruct<CharSetting>(main.CONFIG.MultiTextCharData);
            this.chkConfig.IsChecked = main.CONFIG.MultiTextConfigSave;
            // Fills each missing level so that userchar.Load and the later TextChange call receive
            // non-null Display and Data objects.
            if(CharData == null) CharData = new CharSetting();
            if(CharData.Data == null) CharData.Data = new CharData();
            if(CharData.Display == null) CharData.Display = new CharDisplay();
            // The control gets the same Display and Data objects that OK later passes to
            // TextChange.
            userchar.Load(Pdata, CharData.Display, CharData.Data, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, false);
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            this.btnokay.Focusable = true;
            this.Cursor = System.Windows.Input.Cursors.AppStarting;
            Drawpannel.TextChange(Datas, CharData);
            // The checkbox state is stored whether checked or not, and SaveConfig runs in both
            // cases.
            main.CONFIG.MultiTextConfigSave = this.chkConfig.IsChecked == true ? true : false;
            if (this.chkConfig.IsChecked == true)
            {
                main.CONFIG.MultiTextCharData = CharData;
            }
            main.SaveConfig(false);
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Cancel leaves the shapes and the configuration untouched.
            this.DialogResult = false;
            this.Close();
        }
    }
}
