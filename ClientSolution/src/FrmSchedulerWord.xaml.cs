/*
 * A dialog edits the word operation and description of a scheduler step. Load must be called
 * before the window is shown. It stores the step and project data, keeps a deep copy of the step's
 * WordAddress, and hands the live object to the word editor. Confirming validates according to the
 * function type. Arithmetic, logic, shift and conversion types need a valid target address, and
 * also a valid value address when the operand is an address. Remote-script steps need their
 * ScriptID to exist in the project's script list, and all other types are accepted as they are.
 * Cancel puts the saved copy back into the step.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Input;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmSchedulerWord.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmSchedulerWord : DevExpress.Xpf.Core.DXWindow
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public SchedulerRun Data;
        private ProjectData Pdata;
        /// <summary>
        /// Snapshot of Data.WordAddress taken at Load, restored into the step when the dialog is
        /// cancelled.
        /// </summary>
        private WordFunction WordAddress;

        private string _Desc = "";

        public FrmSchedulerWord()
        {
            InitializeComponent();
        }
        public void Load(ProjectData m_Pdata, SchedulerRun m_Data)
        {
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            this.Title = Module.GetAppResource("__SYS_0179", "워드");
            // The word editor receives the live Data.WordAddress on the next line, so the copy is
            // taken first to keep the values as they were on entry.
            this.WordAddress = this.DeepClone(Data.WordAddress);
            word.Load(Pdata, Data.WordAddress, new List<DeviceCodeArea>() { DeviceCodeArea.WORD_ALL, DeviceCodeArea.WORD_INT_FLOAT, DeviceCodeArea.WORD_ASCII_BIT, DeviceCodeArea.WORD_HEX_BCD });
            Desc.EventTextChanged = (e) => {
                this._Desc = e.Text;
            };
            Desc.Text = this.Data.Desc;
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // These function types all write to a numeric device address, so each one needs its
            // target address validated.
            if (Data.WordAddress.FuntionType == WordFunctionType.DATA_MOVE
           || Data.WordAddress.FuntionType == WordFunctionType.PLUS
           || Data.WordAddress.FuntionType == WordFunctionType.MINUS
           || Data.WordAddress.FuntionType == WordFunctionType.MULTI
           || Data.WordAddress.FuntionType == WordFunctionType.DIV
           || Data.WordAddress.FuntionType == WordFunctionType.REMAINDER
           || Data.WordAddress.FuntionType == WordFunctionType.INC
           || Data.WordAddress.FuntionType == WordFunctionType.DEC
           || Data.WordAddress.FuntionType == WordFunctionType.AND
           || Data.WordAddress.FuntionType == WordFunctionType.OR
           || Data.WordAddress.FuntionType == WordFunctionType.LEFTSHIFT
            || Data.WordAddress.FuntionType == WordFunctionType.RIGHSHIFT
            || Data.WordAddress.FuntionType == WordFunctionType.BCDTOBIN
            || Data.WordAddress.FuntionType == WordFunctionType.BINTOBCD
            || Data.WordAddress.FuntionType == WordFunctionType.HTOI
            || Data.WordAddress.FuntionType == WordFunctionType.ITOH)
            {

                bool AddressError = false;
                var AddrName = AddressFunc.InvaildCheckAddressDataString(Pdata, Data.WordAddress.NumberAddress.Address, ref AddressError);
                if (AddressError)
                {
                    // The error text is prefixed with the device label so the user can tell it
                    // refers to the target address.
                    MessageBoxEx.Show($"{Module.GetAppResource("__SYS_0201", "디바이스")} : {AddrName}", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    // Only an address operand is checked against the project; a constant operand
                    // is accepted without a check.
                    if (Data.WordAddress.NumberValue.ValueType == NumberValueType.Address)
                    {
                        bool ValueError = false;
                        var ValueName = AddressFunc.InvaildCheckAddressDataString(Pdata, Data.WordAddress.NumberValue.ValueAddress, ref ValueError);
                        if (ValueError)
                        {
                            // The operation label prefix marks this error as belonging to the
                            // operand address rather than the target.
                            MessageBoxEx.Show($"{Module.GetAppResource("__SYS_0902", "동작")} : {ValueName}", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        else
                        {
                            Data.Desc = _Desc;
                            this.DialogResult = true;
                            this.Close();
                        }
                    }
                    else
                    {
                        Data.Desc = _Desc;
                        this.DialogResult = true;
                        this.Close();
                    }
                }
            }
            else if (Data.WordAddress.FuntionType == WordFunctionType.REMOTE_SCRIPT)
            {
                // An empty script list is rejected before any lookup, because no ScriptID could
                // match.
                if (Pdata.AllScript.Items.Count == 0)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);

                }
                else
                {
                    if (Pdata.AllScript.Items.Count != 0)
                    {
                        // The step is accepted only if some script's ScriptID equals the step's;
                        // for example, a ScriptID of 5 with scripts 1 and 2 shows the error.
                        if (!Pdata.AllScript.Items.Exists((ScriptData data) => data.ScriptID == Data.WordAddress.ScriptID))
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);

                        }
                        else
                        {
                            Data.Desc = _Desc;
                            this.DialogResult = true;
                            this.Close();
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    }


                }

            }
            else
            {
                // Function types not listed above are accepted without any address or script
                // check.
                Data.Desc = _Desc;
                this.DialogResult = true;
                this.Close();
            }

        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Replacing the reference undoes edits made through the word editor; Data.Desc is left
            // untouched because it is written only on confirm.
            Data.WordAddress = WordAddress;
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Makes an independent copy by binary-serializing obj into memory and reading it back.
        /// Every object in the graph must be serializable or BinaryFormatter throws.
        /// </summary>
        private T DeepClone<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                // The stream is rewound so that deserialization reads from the start of the bytes
                // just written rather than from the end.
                ms.Seek(0, System.IO.SeekOrigin.Begin);

                return (T)formatter.Deserialize(ms);
            }
        }
    }
}
