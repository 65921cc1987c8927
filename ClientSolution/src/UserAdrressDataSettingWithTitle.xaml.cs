/*
 * Wraps an inner address editor, UrAddr, under a titled header and relays its changes outward.
 * Each Load overload first wires UrAddr's change and window-close callbacks, then passes the
 * project data and address to the matching UrAddr.Load overload. Both callbacks report UrAddr.Data
 * through EventPropertyChanged and through EventPropertyChangedType, tagged Change or Close. The
 * header text is held in a dependency property whose change callback writes it into grheader.
 */
using sydetro;
using sydetro.Wpf;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// UserAdrressDataSettingWithTitle.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserAdrressDataSettingWithTitle : UserControl
    {
        /// <summary>
        /// Registered under the name HeaderTitle, so the HeaderTitle wrapper below and XAML
        /// bindings reach the same value, and every change goes through PointHeaderTitleCallback.
        /// </summary>
        public static readonly DependencyProperty PointHeaderTitleProperty = DependencyProperty.Register("HeaderTitle", typeof(string), typeof(UserAdrressDataSettingWithTitle), new
            PropertyMetadata(new PropertyChangedCallback(PointHeaderTitleCallback)));

        private static void PointHeaderTitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var m_TdUserAdrressDataSpin = d as UserAdrressDataSettingWithTitle;
            // Copies the new value as text into the header control, so grheader.Title follows each
            // change of HeaderTitle.
            m_TdUserAdrressDataSpin.grheader.Title = e.NewValue.ToString();
        }

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// 프로퍼티가 변경될 때 발생하는 이벤트
        /// </summary>
        public Action<AddressData> EventPropertyChanged = null;

        public Action<AddressData, EventType> EventPropertyChangedType = null;

        public Action<int> EventAddressWindowsClose = null;

        public UserAdrressDataSettingWithTitle()
        {
            InitializeComponent();
        }

        private void InitAddressEvent()
        {
            // Plain assignment replaces any earlier handlers on UrAddr, so calling Load several
            // times does not stack forwards.
            UrAddr.EventPropertyChanged = (ex) =>
            {
                if (EventPropertyChanged != null) EventPropertyChanged(UrAddr.Data);
                if (EventPropertyChangedType != null) EventPropertyChangedType(UrAddr.Data, EventType.Change);
            };

            // A close is reported through both outer events as well; only EventPropertyChangedType
            // lets the caller tell a Close from a Change.
            UrAddr.EventAddressWindowsClose = (ex) =>
            {
                if (EventPropertyChanged != null) EventPropertyChanged(UrAddr.Data);
                if (EventPropertyChangedType != null) EventPropertyChangedType(UrAddr.Data, EventType.Close);
            };
        }

        // 기기 타입 제한
        public void Load(LibrarySolution.ProjectData m_Pdata, AddressData _Data, List<LibrarySolution.DeviceCodeArea> _Type = null, bool isAnimation = false)
        {
            // Handlers are wired before UrAddr.Load, so any event the inner editor raises while
            // loading is already forwarded.
            InitAddressEvent();
            UrAddr.Load(m_Pdata, _Data, _Type, isAnimation);
        }

        public void Load(LibrarySolution.ProjectData m_Pdata, AddressData _Data, ChannelModes m_Mode, List<LibrarySolution.DeviceCodeArea> _Type = null)
        {
            InitAddressEvent();
            UrAddr.Load(m_Pdata, _Data, m_Mode, _Type);
        }

        public void Load(LibrarySolution.ProjectData m_Pdata, AddressData _Data, byte _CheckAddressSize)
        {
            InitAddressEvent();
            UrAddr.Load(m_Pdata, _Data, _CheckAddressSize);
        }

        public void ForeFocusChange() { UrAddr.ForeFocusChange(); }

        /// <summary>
        /// 외부에서 장치이름을 확인하기 위한 속성입니다.
        /// </summary>
        public string GetDeviceName
        {
            get
            {
                // Reads the inner editor's device-name text box directly, so the result is
                // whatever text that box shows at the moment of the call.
                return UrAddr.txtdeviceName.Text;
            }
        }

        /// <summary>
        /// 헤더 타이틀 설정
        /// </summary>
        [Description("헤더 이름"), Category("기타"), Browsable(true)]
        public string HeaderTitle
        {
            get
            {
                return (string)GetValue(UserAdrressDataSettingWithTitle.PointHeaderTitleProperty);
            }
            set
            {
                SetValue(UserAdrressDataSettingWithTitle.PointHeaderTitleProperty, value);
            }
        }

        public enum EventType
        {
            Change,
            Close,
        }
    }
}
