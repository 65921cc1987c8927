/*
 * Lets the user tick one or more logging indexes from the project's logging items, refusing any
 * index already present in the entries handed to Load. Load must run first: it stores those
 * entries and fills ALLDATA, which the list shows and which the check handler and OK button both
 * read. On OK the ticked indexes go into the public Keys list and the dialog closes with
 * DialogResult true, while Cancel closes it with false.
 */
#pragma warning disable CS1591
namespace ClientSolution
{
    using DevExpress.Xpf.Core;
    using sydetro;
    using sydetro.Type;
    using LibrarySolution;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
using static sydetro.iasm;
    
    
    /// <summary>
    /// FrmGraphicLoggingDistribution_MulitCopy.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicLoggingDistribution_MulitCopy : DXWindow
    {
        private MainWindow main = ((MainWindow)(PROJECTDEFINE.ClientMain));
        
        private ProjectData Pdata;
        
        /// <summary>
        /// One entry per logging item, in LoggingIndex order; Value holds the index as text, and
        /// both the duplicate check and btnokay_Click convert it back to an integer.
        /// </summary>
        private List<NameValue> ALLDATA = new List<NameValue>();
        
        /// <summary>
        /// Filled by btnokay_Click with the ticked indexes and read by the caller once the dialog
        /// returns true; it is only appended to, never cleared.
        /// </summary>
        public List<int> Keys = new List<int>();
        
        /// <summary>
        /// The existing entries passed to Load, kept as object and cast back to a list in
        /// CheckBox_Checked, so Load must run before any box is ticked.
        /// </summary>
        private object Data;

        public FrmGraphicLoggingDistribution_MulitCopy()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, List<GraphicLoggingDistributionInfo> m_Data)
        {
            Pdata = m_Pdata;
            Data = m_Data;
            this.lst.ItemsSource = ALLDATA;
            foreach (LoggingItem item in ((from Check in Pdata.Logging.LogItems
             orderby Check.LoggingIndex
             select Check)))
            {
                ALLDATA.Add(new NameValue() {
                        Name = (item.LoggingIndex.ToString() 
                                + Module.GetAppResource("__SYS_0552", "번", "", "", "")), Value = item.LoggingIndex.ToString(), isChecked = false});
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = ((CheckBox)(sender));
            // Only a change to checked is examined; if, say, index 3 already has an entry in Data,
            // a message shows and the box is unchecked, so that index is never collected.
            if ((checkBox.IsChecked == true))
            {
                NameValue item = ((NameValue)(checkBox.DataContext));
                foreach (GraphicLoggingDistributionInfo item2 in (List<GraphicLoggingDistributionInfo>)this.Data)
                {
                    if ((item2.LoggingIndex == item.Value.ToInteger()))
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1914", "이미 추가 되었습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand, -1, "", "", "", "", "", "", "");
                        checkBox.IsChecked = false;
                        break;
                    }
                }
            }
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (NameValue item in ALLDATA)
            {
                if ((item.isChecked == true))
                {
                    this.Keys.Add(item.Value.ToInteger());
                }
            }
            // With nothing ticked, the message shows and the dialog stays open so the user can
            // choose again.
            if ((this.Keys.Count == 0))
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1915", "1개 이상 선택 해야 합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand, -1, "", "", "", "", "", "", "");
                return;
            }
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void btnReset_Click(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
#pragma warning restore CS1591
