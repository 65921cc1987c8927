/*
 * Hosts an operator editor that works on a NumberTranser the caller passes in and edits it in
 * place. Load keeps the caller's object and calls SaveTempData on it before handing it to
 * txtexoper. It then builds a two-button bar whose handler closes the window. Confirm (index 0, or
 * Enter) needs txtexoper.isCheckedErrorOper to pass, and cancel (index 1, or Escape) calls
 * SaveTempRestore and then closes with DialogResult false. The isNumberTranserHide dependency
 * property passes its value on to txtexoper through SettingFunc.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.ServiceModel;
using System.ServiceModel.Channels;

using sydetro.Type;
using sydetro.Wpf.Tool;
using LibrarySolution;
using sydetro;
using System.ComponentModel;
using System.Windows.Forms;


using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;

using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Bars;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmOperatorSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmOperatorSetting : DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        ProjectData Pdata;
        public NumberTranser Data = new NumberTranser();

        public FrmOperatorSetting()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, NumberTranser _Data, List<DeviceCodeArea> Type, List<NumberValueType> RemoveValueType = null)
        {
            Pdata = m_Pdata;
            // Data points to the caller's object itself, so txtexoper's edits can be seen by the
            // caller even before the window closes.
            Data = _Data;

            // The snapshot is taken before txtexoper.Load, so a later SaveTempRestore brings Data
            // back to its state when the window opened.
            Data.SaveTempData();
            txtexoper.Load(Pdata, Data, Type, RemoveValueType);


            List<NameValue> btns = new List<NameValue>();
            // Labels come from the resource lookup, with the Korean text as a fallback. The values
            // 0 and 1 are the indices that the click handler below compares btnindex against.
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), (int)0));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), (int)1));
            this.btns.Load(btns);
            this.btns.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == (int)0) //확인
                {
                    if (!txtexoper.isCheckedErrorOper())
                        return;

                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == (int)1) //취소
                {
                    // Rolls back the edits made since Load, because Data is the caller's own
                    // object.
                    Data.SaveTempRestore();

                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == (int)2)
                {
                }
            };

        }

        //dependency property
        public static readonly DependencyProperty isCharCheckBoxVisbleProperty = DependencyProperty.Register("isNumberTranserHide", typeof(bool), typeof(FrmOperatorSetting)
            , new PropertyMetadata(SettingFunc));

        /// <summary>
        /// The property is registered under the name isNumberTranserHide, with
        /// isCharCheckBoxVisbleProperty as its field. Because SettingFunc is the change callback,
        /// changes from bindings or styles reach txtexoper just as setter calls do.
        /// </summary>
        [System.ComponentModel.Description("NumberTranser 입력화면 가리기")]
        [System.ComponentModel.Category("기타")]
        [System.ComponentModel.Browsable(true)]
        public bool isNumberTranserHide
        {
            get
            {
                return (bool)GetValue(isCharCheckBoxVisbleProperty);
            }
            set
            {
                SetValue(isCharCheckBoxVisbleProperty, value);
            }
        }

        static void SettingFunc(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
                return;

            if (e.NewValue == e.OldValue)
                return;

            FrmOperatorSetting control = d as FrmOperatorSetting;
            // The new value goes through ToBool and is pushed to the operator editor's own
            // isNumberTranserHide.
            bool value = e.NewValue.ToBool();


            if (e.Property == isCharCheckBoxVisbleProperty)
                control.txtexoper.isNumberTranserHide = value;
        }

        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            // Escape follows the cancel button path, restore included, and Enter follows the
            // confirm path with the same validation gate.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Data.SaveTempRestore();

                this.DialogResult = false;
                this.Close();
            }
            else if (e.Key == Key.Enter)
            {
                e.Handled = true;
                if (!txtexoper.isCheckedErrorOper())
                    return;

                this.DialogResult = true;
                this.Close();
            }
            base.OnKeyUp(e);
        }

    }
}
