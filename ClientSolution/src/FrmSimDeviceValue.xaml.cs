/*
 * Shows a dialog for entering a simulated value for one device address. The constructor stores the
 * project data and address info and, for user devices, shortens the window. Once the window is
 * loaded, Load turns the address into a DeviceRWinfo, sets the input box's allowed range from the
 * bit flag or number type, fills in the current value and builds the info label. The OK handler
 * checks the typed text again and copies it into ReadWriteInfo.Value before closing with
 * DialogResult true; Cancel closes with false.
 */
namespace ClientSolution
{
    using System;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Input;

    using sydetro;
    using LibrarySolution;
    using sydetro.Type;
using static sydetro.iasm;

    /// <summary>
    /// FrmSimDeviceValue.xaml에 대한 상호 작용 논리 (User Device 보정값 부분)
    /// </summary>
    public partial class FrmSimDeviceValue
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        private ProjectData PData;
        private AddressDatainfo DeviceInfo;
        /// <summary>
        /// Load replaces this object. Value is written only when OK passes the check, so after a
        /// true DialogResult it holds the accepted text.
        /// </summary>
        public DeviceRWinfo ReadWriteInfo = new DeviceRWinfo();

        private bool isUserDeivce = false;

        public FrmSimDeviceValue(ProjectData m_PData, AddressDatainfo m_DeviceInfo, bool m_isUserDeivce = false)
        {
            this.InitializeComponent();

            PData = m_PData;
            DeviceInfo = m_DeviceInfo;
            isUserDeivce = m_isUserDeivce;

            if (isUserDeivce == true)
            {
                // Load also leaves out the five connection-detail lines (connection, object ID,
                // description, object name, device) when this flag is set.
                this.Height -= 90;
            }

            this.Loaded += FrmSimDeviceValue_Loaded;
        }

        private void FrmSimDeviceValue_Loaded(object sender, RoutedEventArgs e)
        {
            this.Load();
        }

        private void Load()
        {
            // Rebuilt on every load. Every later step reads isBitDevice and NumberType from this
            // result.
            ReadWriteInfo = SimulationUIFunc.ToDeviceRWinfo(DeviceInfo);

            string Str1 = Module.GetAppResource("__SYS_0563", "입력 범위", "", "", "");
            string Str2 = "";

            // A bit device accepts only 0 or 1, whatever its NumberType. Str2 then reads
            // "<localized input range> : 0~1".
            if (ReadWriteInfo.isBitDevice == true)
            {
                txtexValue.NumberArea = new double[] { 0, 1 };
                Str2 = Str1 + " : " + ((sbyte)0).ToString() + "~" + ((sbyte)1).ToString();
            }
            else
            {
                // For a word device, the range and the label text both come from the integer
                // width, e.g. INT gives -32768 and 32767. A NumberType with no case here leaves
                // NumberArea unchanged and Str2 empty, so the range line ends after " : ".
                switch (ReadWriteInfo.NumberType)
                {
                    case ByteDataType.SINT:
                        txtexValue.NumberArea = new double[] { -128, 127 };
                        Str2 = Str1 + " : " + SByte.MinValue.ToString() + "~" + SByte.MaxValue.ToString();
                        break;
                    case ByteDataType.USINT:
                        txtexValue.NumberArea = new double[] { 0, 255 };
                        Str2 = Str1 + " : " + Byte.MinValue.ToString() + "~" + Byte.MaxValue.ToString();
                        break;
                    case ByteDataType.INT:
                        txtexValue.NumberArea = new double[] { -32768, 32767 };
                        Str2 = Str1 + " : " + Int16.MinValue.ToString() + "~" + Int16.MaxValue.ToString();
                        break;
                    case ByteDataType.UINT:
                        txtexValue.NumberArea = new double[] { 0, 65535 };
                        Str2 = Str1 + " : " + UInt16.MinValue.ToString() + "~" + UInt16.MaxValue.ToString();
                        break;
                    case ByteDataType.DINT:
                        txtexValue.NumberArea = new double[] { -2147483648, 2147483647 };
                        Str2 = Str1 + " : " + Int32.MinValue.ToString() + "~" + Int32.MaxValue.ToString();
                        break;
                    case ByteDataType.UDINT:
                        txtexValue.NumberArea = new double[] { 0, 4294967295 };
                        Str2 = Str1 + " : " + UInt32.MinValue.ToString() + "~" + UInt32.MaxValue.ToString();
                        break;
                    case ByteDataType.LINT:
                        // Stored as doubles, these two bounds round to -2^63 and 2^63. The label
                        // text uses the exact Int64 limits.
                        txtexValue.NumberArea = new double[] { -9223372036854775808, 9223372036854775807 };
                        Str2 = Str1 + " : " + Int64.MinValue.ToString() + "~" + Int64.MaxValue.ToString();
                        break;
                    case ByteDataType.ULINT:
                        // The upper bound becomes 2^64 as a double, while the label shows
                        // UInt64.MaxValue exactly.
                        txtexValue.NumberArea = new double[] { 0, 18446744073709551615 };
                        Str2 = Str1 + " : " + 0.ToString() + "~" + UInt64.MaxValue.ToString();
                        break;
                }
            }

            txtexValue.Text = DeviceInfo.DeviceNumberValue;

            // If the stored value does not pass the check against the device's type, the box
            // starts at "0" instead.
            if (SimulationUIFunc.DeviceValueCheck(ReadWriteInfo, txtexValue.Text, true) == false)
                txtexValue.Text = "0";

            StringBuilder sb = new StringBuilder();

            if (isUserDeivce == false)
            {
                sb.AppendLine(Module.GetAppResource("__SYS_0564", "연결종류", "", "", "") + " : " + DeviceInfo.DeviceName);
                sb.AppendLine(Module.GetAppResource("__SYS_0565", "오브젝트ID", "", "", "") + " : " + DeviceInfo.ObjectId.ToString());
                sb.AppendLine(Module.GetAppResource("__SYS_0032", "설명", "", "", "") + " : " + DeviceInfo.Desc);
                sb.AppendLine(Module.GetAppResource("__SYS_0566", "오브젝트이름", "", "", "") + " : " + DeviceInfo.ObjectName);
                sb.AppendLine(Module.GetAppResource("__SYS_0201", "디바이스", "", "", "") + " : " + DeviceInfo.AddressName);
            }

            // Every non-bit device is labelled "Word", whatever its numeric width, e.g. DINT or
            // LINT.
            if (ReadWriteInfo.isBitDevice == false) sb.AppendLine(Module.GetAppResource("__SYS_0567", "크기", "", "", "") + " : Word");
            else sb.AppendLine(Module.GetAppResource("__SYS_0567", "크기", "", "", "") + " : Bit");

            sb.AppendLine(Module.GetAppResource("__SYS_0568", "범위", "", "", "") + " : " + Str2);
            lblinfo.Content = sb.ToString();
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            string value = txtexValue.Text;

            // On a failed check the dialog stays open and ReadWriteInfo.Value keeps its earlier
            // content.
            if (SimulationUIFunc.DeviceValueCheck(ReadWriteInfo, value, false) == false)
                return;

            ReadWriteInfo.Value = value;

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
