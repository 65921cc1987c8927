/*
 * Dialog that edits a single FillSetting through the userFill control. Load snapshots the setting
 * and passes it to the control as a one-element list. OK closes with true, and cancel restores the
 * snapshot before closing. Enter and Escape act as OK and cancel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using sydetro.Type;
using sydetro;
using sydetro.Wpf.Tool.UI;
using GraphicDrawingPannelLibrary;
using LibrarySolution;


namespace ClientSolution
{
    /// <summary>
    /// FrmFillPatternSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmFillPatternSetting {

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;


        ProjectData PData = null;

        /// <summary>
        /// The setting being edited; cancel restores it from the snapshot taken in Load.
        /// </summary>
        FillSetting Data = null;

        public FrmFillPatternSetting() {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData,FillSetting m_Data) {
            PData = m_PData;
            Data = m_Data;

            //기존 data 보관
            Data.SaveTempData();

            userFill.EventPropertyChanged = (e) => {
            };


            // Wraps the one setting in a list because LoadArray takes a collection.
            userFill.LoadArray(PData, new HwCommList<FillSetting>() { m_Data });
        }

        /// <summary>
        /// 확인
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 닫기
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e) {
            Data.SaveTempRestore();
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Calls the button handlers with null arguments, which they do not read.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e) {
            if (e.Key == Key.Return) {
                btnokay_Click(null, null);
            }
            else if (e.Key == Key.Escape) {
                btncancel_Click(null, null);
            }

            base.OnKeyUp(e);
        }

        
    }
}
