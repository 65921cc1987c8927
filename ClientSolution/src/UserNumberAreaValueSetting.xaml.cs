/*
 * Edits a numeric range, a NumberAreaValue with a start and an end NumberData, through two child
 * number editors. Load first normalises the range: a null range or null half is replaced with a
 * new NumberData, and both halves are forced to UseValue true. Each half is then loaded into its
 * editor with the same filters, and that editor's name border is removed. FirstName and SecondName
 * feed the titles of the two groups through one shared callback. The SET_ methods hand a reference
 * selection to the start or end editor and swallow any exception it raises.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;


using LibrarySolution;

using System.Runtime.Serialization.Formatters.Binary;

using System.Collections.Concurrent;


using sydetro.Type;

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
    public partial class UserNumberAreaValueSetting
    {
        #region 변수정의

        /// <summary>
        /// Both name properties share SettingFunc, which tells them apart by the property carried
        /// in the change arguments.
        /// </summary>
        public static readonly DependencyProperty FirstNameProperty = DependencyProperty.Register("FirstName", typeof(string), typeof(UserNumberAreaValueSetting), new PropertyMetadata(SettingFunc));
        public static readonly DependencyProperty SecondNameProperty = DependencyProperty.Register("SecondName", typeof(string), typeof(UserNumberAreaValueSetting), new PropertyMetadata(SettingFunc));

        /// <summary>
        /// Replaced on every Load; when Load receives null, the object created there is held only
        /// by this control, since the caller's variable is not updated.
        /// </summary>
        NumberAreaValue Data;
        #endregion

        #region 생성 함수
        public UserNumberAreaValueSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region 멤버 함수

        /// <summary>
        /// 디바이스 명 하나에 시작 DI
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="_Data">시작주소로 만 설정 가능함</param>
        /// <param name="RemoveNumberValueType">시작주소는 Static Value를 설정 할 수 없음</param>
        /// <param name="Type">시작주소로 설정되 입력되는 타입을 결정함</param>
        public void Load(ProjectData Pdata, NumberAreaValue _Data, List<NumberValueType> RemoveNumberValueType = null, List<DeviceCodeArea> Type = null)
        {
            Data = _Data;
            if (Data == null)
            {
                Data = new NumberAreaValue();
                Data.StartValue = new NumberData();
                Data.EndValue = new NumberData();
            }
            else
            {
                if (Data.StartValue == null)
                    Data.StartValue = new NumberData();

                if (Data.EndValue == null)
                    Data.EndValue = new NumberData();
            }

            // Mutates the caller's NumberData when one was passed in: after Load both halves
            // report UseValue true even if they were false before.
            if (!Data.StartValue.UseValue)
                Data.StartValue.UseValue = true;

            if (!Data.EndValue.UseValue)
                Data.EndValue.UseValue = true;

            // Start and end get the same removal list and device filter, so both halves offer the
            // same choices.
            txtStartValue.Load(Pdata, Data.StartValue, RemoveNumberValueType, Type);
            txtStartValue.grname.BorderThickness = new Thickness(0);

            txtEndValue.Load(Pdata, Data.EndValue, RemoveNumberValueType, Type);
            txtEndValue.grname.BorderThickness = new Thickness(0);
        }

        /// <summary>
        /// 디바이스 명 하나에 시작 DI
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="_Data">시작주소로 만 설정 가능함</param>
        /// <param name="RemoveNumberValueType">시작주소는 Static Value를 설정 할 수 없음</param>
        public void Load(ProjectData Pdata, NumberAreaValue _Data, List<NumberValueType> RemoveNumberValueType, byte _CheckAddressSize)
        {
            Data = _Data;
            if (Data == null)
            {
                Data = new NumberAreaValue();
                Data.StartValue = new NumberData();
                Data.EndValue = new NumberData();
            }
            else
            {
                if (Data.StartValue == null)
                    Data.StartValue = new NumberData();

                if (Data.EndValue == null)
                    Data.EndValue = new NumberData();
            }

            if (!Data.StartValue.UseValue)
                Data.StartValue.UseValue = true;

            if (!Data.EndValue.UseValue)
                Data.EndValue.UseValue = true;

            txtStartValue.Load(Pdata, Data.StartValue, RemoveNumberValueType, _CheckAddressSize);
            txtStartValue.grname.BorderThickness = new Thickness(0);

            txtEndValue.Load(Pdata, Data.EndValue, RemoveNumberValueType, _CheckAddressSize);
            txtEndValue.grname.BorderThickness = new Thickness(0);
        }
        #endregion

        #region 멤버 프로퍼티

        #region 첫번째 명칭
        /// <summary>
        /// The 첫번째 명칭 DependencyProperty
        /// </summary>
        [Category("기타"), Description("첫번째 명칭"), Browsable(true)]
        public string FirstName
        {
            get { return (string)GetValue(FirstNameProperty); }
            set { SetValue(FirstNameProperty, value); }
        }
        #endregion
        #region 두번째 명칭
        /// <summary>
        /// The 두번째 명칭 DependencyProperty
        /// </summary>
        [Category("기타"), Description("두번째 명칭"), Browsable(true)]
        public string SecondName
        {
            get { return (string)GetValue(SecondNameProperty); }
            set { SetValue(SecondNameProperty, value); }
        }

        /// <summary>
        /// A null new value is ignored, so clearing a name leaves the previous title in place.
        /// </summary>
        private static void SettingFunc(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;
            UserNumberAreaValueSetting ctl = d as UserNumberAreaValueSetting;
            // Any property other than FirstName is treated as SecondName, which is the only other
            // property registered with this callback.
            if (e.Property == FirstNameProperty)
                ctl.grfirst.Title = e.NewValue.ToString();
            else
                ctl.grsecond.Title = e.NewValue.ToString();
        }

        #endregion

        #endregion

        #region 이벤트 함수

        /// <summary>
        /// Sets the kind of the start value from a reference selection; null is ignored and any
        /// exception from the child editor is discarded, so a failure is never reported to the
        /// caller.
        /// </summary>
        public void SET_START_DATA_KINDS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtStartValue.SET_VALUETYPE(data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Passes a static-value selection to the start editor under the same null and exception
        /// rules.
        /// </summary>
        public void SET_START_DATA_STATIC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtStartValue.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// End-editor counterpart of SET_START_DATA_KINDS, with the same null and exception
        /// handling.
        /// </summary>
        public void SET_END_DATA_KINDS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtEndValue.SET_VALUETYPE(data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// End-editor counterpart of SET_START_DATA_STATIC, with the same null and exception
        /// handling.
        /// </summary>
        public void SET_END_DATA_STATIC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtEndValue.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            {
            }
        }
        #endregion
    }
}
