/*
 * Builds an editor for the number display settings of a graphic log table, with one vertical stack
 * of input boxes per table column placed in spDisplays. Load stores the project, table and
 * reference data, narrows the two display-type lists from the references, finds the logging item
 * that matches the table's logging index, sets up the copydata control, and then calls Refresh to
 * build the columns. Each box's change handler writes straight into that column's
 * LogTableNumberDisplay. The display-type and integer-number handlers also change the enabled
 * state and range of the same column's decimal-point box. The apply-to-all click overwrites every
 * column's NumberDisplay from CopyData and rebuilds the columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;



using LibrarySolution;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using InputMode = sydetro.Type.InputMode;



namespace ClientSolution
{
    /// <summary>
    /// UserLogTableDisplay.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLogTableDisplay : UserControl
    {
        ProjectData Pdata;

        /// <summary>
        /// The cast runs when the control is constructed, so PROJECTDEFINE.ClientMain must already
        /// hold a MainWindow at that point, or an InvalidCastException is thrown.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        GraphicLogTable Data;

        /// <summary>
        /// Template display settings. Load passes them to copydata, and the apply-to-all click
        /// writes them into every column.
        /// </summary>
        NumberExpressionType CopyData = new NumberExpressionType();

        SortedList<string, ReferenceStruct> DrawDataRefs = new SortedList<string, ReferenceStruct>();

        /// <summary>
        /// Both lists start as the full NumberDisplayType list. Each SET_DISPLAYTYPE_ method may
        /// then narrow its own list from its reference entry.
        /// </summary>
        List<NameValue> DisplayTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));

        /// <summary>
        /// Used instead of DisplayTypeListData when the logging item's device size is 2.
        /// </summary>
        List<NameValue> DisplayTypeListData_32BIT = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));

        /// <summary>
        /// Stays null when no logging item matches the table's LoggingIndex. Column boxes then fall
        /// back to a 0 to 255 log index range and the default display-type list.
        /// </summary>
        LoggingItem LoggingValue;


        /// <summary>
        /// Stays null until SetTag or GetTag first creates it.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        public UserLogTableDisplay()
        {
            InitializeComponent();
        }

        public void Load( LibrarySolution.ProjectData m_Pdata, GraphicLogTable m_Data,SortedList<string, ReferenceStruct> m_DrawDataRefs ) 
        {
            Pdata = m_Pdata;
            Data = m_Data;
            DrawDataRefs = m_DrawDataRefs;

            // The lists must be narrowed here, before Refresh, because CreateBoxDisplayData
            // assigns them to each new display-type box.
            SET_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE));
            SET_DISPLAYTYPE_DISPLAYTYPE_32BIT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE_32BIT));

            // The copydata editor gets the same display-type references as the columns, plus the
            // integer, decimal-point and to-zero entries.
            copydata.SET_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE));
            copydata.SET_DISPLAYTYPE_DISPLAYTYPE_32BIT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE_32BIT));
            copydata.SET_DISPLAYTYPE_INTEGERNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE_INTEGERNUMBER));
            copydata.SET_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DECIMALPOINTNUMBER));
            copydata.SET_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TOZEROSTRING));
                        

            // List.Find returns null when no item matches, and later null checks on LoggingValue
            // rely on this.
            LoggingValue = Pdata.Logging.LogItems.Find((LoggingItem Check) => Check.LoggingIndex == Data.LoggingIndex);

            if (LoggingValue != null)
            {
                // The device size is converted to an integer. A value of 2 selects the 32-bit
                // list, following the same rule as this class's ChangeDisplayTypeListDataFrom.
                copydata.ChangeDisplayTypeListDataFrom(sydetro.ExtensionObject.ToInteger(LoggingValue.DefaultSetting.DeviceSize));
            }

            // Takes the integer-number setting from the references through Init_NumberCheck, with
            // 3 passed as its last argument, before CopyData is handed to copydata.
            CopyData.IntegerNumber = (UInt32)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, 3);

            copydata.Load(CopyData);


            // false keeps existing decimal-point values when the display type is set during the
            // build.
            Refresh(false);
        }

        public void Refresh(bool IsZeroSet)
        {
            // Clearing first lets Refresh be called again, for example after apply-to-all, without
            // duplicating columns.
            if (spDisplays.Children.Count != 0) spDisplays.Children.Clear();

            bool FirstPosition = true;

            // Columns appear in list order. Only the first has no left margin, so the boxes line
            // up with the panel edge.
            foreach (LogTableNumberDisplay Check in Data.TableSetting.ColumnDisplayInfos)
            {
                spDisplays.Children.Add(CreateBoxDisplayData(Check, IsZeroSet, FirstPosition));
                FirstPosition = false;
            }


        }

        private void btnautoWidth_Click(object sender, MouseButtonEventArgs e)
        {

            // With no columns there is nothing to overwrite, so an error message is shown and the
            // table is left unchanged.
            if (Data.TableSetting.ColumnDisplayInfos.Count == 0)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0841", "데이터가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0842", "전체 적용 하시겠습니까??"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //강제로 카피
                for (int i = 0; i < Data.TableSetting.ColumnDisplayInfos.Count; i++)
                {
                    NumberExpressionType ex = new NumberExpressionType();
                    // Each column receives its own result from CopyHwCommStruct for CopyData,
                    // assigned to it in the next line.
                    ex = sydetro.iasm.Convert.CopyHwCommStruct<NumberExpressionType>(CopyData);
                    Data.TableSetting.ColumnDisplayInfos[i].NumberDisplay = ex;

                }

                // The boxes hold the old values, so the columns are rebuilt to show the new
                // settings.
                Refresh(false);

            }
        }




        #region 출력 박스 데이터  만들기
        private StackPanel CreateBoxDisplayData(LogTableNumberDisplay NumberData, bool IsZeroSet, bool isFirstColumn)
        {


            StackPanel spDataBox = new StackPanel();
            spDataBox.Orientation = Orientation.Vertical;
            // 27 is the gap between adjacent 140-wide columns.
            if (!isFirstColumn)
                spDataBox.Margin = new Thickness(27,0,0,0);
            spDataBox.Width = 140;

            //////////////////////////////////////////////////
            Label lbNumber = new Label();
            lbNumber.Height = 28;
            lbNumber.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            lbNumber.Content = sydetro.iasm.Module.GetAppResource("__SYS_0019", "값");
            //////////////////////////////////////////////////
            TextBoxEx txtexLogIndex = new TextBoxEx();
            txtexLogIndex.TextInputMode = InputMode.DEC | InputMode.Eng;
            TextboxExCommonSetting(ref txtexLogIndex);
            
            // With a logging item, the range is 1 to DeviceCount. If its DefaultSetting is null,
            // no range is assigned here.
            if (LoggingValue != null)
            {
                if(LoggingValue.DefaultSetting != null)
                txtexLogIndex.NumberArea = new double [] { 1, LoggingValue.DefaultSetting.DeviceCount };

            }
            else
            {
                txtexLogIndex.NumberArea = new double[] { 0, 255 };
            }
            // The entered text is stored as a byte.
            txtexLogIndex.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
            {
                NumberData.LogIndex = (byte)e.Text.ToInteger();
            };


            txtexLogIndex.Text = NumberData.LogIndex.ToString();

            ReferenceStruct logIndexRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_LOGINDEX);

            if (logIndexRef != null)
                ReferenceFileFunc.LayoutControl(txtexLogIndex, logIndexRef);
            //////////////////////////////////////////////////
            TextBoxEx txtexDecimalPointNumber = new TextBoxEx();
            txtexDecimalPointNumber.TextInputMode = InputMode.DEC | InputMode.Eng;
            TextboxExCommonSetting(ref txtexDecimalPointNumber);
            //////////////////////////////////////////////////

            //Default Range
            ReferenceStruct r2 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DECIMALPOINTNUMBER);

            // The default upper bound is Int32.MaxValue, 2147483647. A reference entry may replace
            // this range, and the integer-number handler later narrows it for 16-bit types.
            double[] NumberRange = new double[] { 0, 2147483647 };

            if (r2 != null) NumberRange = ReferenceFileFunc.RefTarns_Range(r2, NumberRange);

            txtexDecimalPointNumber.NumberArea = NumberRange;

            txtexDecimalPointNumber.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
            {
                NumberData.NumberDisplay.DecimalPointNumber = e.Text.ToUInteger();
            };


            txtexDecimalPointNumber.Text = NumberData.NumberDisplay.DecimalPointNumber.ToString();


            TextBoxEx txtexToZeroString = new TextBoxEx();
            // The to-zero flag is parsed with ToBool on each change. Its initial text is the
            // bool's ToString.
            txtexToZeroString.TextInputMode = InputMode.HEX;
            TextboxExCommonSetting(ref txtexToZeroString);
            
            txtexToZeroString.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
            {
                NumberData.NumberDisplay.ToZeroString = e.Text.ToBool();
            };

            txtexToZeroString.Text = NumberData.NumberDisplay.ToZeroString.ToString();

            ReferenceStruct to = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TOZEROSTRING);

            if (to != null)
                ReferenceFileFunc.LayoutControl(txtexToZeroString, to);
            //////////////////////////////////////////////////
            TextBoxEx txtexDisplayType = new TextBoxEx();
            txtexDisplayType.TextInputMode = InputMode.HEX | InputMode.DEC;
            TextboxExCommonSetting(ref txtexDisplayType);

            // The device size picks the list. For example, DeviceSize 2 gives the 32-bit list, and
            // any other size gives DisplayTypeListData.
            if (LoggingValue != null)
            {
                ChangeDisplayTypeListDataFrom(sydetro.ExtensionObject.ToInteger(LoggingValue.DefaultSetting.DeviceSize), ref txtexDisplayType);
            }
            else
            {
                txtexDisplayType.ListData = DisplayTypeListData;
            }

            txtexDisplayType.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
            {
                NumberData.NumberDisplay.DisplayType = (NumberDisplayType)e.Text.ToInteger();

                // The four 16-bit types enable the decimal-point box and the three 32-bit types
                // disable it. Any other value leaves its state unchanged.
                switch (NumberData.NumberDisplay.DisplayType)
                {
                    case NumberDisplayType.INT16:
                    case NumberDisplayType.UINT16:
                    case NumberDisplayType.HEX16:
                    case NumberDisplayType.REAL16:
                        txtexDecimalPointNumber.IsEnabled = true;
                        break;

                    case NumberDisplayType.INT32:
                    case NumberDisplayType.UINT32:
                    case NumberDisplayType.HEX32:

                        txtexDecimalPointNumber.IsEnabled = false;

                        break;

                }

                // When Refresh was called with true, every display-type change also resets the
                // decimal-point value to 0 through its box.
                if (IsZeroSet) txtexDecimalPointNumber.Text = "0";

            };


            txtexDisplayType.Text = sydetro.ExtensionObject.ToInteger(NumberData.NumberDisplay.DisplayType).ToString(); 



            //////////////////////////////////////////////////
            TextBoxEx txtexIntegerNumber = new TextBoxEx();
            txtexIntegerNumber.TextInputMode = InputMode.DEC | InputMode.Eng;
            TextboxExCommonSetting(ref txtexIntegerNumber);

            // Integer digits are limited to the range 0 to 64.
            txtexIntegerNumber.NumberArea = new double[] { 0, 64 }; ;
            txtexIntegerNumber.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
            {
                NumberData.NumberDisplay.IntegerNumber = e.Text.ToUInteger();

                // After the double negation, this holds exactly for REAL16, HEX16, UINT16 and
                // INT16. The 32-bit types leave the decimal range alone.
                if (!(NumberData.NumberDisplay.DisplayType != NumberDisplayType.REAL16 && NumberData.NumberDisplay.DisplayType != NumberDisplayType.HEX16 && NumberData.NumberDisplay.DisplayType != NumberDisplayType.UINT16) ||
                    NumberData.NumberDisplay.DisplayType == NumberDisplayType.INT16)

                {

                    // Decimal places must stay below the integer count. For example, IntegerNumber
                    // 5 gives the range 0 to 4. Zero is handled separately because IntegerNumber -
                    // 1 on an unsigned value would wrap around instead of giving -1.
                    if (NumberData.NumberDisplay.IntegerNumber != 0) txtexDecimalPointNumber.NumberArea = new double[] { 0, NumberData.NumberDisplay.IntegerNumber - 1 };
                    else txtexDecimalPointNumber.NumberArea = new double[] { 0, 0 };



                }



            };

            txtexIntegerNumber.Text = NumberData.NumberDisplay.IntegerNumber.ToString();


            //////////////////////////////////////////////////
            spDataBox.Children.Add(lbNumber);
            // Display order differs from creation order. The decimal-point box is created early so
            // that the display-type and integer handlers can capture it.
            spDataBox.Children.Add(txtexLogIndex);
            spDataBox.Children.Add(txtexDisplayType);            
            spDataBox.Children.Add(txtexIntegerNumber);
            spDataBox.Children.Add(txtexDecimalPointNumber);
            spDataBox.Children.Add(txtexToZeroString);


            return spDataBox;
        }
        #endregion

        #region TextboxExe Function
        /// <summary>
        /// Textboxes the ex common setting.
        /// </summary>
        /// <param name="Data">The data.</param>
        private void TextboxExCommonSetting(ref sydetro.Wpf.Tool.UI.TextBoxEx Data)
        {
            // The header is hidden, so each box shows only its input field under the shared value
            // label.
            Data.HeaderSize = 0;
            Data.HeaderVisble = Visibility.Collapsed;
            Data.Height = 28;
            // Every resource key below must exist. TryFindResource returns null for a missing key,
            // and the following ToString or cast would then throw.
            Data.ControllBorderThickness = new Thickness(double.Parse(TryFindResource("__TextBoxEx_BorderThickness").ToString()));

            Data.HeaderFontFamily = new System.Windows.Media.FontFamily((string)TryFindResource("__TextBoxEx_Header_FontType"));
            Data.HeaderFontSize = (double)TryFindResource("__TextBoxEx_Header_FontSize");
            Data.FontSize = (double)TryFindResource("__TextBoxEx_Control_FontSize");

            //Font Color
            Data.HeaderBorderBrush = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_BorderBrushHeader"));
            Data.HeaderBackError = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderBackError"));

            Data.ControlBorderBrush = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_BorderBrushControl"));


            Data.HeaderFontColorReadOnly = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderFontColorReadOnly"));
            Data.HeaderFontColorFocus = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderFontColorFocus"));
            Data.HeaderFontColorError = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderFontColorError"));
            Data.HeaderFontColorDisable = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderFontColorDisable"));
            Data.HeaderFontColor = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderFontColor"));

            Data.HeaderBackReadOnly = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderBackReadOnly"));
            Data.HeaderBackFocus = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderBackFocus"));
            Data.HeaderBackDisable = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderBackDisable"));
            Data.HeaderBack = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderBackColor"));
            Data.HeaderBackError = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderBackError"));
            Data.HeaderBackError = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)TryFindResource("__TextBoxEx_HeaderBackError"));
        }
        #endregion

        #region Reference 
        public void SET_DISPLAYTYPE_DISPLAYTYPE(ReferenceStruct data)
        {
            // A missing reference leaves the full enum list in place. Otherwise RefTrans_Enum
            // receives the list by ref and may change or replace it.
            if (data == null) return;
            ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData);

        }

        public void SET_DISPLAYTYPE_DISPLAYTYPE_32BIT(ReferenceStruct data)
        {
            if (data == null) return;
            ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData_32BIT);

        }
        #endregion

        #region Tag
        ///--------------------------------------------------------------------------///////
        /// Tag List Functions

        /// <summary>
        /// Gets the tag keys.
        /// </summary>
        /// <value>
        /// The tag keys.
        /// </value>
        public string[] TagKeys
        {
            get
            {
                // TagLists is still null until SetTag or GetTag has run, so reading this property
                // earlier throws a NullReferenceException.
                return TagLists.Keys.ToArray(); ;
            }
        }
        #region Set Tag
        /// <summary>
        /// Sets the tag.
        /// </summary>
        /// <param name="Key">The key.</param>
        /// <param name="Data">The data.</param>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return;

            // Replacing a key removes it first. Passing null for an existing key therefore deletes
            // the entry, while a new key is added even when Data is null.
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }
        #endregion
        #region Get Tag
        /// <summary>
        /// Gets the tag.
        /// </summary>
        /// <param name="Key">The key.</param>
        /// <returns></returns>
        public object GetTag(string Key)
        {
            // A blank or whitespace key returns null without looking up the list. Any other key
            // creates the list if needed and returns null when the key is absent.
            if (Key.ToTrim() == "") return null;

            object Data = null;

            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return Data;

            if (TagLists.ContainsKey(Key))
                Data = TagLists[Key];

            return Data;
        }
        #endregion
        #region Get Tag String
        /// <summary>
        /// Gets the tag string.
        /// </summary>
        /// <param name="Key">The key.</param>
        /// <returns></returns>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";

            object Data = GetTag(Key);

            // A missing key and a stored null both yield an empty string.
            if (Data == null) return "";

            return Data.ToString();
        }
        #endregion
        #endregion

        private void ChangeDisplayTypeListDataFrom(int DeviceIndex, ref sydetro.Wpf.Tool.UI.TextBoxEx txtDisplayType)
        {
            if (txtDisplayType != null)
            {
                // Device size 2 selects the 32-bit list and every other size selects the default
                // list. A null box is left alone.
                if (DeviceIndex == 2)
                    txtDisplayType.ListData = DisplayTypeListData_32BIT;
                else
                    txtDisplayType.ListData = DisplayTypeListData;
            }
        }
    }
}
