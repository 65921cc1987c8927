/*
 * Edits four integer key-window IDs (decimal, hex, ASCII and real) held in a KeyWindowSetting.
 * Load must run first: it stores the setting and project, limits each text box to 0..int.MaxValue,
 * hooks a text-change handler that writes the parsed number back into the setting, and shows the
 * current value. Each find button checks that the project has a Key-type screen, then opens
 * FrmWindowsSelect filtered to Key screens and puts the chosen ScreenID into the matching text
 * box. The SET_PROJECT_KEYSCREEN_* methods apply ReferenceStruct layout data to the group, text
 * box and button of each key; null data is ignored and exceptions are swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LibrarySolution;
using PROJECTDEFINE = LibrarySolution.PROJECTDEFINE;
using sydetro;
using sydetro.Type;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserProjectKeySetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProjectKeySetting : UserControl
    {
        /// <summary>
        /// Both stay null until Load runs, and the handlers and click methods dereference them, so
        /// clicks before Load would throw.
        /// </summary>
        private KeyWindowSetting Data = null;
        private ProjectData PData = null;
        /// <summary>
        /// The cast runs when the control is constructed: a null ClientMain gives null, but an
        /// object that is not a MainWindow throws InvalidCastException.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        public UserProjectKeySetting()
        {
            InitializeComponent();
        }

        public void Load(KeyWindowSetting m_Data, ProjectData m_PData)
        {
            this.Data = m_Data;
            this.PData = m_PData;

            // Two-element lower/upper bound pair; the upper bound equals int.MaxValue.
            KeyDec.NumberArea = new double[] { 0, 2147483647 };

            // The handler is assigned before Text is set, so the setting is written back only
            // through this delegate, whether the change comes from typing or from a dialog result.
            KeyDec.EventTextChanged = delegate (sydetro.Wpf.Tool.UI.TextBoxEx e)
            {
                this.Data.KeyDec = e.Text.ToInteger();
            };
            // Shows the value already stored in the setting.
            KeyDec.Text = Data.KeyDec.ToString();

            KeyHex.NumberArea = new double[] { 0, 2147483647 };

            KeyHex.EventTextChanged = delegate (sydetro.Wpf.Tool.UI.TextBoxEx e)
            {
                this.Data.KeyHex = e.Text.ToInteger();
            };
            KeyHex.Text = Data.KeyHex.ToString();

            KeyAscii.NumberArea = new double[] { 0, 2147483647 };

            KeyAscii.EventTextChanged = delegate (sydetro.Wpf.Tool.UI.TextBoxEx e)
            {
                this.Data.KeyAscii = e.Text.ToInteger();
            };
            KeyAscii.Text = Data.KeyAscii.ToString();

            KeyReal.NumberArea = new double[] { 0, 2147483647 };

            KeyReal.EventTextChanged = delegate (sydetro.Wpf.Tool.UI.TextBoxEx e)
            {
                this.Data.KeyReal = e.Text.ToInteger();
            };
            KeyReal.Text = Data.KeyReal.ToString();
        }

        private void btnKeyDec_Click(object sender, MouseButtonEventArgs e)
        {
            // Stops before any dialog opens when the project has no Key screen; isCheckKeyWindows
            // has already shown the message.
            if (!isCheckKeyWindows()) return;

            FrmWindowsSelect frmWindowsSelect = new FrmWindowsSelect();
            // The owner makes the dialog modal to the window that hosts this control.
            frmWindowsSelect.Owner = Window.GetWindow(this);
            // Passes the current ID so the dialog can start from it, and restricts the choice to
            // ScreenType.Key.
            frmWindowsSelect.Load(this.PData, this.Data.KeyDec, new List<ScreenType> { ScreenType.Key }, null);

            // ShowDialog returns a nullable bool, so a false or null result leaves the text box
            // unchanged.
            if (frmWindowsSelect.ShowDialog() == true)
                KeyDec.Text = frmWindowsSelect.ScreenID.ToString();
        }

        private void btnKeyHex_Click(object sender, MouseButtonEventArgs e)
        {
            if (!isCheckKeyWindows()) return;

            FrmWindowsSelect frmWindowsSelect = new FrmWindowsSelect();

            frmWindowsSelect.Owner = Window.GetWindow(this);
            // Same flow as the decimal button, but for KeyHex.
            frmWindowsSelect.Load(this.PData, this.Data.KeyHex, new List<ScreenType> { ScreenType.Key }, null);

            if (frmWindowsSelect.ShowDialog() == true)
                KeyHex.Text = frmWindowsSelect.ScreenID.ToString();
        }

        private void btnKeyAscii_Click(object sender, MouseButtonEventArgs e)
        {
            if (!isCheckKeyWindows()) return;

            FrmWindowsSelect frmWindowsSelect = new FrmWindowsSelect();

            frmWindowsSelect.Owner = Window.GetWindow(this);
            // Same flow, but for KeyAscii.
            frmWindowsSelect.Load(this.PData, this.Data.KeyAscii, new List<ScreenType> { ScreenType.Key }, null);

            if (frmWindowsSelect.ShowDialog() == true)
                KeyAscii.Text = frmWindowsSelect.ScreenID.ToString();

        }

        private void btnKeyReal_Click(object sender, MouseButtonEventArgs e)
        {
            if (!isCheckKeyWindows()) return;

            FrmWindowsSelect frmWindowsSelect = new FrmWindowsSelect();
            frmWindowsSelect.Owner = Window.GetWindow(this);
            // Same flow, but for KeyReal.
            frmWindowsSelect.Load(this.PData, this.Data.KeyReal, new List<ScreenType> { ScreenType.Key }, null);

            if (frmWindowsSelect.ShowDialog() == true)
                KeyReal.Text = frmWindowsSelect.ScreenID.ToString();
        }

        private bool isCheckKeyWindows()
        {
            bool isCheck = false;
            
            // An empty screen list is handled on its own.
            if (this.PData.AllScreens.Count == 0)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1745", "키 윈도우가 존재 하지 않습니다."));

                isCheck = false;
            }
            else if  (this.PData.AllScreens.Where(CompareData => CompareData.Type == ScreenType.Key).Count() == 0)
            { 
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1745", "키 윈도우가 존재 하지 않습니다."));
                isCheck = false;
            }
            else
            {
                isCheck = true;
            }

            
            // The result is true only when at least one screen has Type == ScreenType.Key.
            return isCheck;
        }
    


        //ReferenceFile

        public void SET_PROJECT_KEYSCREEN_KEYDEC_GROUP(ReferenceStruct data)
        {
            // Any failure while applying the layout is caught and ignored, so a bad reference
            // entry leaves the control as it was without reporting anything.
            try
            {
                // Null reference data means there is nothing to apply.
                if (data == null) return;

                // Applies the layout to the decimal group box.
                ReferenceFileFunc.LayoutControl(grKeyDec, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYDEC_KEY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the layout to the decimal text box itself.
                ReferenceFileFunc.LayoutControl(KeyDec, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYDEC_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the layout to the decimal find button.
                ReferenceFileFunc.LayoutControl(btnKeyDec, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYHEX_GROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The hex methods follow the same null check and silent-catch pattern.
                ReferenceFileFunc.LayoutControl(grKeyHex, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYHEX_KEY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(KeyHex, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYHEX_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnKeyHex, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_KEYSCREEN_KEYASCII_GROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The ASCII group, text box and button use the same pattern.
                ReferenceFileFunc.LayoutControl(grKeyAscii, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYASCII_KEY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(KeyAscii, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYASCII_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnKeyAscii, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_KEYSCREEN_KEYREAL_GROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The real-key group, text box and button use the same pattern.
                ReferenceFileFunc.LayoutControl(grKeyReal, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYREAL_KEY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(KeyReal, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_KEYSCREEN_KEYREAL_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The last of the twelve setters, one for each of the three controls of each of
                // the four keys.
                ReferenceFileFunc.LayoutControl(btnKeyReal, data);
            }
            catch
            { }
        }
    }
}
