/*
 * Wraps an inner address editor, UrAddr, so that a host can load an AddressData into it and hear
 * about edits. Each Load overload first installs relay handlers on the inner editor and then
 * passes its arguments straight through. The relays report the inner editor's current Data to this
 * control's outward delegates, tagged as a change or a close. A header text and a device-name
 * width are exposed as dependency properties whose callbacks push their values into the group box
 * header and the inner editor.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;


using LibrarySolution;

using System.Runtime.Serialization.Formatters.Binary;

using System.Collections.Concurrent;

#region Windows
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Shell;
using System.Xaml;
#endregion

#endregion

namespace ClientSolution
{
    /// <summary>
    /// UserDataSetting 전용 UserControl입니다.
    /// </summary>
    public partial class UserAdrressDataSetting : UserControl
    {
        #region 변수정의
        /// <summary>
        /// Resolved once per instance when the control is constructed, by casting the shared client
        /// main window reference; the cast throws if that object is not a MainWindow.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Registered under the name "HeaderTitle" with no default value, so the header is only
        /// written once the property is first set.
        /// </summary>
        public static readonly DependencyProperty PointHeaderTitleProperty = DependencyProperty.Register("HeaderTitle", typeof(string), typeof(UserAdrressDataSetting), new PropertyMetadata(PointHeaderTitleCallback));
        /// <summary>
        /// Defaults to 98.0; WPF does not run the changed callback for the default value, so the
        /// inner editor keeps its own header length until a value is assigned.
        /// </summary>
        public static readonly DependencyProperty DeviceTitleLengthProperty = DependencyProperty.Register("DeviceTitleLength", typeof(double), typeof(UserAdrressDataSetting), new PropertyMetadata(98.0, DeviceTitleLengthChanged));

        /// <summary>
        /// These are plain delegate fields, not multicast events, so each assignment replaces the
        /// previous listener.
        /// </summary>
        public Action<AddressData> EventPropertyChanged = null;
        public Action<AddressData, EventType> EventPropertyChangedType = null;
        public Action<int> EventAddressWindowsClose = null;
        #endregion

        #region 이벤트 정의
        /// <summary>
        /// Assigns rather than adds handlers, so calling Load several times still leaves exactly
        /// one relay per inner callback.
        /// </summary>
        private void InitAddressEvent()
        {
            UrAddr.EventPropertyChanged = (ex) =>
            {
                if (EventPropertyChanged != null)
                    EventPropertyChanged(UrAddr.Data);
                if(EventPropertyChangedType != null)
                    EventPropertyChangedType(UrAddr.Data, EventType.Change);
            };

            // A close of the inner address window is reported on both delegates, so a listener on
            // EventPropertyChanged alone cannot tell it from an edit; the int argument from the
            // inner editor is dropped.
            UrAddr.EventAddressWindowsClose = (ex) =>
            {
                if (EventPropertyChanged != null)
                    EventPropertyChanged(UrAddr.Data);
                if (EventPropertyChangedType != null)
                    EventPropertyChangedType(UrAddr.Data, EventType.Close);
            };
        }
        #endregion

        #region 생성함수
        public UserAdrressDataSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region 외부 호출 함수
        /// <summary>
        /// Handlers are wired before the inner editor loads, so anything it reports while loading
        /// already reaches the outward delegates.
        /// </summary>
        public void Load(ProjectData m_Pdata, AddressData _Data, List<DeviceCodeArea> _Type = null, bool isAnimation = false)
        {
            InitAddressEvent();
            UrAddr.Load(m_Pdata, _Data, _Type, isAnimation);
        }

        public void Load(ProjectData m_Pdata, AddressData _Data, ChannelModes m_Mode, List<DeviceCodeArea> _Type = null)
        {
            InitAddressEvent();
            UrAddr.Load(m_Pdata, _Data, m_Mode, _Type);
        }

        public void Load(ProjectData m_Pdata, AddressData _Data, byte _CheckAddressSize)
        {
            InitAddressEvent();
            UrAddr.Load(m_Pdata, _Data, _CheckAddressSize);
        }

        public void ForeFocusChange()
        {
            UrAddr.ForeFocusChange();
        }

        /// <summary>
        /// Reads the inner editor's text box directly, so it returns whatever is currently typed
        /// rather than a value taken from the AddressData.
        /// </summary>
        public string GetDeviceName
        {
            get { return UrAddr.txtdeviceName.Text; }
        }


        #endregion

        #region 맴버 프로퍼티
        #region 헤더 이름
        /// <summary>
        /// The 헤더 이름 DependencyProperty
        /// </summary>
        [Category("기타"), Description("헤더 이름"), Browsable(true)]
        public string HeaderTitle
        {
            get { return (string)GetValue(PointHeaderTitleProperty); }
            set { SetValue(PointHeaderTitleProperty, value); }
        }

        /// <summary>
        /// 헤더 이름 프로퍼티가 변경되었을 때 호출되는 콜백함수
        /// <param name="d">변경된 프로퍼티를 소유한 UserDataSetting 인스턴스</param>
        /// <param name="e">변경 이벤트 데이터</param>
        /// </summary>
        private static void PointHeaderTitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UserAdrressDataSetting ctl = d as UserAdrressDataSetting;

            ctl.grheader.Header = e.NewValue.ToString();
        }
        #endregion
        #region 디바이스명 길이
        /// <summary>
        /// The 디바이스명 길이 DependencyProperty
        /// </summary>
        public double DeviceTitleLength
        {
            get { return (double)GetValue(DeviceTitleLengthProperty); }
            set { SetValue(DeviceTitleLengthProperty, value); }
        }

        /// <summary>
        /// 디바이스명 길이 프로퍼티가 변경되었을 때 호출되는 콜백함수
        /// <param name="d">변경된 프로퍼티를 소유한 UserDataSetting 인스턴스</param>
        /// <param name="e">변경 이벤트 데이터</param>
        /// </summary>
        private static void DeviceTitleLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UserAdrressDataSetting ctl = d as UserAdrressDataSetting;

            if (e.OldValue == e.NewValue)
                return;

            ctl.UrAddr.HeaderLength = (double)e.NewValue;
        }
        #endregion

        /// <summary>
        /// Tag passed with EventPropertyChangedType: Change for an edit in the inner editor, Close
        /// when its address window closes.
        /// </summary>
        public enum EventType
        {
            Change = 0,
            Close = 1,
        }
        #endregion
    }
}
