/*
 * Lets the user edit a graphic table list object's word-device address, its data width and its
 * number display style, in two controls that do the same work for GraphicTableListEditor and
 * GraphicTableList. Load stores the project and the object and fills in a missing Address and
 * NumberDefault. It then wires two handlers before loading the address picker. A change of address
 * refills the width combo with the widths the device supports, and a change of width writes
 * AddressSize and rebuilds the display type list. The display control is loaded last with the
 * object's NumberDefault.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Controls.Primitives;
using sydetro;
using sydetro.Wpf;

namespace ClientSolution
{
    public partial class UserGraphicTableListEditorSetting : UserControl
    {
        #region Member Variant
        /// <summary>
        /// The object being edited; the handlers write AddressSize into it, so Load must set it
        /// before any handler fires.
        /// </summary>
        GraphicTableListEditor Data;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ProjectData Pdata;
        #endregion

        #region Initialize
        public UserGraphicTableListEditorSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region Comobox To Code Funcion
        /// <summary>
        /// Handlers are assigned with =, so calling Load again replaces them and rebinds the
        /// control to the new object instead of stacking listeners.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicTableListEditor _Data)
        {
            Data = _Data;
            Pdata = m_Pdata;


            //범위지정
            #region Range Setting
            if (Data.Address == null) Data.Address = new AddressData();

            txtexNumberType.EventTextChanged = (e) =>
            {
                // Reacts only to events raised by the width combo itself.
                if (e == txtexNumberType)
                {
                    // The combo value is stored as the size; the byte cast keeps only the low 8
                    // bits, so 256 would be saved as 0.
                    Data.AddressSize = (byte)ExtensionString.ToInteger(e.Text);
                    // The width comes from the selected item's name with "Bit" stripped, so
                    // "32Bit" gives 32. Data.NumberDefault is created in Load before the address
                    // load, so it is already set whenever this handler fires.
                    int iType = ExtensionString.ToInteger(((sydetro.Type.NameValue)e.Control_ComboBox.SelectedItem).Name.ReplaceEx("Bit", "", false));
                    // Widths of 32 bits or more get the full display type list; narrower widths
                    // get the same list without NORMAL, e.g. "16Bit" gives 16 and hides NORMAL.
                    if (iType >= 32)
                    {
                        txtexnumberdisplay.txtexDisplayType.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                        // The saved display type is re-selected after the list is replaced,
                        // written as its integer code in text form.
                        txtexnumberdisplay.txtexDisplayType.Text = Data.NumberDefault.DisplayType.ToInteger().ToString();
                    }
                    else
                    {
                        var l = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                        // Only the first entry whose value equals NORMAL's code is removed; the
                        // break ends the loop right after the list shrinks.
                        for (int i = 0; i < l.Count; i++)
                        {
                            var v = l[i];
                            if (v.Value.ToInteger() == NumberDisplayType.NORMAL.ToInteger())
                            {
                                l.Remove(v);
                                break;
                            }
                        }
                        txtexnumberdisplay.txtexDisplayType.ListData = l;
                        txtexnumberdisplay.txtexDisplayType.Text = Data.NumberDefault.DisplayType.ToInteger().ToString();
                    }
                }
            };

            txtexaddr.EventPropertyChanged = (e) =>
            {
                // The supported widths depend on both the project and the chosen address, so the
                // list is rebuilt on each address change.
                txtexNumberType.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);
                // With a null or empty width list the width text is left as it was.
                if (txtexNumberType.ListData != null && txtexNumberType.ListData.Count >= 1)
                {
                    // An AddressSize of 0 means no width has been chosen yet, so the first
                    // supported width is taken; otherwise the saved width, e.g. 32, is selected
                    // again.
                    if (Data.AddressSize == 0)
                    {
                        txtexNumberType.Text = txtexNumberType.ListData[0].Value;
                    }
                    else
                    {
                        txtexNumberType.Text = Data.AddressSize.ToString();
                    }
                }
            };

            if (Data.NumberDefault == null) Data.NumberDefault = new NumberExpressionType();
            // Only word output, word input and the two register areas are offered; the handlers
            // above are already assigned, so they are in place for any change event this call
            // raises.
            txtexaddr.Load(Pdata, Data.Address, new List<DeviceCodeArea>() { DeviceCodeArea.WordOut, DeviceCodeArea.WordIn, DeviceCodeArea.glDataReg, DeviceCodeArea.glSpecialReg }, false);

            #endregion

            //오브젝트 표현 방식
            #region Object Data NumberExpressionTypeSetting
            txtexnumberdisplay.Load(Data.NumberDefault);
            #endregion
        }
        #endregion

    }

    public partial class UserGraphicTableListSetting : UserControl
    {
        #region Member Variant
        /// <summary>
        /// Same role as in the editor control, but cleared again when the control unloads.
        /// </summary>
        GraphicTableList Data;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ProjectData Pdata;
        #endregion

        #region Initialize
        public UserGraphicTableListSetting()
        {
            InitializeComponent();
            Unloaded += UserGraphicTableListSetting_Unloaded;
        }
        /// <summary>
        /// Drops the reference to the edited object when the control leaves the visual tree; Load
        /// has to run again before the handlers can use Data.
        /// </summary>
        private void UserGraphicTableListSetting_Unloaded(object sender, RoutedEventArgs e)
        {
            Data = null;
        }
        #endregion

        #region Comobox To Code Funcion
        /// <summary>
        /// Same steps as the editor control's Load, except that NumberDefault is filled in after
        /// the handlers are wired, though still ahead of the address load.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicTableList _Data)
        {
            Data = _Data;
            Pdata = m_Pdata;

            //범위지정
            #region Range Setting
            if (Data.Address == null) Data.Address = new AddressData();

            txtexNumberType.EventTextChanged = (e) =>
            {
                if (e == txtexNumberType)
                {
                    Data.AddressSize = (byte)ExtensionString.ToInteger(e.Text);
                    int iType = ExtensionString.ToInteger(((sydetro.Type.NameValue)e.Control_ComboBox.SelectedItem).Name.ReplaceEx("Bit", "", false));
                    if (iType >= 32)
                    {
                        txtexnumberdisplay.txtexDisplayType.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                        txtexnumberdisplay.txtexDisplayType.Text = Data.NumberDefault.DisplayType.ToInteger().ToString();
                    }
                    else
                    {
                        var l = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                        for (int i = 0; i < l.Count; i++)
                        {
                            var v = l[i];
                            if (v.Value.ToInteger() == NumberDisplayType.NORMAL.ToInteger())
                            {
                                l.Remove(v);
                                break;
                            }
                        }
                        txtexnumberdisplay.txtexDisplayType.ListData = l;
                        txtexnumberdisplay.txtexDisplayType.Text = Data.NumberDefault.DisplayType.ToInteger().ToString();
                    }
                }
            };

            txtexaddr.EventPropertyChanged = (e) =>
            {
                txtexNumberType.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);
                if (txtexNumberType.ListData != null && txtexNumberType.ListData.Count >= 1)
                {
                    if (Data.AddressSize == 0)
                    {
                        txtexNumberType.Text = txtexNumberType.ListData[0].Value;
                    }
                    else
                    {
                        txtexNumberType.Text = Data.AddressSize.ToString();
                    }
                }
            };

            #endregion

            if (Data.NumberDefault == null) Data.NumberDefault = new NumberExpressionType();
            txtexaddr.Load(Pdata, Data.Address, new List<DeviceCodeArea>() { DeviceCodeArea.WordOut, DeviceCodeArea.WordIn, DeviceCodeArea.glDataReg, DeviceCodeArea.glSpecialReg}, false);

            //오브젝트 표현 방식
            #region Object Data NumberExpressionTypeSetting
            txtexnumberdisplay.Load(Data.NumberDefault);
            #endregion
        }
        #endregion

    }
}
