/*
 * Binds a checkbox text control to the "IsDownTiming" entry of a GraphicsCommStruct: Load stores
 * the struct, attaches a handler that writes each edit back as a bool, and then displays the
 * current value.
 */
using System.Windows;
using System.Windows.Controls;
using LibrarySolution;
using sydetro.Wpf.Tool;
using sydetro;
using Microsoft.Win32;

namespace ClientSolution
{
    /// <summary>
    /// UserSwitchKey.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserSwitchKey : UserControl
    {
        /// <summary>
        /// Taken from PROJECTDEFINE.ClientMain when the control is constructed.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        GraphicsCommStruct Data;

        public UserSwitchKey()
        {
            InitializeComponent();
        }
        #region 생성자 NEW

        public void Load(GraphicsCommStruct m_Data)
        {
            this.Data = m_Data;
            txtCheck.EventTextChanged = e =>
            {
                Data["IsDownTiming"] = e.Text.ToBool();
            };
            txtCheck.Text = Data["IsDownTiming"].ToString();

        }
        #endregion
    }
}
