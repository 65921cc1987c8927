/*
 * Edits a TableSetting's column count, row count, sort direction, line color and line thickness.
 * Load stores the settings objects, binds each editor control to a Data field and hooks the row
 * header control. Edits write straight into Data, and most then raise EventPropertyChanged with
 * that same object. Changing the column count or the row header usage runs ColumnChanged, which
 * rebuilds Data.ColumnHeaderText and Data.ColumnWidth so both match the column count and whether
 * the table mode reserves a leading header slot. The SET_* methods apply referenced
 * standardization data to the allowed ranges, sort choices and editor layouts, and do nothing on
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using LibrarySolution;
using static LibrarySolution.DrawClass;
using sydetro.Type;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserTableSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserTableSetting : UserControl
    {
        #region << 선언 및 초기화 >>
        /// <summary>
        /// A direct cast run at construction, so a ClientMain that is not a MainWindow throws
        /// InvalidCastException here.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// 선택 한 데이터 
        /// </summary>
        private ProjectData Pdata = null;
        /// <summary>
        /// Load passes this instance to both header controls, and the editor handlers edit it in
        /// place; it is the same object EventPropertyChanged hands out.
        /// </summary>
        private TableSetting Data = null;

        /// <summary>
        /// A single delegate field: assigning it replaces any earlier listener rather than adding
        /// one.
        /// </summary>
        public Action<TableSetting> EventPropertyChanged = null;

        void FireEventPropertyChanged()
        {
            if (null != EventPropertyChanged)
                EventPropertyChanged(Data);
        }

        /// <summary>
        /// 데이터베이스 숫자 포맷 데이터
        /// </summary>
        private NumberExpressionType NumberData = null;
        /// <summary>
        /// 데이터베이스 문자 출력 포맷 데이터
        /// </summary>
        private CharDisplay CharDisply = null;

        /// <summary>
        /// 참조 된 표준화 필드값 
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// 머리글 타이틀
        /// </summary>
        private string HeaderTitle = Module.GetAppResource("__SYS_0837", "머리글", "", "", "");
        private TableTypes TableType = TableTypes.TableList;
        #endregion

        public UserTableSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 사용자 컨트롤 로드 시작
        /// </summary>
        /// <param name="m_Data"></param>
        public void Load(ProjectData m_Pdata, TableSetting m_Data, NumberExpressionType m_NumberData, CharDisplay m_CharDisply, SortedList<string, ReferenceStruct> m_DrawDataRefs, TableTypes m_TableType)
        {
            // m_Data must not be null, because Data.ColumnNumber is read below without a check.
            Data = m_Data;
            Pdata = m_Pdata;
            NumberData = m_NumberData;
            CharDisply = m_CharDisply;
            DrawDataRefs = m_DrawDataRefs;
            TableType = m_TableType;

            UserHeaderCol.Load(Pdata, Data, UserTableHeaderSetting.TableTypes.Column);
            // Gets the current range array, 1 to 50 by default, or the one SET_COLUMNNUMBER stored
            // if it ran before Load.
            txtexcolumncnt.NumberArea = ColumnNumberNumberArea;
            txtexcolumncnt.EventTextChanged = (ex) =>
                                              {
                                                  // The IsLoaded guard makes the handler ignore any
                                                  // change raised before the control has loaded.
                                                  if (!IsLoaded) return;
                                                  Data.ColumnNumber = ex.Text.ToInteger();
                                                  // Passes the current mode as BeforeType, so the
                                                  // header slot stays as it is and only the new count
                                                  // reshapes the lists.
                                                  ColumnChanged(Data.ColumnNumber, Data.TableGetColRowMode());
                                                  FireEventPropertyChanged();
                                              };
            txtexcolumncnt.Text = Data.ColumnNumber.ToString();

            UserHeaderRow.Load(Pdata, Data, UserTableHeaderSetting.TableTypes.Row);
            txtexrowcnt.NumberArea = RowNumberNumberArea;
            txtexrowcnt.EventTextChanged = (ex) =>
                                           {
                                               if (!IsLoaded) return;
                                               Data.RowNumber = ex.Text.ToInteger();
                                               // Only the row header control is resized for rows;
                                               // ColumnHeaderText and ColumnWidth are not touched.
                                               UserHeaderRow.RowCountinit(Data.RowNumber);
                                               FireEventPropertyChanged();
                                           };
            txtexrowcnt.Text = Data.RowNumber.ToString();
            txtexdatadir.ListData = SortDataListData;
            txtexdatadir.EventTextChanged = (ex) =>
                                            {
                                                // Has no IsLoaded guard and no EventPropertyChanged,
                                                // so a sort change is stored in Data but not
                                                // announced.
                                                Data.SortData = (TableSort)ex.Text.ToInteger();
                                            };
            // The list editor shows the enum's integer value as text, e.g. a member with value 1
            // shows as "1", matching the integer cast in the handler above.
            txtexdatadir.Text = ((int)Data.SortData).ToInteger().ToString();

            txtexlinecolor.SETColorSelectedMode(Pdata);
            txtexlinecolor.EventTextChanged = (ex) =>
                                              {
                                                  // Like the thickness handler below, this has no
                                                  // IsLoaded guard, so any change raised during Load
                                                  // writes into Data and raises EventPropertyChanged.
                                                  Data.TableLineColor = ex.Text.ToStringARGBToColor();
                                                  FireEventPropertyChanged();
                                              };
            txtexlinecolor.Text = Data.TableLineColor.ToSystemColorTransMediaColor();

            txtexlinethickness.NumberArea = TableLineThicknessNumberArea;
            txtexlinethickness.EventTextChanged = (ex) =>
                                                  {
                                                      Data.TableLineThickness = ex.Text.ToInteger();
                                                      FireEventPropertyChanged();
                                                  };
            txtexlinethickness.Text = Data.TableLineThickness.ToString();

            // Picks the reference keys for the column header flags by table type; the enum at the
            // end has only these two members, so exactly one case applies.
            switch (TableType)
            {
                case TableTypes.TableList:
                    UserHeaderCol.SET_HEADER_CHAR_USED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_COLHEADER_CHAR_USED));
                    UserHeaderCol.SET_HEADER_ISCOLUMNRESOURCETEXT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_COLHEADER_ISCOLUMNRESOURCETEXT));
                    break;
                case TableTypes.TableListEditor:
                    UserHeaderCol.SET_HEADER_CHAR_USED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLHEADER_CHAR_USED));
                    UserHeaderCol.SET_HEADER_ISCOLUMNRESOURCETEXT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLHEADER_ISCOLUMNRESOURCETEXT));
                    break;
            }

            // The column header control is loaded a second time, here after the SET_HEADER_* calls
            // above.
            UserHeaderCol.Load(Pdata, Data, UserTableHeaderSetting.TableTypes.Column);
            // Column header usage changes get an empty handler, so only row header changes below
            // lead to ColumnChanged.
            UserHeaderCol.EventHeaderUsedChanged = (ex) =>
                                                   {
                                                   };
            switch (TableType)
            {
                case TableTypes.TableList:
                    UserHeaderRow.SET_HEADER_CHAR_USED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_ROWHEADER_CHAR_USED));
                    UserHeaderRow.SET_HEADER_ISCOLUMNRESOURCETEXT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_ROWHEADER_ISCOLUMNRESOURCETEXT));
                    break;
                case TableTypes.TableListEditor:
                    UserHeaderRow.SET_HEADER_CHAR_USED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWHEADER_CHAR_USED));
                    UserHeaderRow.SET_HEADER_ISCOLUMNRESOURCETEXT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWHEADER_ISCOLUMNRESOURCETEXT));
                    break;
            }

            UserHeaderRow.Load(Pdata, Data, UserTableHeaderSetting.TableTypes.Row);
            // A row header change can add or remove the leading header column, so the columns are
            // rebuilt; the event's value is passed as BeforeType, the mode the current lists were
            // built for.
            UserHeaderRow.EventHeaderUsedChanged = (ex) =>
                                                   {
                                                       if (!IsLoaded) return;
                                                       ColumnChanged(Data.ColumnNumber, ex);
                                                   };
        }

        /// <summary>
        /// Rebuilds header texts and widths for Data.ColumnNumber columns under the current mode,
        /// keeping old entries where they fit; BeforeType tells whether the old lists started with
        /// a header slot.
        /// </summary>
        private void ColumnChanged(int ColumnNumber, DataTableRowColumnMode BeforeType)
        {
            DataTableRowColumnMode m_TableType = Data.TableGetColRowMode();
            int count = 0;
            // ColRow and ColRowHeader reserve index 0 for the row header column, so 3 columns give
            // count 4, while Col and Head give 3. Any other mode leaves count at 0, and both lists
            // end up empty.
            switch (m_TableType)
            {
                case DataTableRowColumnMode.ColRow:
                case DataTableRowColumnMode.ColRowHeader:
                    count = Data.ColumnNumber + 1;
                    break;
                case DataTableRowColumnMode.Col:
                case DataTableRowColumnMode.Head:
                    count = Data.ColumnNumber;
                    break;
            }

            // The old entries are copied before the list is cleared, because the new list is
            // rebuilt from them.
            TableHeaderSetting[] BeforeText = Data.ColumnHeaderText.ToArray();
            if (Data.ColumnHeaderText.Count != 0) Data.ColumnHeaderText.Clear();
            int Index = 0;
            switch (m_TableType)
            {
                case DataTableRowColumnMode.ColRow:
                case DataTableRowColumnMode.ColRowHeader:
                    // Index 0 becomes a blank header for the row header column, and copying starts
                    // at 1.
                    Data.ColumnHeaderText.Add(new TableHeaderSetting());
                    Index = 1;
                    break;
                default:
                    {
                        // Leaving a header-slot mode drops the old first entry, so old data
                        // columns line up from index 0.
                        if (m_TableType != BeforeType)
                        {
                            switch (BeforeType)
                            {
                                case DataTableRowColumnMode.ColRow:
                                case DataTableRowColumnMode.ColRowHeader:
                                    List<TableHeaderSetting> newHeader = new List<TableHeaderSetting>();
                                    for (int i = 1; i < BeforeText.Length; i++)
                                        newHeader.Add(BeforeText[i]);
                                    BeforeText = newHeader.ToArray();
                                    break;
                            }
                        }
                    }
                    break;
            }

            // ishead marks an old list that already starts with a blank slot (both resource keys
            // 0, empty text). Entries then copy by the same index; otherwise they shift by one
            // because the old list had no slot.
            bool ishead = false;
            if (Index == 1)
            {
                if (BeforeText.Length != 0)
                {
                    if (BeforeText[0].ResourceTableKey == 0
                        && BeforeText[0].ResourceTableIndexKey == 0
                        && BeforeText[0].StaticText.IsNullOrEmpty())
                    {
                        ishead = true;
                    }
                }
            }
            // E.g. ColRow with 3 columns (count 4) and old [blank, A, B]: i=1 and 2 copy A and B,
            // and i=3 adds "Col4". With old [A, B] instead, i=1 and 2 copy BeforeText[0] and [1],
            // and i=3 again adds "Col4".
            for (int i = Index; i < count; i++)
            {
                if (
                    ishead ? (BeforeText.Length > i) : (BeforeText.Length >= i)
                    )
                {
                    if (Index == 1)
                    {
                        if (ishead)
                            Data.ColumnHeaderText.Add(BeforeText[i]);
                        else
                            Data.ColumnHeaderText.Add(BeforeText[i - 1]);
                    }
                    else
                    {
                        // Without a slot the outer test lets i equal the old length, so this check
                        // gives that index a default name, e.g. i=2 with two old entries adds
                        // "Col3".
                        if (BeforeText.Length <= i)
                        {
                            Data.ColumnHeaderText.Add(new TableHeaderSetting { StaticText = "Col" + (i + 1).ToString() });
                        }
                        else
                        {
                            Data.ColumnHeaderText.Add(BeforeText[i]);
                        }
                    }
                }
                else
                {
                    Data.ColumnHeaderText.Add(new TableHeaderSetting { StaticText = "Col" + (i + 1).ToString() });
                }
            }

            double[] BeforeWidth = Data.ColumnWidth.ToArray();
            if (Data.ColumnWidth.Count != 0) Data.ColumnWidth.Clear();

            // Widths branch on BeforeType, not the new mode. For Col/Head moving to a mode with a
            // header slot, entry 0 is recomputed from DataTableFunc.RowHeaderWidth, and the rest
            // reuse old widths by index. A dropped header slot drops the old leading width. In all
            // cases, old widths are truncated to whole numbers and new columns default to 50.
            switch (BeforeType)
            {
                case DataTableRowColumnMode.ColRow:
                case DataTableRowColumnMode.ColRowHeader:
                    {
                        double width = 0.0;
                        int offset = (m_TableType == DataTableRowColumnMode.Col || m_TableType == DataTableRowColumnMode.Head) ? 1 : 0;
                        // E.g. ColRow to Col with old widths [40.7, 80.9, 90] and 2 columns:
                        // offset 1 skips 40.7 and yields [80, 90].
                        for (int i = 0; i < count; i++)
                        {
                            if (BeforeWidth.Length > i + offset) width = (int)BeforeWidth[i + offset]; else width = 50;
                            Data.ColumnWidth.Add(width);
                        }
                    }
                    break;
                case DataTableRowColumnMode.Col:
                case DataTableRowColumnMode.Head:
                    {
                        double width = 0.0;
                        // E.g. Col to ColRow with old [60, 70] and 2 columns: count is 3, entry 0
                        // comes from RowHeaderWidth, i=1 reuses 70, and i=2 gets 50.
                        for (int i = 0; i < count; i++)
                        {
                            if (i == 0 && (m_TableType == DataTableRowColumnMode.ColRow || m_TableType == DataTableRowColumnMode.ColRowHeader))
                            {
                                width = DataTableFunc.RowHeaderWidth(Pdata, NumberData, Data, CharDisply);
                            }
                            else
                            {
                                if (BeforeWidth.Length > i) width = (int)BeforeWidth[i]; else width = 50;
                            }
                            Data.ColumnWidth.Add(width);
                        }
                    }
                    break;
            }
            // A BeforeType outside the four handled modes adds no widths, so the count passed here
            // can be 0.
            UserHeaderCol.ColumnCountinit(Data.ColumnWidth.Count, m_TableType);
        }

        /// <summary>
        /// 표준화 참조시킨 데이터 범위 가져 오기 (행 번호)
        /// </summary>
        /// <param name="data"></param>
        public void SET_ROWNUMBER(ReferenceStruct data)
        {
            // If RefTarns_Range throws, the exception is swallowed and the previous range stays;
            // if LayoutControl throws, the new range is already stored.
            try
            {
                if (null == data) return;
                RowNumberNumberArea = data.RefTarns_Range(RowNumberNumberArea);
                txtexrowcnt.LayoutControl(data);
            }
            catch { }
        }

        /// <summary>
        /// 표준화 참조시킨 데이터 범위 가져 오기 (열 번호)
        /// </summary>
        /// <param name="data"></param>
        public void SET_COLUMNNUMBER(ReferenceStruct data)
        {
            try
            {
                if (null == data) return;
                ColumnNumberNumberArea = data.RefTarns_Range(ColumnNumberNumberArea);
                txtexcolumncnt.LayoutControl(data);
            }
            catch { }
        }

        /// <summary>
        /// 표준화 참조시킨 Table Sort
        /// </summary>
        /// <param name="data"></param>
        public void SET_TABLESORT(ReferenceStruct data)
        {
            try
            {
                if (null == data) return;
                // The sort list is passed by ref, so RefTrans_Enum can change or replace the
                // choices that Load gives to txtexdatadir.
                data.RefTrans_Enum(ref SortDataListData);
                txtexdatadir.LayoutControl(data);
            }
            catch { }
        }

        /// <summary>
        /// 표준화 참조시킨 Table Line Color
        /// </summary>
        /// <param name="data"></param>
        public void SET_TABLELINECOLOR(ReferenceStruct data)
        {
            try
            {
                if (null == data) return;

                // Only the layout is updated, since this class keeps no range or list for the
                // color editor.
                txtexlinecolor.LayoutControl(data);
            }
            catch { }
        }

        /// <summary>
        /// 표준화 참조시킨 Table Line Thickness
        /// </summary>
        /// <param name="data"></param>
        public void SET_TABLELINETHICKNESS(ReferenceStruct data)
        {
            try
            {
                if (null == data) return;
                // The returned array becomes the thickness range, 0 to 100 by default, that Load
                // assigns to txtexlinethickness.
                TableLineThicknessNumberArea = data.RefTarns_Range(TableLineThicknessNumberArea);
                txtexlinethickness.LayoutControl(data);
            }
            catch { }
        }

        /// <summary>
        /// 표 행, 열 범위 수
        /// </summary>
        private double[] RowNumberNumberArea = new double[] { 1, 50 };        
        /// <summary>
        /// Two-value range arrays that Load gives to the row and column editors. Both default to 1
        /// to 50, and SET_ROWNUMBER and SET_COLUMNNUMBER replace them with the result of
        /// RefTarns_Range.
        /// </summary>
        private double[] ColumnNumberNumberArea = new double[] { 1, 50 };

        /// <summary>
        /// 표 데이터 방향
        /// </summary>
        private List<NameValue> SortDataListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(TableSort));

        /// <summary>
        /// 표 라인 굵기
        /// </summary>
        private double[] TableLineThicknessNumberArea = new double[] { 0, 100 };

        /// <summary>
        /// Selects which set of reference keys Load reads for the column and row header flags.
        /// </summary>
        public enum TableTypes
        {
            /// <summary>
            /// 표
            /// </summary>
            TableList,
            /// <summary>
            /// 표 이미지 보기
            /// </summary>
            TableListEditor,
        }
    }
}
