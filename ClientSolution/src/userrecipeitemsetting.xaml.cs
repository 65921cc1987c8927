/*
 * Edits one recipe item as a grid: each row is one device address starting from the item's write
 * start address, and each data column is one value slot in the row. Load copies the item's counts,
 * flags and address into the text boxes, builds the grid, and attaches handlers that write each
 * change back into the RecipeItem. Values live in one flat string list, ALLDataSW, in row-major
 * order (row * BlockCount + column). The grid's DataTable mirrors that list and gets resized or
 * rebuilt whenever the counts change. CheckTypes works out the numeric width and sign from the
 * address area, the count type and the sign flag, and then re-validates every stored value. The
 * nested adorner, column and converter classes handle cell editing, input filtering and hex or
 * decimal display, and all of them read the shared static isShowHex flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Data;
using System.Windows.Data;
using System.Text.RegularExpressions;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Globalization;
using Microsoft.Win32;

using sydetro;

using sydetro.Type;
using sydetro.Wpf.Tool.UI;

using MahApps.Metro.Controls;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserRecipeItemSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserRecipeItemSetting : UserControl
    {
        /// <summary>
        /// Static, so every instance of this control and the nested column and converter classes
        /// share one display mode; the last Load call or ShowHex change applies to all grids at
        /// once.
        /// </summary>
        private static Boolean isShowHex;

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The recipe item being edited; every handler in Load writes straight into it, and its
        /// ALLDataSW list is the source of the grid values.
        /// </summary>
        private RecipeItem Data;
        private ProjectData Pdata;
        /// <summary>
        /// Column 0 holds the address display text and columns "0".."BlockCount-1" hold the values;
        /// there is one row per address, so Rows.Count tracks Data.AddressCount and (Columns.Count
        /// - 1) tracks Data.BlockCount.
        /// </summary>
        private DataTable ValueDatable = new DataTable();

        /// <summary>
        /// Set only by CheckTypes from the address area, count type and sign; while it stays
        /// UNKWON, the adorner refuses to start any cell edit.
        /// </summary>
        public ByteDataType NumberType = ByteDataType.UNKWON;

        /// <summary>
        /// Created lazily by SetTag or GetTag; until one of them runs, the field is null.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        /// <summary>생성자입니다.</summary>
        public UserRecipeItemSetting()
        {
            InitializeComponent();

            // The grid's adorner and DataContext are attached only on Loaded, which can come after
            // Load has already filled ValueDatable.
            this.Loaded += UserRecipeItemSetting_Loaded;
        }

        private void UserRecipeItemSetting_Loaded(object sender, RoutedEventArgs e)
        {
            // The adorner draws nothing; it is used only so that its constructor can subscribe to
            // the grid's row and edit events with access to this control and its data.
            AdornerLayer aLayer = AdornerLayer.GetAdornerLayer(txtexdatagrid);
            aLayer.Add(new AutoFillAdorner(txtexdatagrid, this.Data, this.ValueDatable, this));
            // Binding to DefaultView lets the grid columns bind by DataTable column name, so the
            // names given in CreateColumns and RefreshColRow must match the binding paths in
            // CreateInputTemplate and CreateDefault.
            txtexdatagrid.DataContext = this.ValueDatable.DefaultView;

        }

        /// <summary>주소사항에 대한 변화시 내부 데이터를 리프레시합니다.</summary>
        private void RefreshDataGridDatas()
        {

            // Rebuilds every row from scratch, so any cell text not yet written into
            // Data.ALLDataSW is replaced by the stored values.
            if (ValueDatable.Rows.Count != 0)
                ValueDatable.Rows.Clear();

            // In spite of its name, IsAddress is true when the start address is unusable (it is
            // null, or CheckAddressDataOnlyAddress rejects it); in that case the address column is
            // left blank for every row.
            bool IsAddress = false;
            if (Data.WriteStartAddress != null)
            {
                if (!AddressFunc.CheckAddressDataOnlyAddress(Pdata, Data.WriteStartAddress))
                    IsAddress = true;
            }
            else
            {
                IsAddress = true;
            }

            AddressData StartAddress = new AddressData();
            PLCDeviceInfo DeviceInfo = null;

            List<PlcElementInfo> PlcInfos = new List<PlcElementInfo>();

            // Works on a copy so that stepping through rows does not move Data.WriteStartAddress
            // itself; PlcInfos is the device address broken into the elements that
            // AddressincreseCalCulFast steps.
            if (!IsAddress)
            {
                StartAddress = new AddressData();
                StartAddress = Data.WriteStartAddress.CopyHwCommStruct<AddressData>();
                DeviceInfo = AddressFunc.GetPLCDeviceInfo(Pdata, StartAddress.Device.DevCode, (int)StartAddress.Device.ChannelNo);
                if (DeviceInfo != null)
                {
                    PlcInfos = AddressFunc.DevAddressTransPlcElementInfos(DeviceInfo, StartAddress.Device.ChannelNo, StartAddress.Device.DevCode, StartAddress.Device.DevAddress);
                }
            }


            //1열(주소)
            List<string> DataSW = Data.ALLDataSW;
            // Each pass builds one row: the address text first, then BlockCount values taken from
            // the flat list.
            for (int i = 0; i < Data.AddressCount; i++)
            {
                DataRow R = ValueDatable.NewRow();
                List<object> ListValues = new List<object>();
                if (!IsAddress)
                {
                    // Row 0 shows the start address. The copy advances before every later row.
                    if (i == 0 || AddressFunc.AddressincreseCalCulFast(Pdata, ref StartAddress, PlcInfos, Data.AddressCountType))
                    {
                        // The display text is added only when the device info was resolved.
                        if (DeviceInfo != null)
                        {
                            ListValues.Add(AddressFunc.GetAddressDisplay(Pdata, StartAddress, PlcInfos, DeviceInfo));
                        }
                    }
                    else
                    {
                        ListValues.Add("");
                    }
                }
                else
                {
                    ListValues.Add("");
                }

                // Row-major flat index; with BlockCount 3, row 2 column 1 reads DataSW[7], so
                // ALLDataSW must hold at least AddressCount * BlockCount entries.
                for (int j = 0; j < Data.BlockCount; j++)
                {
                    int Indexs = i * Data.BlockCount + j;

                    ListValues.Add(DataSW[Indexs]);
                }
                R.ItemArray = ListValues.ToArray();

                ValueDatable.Rows.Add(R);

            }
        }
        /// <summary>상단에 보여질 정보를 입력합니다.</summary>
        public void Load(ProjectData m_Pdata, RecipeItem _Data)
        {
            // Data and Pdata must be set before CreateColumns and RefreshDataGridDatas, which both
            // read them.
            this.Data = _Data;
            Pdata = m_Pdata;

            // Grid columns are built once here from the saved block count; later block count
            // changes go through RefreshColRow instead.
            CreateColumns(this.Data.BlockCount);
            RefreshDataGridDatas();

            // Set before Items.Refresh so that the converters render with this item's hex setting.
            isShowHex = this.Data.ShowHex;

            txtexdatagrid.Items.Refresh();

            // The handler is attached before Text is assigned, so the initial assignment writes
            // the same description back.
            txtexDescription.EventTextChanged = delegate (TextBoxEx e)
            {
                this.Data.Description = e.Text;
            };
            txtexDescription.Text = this.Data.Description;

            // A missing start address is replaced with an empty UseAddress entry so that the
            // address box and CheckTypes always have an object to read.
            if (Data.WriteStartAddress == null)
            {
                Data.WriteStartAddress = new AddressData();
                Data.WriteStartAddress.AddressType = AddressTargetType.UseAddress;
            }

            // Set by the address-change handler just before it sets the count type text; the count
            // type handler sees it, clears it and skips its own CheckTypes, because the address
            // handler calls CheckTypes itself right after.
            bool isAddressChange = false;
            // Snapshot of the address used to detect whether the address box really changed the
            // device or address.
            AddressData CheckWriteStartAddress = FastCopy.CopyAddressData(Data.WriteStartAddress);
            txtexWriteStartAddress.EventPropertyChanged = delegate (AddressData e)
            {
                // When DeviceAddressCompare reports the new address as matching the snapshot,
                // nothing depends on it; the handler only refreshes the snapshot from
                // Data.WriteStartAddress and returns.
                if (AddressFunc.DeviceAddressCompare(CheckWriteStartAddress, e, true))
                {
                    CheckWriteStartAddress = FastCopy.CopyAddressData(Data.WriteStartAddress);
                    return;
                }

                // The device may support a different set of count types, so the list is reloaded
                // for the new address before the current choice is checked against it.
                txtexAddressCountType.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);

                if (txtexAddressCountType.ListData != null)
                {
                    bool bcomp = false;
                    foreach (sydetro.Type.NameValue cNV in txtexAddressCountType.ListData)
                    {
                        if ((byte)cNV.Value.ToInteger() == Data.AddressCountType)
                        {
                            bcomp = true;
                            break;
                        }
                    }
                    // The current count type is kept if the new device still lists it; otherwise
                    // the first listed type is chosen, and nothing is chosen when the list is
                    // empty.
                    if (bcomp)
                    {
                        isAddressChange = true;
                        txtexAddressCountType.Text = Data.AddressCountType.ToString();
                    }
                    else
                    {
                        if (txtexAddressCountType.ListData.Count != 0)
                        {
                            isAddressChange = true;
                            txtexAddressCountType.Text = txtexAddressCountType.ListData[0].Value;
                        }
                    }

                    // Recomputes the numeric type for the new address, re-validates the values and
                    // refreshes the address column.
                    CheckTypes();
                }
            };
            // Restricts the address box to bit, 16-bit, 32-bit and 64-bit word areas, which are
            // the four areas CheckTypes converts into a byte width.
            txtexWriteStartAddress.Load(Pdata, Data.WriteStartAddress, new List<DeviceCodeArea>() { DeviceCodeArea.BitArea, DeviceCodeArea.Word16Area, DeviceCodeArea.Word32Area, DeviceCodeArea.Word64Area}, false);
            
            // The first list is built from the stored address; the handler above rebuilds it
            // whenever the address changes.
            txtexAddressCountType.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, Data.WriteStartAddress);
            txtexAddressCountType.Text = Data.AddressCountType.ToString();
            // Data.AddressCountType is stored even when the isAddressChange flag makes the handler
            // return early.
            txtexAddressCountType.EventTextChanged = delegate (TextBoxEx e)
            {
                if (!this.IsLoaded)
                    return;

                Data.AddressCountType = (byte)e.Text.ToInteger();

                // Consumes the one-shot flag set by the address handler, so only a count type
                // change made by the user itself reaches CheckTypes here.
                if (isAddressChange)
                {
                    isAddressChange = false;
                    return;
                }

                CheckTypes();
            };
            // This handler has no IsLoaded guard, unlike the others, so it runs CheckTypes
            // whenever it fires, including before the control is loaded.
            txtexUseSign.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.UseSign = e.Text.ToBool();
                CheckTypes();
            };
            txtexUseSign.Text = Data.UseSign.ToString();

            // The allowed range is taken from the field at this moment, so a range that
            // SET_COMMON_RECIPE_ADDRESSCOUNT assigns later is seen only if it is the same array
            // object.
            txtexaddressCount.NumberArea = addressCountNumberArea;
            txtexaddressCount.EventTextChanged = delegate (TextBoxEx e)
            {
                if (!this.IsLoaded)
                    return;

                // Text that is not all digits, including empty text, falls back to a count of 1;
                // "0" passes the pattern and is stored as 0.
                if (IsNonNegativeInteger(e.Text))
                {
                    Data.AddressCount = e.Text.ToInteger();
                }
                else
                {
                    Data.AddressCount = 1;
                }

                // The resize can rebuild large lists (up to the configured address count range),
                // so the busy cursor is shown only for the length of this synchronous call.
                txtexdatagrid.Cursor = Cursors.AppStarting;
                RefreshColRow(this.Data.BlockCount, this.Data.AddressCount);
                txtexdatagrid.Cursor = Cursors.Arrow;
            };
            txtexaddressCount.Text = Data.AddressCount.ToString();
            txtexBlockCount.NumberArea = BlockCountNumberArea;
            txtexBlockCount.EventTextChanged = delegate (TextBoxEx e)
            {
                if (!this.IsLoaded)
                    return;

                if (IsNonNegativeInteger(e.Text))
                {
                    // The cast to byte keeps only the low 8 bits, so if ToInteger yields 300 the
                    // stored count is 44; the 1 to 255 NumberArea is what keeps the value in
                    // range.
                    Data.BlockCount = (byte)e.Text.ToInteger();
                }
                else
                {
                    Data.BlockCount = (byte)1;
                }

                txtexdatagrid.Cursor = Cursors.AppStarting;
                RefreshColRow(this.Data.BlockCount, this.Data.AddressCount);
                txtexdatagrid.Cursor = Cursors.Arrow;

            };
            txtexBlockCount.Text = Data.BlockCount.ToString();

            // Changing the mode touches only the display; stored values stay as decimal strings in
            // ALLDataSW.
            txtexShowHex.EventTextChanged = delegate (TextBoxEx e)
            {
                if (!this.IsLoaded)
                    return;

                // Updates the shared static flag and the item at once, then re-runs every cell
                // converter so that the open grid switches between "H" hex and decimal text.
                isShowHex = Data.ShowHex = e.Text.ToBool();
                txtexdatagrid.Items.Refresh();
            };
            txtexShowHex.Text = Data.ShowHex.ToString();
        }

        /// <summary>양의 정수인지 확인합니다.</summary>
        private static bool IsNonNegativeInteger(string input)
        {
            // In .NET, \d also matches non-ASCII Unicode decimal digits, and the pattern allows no
            // sign, spaces or separators, so "-1" and " 5" are rejected.
            string pattern = @"^\d+$"; // 정규 표현식 패턴: 음수가 아닌 정수
            return Regex.IsMatch(input, pattern);
        }

        /// <summary>블럭의 최대값 범위를 컨트롤 합니다.</summary>
        double[] BlockCountNumberArea = new double[2] { 1d, 255d };
        /// <summary>주소카운트의 최대값 범위를 컨트롤 합니다.</summary>
        double[] addressCountNumberArea = new double[2] { 1d, 10000d };
        /// <summary>외부 설정된 값에 블럭 사이즈 또는 주소카운트범위 값을 생성합니다.</summary>
        public void SET_COMMON_RECIPE_BLOCKCOUNT(ReferenceStruct data)
        {
            // A null reference leaves the range and layout untouched, and any exception is
            // swallowed, so a bad reference keeps the previous 1 to 255 range.
            try
            {
                if (data == null)
                    return;

                // The current range is passed in along with the reference data and is replaced by
                // whatever RefTarns_Range returns; Load hands this field to the block count box,
                // so the call must come before Load to change that box's range.
                BlockCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, BlockCountNumberArea);

                // Layout settings from the reference entry apply to the block count box only.
                ReferenceFileFunc.LayoutControl(this.txtexBlockCount, data);
            }
            catch
            {
            }
        }

        /// <summary>외부 설정된 값에 블럭 사이즈 또는 주소카운트범위 값을 생성합니다.</summary>
        public void SET_COMMON_RECIPE_ADDRESSCOUNT(ReferenceStruct data)
        {
            // Same pattern as the block count setter: null is ignored and failures are swallowed,
            // keeping the default 1 to 10000 range.
            try
            {
                if (data == null)
                    return;

                // Load passes this array to the address count box, so a range set after Load only
                // takes effect if RefTarns_Range returns the same array object.
                addressCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, addressCountNumberArea);

                ReferenceFileFunc.LayoutControl(this.txtexaddressCount, data);

            }
            catch
            {
            }
        }

        /// <summary>서명을 할지 안할지 선택 합니다.</summary>
        public void SET_COMMON_RECIPE_USESIGN(ReferenceStruct data)
        {
            // Only the layout of the sign box is driven by the reference data; the sign value
            // itself still comes from the recipe item in Load.
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.txtexUseSign, data);
            }
            catch
            {
            }
        }

        /// <summary>외부 설정값에 의해 TextBox형식을 설정시킵니다.</summary>
        public void SET_COMMON_RECIPE_ISSHOWHEX(ReferenceStruct data)
        {
            // Only the layout of the hex box is changed here; the hex mode still comes from
            // Data.ShowHex in Load.
            try
            {
                if (data == null)
                    return;


                ReferenceFileFunc.LayoutControl(this.txtexShowHex, data);
            }
            catch
            {
            }
        }

        /// <summary>블럭사이즈에 맞는 데이터 표시 컬럼을 생성합니다.</summary>
        private void CreateColumns(byte BlockCount)
        {
            // Only the DataTable's columns are cleared here; grid columns are added on top of
            // whatever the grid already has.
            if (ValueDatable.Columns.Count != 0)
                ValueDatable.Columns.Clear();

            // Column 0 is a read-only text template bound to the DataTable column with the same
            // localized name, so the header text and the binding path must stay identical.
            txtexdatagrid.Columns.Add(new DataGridTemplateColumn()
            {
                HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0201", "디바이스", "", "", ""), 100, 25),
                CellTemplate = CreateDefault(Module.GetAppResource("__SYS_0201", "디바이스", "", "", "")),
                IsReadOnly = true
            });
            ValueDatable.Columns.Add(new DataColumn(Module.GetAppResource("__SYS_0201", "디바이스", "", "", ""), typeof(string)));

            // Value columns are named by index, so column "2" is the third slot of every row and
            // sits at DataTable index 3, after the address column.
            for (int i = 0; i < BlockCount; i++)
            {
                string ColNames = string.Format("{0}", i);
                txtexdatagrid.Columns.Add(CreateInputTemplate(ColNames));
                ValueDatable.Columns.Add(new DataColumn(ColNames, typeof(string)));
            }
        }
        /// <summary>HEXDATA 설정에 따른 텍스트 변환을 합니다.</summary>
        private string CoreHexConvert(string Value)
        {
            // Gives the display text for one stored value under Data.DataType: an empty value
            // counts as "0", a parse failure leaves 0, and a type outside the eight listed gives
            // "".
            string disValue = "";

            if (Value.IsNullOrEmpty()) Value = "0";

            switch (Data.DataType)
            {
                case ByteDataType.PC_BYTE:
                    {
                        sbyte pc_byte = 0;
                        sbyte.TryParse(Value, NumberStyles.Number, null, out pc_byte);

                        // Hex output uses the type's full width in two's complement, so an sbyte
                        // of -1 shows as "HFF" and a short of -1 shows as "HFFFF".
                        if (isShowHex)
                        {
                            // Zero-padded to the type width: PS_BYTE 10 gives "H0A".
                            disValue = "H" + string.Format("{0:X2}", pc_byte);
                        }
                        else
                        {
                            disValue = pc_byte.ToString();
                        }
                    }
                    break;
                case ByteDataType.PS_BYTE:
                    {
                        byte ps_byte = 0;
                        byte.TryParse(Value, NumberStyles.Number, null, out ps_byte);

                        if (isShowHex)
                        {
                            disValue = "H" + string.Format("{0:X2}", ps_byte);
                        }
                        else
                        {
                            disValue = ps_byte.ToString();
                        }
                    }
                    break;
                case ByteDataType.PC_WORD:
                    {
                        short pc_word = 0;
                        short.TryParse(Value, NumberStyles.Number, null, out pc_word);

                        if (isShowHex)
                        {
                            disValue = "H" + string.Format("{0:X4}", pc_word);
                        }
                        else
                        {
                            disValue = pc_word.ToString();
                        }

                    }
                    break;
                case ByteDataType.PS_WORD:
                    {
                        ushort ps_word = 0;
                        ushort.TryParse(Value, NumberStyles.Number, null, out ps_word);

                        if (isShowHex)
                        {
                            disValue = "H" + string.Format("{0:X4}", ps_word);
                        }
                        else
                        {
                            disValue = ps_word.ToString();
                        }
                    }
                    break;
                case ByteDataType.PC_DWORD:
                    {
                        int pc_dword = 0;
                        int.TryParse(Value, NumberStyles.Number, null, out pc_dword);

                        if (isShowHex)
                        {
                            disValue = "H" + string.Format("{0:X8}", pc_dword);
                        }
                        else
                        {
                            disValue = pc_dword.ToString();
                        }
                    }
                    break;
                case ByteDataType.PS_DWORD:
                    {
                        uint ps_dword = 0;
                        uint.TryParse(Value, NumberStyles.Number, null, out ps_dword);

                        if (isShowHex)
                        {
                            disValue = "H" + string.Format("{0:X8}", ps_dword);
                        }
                        else
                        {
                            disValue = ps_dword.ToString();
                        }
                    }
                    break;
                case ByteDataType.PC_LWORD:
                    {
                        long pc_lword = 0;
                        long.TryParse(Value, NumberStyles.Number, null, out pc_lword);

                        if (isShowHex)
                        {
                            disValue = "H" + string.Format("{0:X16}", pc_lword);
                        }
                        else
                        {
                            disValue = pc_lword.ToString();
                        }
                    }
                    break;
                case ByteDataType.PS_LWORD:
                    {
                        ulong ps_lword = 0;
                        ulong.TryParse(Value, NumberStyles.Number, null, out ps_lword);

                        if (isShowHex)
                        {
                            disValue = "H" + string.Format("{0:X16}", ps_lword);
                        }
                        else
                        {
                            disValue = ps_lword.ToString();
                        }
                    }
                    break;
            }
            // Stays "" when Data.DataType matches none of the cases, for example while it is
            // UNKWON.
            return disValue;
        }

        /// <summary>컬럼과 로우를 변경합니다.</summary>
        private void RefreshColRow(int ColCnt, int Rowcnt)
        {
            //필요컬럼 - 실제컬럼
            int Col = ValueDatable.Columns.Count - 1 - ColCnt;
            //필요로우 - 실제로우
            int Row = ValueDatable.Rows.Count - Rowcnt;

            // Col is (current value columns - requested), so a negative value means columns must
            // be added and a positive value means columns must be removed; Row uses the same sign
            // rule. Example: 1 + 3 table columns with ColCnt 5 gives Col = 3 - 5 = -2, so two
            // columns are added.
            HwCommList<string> TempDataSW = Data.ALLDataSW;

            // Both handlers change only one count before calling this, so when the block count
            // changes, Data.AddressCount still equals the existing row count, which the per-row
            // loops below depend on.
            if (Col < 0)
            {
                Col = Math.Abs(Col);
                int CurrentBlockSize = ValueDatable.Columns.Count - 1;
                //기존에 추가 해야할 갯수가 1보다 큰 경우
                if (Col > 1)
                {
                    // Each new column is named after the current value-column count, so with
                    // columns "0".."2" present, the new ones become "3" and "4", and the names
                    // stay consecutive.
                    for (int i = 0; i < Col; i++)
                    {
                        string colNames = string.Format("{0}", (ValueDatable.Columns.Count - 1));
                        ValueDatable.Columns.Add(new DataColumn(colNames, typeof(string)));
                        txtexdatagrid.Columns.Add(CreateInputTemplate(colNames));
                    }

                    //임시 다이나믹
                    HwCommList<string> NewDynamicList = new HwCommList<string>();
                    // Several new columns at once: the flat list is rebuilt row by row as the old
                    // values followed by Col zeros. Example with 3 to 5 blocks and 2 rows: [a0 a1
                    // a2 b0 b1 b2] becomes [a0 a1 a2 0 0 b0 b1 b2 0 0].
                    List<string> AddData = new List<string>();
                    for (int i = 0; i < Col; i++) AddData.Add("0");

                    for (int i = 0; i < Data.AddressCount; i++)
                    {
                        int StartIndex = CurrentBlockSize * i;
                        int RangeSize = CurrentBlockSize;

                        List<string> cData = TempDataSW.GetRange(StartIndex, RangeSize);
                        cData.AddRange(AddData);
                        NewDynamicList.AddRange(cData);
                    }

                    // The DataTable cells of the new columns are not filled in here; the converter
                    // shows an empty cell as 0.
                    TempDataSW = NewDynamicList;
                }
                else
                {
                    //안되면 하나씩 추가
                    for (int i = 0; i < Col; i++)
                    {
                        // Col is exactly 1 in this branch, so one column is added and one "0" is
                        // inserted per row.
                        string colNames = string.Format("{0}", (ValueDatable.Columns.Count - 1));
                        ValueDatable.Columns.Add(new DataColumn(colNames, typeof(string)));
                        txtexdatagrid.Columns.Add(CreateInputTemplate(colNames));

                        int IndexCount = 0;
                        for (int m = 0; m < Data.AddressCount; m++)
                        {
                            int StartIndex = CurrentBlockSize * m;
                            int RangeSize = CurrentBlockSize;
                            // IndexCount accounts for the zeros already inserted into earlier
                            // rows. With 3 blocks and 2 rows, the inserts go at 3 and then at 3 +
                            // 3 + 1 = 7, giving [a0 a1 a2 0 b0 b1 b2 0].
                            Data.ALLDataSW.Insert(StartIndex + RangeSize + IndexCount, "0");
                            IndexCount++;
                        }
                    }
                }

                // Marks the item as changed so that the new zeros are saved.
                ChangeDataFlagCheck();
            }
            else if (Col != 0)
            {
                // The grid must still have more than the address column, so the address column is
                // never removed.
                if (txtexdatagrid.Columns.Count > 1)
                {
                    //블럭카운트
                    int CurrentBlockSize = ValueDatable.Columns.Count - 1;

                    //기존에 지우기
                    for (int i = 0; i < Col; i++)
                    {
                        // The last columns are removed from both the table and the grid so that
                        // the two stay aligned by index.
                        ValueDatable.Columns.RemoveAt(ValueDatable.Columns.Count - 1);
                        txtexdatagrid.Columns.RemoveAt(txtexdatagrid.Columns.Count - 1);
                    }

                    //지우면서 다시추가
                    HwCommList<string> NewDynamicList = new HwCommList<string>();
                    // Keeps the first (old size - Col) values of each row. With 5 to 3 blocks and
                    // 2 rows, indices 0 to 2 and 5 to 7 are kept and the rest are dropped.
                    for (int i = 0; i < Data.AddressCount; i++)
                    {
                        int StartIndex = CurrentBlockSize * i;
                        int RangeSize = CurrentBlockSize - Col;
                        NewDynamicList.AddRange(TempDataSW.GetRange(StartIndex, RangeSize));
                    }

                    TempDataSW = NewDynamicList;
                    ChangeDataFlagCheck();
                }
            }

            //Row 로우 추가 삭제
            //Row 늘려야(추가)
            if (Row < 0)
            {
                // New rows start with a blank address and get their values from the "0" entries
                // appended to the flat list; their address text is filled in afterwards by
                // RefreshAddress.
                Row = Math.Abs(Row);

                for (int i = 0; i < Row; i++)
                {
                    DataRow R = ValueDatable.NewRow();
                    List<object> ListValues = new List<object>();
                    ListValues.Add("");
                    R.ItemArray = ListValues.ToArray();
                    ValueDatable.Rows.Add(R);

                    // Data.BlockCount already holds the current column count, so each new row adds
                    // exactly one row's worth of zeros to the end of the list.
                    for (int j = 0; j < Data.BlockCount; j++) TempDataSW.Add("0");
                }

                // Data.AddressCount already holds the new count, and the rows now exist, so
                // RefreshAddress can index every row from 1 to AddressCount - 1.
                RefreshAddress();
                ChangeDataFlagCheck();
            }
            else if (Row != 0)
            {
                //Row 줄려야(삭제)
                for (int i = 0; i < Row; i++)
                {
                    // Rows are removed from the end, together with the last BlockCount list
                    // entries, so the values of the remaining rows keep their positions.
                    ValueDatable.Rows.RemoveAt(ValueDatable.Rows.Count - 1);

                    for (int j = 0; j < Data.BlockCount; j++)
                        TempDataSW.RemoveAt(TempDataSW.Count - 1);
                }

                ChangeDataFlagCheck();
            }

            // Writes the resized list back in a single assignment after both the column and the
            // row adjustments.
            Data.ALLDataSW = TempDataSW;
        }

        /// <summary>주소와 숫자형태에 따른 데이터 타입을 확인합니다.</summary>
        private void CheckTypes()
        {
            // The value width in bytes is the count type multiplied by the bytes per unit of the
            // address area: 1 for the bit area, 2 for 16-bit words, 4 for 32-bit words and 8 for
            // 64-bit words.
            DeviceCodeArea DeviceArea = AddressFunc.GetDevCodeArea(Data.WriteStartAddress.Device.DevCode);

            int TempAddressCountType = Data.AddressCountType;

            switch (DeviceArea)
            {
                case DeviceCodeArea.BitArea:
                    TempAddressCountType = TempAddressCountType;
                    break;
                case DeviceCodeArea.Word16Area:
                    // Example: a 16-bit word area with count type 2 gives 4 bytes, which selects
                    // the DWORD types.
                    TempAddressCountType = TempAddressCountType * 2;
                    break;
                case DeviceCodeArea.Word32Area:
                    TempAddressCountType = TempAddressCountType * 4;
                    break;
                case DeviceCodeArea.Word64Area:
                    TempAddressCountType = TempAddressCountType * 8;
                    break;
            }

            // UseSign picks the signed PC_ type (sbyte, short, int, long) or the unsigned PS_ type
            // (byte, ushort, uint, ulong). A width other than 1, 2, 4 or 8 leaves NumberType as it
            // was.
            if (TempAddressCountType == 1)
            {
                if (Data.UseSign)
                    this.NumberType = ByteDataType.PC_BYTE;
                else
                    this.NumberType = ByteDataType.PS_BYTE;
            }
            else if (TempAddressCountType == 2)
            {
                if (Data.UseSign)
                    this.NumberType = ByteDataType.PC_WORD;
                else
                    this.NumberType = ByteDataType.PS_WORD;
            }
            else if (TempAddressCountType == 4)
            {
                if (Data.UseSign)
                    this.NumberType = ByteDataType.PC_DWORD;
                else
                    this.NumberType = ByteDataType.PS_DWORD;
            }
            else if (TempAddressCountType == 8)
            {
                if (Data.UseSign)
                    this.NumberType = ByteDataType.PC_LWORD;
                else
                    this.NumberType = ByteDataType.PS_LWORD;
            }
            // The item's DataType follows NumberType here, which is also the type that
            // CoreHexConvert reads.
            this.Data.DataType = this.NumberType;

            //비정상 값에 대한 처리사항
            bool isExceptionCharacter = false;

            // Validation runs only when NumberType's underlying value is non-zero.
            if (NumberType != 0)
            {
                int Cnt = Data.ALLDataSW.Count;
                HwCommList<string> cDataSW = Data.ALLDataSW;

                for (int i = 0; i < Cnt; i++)
                {
                    // Every stored value is parsed as a decimal number against the new type; a
                    // value that does not fit is reset to "0". Switching to PS_BYTE, for example,
                    // turns "300" or "-1" into "0".
                    string Value = cDataSW[i];

                    switch (NumberType)
                    {
                        case ByteDataType.PC_BYTE:
                            sbyte Int8 = 0;
                            if (!sbyte.TryParse(Value, NumberStyles.Number, null, out Int8))
                            {
                                cDataSW[i] = "0";
                                isExceptionCharacter = true;
                            }
                            break;
                        case ByteDataType.PS_BYTE:
                            byte UInt8 = 0;
                            if (!byte.TryParse(Value, NumberStyles.Number, null, out UInt8))
                            {
                                cDataSW[i] = "0";
                                isExceptionCharacter = true;
                            }
                            break;
                        case ByteDataType.PC_WORD:
                            short Int16 = 0;
                            if (!short.TryParse(Value, NumberStyles.Number, null, out Int16))
                            {
                                cDataSW[i] = "0";
                                isExceptionCharacter = true;
                            }
                            break;
                        case ByteDataType.PS_WORD:
                            ushort UInt16 = 0;
                            if (!ushort.TryParse(Value, NumberStyles.Number, null, out UInt16))
                            {
                                cDataSW[i] = "0";
                                isExceptionCharacter = true;
                            }
                            break;
                        case ByteDataType.PC_DWORD:
                            int Int32 = 0;
                            if (!int.TryParse(Value, NumberStyles.Number, null, out Int32))
                            {
                                cDataSW[i] = "0";
                                isExceptionCharacter = true;
                            }
                            break;
                        case ByteDataType.PS_DWORD:
                            uint UInt32 = 0;
                            if (!uint.TryParse(Value, NumberStyles.Number, null, out UInt32))
                            {
                                cDataSW[i] = "0";
                                isExceptionCharacter = true;
                            }
                            break;
                        case ByteDataType.PC_LWORD:
                            long Int64 = 0;
                            if (!long.TryParse(Value, NumberStyles.Number, null, out Int64))
                            {
                                cDataSW[i] = "0";
                                isExceptionCharacter = true;
                            }
                            break;
                        case ByteDataType.PS_LWORD:
                            ulong UInt64 = 0;
                            if (!ulong.TryParse(Value, NumberStyles.Number, null, out UInt64))
                            {
                                cDataSW[i] = "0";
                                isExceptionCharacter = true;
                            }
                            break;
                    }
                }
                // Written back whole, so the item sees the corrected list.
                Data.ALLDataSW = cDataSW;
            }

            // The grid is rebuilt only if a value was reset; otherwise the existing cells already
            // match the list, and the converters re-render them for the new type.
            if (isExceptionCharacter)
            {
                RefreshDataGridDatas();
                ChangeDataFlagCheck();
            }

            //Value 갱신과 상관없이 주소는 갱신
            this.RefreshAddress();
        }

        /// <summary>주소형태에 따른 데이터 테이블을 재 정렬합니다.</summary>
        private void RefreshAddress()
        {
            // Nothing to label while the table has no rows.
            if (ValueDatable.Rows.Count == 0)
                return;

            bool AddressInvalid = false;
            // If InvaildCheckAddressData returns false, or no device info is found, the address
            // column keeps its previous text.
            if (AddressFunc.InvaildCheckAddressData(Pdata, Data.WriteStartAddress, ref AddressInvalid))
            {
                AddressData StartAddress = new AddressData();
                // A copy is stepped so that Data.WriteStartAddress stays the start address.
                StartAddress = Data.WriteStartAddress.CopyHwCommStruct<AddressData>();

                PLCDeviceInfo DeviceInfo = AddressFunc.GetPLCDeviceInfo(Pdata, StartAddress.Device.DevCode, (int)StartAddress.Device.ChannelNo);
                if (DeviceInfo != null)
                {
                    List<PlcElementInfo> PlcInfos = AddressFunc.DevAddressTransPlcElementInfos(DeviceInfo, StartAddress.Device.ChannelNo, StartAddress.Device.DevCode, StartAddress.Device.DevAddress);

                    string DisplayText = AddressFunc.GetAddressDisplay(Pdata, StartAddress, PlcInfos, DeviceInfo);
                    // Row 0 always shows the start address itself.
                    ValueDatable.Rows[0][0] = DisplayText;

                    // The error tag is cleared first and set again only if stepping fails, so it
                    // reflects the most recent refresh.
                    this.Data.SetTag("IsError", false);

                    bool bError = false;
                    // Rows are indexed up to AddressCount - 1, so the table must already have at
                    // least AddressCount rows when this runs.
                    for (int i = 1; i < Data.AddressCount; i++)
                    {
                        var cRowData = ValueDatable.Rows[i];

                        // After the first failed step, every later row is left blank; the address
                        // is not stepped again.
                        if (bError)
                        {
                            cRowData[0] = "";
                        }
                        else
                        {
                            // Each successful step advances the copy by the count type, and the
                            // row shows the advanced address.
                            if (AddressFunc.AddressincreseCalCulFast(Pdata, ref StartAddress, PlcInfos, Data.AddressCountType))
                            {
                                AddressData tempData = FastCopy.CopyAddressData(StartAddress);
                                cRowData[0] = AddressFunc.GetAddressDisplay(Pdata, StartAddress, PlcInfos, DeviceInfo);
                            }
                            else
                            {
                                // A failed step, such as running past the device's address range,
                                // marks the item with IsError = true and blanks this row and all
                                // rows after it.
                                bError = true;
                                this.Data.SetTag("IsError", true);
                                cRowData[0] = "";
                            }
                        }
                    }
                }
            }
        }
        /// <summary>컬럼에 헤더를 생성합니다.</summary>
        private DataTemplate CreateHeader(string Name, double Width, double Height)
        {
            //header template 생성
            DataTemplate headerDataTemplate = new DataTemplate();

            //textblock 생성
            FrameworkElementFactory fe = new FrameworkElementFactory(typeof(TextBlock));

            //텍스트 바인드
            fe.SetValue(TextBlock.TextProperty, Name);
            // Fixed header text, not bound, so the header does not change when the data changes.
            fe.SetValue(TextBlock.MarginProperty, new Thickness(0, 0, 0, 0));
            fe.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            fe.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            fe.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            // The factory tree becomes the template's visual tree, and each header is built from
            // it.
            headerDataTemplate.VisualTree = fe;

            return headerDataTemplate;
        }
        /// <summary>컬럼내 로우값을 표시하는 형식을 생성합니다.</summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            //header template 생성
            DataTemplate headerDataTemplate = new DataTemplate();

            //textblock 생성
            FrameworkElementFactory fe = new FrameworkElementFactory(typeof(TextBlock));

            //텍스트 바인드
            fe.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            // Display-only text bound by column name, used for the read-only address column.
            fe.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            fe.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            fe.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            

            headerDataTemplate.VisualTree = fe;

            return headerDataTemplate;
        }

        /// <summary>컬럼내 에디터 영역을 생성합니다.</summary>
        private DataGriDecimalColumn CreateInputTemplate(string bindingName)
        {
            // Value columns use the custom column type so that keyboard input is filtered by the
            // hex or decimal mode while editing.
            DataGriDecimalColumn dgtc = new DataGriDecimalColumn();

            // Sorting is turned off because sorting the view would reorder rows against the
            // row-major index used to write ALLDataSW.
            dgtc.CanUserSort = false;

            dgtc.HeaderTemplate = CreateHeader(bindingName, 150, 25);
            Binding b = new Binding(bindingName);

            // TwoWay writes the edited text back into the DataTable cell; ALLDataSW itself is
            // updated separately in CellEditEnding.
            b.Mode = BindingMode.TwoWay;
            b.UpdateSourceTrigger = UpdateSourceTrigger.Default;
            b.ValidatesOnExceptions = true;
            b.NotifyOnValidationError = true;

            // The converter holds a reference to this control so that it reads the current
            // NumberType each time it formats a cell.
            ValueCheckConverter Converter = new ValueCheckConverter();
            Converter.Data = this;

            b.Converter = Converter;

            dgtc.Binding = b;

            return dgtc;
        }

        /// <summary>지정한 로우를 선택합니다.</summary>
        public void Selecteditem(int Index)
        {
            // Invoke blocks until the action runs at Render priority on the UI thread, so the
            // selection is in place when this method returns.
            this.Dispatcher.Invoke(new Action(() =>
            {
                txtexdatagrid.Focusable = true;
                txtexdatagrid.Focus();
                Keyboard.Focus(txtexdatagrid);
                txtexdatagrid.SelectedIndex = Index;
            }), DispatcherPriority.Render);
        }

        /// <summary>데이터 변경 표시를 설정합니다.</summary>
        private void ChangeDataFlagCheck()
        {
            // The flag is stored as the string "true", not a bool.
            Data.SetTag("Changed", "true");
        }

        public string[] TagKeys
        {
            get
            {
                // TagLists is null until SetTag or GetTag has run once, so reading this before
                // that fails.
                return TagLists.Keys.ToArray();
            }
        }

        public void SetTag(string Key, object Data)
        {
            // The list is created on the first write.
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            // Setting an existing key to null removes it, while a new key is stored even with a
            // null value; SetTag("A", null) removes an existing "A" but adds a new "A" with null.
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                    TagLists.Add(Key, Data);
            }
            else
            {
                TagLists.Add(Key, Data);
            }
        }

        public object GetTag(string Key)
        {
            // A key that ToTrim turns into "" returns null before the list is touched.
            if (Key.ToTrim() == "")
                return null;

            object Value = null;
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            // A missing key returns null rather than throwing.
            if (TagLists.ContainsKey(Key))
                Value = TagLists[Key];

            return Value;
        }

        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "")
                return "";

            // Both a missing key and a stored null give "".
            object Value = GetTag(Key);
            if (Value == null)
                return "";

            return Value.ToString();
        }

        /// <summary>데이터 그리드에 에디터 영역만 별도 생성하기 위한 처리</summary>
        private class AutoFillAdorner : Adorner
        {
            /// <summary>
            /// The grid, item, table and owning control are captured so that the edit handlers can
            /// validate against NumberType and write into the item's flat list.
            /// </summary>
            DataGrid CustomDataGrid = null;
            RecipeItem Item = null;
            DataTable DT = null;
            UserRecipeItemSetting Data = null;

            public AutoFillAdorner(DataGrid m_DataGrid, RecipeItem m_Item, DataTable m_DT, UserRecipeItemSetting m_Data)
                : base(m_DataGrid)
            {
                CustomDataGrid = m_DataGrid;
                Item = m_Item;
                DT = m_DT;
                Data = m_Data;

                // Subscribing here ties the row headers, edit checks and write-back to the
                // lifetime of this adorner.
                CustomDataGrid.LoadingRow += txtexdatagrid_LoadingRow;
                CustomDataGrid.CellEditEnding += CustomDataGrid_CellEditEnding;
                CustomDataGrid.BeginningEdit += CustomDataGrid_BeginningEdit;
            }

            private void CustomDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
            {
                // An edit that another handler has already cancelled is left alone.
                if (e.Cancel) return;

                // Editing is blocked until CheckTypes has chosen a numeric type, since the range
                // checks below depend on it.
                if (Data.NumberType == ByteDataType.UNKWON)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0576", "데이터 타입을 선택하세요!!", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                    e.Cancel = true;
                }
            }

            private void CustomDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
            {
                // Only committed edits are checked and stored; a cancelled edit changes nothing.
                if (e.EditAction == DataGridEditAction.Commit)
                {
                    // The editing element of a DataGridTextColumn is a TextBox, and each row item
                    // is a DataRowView of ValueDatable.
                    var row = e.Row.Item as DataRowView;
                    var column = e.EditingElement as TextBox;

                    string DisStrValue = "";

                    // Decimal mode checks that the text is a number and then that it fits the
                    // type's range.
                    if (!isShowHex)
                    {
                        // Text that isNumber rejects is refused at once, and the editor is
                        // restored from the stored cell.
                        if (!column.Text.isNumber())
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0577", "입력값이 유효하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                            // Restores the old cell text by using the column's display index as
                            // the DataTable column index, which holds because display column n is
                            // bound to table column n.
                            column.Text = row.Row[e.Column.DisplayIndex].ToString();
                            return;
                        }

                        // Values are parsed with NumberStyles.Number, which takes a sign,
                        // thousands separators and a decimal point whose fraction is zero; "1.0"
                        // is accepted but "1.5" and out-of-range values are refused.
                        switch (Data.NumberType)
                        {
                            case ByteDataType.PC_BYTE:
                                sbyte i8 = 0;
                                // On a range failure, the message shows the type's minimum and
                                // maximum (for sbyte -128~127), and the editor text is restored.
                                if (!sbyte.TryParse(column.Text, NumberStyles.Number, null, out i8))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", SByte.MinValue);
                                        mmax = string.Format("{0:X}", SByte.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", SByte.MinValue);
                                        mmax = string.Format("{0:D}", SByte.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                break;
                            case ByteDataType.PS_BYTE:
                                byte ui8 = 0;
                                if (!byte.TryParse(column.Text, NumberStyles.Number, null, out ui8))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", Byte.MinValue);
                                        mmax = string.Format("{0:X}", Byte.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", Byte.MinValue);
                                        mmax = string.Format("{0:D}", Byte.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                break;
                            case ByteDataType.PC_WORD:
                                short i16 = 0;
                                if (!short.TryParse(column.Text, NumberStyles.Number, null, out i16))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", Int16.MinValue);
                                        mmax = string.Format("{0:X}", Int16.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", Int16.MinValue);
                                        mmax = string.Format("{0:D}", Int16.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                break;
                            case ByteDataType.PS_WORD:
                                ushort ui16 = 0;
                                if (!ushort.TryParse(column.Text, NumberStyles.Number, null, out ui16))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", UInt16.MinValue);
                                        mmax = string.Format("{0:X}", UInt16.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", UInt16.MinValue);
                                        mmax = string.Format("{0:D}", UInt16.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                break;
                            case ByteDataType.PC_DWORD:
                                int i32 = 0;
                                if (!int.TryParse(column.Text, NumberStyles.Number, null, out i32))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", Int32.MinValue);
                                        mmax = string.Format("{0:X}", Int32.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", Int32.MinValue);
                                        mmax = string.Format("{0:D}", Int32.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                break;
                            case ByteDataType.PS_DWORD:
                                uint ui32 = 0;
                                if (!uint.TryParse(column.Text, NumberStyles.Number, null, out ui32))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", UInt32.MinValue);
                                        mmax = string.Format("{0:X}", UInt32.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", UInt32.MinValue);
                                        mmax = string.Format("{0:D}", UInt32.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                break;
                            case ByteDataType.PC_LWORD:
                                long i64 = 0;
                                if (!long.TryParse(column.Text, NumberStyles.Number, null, out i64))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", Int64.MinValue);
                                        mmax = string.Format("{0:X}", Int64.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", Int64.MinValue);
                                        mmax = string.Format("{0:D}", Int64.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                break;
                            case ByteDataType.PS_LWORD:
                                ulong ui64 = 0;
                                if (!ulong.TryParse(column.Text, NumberStyles.Number, null, out ui64))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", UInt64.MinValue);
                                        mmax = string.Format("{0:X}", UInt64.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", UInt64.MinValue);
                                        mmax = string.Format("{0:D}", UInt64.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                break;
                        }
                        // In decimal mode, the accepted text is stored exactly as typed.
                        DisStrValue = column.Text;
                    }
                    else //Hex
                    {
                        // Hex mode requires an "H" somewhere in the text; without one, the edit is
                        // refused and reverted.
                        if (!column.Text.Contains("H"))
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0577", "입력값이 유효하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                            column.Text = row.Row[e.Column.DisplayIndex].ToString();
                            return;
                        }

                        // Every "H" is removed, and the rest must parse as hexadecimal digits
                        // only; hex parsing takes no sign or prefix.
                        string Remain = column.Text.ReplaceEx("H", "", false);

                        switch (Data.NumberType)
                        {
                            case ByteDataType.PC_BYTE:
                                sbyte i8 = 0;
                                // Hex digits are read as the type's bit pattern, so "HFF" is -1
                                // for PC_BYTE but 255 for PS_BYTE, and "H8000" is -32768 for
                                // PC_WORD.
                                if (!sbyte.TryParse(Remain, NumberStyles.HexNumber, null, out i8))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", SByte.MinValue);
                                        mmax = string.Format("{0:X}", SByte.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", SByte.MinValue);
                                        mmax = string.Format("{0:D}", SByte.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                // The parsed number is stored in decimal, so ALLDataSW keeps the
                                // same decimal strings in both display modes.
                                DisStrValue = i8.ToString();
                                break;
                            case ByteDataType.PS_BYTE:
                                byte ui8 = 0;
                                if (!byte.TryParse(Remain, NumberStyles.HexNumber, null, out ui8))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", Byte.MinValue);
                                        mmax = string.Format("{0:X}", Byte.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", Byte.MinValue);
                                        mmax = string.Format("{0:D}", Byte.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                DisStrValue = ui8.ToString();
                                break;
                            case ByteDataType.PC_WORD:
                                short i16 = 0;
                                if (!short.TryParse(Remain, NumberStyles.HexNumber, null, out i16))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", Int16.MinValue);
                                        mmax = string.Format("{0:X}", Int16.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", Int16.MinValue);
                                        mmax = string.Format("{0:D}", Int16.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                DisStrValue = i16.ToString();
                                break;
                            case ByteDataType.PS_WORD:
                                ushort ui16 = 0;
                                if (!ushort.TryParse(Remain, NumberStyles.HexNumber, null, out ui16))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", UInt16.MinValue);
                                        mmax = string.Format("{0:X}", UInt16.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", UInt16.MinValue);
                                        mmax = string.Format("{0:D}", UInt16.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                DisStrValue = ui16.ToString();
                                break;
                            case ByteDataType.PC_DWORD:
                                int i32 = 0;
                                if (!int.TryParse(Remain, NumberStyles.HexNumber, null, out i32))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", Int32.MinValue);
                                        mmax = string.Format("{0:X}", Int32.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", Int32.MinValue);
                                        mmax = string.Format("{0:D}", Int32.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }

                                DisStrValue = i32.ToString();
                                break;
                            case ByteDataType.PS_DWORD:
                                uint ui32 = 0;
                                if (!uint.TryParse(Remain, NumberStyles.HexNumber, null, out ui32))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", UInt32.MinValue);
                                        mmax = string.Format("{0:X}", UInt32.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", UInt32.MinValue);
                                        mmax = string.Format("{0:D}", UInt32.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }

                                DisStrValue = ui32.ToString();
                                break;
                            case ByteDataType.PC_LWORD:
                                long i64 = 0;
                                if (!long.TryParse(Remain, NumberStyles.HexNumber, null, out i64))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", Int64.MinValue);
                                        mmax = string.Format("{0:X}", Int64.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", Int64.MinValue);
                                        mmax = string.Format("{0:D}", Int64.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }

                                DisStrValue = i64.ToString();
                                break;
                            case ByteDataType.PS_LWORD:
                                ulong ui64 = 0;
                                if (!ulong.TryParse(Remain, NumberStyles.HexNumber, null, out ui64))
                                {
                                    string mmin = "";
                                    string mmax = "";
                                    if (isShowHex)
                                    {
                                        mmin = string.Format("{0:X}", UInt64.MinValue);
                                        mmax = string.Format("{0:X}", UInt64.MaxValue);
                                    }
                                    else
                                    {
                                        mmin = string.Format("{0:D}", UInt64.MinValue);
                                        mmax = string.Format("{0:D}", UInt64.MaxValue);
                                    }

                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") +
                                        "\r\n(" + mmin + "~" + mmax + ")",
                                        MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                    column.Text = row.Row[e.Column.DisplayIndex].ToString();
                                    return;
                                }
                                DisStrValue = ui64.ToString();
                                break;
                        }
                    }

                    // The display index minus one skips the address column. With BlockCount 4, row
                    // 2 and display column 3, the index is 2 * 4 + 2 = 10.
                    int ParentIndex = e.Row.GetIndex() * Item.BlockCount + (e.Column.DisplayIndex - 1);

                    // The item is notified that ALLDataSW changed before the element is replaced,
                    // and is then flagged with the same "Changed" tag that ChangeDataFlagCheck
                    // sets.
                    Item.SetChanged(nameof(Item.ALLDataSW));
                    Item.ALLDataSW[ParentIndex] = DisStrValue;
                    Item.SetTag("Changed", "true");
                }
            }

            private void txtexdatagrid_LoadingRow(object sender, DataGridRowEventArgs e)
            {
                // Row headers are 1-based, so the first address row is labeled "1".
                e.Row.Header = (e.Row.GetIndex() + 1).ToString();
            }
        }
        /// <summary>HEXDATA에 의해 TextBoxExtends를 제한시킵니다.</summary>
        public class DataGriDecimalColumn : DataGridTextColumn
        {
            /// <summary>컬럼별 에디터 유형을 결정합니다.</summary>
            protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
            {
                var textBox = editingElement as TextBox;
                // Turning off the input method stops composed input from reaching the TextBox
                // without going through the PreviewTextInput filter below.
                InputMethod.SetIsInputMethodEnabled(textBox, false);
                // The filter is attached each time a cell enters edit mode.
                textBox.PreviewTextInput += OnPreviewTextInput;

                return base.PrepareCellForEdit(editingElement, editingEventArgs);
            }

            /// <summary>에디터 유명에 따른 문자열을 제한합니다.</summary>
            void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
            {
                // In hex mode, each typed piece must parse as hexadecimal: "7" and "A" pass, while
                // "G", "-" and "H" are rejected.
                if (isShowHex)
                {
                    int outnum;
                    e.Handled = !(Int32.TryParse(e.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out outnum));
                }
                else
                {
                    // Decimal mode accepts digits and the culture's negative sign; other
                    // characters, such as "." or ",", are rejected.
                    e.Handled = !AreAllValidNumericChars(e.Text);
                }
            }

            /// <summary>숫자형태의 문자열인지 확인합니다.</summary>
            private bool AreAllValidNumericChars(string str)
            {
                bool ret = true;

                int Length = str.Length;

                // Text that is exactly the culture's negative sign is accepted as a whole; any
                // other text must consist only of Char.IsDigit characters, and empty text also
                // passes.
                if (NumberFormatInfo.CurrentInfo.NegativeSign != str)
                {
                    for (int i = 0; i < Length; i++)
                    {
                        Char ch = str[i];
                        ret &= Char.IsDigit(ch);
                    }
                }


                // ret is combined with &= over all characters, so one non-digit makes the whole
                // input invalid.
                return ret;
            }
        }
        /// <summary>Convert형식을 표시</summary>
        public class ValueCheckConverter : IValueConverter
        {
            /// <summary>
            /// The owning control, read for its current NumberType on each conversion.
            /// </summary>
            public UserRecipeItemSetting Data;

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // A DBNull cell, such as a value cell of a newly added row or column, turns into
                // "" here and is then shown as 0.
                string Value = value.ToString();

                // An empty value is shown as zero in the current mode: "0" in decimal, "H00" for a
                // byte in hex.
                if (Value.IsNullOrEmpty()) Value = "0";

                string disValue = "";

                switch (Data.NumberType)
                {
                    case ByteDataType.PC_BYTE:
                        {
                            sbyte pc_byte = 0;
                            // The cell may hold a decimal string from ALLDataSW or "H"-prefixed
                            // text written back by the TwoWay binding, so both forms are parsed; a
                            // failed parse shows 0.
                            if (Value.Contains("H")) sbyte.TryParse(Value.ReplaceEx("H", "", false), NumberStyles.HexNumber, null, out pc_byte);
                            else sbyte.TryParse(Value, NumberStyles.Number, null, out pc_byte);

                            // With a stored "-1" as PC_BYTE, the cell shows "HFF" in hex mode and
                            // "-1" in decimal mode.
                            if (isShowHex) disValue = "H" + string.Format("{0:X2}", pc_byte);
                            else disValue = pc_byte.ToString();
                        }
                        break;
                    case ByteDataType.PS_BYTE:
                        {
                            byte ps_byte = 0;
                            if (Value.Contains("H")) byte.TryParse(Value.ReplaceEx("H", "", false), NumberStyles.HexNumber, null, out ps_byte);
                            else byte.TryParse(Value, NumberStyles.Number, null, out ps_byte);

                            if (isShowHex) disValue = "H" + string.Format("{0:X2}", ps_byte);
                            else disValue = ps_byte.ToString();
                        }
                        break;
                    case ByteDataType.PC_WORD:
                        {
                            short pc_word = 0;
                            if (Value.Contains("H")) short.TryParse(Value.ReplaceEx("H", "", false), NumberStyles.HexNumber, null, out pc_word);
                            else short.TryParse(Value, NumberStyles.Number, null, out pc_word);

                            if (isShowHex) { disValue = "H" + string.Format("{0:X4}", pc_word); }
                            else { disValue = pc_word.ToString(); }
                        }
                        break;
                    case ByteDataType.PS_WORD:
                        {
                            ushort ps_word = 0;
                            if (Value.Contains("H")) ushort.TryParse(Value.ReplaceEx("H", "", false), NumberStyles.HexNumber, null, out ps_word);
                            else ushort.TryParse(Value, NumberStyles.Number, null, out ps_word);

                            if (isShowHex) disValue = "H" + string.Format("{0:X4}", ps_word);
                            else disValue = ps_word.ToString();
                        }
                        break;
                    case ByteDataType.PC_DWORD:
                        {
                            int pc_dword = 0;
                            if (Value.Contains("H")) int.TryParse(Value.ReplaceEx("H", "", false), NumberStyles.HexNumber, null, out pc_dword);
                            else int.TryParse(Value, NumberStyles.Number, null, out pc_dword);

                            if (isShowHex) disValue = "H" + string.Format("{0:X8}", pc_dword);
                            else disValue = pc_dword.ToString();
                        }
                        break;
                    case ByteDataType.PS_DWORD:
                        {
                            uint ps_dword = 0;
                            if (Value.Contains("H")) uint.TryParse(Value.ReplaceEx("H", "", false), NumberStyles.HexNumber, null, out ps_dword);
                            else uint.TryParse(Value, NumberStyles.Number, null, out ps_dword);

                            if (isShowHex) disValue = "H" + string.Format("{0:X8}", ps_dword);
                            else disValue = ps_dword.ToString();
                        }
                        break;
                    case ByteDataType.PC_LWORD:
                        {
                            long pc_lword = 0;
                            if (Value.Contains("H")) long.TryParse(Value.ReplaceEx("H", "", false), NumberStyles.HexNumber, null, out pc_lword);
                            else long.TryParse(Value, NumberStyles.Number, null, out pc_lword);

                            if (isShowHex) disValue = "H" + string.Format("{0:X16}", pc_lword);
                            else disValue = pc_lword.ToString();
                        }
                        break;
                    case ByteDataType.PS_LWORD:
                        {
                            ulong ps_lword = 0;
                            if (Value.Contains("H")) ulong.TryParse(Value.ReplaceEx("H", "", false), NumberStyles.HexNumber, null, out ps_lword);
                            else ulong.TryParse(Value, NumberStyles.Number, null, out ps_lword);

                            if (isShowHex) disValue = "H" + string.Format("{0:X16}", ps_lword);
                            else disValue = ps_lword.ToString();
                        }
                        break;
                    // While no numeric type has been chosen, the raw cell text is shown unchanged.
                    default:
                        disValue = Value;
                        break;
                }

                return disValue;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // Edited text goes to the DataTable unchanged, including any "H" prefix; the
                // converted decimal value reaches ALLDataSW only through CellEditEnding.
                return value;
            }
        }
    }
}
