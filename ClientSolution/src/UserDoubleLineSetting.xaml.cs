/*
 * Edits a two-entry list of line settings as an ON/OFF pair, showing the first entry in UserON and
 * the second in UserOFF, each wrapped in its own one-item list. Edits in either child are passed
 * upward through EventPropertyChanged together with the whole pair. After a Yes confirmation, the
 * copy buttons replace one entry with a copy of the other, rebind the target child and notify.
 * Load must run before either button, because both index Datas.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using sydetro.Type;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserDoubleLineSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserDoubleLineSetting : UserControl
    {
        public UserDoubleLineSetting()
        {
            this.InitializeComponent();
        }

        LibrarySolution.ProjectData Pdata = null;
        HwCommList<LibrarySolution.LineSetting> Datas = null;
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Receives the full two-entry list, not just the changed entry, whenever either child
        /// reports a change or a copy completes.
        /// </summary>
        public Action<HwCommList<LibrarySolution.LineSetting>> EventPropertyChanged = null;
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Datas);
        }

        /// <summary>
        /// m_Datas needs at least two entries: index 0 is the ON setting and index 1 the OFF
        /// setting.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, HwCommList<LibrarySolution.LineSetting> m_Datas)
        {
            Pdata = m_Pdata;
            Datas = m_Datas;
            UserON.IsUseLineShow = true;
            // The child gets a new one-item list holding the same entry object, so its edits land
            // in Datas[0].
            UserON.SETLineList(new HwCommList<LibrarySolution.LineSetting>() { Datas[0] }, Pdata);
            UserON.EventPropertyChanged = (e) =>
            {
                FireEventPropertyChanged();
            };
            UserOFF.IsUseLineShow = true;
            UserOFF.SETLineList(new HwCommList<LibrarySolution.LineSetting>() { Datas[1] }, Pdata);
            UserOFF.EventPropertyChanged = (e) =>
            {
                FireEventPropertyChanged();
            };
        }

        private void btnoffcopy_Click(object sender, MouseButtonEventArgs e)
        {
            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0853", "OFF에 복사 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Replaces the OFF slot with a new object, so UserOFF must be rebound, because its
                // list still holds the old entry.
                Datas[1] = Datas[0].CopyHwCommStruct<LibrarySolution.LineSetting>();

                UserOFF.SETLineList(new HwCommList<LibrarySolution.LineSetting>() { Datas[1] }, Pdata);
                // The handler is set again after rebinding, and the change is then raised once for
                // the copy itself.
                UserOFF.EventPropertyChanged = (ex) =>
                {
                    FireEventPropertyChanged();
                };
                FireEventPropertyChanged();
            }
        }

        private void btnoncopy_Click(object sender, MouseButtonEventArgs e)
        {
            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0854", "ON에 복사 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Mirrors the OFF copy: the ON slot gets a copy of OFF, and UserON is rebound to
                // the new object.
                Datas[0] = Datas[1].CopyHwCommStruct<LibrarySolution.LineSetting>();

                UserON.SETLineList(new HwCommList<LibrarySolution.LineSetting>() { Datas[0] }, Pdata);
                UserON.EventPropertyChanged = (ex) =>
                {
                    FireEventPropertyChanged();
                };
                FireEventPropertyChanged();
            }
        }
    }
}
