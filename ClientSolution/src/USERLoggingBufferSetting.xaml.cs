/*
 * Edits a list of logging buffer sizes in a data grid and shows a byte-count calculator for
 * logging. Load copies each Data.Bufferinfos entry into a SizeInfo row that remembers its index.
 * When a cell edit commits, datagrid_CellEditEnding checks the typed byte count against
 * LogguingBufferSize, which is held in kilobytes. An accepted value is written back into the same
 * Bufferinfos entry; a rejected one has its old text restored, and either outcome is reported
 * through EventEditErrorCheck. The SET_COMMON_* methods apply ReferenceStruct settings for layout
 * and limits, and Load must run before any edit commits because the edit handler reads Data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class UserLoggingBufferSetting : UserControl
    {
        /// <summary>
        /// The cast throws when the control is constructed if ClientMain holds an object of some
        /// other type.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Becomes true when a cell enters edit mode and is cleared at the end of every
        /// CellEditEnding, whether the edit was committed or cancelled.
        /// </summary>
        public bool isEdited = false;
        /// <summary>
        /// Called with true after a size is accepted and with false after one is rejected; if it is
        /// null, nothing is notified.
        /// </summary>
        public Action<bool> EventEditErrorCheck = null;

        private LoggingBufferSetting Data;
        private ProjectData Pdata;

        /// <summary>
        /// This and LoggingNumber are joined around the one-based row number in datagrid_LoadingRow
        /// to form each row header.
        /// </summary>
        private string LoggingName = Module.GetAppResource("__SYS_0376", "로깅");
        private string LoggingNumber = Module.GetAppResource("__SYS_0552", "번");

        /// <summary>
        /// Holds one row per Bufferinfos entry; Load fills it and binds it as the grid's
        /// ItemsSource.
        /// </summary>
        private ObservableCollection<SizeInfo> DataGridTagInfos = new ObservableCollection<SizeInfo>();

        /// <summary>
        /// Replaced only when SET_COMMON_LOGGING_BUFFERSIZETOTALMAX receives a numeric Default.
        /// </summary>
        private int LoggingTotalBufferSize = 256; // k bite 256
        /// <summary>
        /// Holds the minimum and maximum in kilobytes; the edit handler multiplies both by 1024, so
        /// the defaults accept 2048 to 262144 bytes inclusive.
        /// </summary>
        private double[] LogguingBufferSize = new double[] { 2, 256 };    // kbyte

        /// <summary>
        /// Row model for the grid. Setting Size raises PropertyChanged so the bound cell repaints,
        /// and Index is the position in Data.Bufferinfos that an accepted edit writes to.
        /// </summary>
        public class SizeInfo : INotifyPropertyChanged
        {
            private uint _Size = 0;
            public uint Size { get => _Size; set { _Size = value; OnPropertyChanged("Size"); } }

            public int Index = 0;

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

        }
        /// <summary>
        /// Text column whose editor drops any typed input that is not made of digits.
        /// </summary>
        public class DataGriDecimalColumn : DataGridTextColumn
        {
            protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
            {
                var editor = editingElement as TextBox;
                // Turning the input method off makes typed characters arrive as plain text input
                // that the digit filter can inspect.
                InputMethod.SetIsInputMethodEnabled(editor, false);
                editor.PreviewTextInput += OnPreviewTextInput;
                return base.PrepareCellForEdit(editingElement, editingEventArgs);
            }

            private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
            {
                // Marking the event handled discards the typed text, so rejected characters never
                // reach the TextBox.
                e.Handled = !AreAllValidNumericChars(e.Text);
            }

            /// <summary>
            /// Returns true when every character is a digit, or when the whole string equals the
            /// culture's negative sign. For example, "7" and "-" pass, "-5" and "1a" fail, and an
            /// empty string passes because the loop never runs.
            /// </summary>
            private bool AreAllValidNumericChars(string str)
            {
                bool ret = true;
                int strLength = str.Length;
                if (System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign != str)
                {
                    for (int i = 0; i < strLength; i++)
                    {
                        char ch = str[i];
                        ret &= System.Char.IsDigit(ch);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Builds the single right-aligned Size column in code, then hooks row numbering and the
        /// edit events that track editing state and validate sizes.
        /// </summary>
        public UserLoggingBufferSetting()
        {
            InitializeComponent();

            #region 버퍼
            DataGriDecimalColumn col = new DataGriDecimalColumn();
            col.CanUserSort = false;
            col.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_1771", "크기(Byte)"), 200, 15);
            Binding bind = new Binding("Size");
            bind.Mode = BindingMode.TwoWay;
            bind.UpdateSourceTrigger = UpdateSourceTrigger.Default;
            // With these flags, exceptions raised while converting or setting Size show as
            // validation errors on the cell instead of escaping.
            bind.ValidatesOnExceptions = true;
            bind.NotifyOnValidationError = true;
            col.Binding = bind;
            Style CellStyle = new Style(typeof(TextBlock));
            CellStyle.Setters.Add(new Setter(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Right));
            col.ElementStyle = CellStyle;
            Style EditingCellStyle = new Style(typeof(TextBox));
            EditingCellStyle.Setters.Add(new Setter(TextBox.TextAlignmentProperty, TextAlignment.Right));
            col.EditingElementStyle = EditingCellStyle;
            datagrid.Columns.Add(col);
            // Leaves room for the row header text built in datagrid_LoadingRow.
            datagrid.RowHeaderWidth = 85;
            datagrid.LoadingRow += datagrid_LoadingRow;
            datagrid.CellEditEnding += datagrid_CellEditEnding;
            datagrid.PreparingCellForEdit += datagrid_PreparingCellForEdit;
            #endregion
        }
        /// <summary>
        /// Commits any cell still being edited, so datagrid_CellEditEnding validates it and writes
        /// it into Data before the caller reads the settings.
        /// </summary>
        public void EditCommit()
        {
            datagrid.CommitEdit(DataGridEditingUnit.Cell, true);
        }


        private void datagrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            isEdited = true;
        }
        /// <summary>
        /// Only a Commit is validated; a cancelled edit leaves both the row and Data unchanged.
        /// </summary>
        private void datagrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)
            {
                TextBox textBox = e.EditingElement as TextBox;
                string newValue = textBox.Text;
                SizeInfo item = e.Row.Item as SizeInfo;
                // The range test runs on the parsed number, so the range must be checked before
                // anything is stored.
                var size = newValue.ToUInteger();
                // With the default limits, typing 3000 gives 2048 ≤ 3000 ≤ 262144 and is accepted,
                // while 1000 is rejected.
                if (size >= (LogguingBufferSize[0] * 1024) && size <= (LogguingBufferSize[1] * 1024))
                {
                    item.Size = newValue.ToUInteger();
                    // The row's Index points back to the matching Bufferinfos entry, so the grid
                    // and the saved setting stay equal.
                    Data.Bufferinfos[item.Index].BufferSize = item.Size;
                    EventEditErrorCheck?.Invoke(true);
                }
                else
                {
                    string ssize = size.ToString("#,##0") + "byte";
                    // The message names the one-based row number and shows the limits in kilobytes
                    // as they are stored.
                    MessageBoxEx.Show((item.Index + 1).ToString() + Module.GetAppResource("__SYS_0552", "번") + "\r\n"
                        + Module.GetAppResource("__SYS_1772", "버퍼 크기가 올바르지 않습니다.") + "\r\n"
                        + Module.GetAppResource("__SYS_1773", "최소버퍼크기") + " : " + LogguingBufferSize[0].ToString() + "kb" + "\r\n"
                        + Module.GetAppResource("__SYS_1774", "최대버퍼크기") + " : " + LogguingBufferSize[1].ToString() + "kb",
                        MessageBoxButton.OK, MessageBoxImage.Hand
                        );
                    (e.EditingElement as TextBox).Text = item.Size.ToString();
                    // Sent after the old size has been put back into the editor text.
                    EventEditErrorCheck?.Invoke(false);
                }
            }
            // Runs for both commit and cancel, so isEdited goes false whenever an edit ends.
            isEdited = false;
        }
        private void datagrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The row at index 0 gets LoggingName + "1" + LoggingNumber.
            e.Row.Header = LoggingName + (e.Row.GetIndex() + 1).ToString() + LoggingNumber;
        }
        /// <summary>
        /// Builds the column header as a DataTemplate with one centred TextBlock of fixed width and
        /// height. FrameworkElementFactory is used because the template is created in code rather
        /// than in XAML.
        /// </summary>
        private DataTemplate CreateHeader(string Name, double HeaderWidth, double HeaderHeight)
        {
            #region 타이틀
            DataTemplate header = new DataTemplate();
            FrameworkElementFactory surname2 = new FrameworkElementFactory(typeof(TextBlock));
            surname2.SetValue(TextBlock.TextProperty, Name);
            surname2.SetValue(MarginProperty, new Thickness(5, 0, 5, 0));
            surname2.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            surname2.SetValue(HeightProperty, (double)HeaderHeight);
            surname2.SetValue(WidthProperty, (double)HeaderWidth);
            surname2.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            surname2.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            header.VisualTree = surname2;
            return header;
            #endregion
        }
        /// <summary>
        /// Keeps references to the settings objects, fills the grid rows from Data.Bufferinfos, and
        /// sets up the three calculator inputs so that any change recomputes txtresult.
        /// </summary>
        public void Load(LoggingBufferSetting _Data, ProjectData _Pdata)
        {
            Data = _Data;
            Pdata = _Pdata;

            #region 버퍼 수정
            for (int i = 0; i < Data.Bufferinfos.Count; i++)
            {
                SizeInfo info = new SizeInfo();
                info.Index = i;
                info.Size = Data.Bufferinfos[i].BufferSize;
                DataGridTagInfos.Add(info);
            }
            datagrid.ItemsSource = DataGridTagInfos;
            #endregion

            #region 계산
            // The values 0 to 3 are the type codes that RefreshCalCul branches on.
            List<NameValue> TagListData = new List<NameValue>() {
                new NameValue("Bit(1bit)", "0")
                , new NameValue("Byte(8bit)", "1")
                , new NameValue("Word(16bit)", "2")
                , new NameValue("DWord(32bit)", "3")
            };
            this.txtexsize.ListData = TagListData;
            this.txtexsize.EventTextChanged = (e) =>
            {
                RefreshCalCul();
            };
            // The calculator starts at Bit type, one address and one repeat.
            this.txtexsize.Text = "0";

            this.txtexcnt.NumberArea = new double[] { 0, 32 };
            this.txtexcnt.EventTextChanged = (e) =>
            {
                RefreshCalCul();
            };
            txtexcnt.Text = "1";


            this.txtrepeat.NumberArea = new double[] { 0, 100 };
            this.txtrepeat.EventTextChanged = (e) =>
            {
                RefreshCalCul();
            };
            txtrepeat.Text = "1";

            // The result box is output only; RefreshCalCul is the only code that writes it.
            this.txtresult.Control_TextBox.IsReadOnly = true;
            #endregion

        }

        /// <summary>
        /// Computes (8 + data bytes) × (repeat + 1). For Bit, the data bytes are the bit count
        /// rounded up to whole bytes; for the other types they are the element width times the
        /// count. For example, Word with a count of 10 and a repeat of 1 gives (8 + 20) × 2 = 56. A
        /// type code outside 0–4 leaves the result at 0.
        /// </summary>
        private void RefreshCalCul()
        {
            int addressbyte = 0;
            // Serves as the 8-byte header size and also as the bits-per-byte divisor in the Bit
            // rounding.
            int HeaderByteCnt = 8;

            int addresscount = txtexcnt.Text.ToInteger();
            int repeatCount = txtrepeat.Text.ToInteger();
            int result = 0;

            int sizeValue = txtexsize.Text.ToInteger();
            if (sizeValue == 0)  // 비트(1bit) 
            {
                int BitCnt = addresscount;
                // Rounds up. For example, 10 bits gives (10 + 7) / 8 = 2 bytes, so with a repeat
                // of 1 the result is (8 + 2) × 2 = 20.
                addressbyte = (BitCnt + HeaderByteCnt - 1) / HeaderByteCnt;
                result = (HeaderByteCnt + addressbyte) * (repeatCount + 1);
            }
            else if (sizeValue == 1) // 바이트(8bit)
            {
                addressbyte = 1;
                result = (HeaderByteCnt + (addressbyte) * addresscount) * (repeatCount + 1);
            }
            else if (sizeValue == 2) // 워드(16bit)
            {
                addressbyte = 2;
                result = (HeaderByteCnt + (addressbyte) * addresscount) * (repeatCount + 1);
            }
            else if (sizeValue == 3) // 더블 워드(32bit)
            {
                addressbyte = 4;
                result = (HeaderByteCnt + (addressbyte) * addresscount) * (repeatCount + 1);
            }
            else if (sizeValue == 4) // 롱 워드(64bit)
            {
                addressbyte = 8;
                result = (HeaderByteCnt + (addressbyte) * addresscount) * (repeatCount + 1);
            }

            txtresult.Text = result.ToString();
        }

        #region External
        /// <summary>
        /// Applies a layout setting to the grlogging panel. A null argument is ignored, and any
        /// exception is swallowed.
        /// </summary>
        public void SET_COMMON_LOGGING_CALCULDISPLAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.grlogging, data);
                return;
            }
            catch { }
        }
        /// <summary>
        /// Only a non-empty numeric Default replaces the total; any other value keeps the current
        /// one.
        /// </summary>
        public void SET_COMMON_LOGGING_BUFFERSIZETOTALMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (data.Default.IsNullOrEmpty() == false)
                {
                    if (data.Default.isNumber() == true)
                        LoggingTotalBufferSize = data.Default.ToInteger();
                }
                return;
            }
            catch { }
        }
        public void SET_COMMON_LOGGING_BUFFERSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The returned range replaces the kilobyte limits, and the next committed edit
                // checks against it.
                LogguingBufferSize = ReferenceFileFunc.RefTarns_Range(data, LogguingBufferSize);
                return;
            }
            catch { }
        }
        /// <summary>
        /// Applies a layout setting to the grbuffer group box. A null argument is ignored, and any
        /// exception is swallowed.
        /// </summary>
        public void SET_COMMON_LOGGING_BUFFERGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.grbuffer, data);
                return;
            }
            catch { }
        }

        #endregion
    }
}
