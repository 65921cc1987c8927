/*
 * Shows a two-entry CharSetting list as two single-item editors: entry 0 in UserON and entry 1 in
 * UserOFF, both given the same AdditemText list. A change from either child raises
 * EventPropertyChanged with the full list. After a Yes/No prompt, each copy handler overwrites one
 * entry with a CopyHwCommStruct copy of the other. It then rebuilds the receiving editor with
 * SETCharList and raises the event. Pdata, Datas and AdditemText are set only by Load, which must
 * run before the copy handlers.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// UserDoubleCharSetting.xaml에 대한 상호 작용 논리
    /// - Parent - left
    /// - Parent - right
    /// </summary>
    public partial class UserDoubleCharSetting : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Subscribers receive the whole two-entry list, not the single entry that changed.
        /// </summary>
        public Action<List<CharSetting>> EventPropertyChanged = null;

        ProjectData Pdata;
        List<CharSetting> Datas;
        List<CharDataType> AdditemText;

        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Datas);
        }

        public UserDoubleCharSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// m_Datas needs at least two entries. m_AdditemText is shared by both editors and is
        /// reused whenever an editor is rebuilt after a copy.
        /// </summary>
        public void Load(ProjectData m_Pdata, List<CharSetting> m_Datas, List<CharDataType> m_AdditemText)
        {
            this.Pdata = m_Pdata;
            this.Datas = m_Datas;
            this.AdditemText = m_AdditemText;
            UserON.SETCharList(Pdata, new List<CharSetting>() { this.Datas[0] }, AdditemText);
            UserON.EventPropertyChanged = (e) =>
            {
                FireEventPropertyChanged();
            };

            UserOFF.SETCharList(Pdata, new List<CharSetting>() { this.Datas[1] }, AdditemText);
            UserOFF.EventPropertyChanged = (e) =>
            {
                FireEventPropertyChanged();
            };
        }

        private void btnoffcopy_Click(object sender, MouseButtonEventArgs e)
        {
            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0853", "OFF에 복사 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Slot 1 receives a new object, so the OFF editor is rebuilt around it; otherwise
                // it would keep the instance passed in by Load.
                this.Datas[1] = sydetro.iasm.Convert.CopyHwCommStruct<CharSetting>(this.Datas[0]);
                UserOFF.SETCharList(Pdata, new List<CharSetting>() { this.Datas[1] }, AdditemText);
                UserOFF.EventPropertyChanged = (ex) =>
                {
                    FireEventPropertyChanged();
                };
                // Raised here because the copy is made by this control, not reported by either
                // child.
                FireEventPropertyChanged();
            }
        }

        private void btnoncopy_Click(object sender, MouseButtonEventArgs e)
        {
            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0854", "ON에 복사 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // This mirrors the OFF copy: slot 0 becomes a copy of slot 1, and the ON editor is
                // rebuilt with the same AdditemText.
                this.Datas[0] = sydetro.iasm.Convert.CopyHwCommStruct<CharSetting>(this.Datas[1]);
                UserON.SETCharList(Pdata, new List<CharSetting>() { this.Datas[0] }, AdditemText);
                UserON.EventPropertyChanged = (ex) =>
                {
                    FireEventPropertyChanged();
                };
                FireEventPropertyChanged();
            }
        }
    }
}
