/*
 * Edits the header settings of a table for one axis, row or column, which Load chooses once while
 * storing the shared TableSetting and ProjectData. Load sets the text/resource radio buttons and
 * the use-header checkbox from the setting, then fills SpHeaderText with one Headeritem per header
 * entry. Each item writes its edited entry back into RowHeaderText or ColumnHeaderText by an index
 * stored on the entry. Radio changes switch the header type and rebuild the items, checkbox
 * changes toggle UseRow or UseColumn and raise EventHeaderUsedChanged, and RowCountinit and
 * ColumnCountinit rebuild the items when the table size changes. Load must run before the count
 * and radio handlers, since they read Data and Type.
 */
using sydetro;
using LibrarySolution;
using static LibrarySolution.DrawClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Xceed.Wpf.Toolkit;

namespace ClientSolution
{
    /// <summary>
    /// UserTableHeaderSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserTableHeaderSetting : UserControl
    {
        /// <summary>
        /// Selects which axis of the TableSetting this control edits; every branch on Type picks
        /// the Row or Col/Column members of Data from it.
        /// </summary>
        public enum TableTypes
        {
            Row,
            Column,
        }

        #region Event
        /// <summary>
        /// Raised by the use-header checkbox handler set up in Load, with the row/column mode that
        /// TableFunc computes from Data.
        /// </summary>
        public Action<LibrarySolution.DrawClass.DataTableRowColumnMode> EventHeaderUsedChanged;
        private void FireEventHeaderUsedChanged(LibrarySolution.DrawClass.DataTableRowColumnMode Type)
        {
            if (EventHeaderUsedChanged != null)
                EventHeaderUsedChanged(Type);
        }


        #endregion

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Label prefix for each Headeritem, followed by the item's number, e.g. the prefix plus 3
        /// for the third row header.
        /// </summary>
        string HeaderTitle = iasm.Module.GetAppResource("__SYS_0837", "머리글", "", "", "");

        #region Init

        public UserTableHeaderSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resizes RowHeaderText to newRowNumber and rebuilds the items, but only when the number
        /// of displayed items differs; an empty RowHeaderText is left empty, and HeaderRowinit then
        /// changes nothing.
        /// </summary>
        public void RowCountinit(int newRowNumber)
        {
            if (newRowNumber != SpHeaderText.Children.Count)
            {

                //데이터 변경
                if (Data.RowHeaderText.Count != 0)
                {
                    // Existing entries are copied first so the list can be cleared and refilled:
                    // growing from 2 to 4 keeps entries 0 and 1 and appends Row3 and Row4, while
                    // shrinking to 1 keeps only entry 0.
                    var Backup = Data.RowHeaderText.ToArray();
                    if (Data.RowHeaderText.Count != 0)
                        Data.RowHeaderText.Clear();
                    for (int i = 0; i < newRowNumber; i++)
                    {
                        if (Backup.Length > i)
                        {
                            Data.RowHeaderText.Add(Backup[i]);
                        }
                        else
                        {
                            Data.RowHeaderText.Add(new TableHeaderSetting() { StaticText = "Row" + (i + 1).ToString() });
                        }
                    }
                }
                // HeaderRowinit counts its items by Data.RowNumber, not by newRowNumber.
                HeaderRowinit();
            }
        }

        /// <summary>
        /// Modes other than those listed rebuild nothing.
        /// </summary>
        public void ColumnCountinit(int newRowNumber, LibrarySolution.DrawClass.DataTableRowColumnMode Mode)
        {
            switch (Mode)
            {
                case LibrarySolution.DrawClass.DataTableRowColumnMode.RowAndColumn:
                    // In this mode the first column entry gets no item; ColumnHeaderText is not
                    // resized here, so indexing relies on it holding at least newRowNumber
                    // entries.
                    HeaderColumninit(newRowNumber, false);
                    break;
                case LibrarySolution.DrawClass.DataTableRowColumnMode.HeaderAndRow:
                case LibrarySolution.DrawClass.DataTableRowColumnMode.HeaderAndColumn:
                    HeaderColumninit(newRowNumber, true);
                    break;
            }
        }

        /// <summary>
        /// Replaces all items with one per row, for indexes 0 to Data.RowNumber - 1, reading
        /// RowHeaderText[i] for each; an empty RowHeaderText leaves the current items untouched.
        /// </summary>
        void HeaderRowinit()
        {
            if (Data.RowHeaderText.Count != 0)
            {

                if (SpHeaderText.Children.Count != 0)
                    SpHeaderText.Children.Clear();


                int end = Data.RowNumber;
                for (int i = 0; i < end; i++)
                {
                    // Only the last item shows its footer.
                    bool FotterVisible = false;
                    if (i == end - 1)
                        FotterVisible = true;

                    Headeritem.itemtypes itemtype = Headeritem.itemtypes.Text;
                    if (Data.RowHeaderType == TableHeaderTitleTypes.Resource)
                        itemtype = Headeritem.itemtypes.Resource;
                    else
                        itemtype = Headeritem.itemtypes.Text;

                    var data = Data.RowHeaderText[i];
                    // The index is stored on the entry itself, so the change callback finds its
                    // list slot from the edited entry alone.
                    data.SetTag("index", i);
                    Headeritem col = new Headeritem(HeaderTitle + (i + 1).ToString(), data, Pdata, FotterVisible, itemtype);
                    col.EventTextChange = (ex) =>
                    {
                        // Replaces the list slot with the edited entry, keeping RowHeaderText in
                        // step with what the item shows.
                        Data.RowHeaderText[ex.GetTag("index").ToInteger()] = ex; ;
                    };
                    SpHeaderText.Children.Add(col);
                }
            }
        }

        /// <summary>
        /// Same rebuild as HeaderRowinit for columns, except that the caller supplies the item
        /// count and isFirstAdd false skips index 0.
        /// </summary>
        void HeaderColumninit(int ColumnNumber, bool isFirstAdd = true)
        {
            if (Data.ColumnHeaderText.Count != 0)
            {
                if (SpHeaderText.Children.Count != 0)
                    SpHeaderText.Children.Clear();
                int HeaderTextCount = 0;
                for (int i = 0; i < ColumnNumber; i++)
                {
                    bool FotterVisible = false;
                    if (i == ColumnNumber - 1)
                        FotterVisible = true;

                    // With isFirstAdd false, index 0 gets no item and HeaderTextCount lags i by
                    // one, so labels still start at 1: for ColumnNumber 4, entries 1, 2 and 3 get
                    // suffixes 1, 2 and 3, and entry 3 shows the footer. The footer flag is set
                    // before this skip, so with ColumnNumber 1 no item is added.
                    if ((i == 0) && (!isFirstAdd))
                        continue;
                    else
                    {
                        HeaderTextCount++;
                    }

                    var data = Data.ColumnHeaderText[i];
                    // The tag keeps the real list index i, not the label number, so edits write
                    // back to the correct slot.
                    data.SetTag("index", i);

                    Headeritem.itemtypes itemtype = Headeritem.itemtypes.Text;
                    if (Data.ColHeaderType == TableHeaderTitleTypes.Resource)
                        itemtype = Headeritem.itemtypes.Resource;
                    else
                        itemtype = Headeritem.itemtypes.Text;
                    Headeritem col = new Headeritem(HeaderTitle + HeaderTextCount.ToString(), data, Pdata, FotterVisible, itemtype);
                    col.EventTextChange = (ex) =>
                    {
                        Data.ColumnHeaderText[ex.GetTag("index").ToInteger()]= ex; ;
                    };
                    SpHeaderText.Children.Add(col);
                }
            }
        }

        LibrarySolution.ProjectData Pdata;
        LibrarySolution.TableSetting Data;
        TableTypes Type;
        /// <summary>
        /// Stores the inputs first, because InitRefresh and the rebuild methods branch on Type and
        /// read Data.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.TableSetting _Data, TableTypes m_Type)
        {
            Data = _Data;
            Pdata = m_Pdata;
            Type = m_Type;

            InitRefresh();
            switch (Type)
            {
                case TableTypes.Row:
                    HeaderRowinit();
                    break;
                case TableTypes.Column:
                    // For columns the item count is the whole ColumnHeaderText list; whether its
                    // first entry is shown depends on the mode computed from Data, as in
                    // ColumnCountinit.
                    var DataCalculate = TableFunc.TableGetColRowMode(Data);
                    switch (DataCalculate)
                    {
                        case LibrarySolution.DrawClass.DataTableRowColumnMode.RowAndColumn:
                            HeaderColumninit(Data.ColumnHeaderText.Count, false);
                            break;
                        case LibrarySolution.DrawClass.DataTableRowColumnMode.HeaderAndRow:
                        case LibrarySolution.DrawClass.DataTableRowColumnMode.HeaderAndColumn:
                            HeaderColumninit(Data.ColumnHeaderText.Count, true);
                            break;
                    }

                    break;
            }

            UseHeaderTitle.EventTextChanged = (e) =>
            {
                // The mode passed to the event is computed before UseRow or UseColumn is updated
                // below; this local shadows the Type field, hence this.Type.
                var Type = TableFunc.TableGetColRowMode(Data);
                if (this.Type == TableTypes.Row)
                {
                    // The checkbox reports its state as text, and the parsed flag also enables or
                    // disables the item list and the type selector.
                    Data.UseRow = e.Text.ToBool();
                    SpHeaderText.IsEnabled = Data.UseRow;
                    spType.IsEnabled = Data.UseRow;
                }
                else if (this.Type == TableTypes.Column)
                {
                    Data.UseColumn = e.Text.ToBool();
                    SpHeaderText.IsEnabled = Data.UseColumn;
                    spType.IsEnabled = Data.UseColumn;
                }

                FireEventHeaderUsedChanged(Type);
            };

            // Title carries the current flag as text for the checkbox.
            if (Type == TableTypes.Column)
                UseHeaderTitle.Title = Data.UseColumn.ToString();
            else if (Type == TableTypes.Row)
                UseHeaderTitle.Title = Data.UseRow.ToString();
        }

        /// <summary>
        /// Exactly one radio button ends up checked, and any type other than Resource counts as
        /// text.
        /// </summary>
        void InitRefresh()
        {
            switch (Type)
            {
                case TableTypes.Row:
                    rbtext.IsChecked = Data.RowHeaderType != TableHeaderTitleTypes.Resource;
                    rbresource.IsChecked = Data.RowHeaderType == TableHeaderTitleTypes.Resource;
                    break;
                case TableTypes.Column:
                    rbtext.IsChecked = Data.ColHeaderType != TableHeaderTitleTypes.Resource;
                    rbresource.IsChecked = Data.ColHeaderType == TableHeaderTitleTypes.Resource;
                    break;
            }

            switch (Type)
            {
                case TableTypes.Row:
                    // The checkbox caption is a localized resource with a default for each axis.
                    UseHeaderTitle.CheckBoxTitle = iasm.Module.GetAppResource("__SYS_0838", "행 머리글 사용", "", "", "");
                    break;
                case TableTypes.Column:
                    UseHeaderTitle.CheckBoxTitle = iasm.Module.GetAppResource("__SYS_0839", "열 머리글 사용", "", "", "");
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Shared Checked handler for both radio buttons.
        /// </summary>
        private void rbCheckedRun(object sender, RoutedEventArgs e)
        {
            // Events raised while the control is not yet loaded return here without writing to
            // Data or rebuilding the items.
            if (!this.IsLoaded)
                return;

            RadioButton btn = sender as RadioButton;
            if (btn == rbtext)
            {
                switch (Type)
                {
                    case TableTypes.Row:
                        Data.RowHeaderType = TableHeaderTitleTypes.Text;
                        break;
                    case TableTypes.Column:
                        Data.ColHeaderType = TableHeaderTitleTypes.Text;
                        break;
                }
            }
            else if (btn == rbresource)
            {
                switch (Type)
                {
                    case TableTypes.Row:
                        Data.RowHeaderType = TableHeaderTitleTypes.Resource;
                        break;
                    case TableTypes.Column:
                        Data.ColHeaderType = TableHeaderTitleTypes.Resource;
                        break;
                }
            }

            // Rebuilding recreates each Headeritem with the new Text or Resource item type.
            switch (Type)
            {
                case TableTypes.Row:
                    HeaderRowinit();
                    break;
                case TableTypes.Column:
                    var DataCalculator = TableFunc.TableGetColRowMode(Data);
                    switch (DataCalculator)
                    {
                        case LibrarySolution.DrawClass.DataTableRowColumnMode.RowAndColumn:
                            HeaderColumninit(Data.ColumnHeaderText.Count, false);
                            break;
                        case LibrarySolution.DrawClass.DataTableRowColumnMode.HeaderAndRow:
                        case LibrarySolution.DrawClass.DataTableRowColumnMode.HeaderAndColumn:
                            HeaderColumninit(Data.ColumnHeaderText.Count, true);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies a reference layout to the use-header checkbox; a null reference does nothing and
        /// any exception is swallowed.
        /// </summary>
        public void SET_HEADER_CHAR_USED(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(UseHeaderTitle, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides parts of the header-type UI according to a reference list of TableHeaderTitleTypes
        /// values; exceptions are swallowed.
        /// </summary>
        public void SET_HEADER_ISCOLUMNRESOURCETEXT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if (data.RangeOrList.Count != 0)
                {
                    // Only values found in the common-code list for TableHeaderTitleTypes are
                    // kept, each once; this local Data list shadows the field. A list holding the
                    // Resource value twice plus a value absent from the code list yields just
                    // Resource.
                    var keyList = COMMCODEINFO.GetCommCodeListNameValue(typeof(TableHeaderTitleTypes));
                    List<TableHeaderTitleTypes> Data = new List<TableHeaderTitleTypes>();
                    foreach (var CheckData in data.RangeOrList)
                    {
                        if (keyList.Exists((Cdata) => Cdata.Value.ToInteger() == CheckData))
                        {
                            if (!Data.Exists((Cdata) => (int)Cdata == CheckData))
                                Data.Add((TableHeaderTitleTypes)CheckData);
                        }
                    }

                    // grHeader is collapsed whenever RangeOrList is non-empty, valid or not, and
                    // each listed type also hides its own radio button; an empty RangeOrList
                    // changes nothing.
                    if (Data.Count != 0)
                    {
                        grHeader.Visibility = Visibility.Collapsed;

                        if (Data.Exists((Cdata) => Cdata == TableHeaderTitleTypes.Resource))
                            rbresource.Visibility = Visibility.Collapsed;

                        if (Data.Exists((Cdata) => Cdata == TableHeaderTitleTypes.Text))
                            rbtext.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        grHeader.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
