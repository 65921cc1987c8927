/*
 * Lets the user choose online or offline simulation and, for online mode, a set of serial ports.
 * Load must run first. It creates one combo box per expected port, each listing a NONE entry
 * followed by the system's port names, and it starts in offline mode with the port panel disabled.
 * The radio handlers enable the panel only while online is checked. Mode and PortList read the
 * current radio and combo state. The OK handler checks an online selection (ports exist, at least
 * one real port chosen, no port chosen twice) before closing with DialogResult true.
 */
namespace ClientSolution
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using sydetro;
    using LibrarySolution;
    using System.IO.Ports;
    using sydetro.Type;
using static sydetro.iasm;

    public partial class FrmSimulationFirmware
    {
        #region [ 전역 ]
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        #endregion

        /// <summary>
        /// Placeholder at index 0 of every combo, meaning "no port". PortList drops it, and the
        /// duplicate check skips it, so several combos may be left at NONE.
        /// </summary>
        private const string NoneName = "NONE";

        #region Private 필드
        private ProjectData PData;
        #endregion Private 필드

        #region Public 필드
        public enum ModeTypes { OnLine, OFFLine }
        #endregion Public 필드

        #region Public 생성자
        public FrmSimulationFirmware()
        {
            InitializeComponent();
        }
        #endregion Public 생성자

        #region Public 메소드
        public void Load(ProjectData m_PData)
        {
            PData = m_PData;

            // Sum of the two port counts from the target machine's communication settings, e.g. 2
            // + 1 gives three combo boxes. A sum of zero leaves the panel empty.
            int PortCount = PData.TargetMachine.ReferenceComm.DeviceInput422485MaxCount + PData.TargetMachine.ReferenceComm.DeviceInputSerialMaxCount;
            string[] ports = SerialPort.GetPortNames();

            List<string> PortList = new List<string>();
            // Every combo shares this one list. For system ports COM1 and COM3 each combo shows
            // NONE, COM1, COM3 and starts on NONE.
            PortList.AddRange(ports);
            PortList.Insert(0, NoneName);

            for (int i = 0; i < PortCount; i++)
            {
                ComboBox cb = new ComboBox();
                cb.Margin = new Thickness(2);
              
                cb.ItemsSource = PortList;
                cb.Width = 100;
                cb.Height = 23;
                cb.SelectedIndex = 0;

                spPorts.Children.Add(cb);
            }

            // Offline is the default, so the port panel starts disabled to match.
            rbOffLine.IsChecked = true;
            spPorts.IsEnabled = false;
        }

        public ModeTypes Mode
        {
            get
            {
                // Anything other than a checked online button, including a null IsChecked, counts
                // as OFFLine.
                ModeTypes ResultModeTypes = ModeTypes.OFFLine;

                if (rbOnLine.IsChecked == true)
                    ResultModeTypes = ModeTypes.OnLine;
                else
                    ResultModeTypes = ModeTypes.OFFLine;

                return ResultModeTypes;
            }
        }

        /// <summary>
        /// Gives the chosen ports in sorted order with NONE removed. Duplicates are kept, e.g.
        /// combos on COM3, NONE, COM1 give COM1, COM3. Each panel child is cast to ComboBox, so the
        /// panel is expected to hold only the combos Load adds.
        /// </summary>
        public List<string> PortList
        {
            get
            {
                List<string> PortList = new List<string>();

                foreach (ComboBox cb in spPorts.Children)
                    PortList.Add(cb.SelectedItem.ToString());

                PortList.RemoveAll((Check) => Check == NoneName);

                PortList.Sort();

                return PortList;
            }
        }
        #endregion Public 메소드

        private void rbOnLine_Unchecked(object sender, RoutedEventArgs e)
        {
            spPorts.IsEnabled = false;
        }

        private void rbOnLine_Checked(object sender, RoutedEventArgs e)
        {
            spPorts.IsEnabled = true;
        }
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            switch (Mode)
            {
                case ModeTypes.OnLine:
                    // Happens when the port count in Load was zero.
                    if (spPorts.Children.Count == 0)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0569", "포트가 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    List<string> SelectedPorts = new List<string>(); //선택된 com port 저장할 corlloction
                    bool PortIndexCheck = false;

                    // SelectedPorts also collects NONE entries. They are filtered out later,
                    // during the duplicate check.
                    foreach (ComboBox cb in spPorts.Children)
                    {
                        if (cb.SelectedIndex != -1)
                        {
                            PortIndexCheck = true;
                            SelectedPorts.Add(cb.SelectedItem.ToString());
                        }
                    }

                    if (PortIndexCheck == false)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0570", "한개 이상 포트가 선택 되지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    //사용자가 com port를 선택하지 않으면
                    bool PortUnSelected = false;

                    // The flag ends true only when every combo is still on NONE (index 0). The
                    // first real port sets it false and stops the loop, e.g. NONE, COM3 passes.
                    foreach (ComboBox cb in spPorts.Children)
                    {
                        if (cb.SelectedIndex == 0)
                            PortUnSelected = true;

                        //입력자가 NONe을 제외한 com port를 선택하면 PortUnseleted FALSE
                        else
                        {
                            PortUnSelected = false;
                            break; //PortUnselected의 전체조건이 true일때만 메시지 박스에 출력
                        }
                    }

                    if (PortUnSelected == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0571", "포트가 선택 되지 않았습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    bool PortOverlap = false;
                    List<string> CheckPortOverlap = new List<string>();

                    // Finds a real port picked twice, e.g. COM1, NONE, COM1 stops at the second
                    // COM1. Repeated NONE entries are allowed.
                    foreach (string portname in SelectedPorts)
                    {
                        if (portname == NoneName)
                            continue;

                        if (CheckPortOverlap.Contains(portname))
                        {
                            PortOverlap = true;
                            break;
                        }
                        else
                            CheckPortOverlap.Add(portname);
                    }
                    
                    if (PortOverlap == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0572", "포트가 중복 되었습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    break;
                case ModeTypes.OFFLine:
                    break;
            }

            // Offline mode skips all port checks.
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
