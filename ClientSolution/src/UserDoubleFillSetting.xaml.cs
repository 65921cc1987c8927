/*
 * Edits a two-entry FillSetting list side by side: entry 0 goes to userON and entry 1 to UserOFF,
 * each wrapped in a one-item HwCommList. A change reported by either child raises
 * EventPropertyChanged with the whole list. Each copy handler asks for Yes/No confirmation,
 * replaces one entry with a copy of the other, reloads the receiving child and raises the event.
 * Load must run before the copy handlers, because they read Pdata and Datas.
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
    /// UserDoubleFillSetting.xaml에 대한 상호 작용 논리
    /// - Parent - left
    /// - Parent - right
    /// </summary>
    public partial class UserDoubleFillSetting : UserControl
    {
        /// <summary>
        /// Subscribers receive the full Datas list rather than the single entry that changed, so
        /// they always see both the ON and OFF settings.
        /// </summary>
        public Action<List<FillSetting>> EventPropertyChanged;

        ProjectData Pdata;
        List<FillSetting> Datas;
        public void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Datas);
        }

        public UserDoubleFillSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// m_Datas must hold at least two entries. The list reference is stored as given, so the
        /// copy handlers replace entries in the caller's own list.
        /// </summary>
        public void Load(ProjectData m_Pdata, List<FillSetting> m_Datas)
        {
            this.Pdata = m_Pdata;
            this.Datas = m_Datas;
            userON.LoadArray(Pdata, new HwCommList<FillSetting>((HwCommStruct)null) { Datas[0] });
            userON.EventPropertyChanged = (e) =>
            {
                FireEventPropertyChanged();
            };

            UserOFF.LoadArray(Pdata, new HwCommList<FillSetting>((HwCommStruct)null) { Datas[1] });
            UserOFF.EventPropertyChanged = (e) =>
            {
                FireEventPropertyChanged();
            };
        }

        private void btnoffcopy_Click(object sender, MouseButtonEventArgs e)
        {
            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0853", "OFF에 복사 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Slot 1 receives a new object, so the OFF editor is reloaded with it; otherwise
                // it would still hold the old instance passed in by Load.
                this.Datas[1] = sydetro.iasm.Convert.CopyHwCommStruct<FillSetting>(this.Datas[0]);
                UserOFF.LoadArray(Pdata, new HwCommList<FillSetting>((HwCommStruct)null) { this.Datas[1] });
                UserOFF.EventPropertyChanged = (ex) =>
                {
                    FireEventPropertyChanged();
                };
                // Raised here because the copy happens outside either child editor, so neither
                // child reports it.
                FireEventPropertyChanged();
            }
        }

        private void btnoncopy_Click(object sender, MouseButtonEventArgs e)
        {
            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0854", "ON에 복사 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // This mirrors the OFF copy: slot 0 receives a copy of slot 1, and the ON editor
                // is reloaded with the new instance.
                this.Datas[0] = sydetro.iasm.Convert.CopyHwCommStruct<FillSetting>(this.Datas[1]);
                userON.LoadArray(Pdata, new HwCommList<FillSetting>((HwCommStruct)null) { this.Datas[0] });
                userON.EventPropertyChanged = (ex) =>
                {
                    FireEventPropertyChanged();
                };
                FireEventPropertyChanged();
            }
        }
    }
}
