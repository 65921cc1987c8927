/*
 * Shows every device address a project uses next to its converted form for a target project, lets
 * the user edit the converted column, and writes the results back when confirmed. Load must be
 * called with the source and target projects before the window is shown, because the Loaded
 * handler reads both to gather TransAddressInfo records, wraps each in a DataGridinfo row and
 * attaches an AutoFillAdorner to the grid. Edits in the grid, whether typed, chosen in the address
 * dialog or made by an auto-fill drag, all write into the TransAddressInfo objects the rows point
 * to. The OK button checks that every converted address is valid, applies them with
 * AddressFunc.SETALLAddressDataChange and rebuilds the static system tag group from the target
 * machine's file.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// FrmTransDeivce.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmTransDeivce : DXWindow
    {
        #region CustomAdorner
        /// <summary>
        /// Overlay on the grid that outlines selected cells of the converted-device column and
        /// draws a small square handle at the outline's lower right corner. Pressing the handle and
        /// dragging up or down fills the rows passed over with a sequence of addresses stepped from
        /// the selection, like a spreadsheet fill handle. The adorner keeps the drag state in its
        /// fields, listens to the grid's own mouse and edit events, and writes results into the
        /// shared Items collection.
        /// </summary>
        private class AutoFillAdorner : Adorner
        {
            /// <summary>
            /// Kept equal to the window's static value of 15 that sizes the header templates; cells
            /// whose top lies above this line are treated as being under the header and are left
            /// out of the outline.
            /// </summary>
            private double DataGridHeaderHeight = 15;
            private DataGrid CustomDataGrid;
            private ScrollViewer DataGridScrollViewer;
            /// <summary>
            /// Target project, passed to AddressFunc whenever an address is parsed, split into
            /// elements or turned back into display text.
            /// </summary>
            private ProjectData TransPData;
            /// <summary>
            /// Same collection the window binds to the grid. The fill methods index it with
            /// DataGridinfo.Index, so each row's Index must equal its position here, which the
            /// window's Loaded loop ensures by giving row i the Index i.
            /// </summary>
            public ObservableCollection<DataGridinfo> Items;

            /// <summary>
            /// Anchor of a fill drag, set when the handle is pressed: the current cell for a
            /// single-cell selection, or a cell computed from a multi-cell selection.
            /// </summary>
            private DataGridCellInfo AutoFillStartCell;
            /// <summary>
            /// Cell under the pointer during a drag; OnRender uses it as the far corner of the drag
            /// outline. It is null until a drag first moves over a row, and no drag outline is
            /// drawn while it is null.
            /// </summary>
            private DataGridCell AutoFillCurrentCell;

            /// <summary>
            /// True between BeginningEdit and CellEditEnding; while set, the handle is neither
            /// drawn nor pressable and the cursor is left alone, so a drag cannot start over a cell
            /// being edited.
            /// </summary>
            private Boolean isCellEditMode = false;
            /// <summary>
            /// True when the drag started from exactly one selected cell; it selects the
            /// single-column fill methods and keeps the drag's end cell in the start column.
            /// </summary>
            private Boolean isOneSelect = false;
            /// <summary>
            /// Set by a press on the handle and cleared on release; while true, mouse moves over
            /// the grid track the target row and OnRender draws the drag outline instead of the
            /// selection outline.
            /// </summary>
            private Boolean AutoFillCrossSelected = false;
            /// <summary>
            /// Geometry of the handle, a 5 by 5 square re-centred on the outline's lower right
            /// corner each time the selection outline is drawn; OnPreviewMouseMove and
            /// OnPreviewMouseLeftButtonDown hit-test the pointer against it.
            /// </summary>
            private RectangleGeometry AutoFillCrossRect = new RectangleGeometry();
            /// <summary>
            /// Row index the drag has reached. Inside the grid it follows the row under the
            /// pointer; outside it moves one row per mouse-move event and is clamped to the item
            /// range, which drives the auto-scroll.
            /// </summary>
            private int AutoFillCurrentCellindex = -1;

            /// <summary>
            /// Takes the target project, the grid to adorn and the grid's row collection; the grid
            /// becomes the adorned element, so positions taken relative to the adorner and to the
            /// grid line up.
            /// </summary>
            public AutoFillAdorner(ProjectData m_PData, DataGrid m_DataGrid, ObservableCollection<DataGridinfo> m_Items) : base(m_DataGrid)
            {
                this.CustomDataGrid = m_DataGrid;
                TransPData = m_PData;
                Items = m_Items;
                // The grid's ScrollViewer is looked up first, and all event wiring below depends
                // on finding it; without one the adorner never reacts to scrolling, editing or the
                // grid's mouse input.
                DataGridScrollViewer = ixsaFen.Visual.FindTypeVisual(CustomDataGrid, typeof(ScrollViewer)) as ScrollViewer;
                if (DataGridScrollViewer != null)
                {
                    DataGridScrollViewer.ScrollChanged += DataGridScrollViewer_ScrollChanged;
                    // Binding the same collection here as in InitDatagrid keeps the grid's items
                    // and Items identical, which the fill methods rely on when they index Items by
                    // row.
                    CustomDataGrid.ItemsSource = Items;
                    CustomDataGrid.SelectedCellsChanged += CustomDataGrid_SelectedCellsChanged;
                    CustomDataGrid.SelectionChanged += CustomDataGrid_SelectionChanged;
                    CustomDataGrid.BeginningEdit += datagridview_BeginningEdit;
                    CustomDataGrid.PreparingCellForEdit += datagridview_PreparingCellForEdit;
                    CustomDataGrid.CellEditEnding += datagridview_CellEditEnding;

                    // Preview events let these handlers see mouse input before the grid's own
                    // selection handling runs.
                    CustomDataGrid.PreviewMouseLeftButtonDown += CustomDataGrid_PreviewMouseLeftButtonDown;
                    CustomDataGrid.PreviewMouseLeftButtonUp += datagridview_PreviewMouseLeftButtonUp;
                    CustomDataGrid.PreviewMouseMove += CustomDataGrid_PreviewMouseMove;
                }
            }

            /// <summary>
            /// Once the editor of the converted-device column exists, puts keyboard focus into its
            /// text box and selects all of its text, so typing replaces the whole address.
            /// </summary>
            private void datagridview_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
            {
                // Display index 3 is the converted-device column, built fourth in InitDatagrid and
                // the only column with an editing template.
                if (e.Column.DisplayIndex == 3)
                {
                    System.Windows.Controls.ContentPresenter presenter = e.EditingElement as System.Windows.Controls.ContentPresenter;
                    DataTemplate mTemp = presenter.ContentTemplate;
                    // The text box is named "_textbox" inside the editing template from
                    // DataGridFunc.CreateAddressBox, so it has to be found through the template
                    // applied to this presenter.
                    TextBox mTextbox = mTemp.FindName("_textbox", (System.Windows.Controls.ContentPresenter)e.EditingElement) as TextBox;
                    mTextbox.Focus();
                    mTextbox.SelectAll();
                }
            }
            private void datagridview_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
            {
                isCellEditMode = true;
            }
            /// <summary>
            /// Parses a committed text entry in the converted-device column and stores it in the
            /// row's TransAddressInfo, or reverts the text when it cannot be parsed. Cancelled
            /// edits only clear the edit flag.
            /// </summary>
            private void datagridview_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
            {
                DataGridinfo currtag = e.Row.Item as DataGridinfo;
                if (e.EditAction == DataGridEditAction.Commit)
                {
                    if (e.Column.DisplayIndex == 3)
                    {
                        System.Windows.Controls.ContentPresenter presenter = e.EditingElement as System.Windows.Controls.ContentPresenter;
                        DataTemplate mTemp = presenter.ContentTemplate;
                        TextBox mTextbox = mTemp.FindName("_textbox", (System.Windows.Controls.ContentPresenter)e.EditingElement) as TextBox;
                        // Comparing with the current display text skips parsing when the user
                        // committed without changing anything.
                        if (mTextbox.Text != currtag.TransDevice)
                        {
                            AddressData mData = new AddressData();
                            mData.Device = new DeviceAddress();
                            mData.AddressType = AddressTargetType.None;
                            AddressFunc.AddressRange mRan = AddressFunc.AddressRange.Word;
                            // BIT rows are parsed as bit addresses and every other type as word
                            // addresses, matching the Type values set by the window's TransData.
                            if ((currtag.Type.ToTrimLower() == "BIT".ToTrimLower()))
                                mRan = AddressFunc.AddressRange.Bit;
                            else
                                mRan = AddressFunc.AddressRange.Word;
                            // AddressFunc.GetStringAddress fills mData and returns true when it
                            // accepts the text for the target project and range; the channel,
                            // station, code and address are then copied field by field into the
                            // existing device object rather than replacing it.
                            if (AddressFunc.GetStringAddress(TransPData, mTextbox.Text, mRan, ref mData, false))
                            {
                                currtag.TAG.TransAddressData.Device.ChannelNo = mData.Device.ChannelNo;
                                currtag.TAG.TransAddressData.Device.StationNo = mData.Device.StationNo;
                                currtag.TAG.TransAddressData.Device.DevCode = mData.Device.DevCode;
                                currtag.TAG.TransAddressData.Device.DevAddress = mData.Device.DevAddress;
                                // Rebuilding the text from the parsed fields puts the canonical
                                // display form in the row instead of the spelling the user typed.
                                currtag.TransDevice = AddressFunc.GetAddressDisplay(TransPData, mData.Device.ChannelNo, mData.Device.StationNo, mData.Device.DevCode, mData.Device.DevAddress);
                            }
                            else
                            {
                                // On a parse failure the editor text is set back to the last valid
                                // display, so the row keeps its previous address.
                                mTextbox.Text = currtag.TransDevice;
                            }
                        }
                    }
                }
                // Cleared for commits and cancels alike, which re-enables the fill handle.
                isCellEditMode = false;
            }
            /// <summary>
            /// Ctrl+click on a cell replaces the whole selection with that one cell and makes it
            /// current, instead of the grid's usual Ctrl+click that toggles a cell into a
            /// multi-cell selection.
            /// </summary>
            private void CustomDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                ModifierKeys KeyEvent = Keyboard.PrimaryDevice.Modifiers;

                // Only a bare Ctrl matches; Ctrl combined with Shift or Alt falls through to the
                // grid's normal handling.
                if ((e.LeftButton == MouseButtonState.Pressed) && (KeyEvent == ModifierKeys.Control))
                {
                    DataGridCell cell = GetDataGridCell(e, CustomDataGrid);
                    if (cell != null)
                    {
                        // The row index comes from the row around the clicked element and the
                        // column from the hit cell's display index.
                        DataGridCellInfo cellInfo = GetDataGridCellInfo(CustomDataGrid, GetIndex(e.OriginalSource as DependencyObject), cell.Column.DisplayIndex);
                        if (CustomDataGrid.SelectedCells.Count != 0)
                            CustomDataGrid.SelectedCells.Clear();

                        CustomDataGrid.SelectedCells.Add(cellInfo);

                        CustomDataGrid.CurrentCell = cellInfo;
                    }
                    // Marked handled even when no cell was hit, so the grid never processes a
                    // Ctrl+left-click itself.
                    e.Handled = true;
                }
            }
            /// <summary>
            /// During a fill drag, tracks which row the pointer is over and which cell should be
            /// the drag's end corner, scrolling one row at a time when the pointer leaves the grid
            /// at the top or bottom.
            /// </summary>
            private void CustomDataGrid_PreviewMouseMove(object sender, MouseEventArgs e)
            {
                if (CustomDataGrid.IsReadOnly) return;
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    if (AutoFillCrossSelected)
                    {
                        {
                            // Capturing the mouse on the grid keeps move and release events coming
                            // to the grid after the pointer leaves it, which the auto-scroll
                            // branch and the fill on release need.
                            if (!this.CustomDataGrid.IsMouseCaptured) CustomDataGrid.CaptureMouse();
                            Point mousePos = e.GetPosition(this.CustomDataGrid);
                            DependencyObject scope = this.CustomDataGrid.InputHitTest(mousePos) as DependencyObject;

                            // Walks up from the hit element to its enclosing DataGridCell; null
                            // means the pointer is not over a cell, for example over the header or
                            // outside the grid.
                            while ((scope != null) && !(scope is DataGridCell))
                                scope = VisualTreeHelper.GetParent(scope);
                            if (scope != null)
                            {
                                DataGridCell cell = scope as DataGridCell;

                                // Stored before the anchor is checked, so the release handler sees
                                // the last row reached.
                                AutoFillCurrentCellindex = GetIndex(cell);
                                if (AutoFillStartCell.IsValid)
                                {
                                    if (isOneSelect)
                                    {
                                        // For a single-cell drag the end cell stays in the start
                                        // column: the hit cell when the pointer is in that column,
                                        // otherwise the cell of the same row in the start column.
                                        if (AutoFillStartCell.Column.DisplayIndex == cell.Column.DisplayIndex)
                                        {
                                            AutoFillCurrentCell = cell;
                                            this.InvalidateVisual();
                                        }
                                        else
                                        {
                                            AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[AutoFillStartCell.Column.DisplayIndex]));
                                            this.InvalidateVisual();
                                        }
                                    }
                                    else
                                    {
                                        // For a multi-cell drag the end cell is in the rightmost
                                        // selected column, so the outline spans every selected
                                        // column.
                                        int Endidx = CustomDataGrid.SelectedCells.Max(data => data.Column.DisplayIndex);
                                        AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[Endidx]));
                                        this.InvalidateVisual();
                                    }
                                }
                            }
                            else
                            {
                                // Pointer above the grid: the target moves one row up, clamped at
                                // row 0, and that row is scrolled into view. Each mouse-move event
                                // while the button is held moves one row, so the scrolling speed
                                // follows how much the mouse moves.
                                if (mousePos.Y < 0)
                                {
                                    AutoFillCurrentCellindex--;
                                    if (AutoFillCurrentCellindex <= 0) AutoFillCurrentCellindex = 0;
                                    if (isOneSelect)
                                    {
                                        AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[AutoFillStartCell.Column.DisplayIndex]));
                                        // GetRow realises the row container if needed; the end
                                        // cell looked up just before can still be null when that
                                        // row was not realised yet, and OnRender then skips the
                                        // drag outline.
                                        DataGridRow row = GetRow(AutoFillCurrentCellindex);
                                        if (row != null)
                                            CustomDataGrid.ScrollIntoView(row);
                                    }
                                    else
                                    {
                                        int Endidx = CustomDataGrid.SelectedCells.Max(data => data.Column.DisplayIndex);
                                        AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[Endidx]));
                                        DataGridRow row = GetRow(AutoFillCurrentCellindex);
                                        if (row != null)
                                            CustomDataGrid.ScrollIntoView(row);
                                    }
                                    this.InvalidateVisual();
                                }
                                else if (mousePos.Y >= CustomDataGrid.ActualHeight)
                                {
                                    // Pointer at or below the grid's bottom edge: same as the
                                    // branch above but one row down, clamped at the last item.
                                    AutoFillCurrentCellindex++;
                                    if (AutoFillCurrentCellindex > CustomDataGrid.Items.Count - 1) AutoFillCurrentCellindex = CustomDataGrid.Items.Count - 1;
                                    if (isOneSelect)
                                    {
                                        AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[AutoFillStartCell.Column.DisplayIndex]));
                                        DataGridRow row = GetRow(AutoFillCurrentCellindex);
                                        if (row != null)
                                            CustomDataGrid.ScrollIntoView(row);
                                    }
                                    else
                                    {
                                        int Endidx = CustomDataGrid.SelectedCells.Max(data => data.Column.DisplayIndex);
                                        AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[Endidx]));
                                        DataGridRow row = GetRow(AutoFillCurrentCellindex);
                                        if (row != null)
                                            CustomDataGrid.ScrollIntoView(row);
                                    }

                                    this.InvalidateVisual();
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Ends a fill drag: releases mouse capture, redraws without the drag outline and runs
            /// the fill from the anchor row idx1 to the reached row idx2 when the converted-device
            /// column is involved. Dragging upward (idx1 &gt; idx2) uses the Up methods and
            /// anything else the Down methods; when idx1 equals idx2 the Down loops have no rows to
            /// fill.
            /// </summary>
            private void datagridview_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
                if (CustomDataGrid.IsReadOnly) return;
                if (AutoFillCrossSelected)
                {
                    AutoFillCrossSelected = false;
                    this.InvalidateVisual();
                    if (this.CustomDataGrid.IsMouseCaptured) CustomDataGrid.ReleaseMouseCapture();
                    // idx1 is the anchor row's DataGridinfo.Index, which equals its position in
                    // Items.
                    int idx1 = (AutoFillStartCell.Item as DataGridinfo).Index;
                    int idx2 = AutoFillCurrentCellindex;

                    // A single anchor cell fills only when it lies in the converted-device column.
                    if (isOneSelect) 
                    {
                        if (AutoFillStartCell.Column.DisplayIndex == 3)
                        {
                            if (idx1 > idx2)
                                AutoFillUpaddress(idx1, idx2);
                            else
                                AutoFillDownaddress(idx1, idx2);
                        }

                    }
                    else
                    {
                        // Several cells in one row: the single-column fill runs once when column 3
                        // lies between the leftmost and rightmost selected columns.
                        if (OnRowSelectedAutoFillCheck())
                        {
                            int[] mMaxmin = ColumnSelectedMinMax(CustomDataGrid.SelectedCells);
                            for (int i = mMaxmin[0]; i < mMaxmin[1] + 1; i++)
                            {
                                if (i == 3)
                                {
                                    if (idx1 > idx2)
                                        AutoFillUpaddress(idx1, idx2);
                                    else
                                        AutoFillDownaddress(idx1, idx2);
                                }
                            }
                        }
                        else
                        {
                            // Several rows in one column: the two-row fill, which steps from the
                            // first and last selected rows, runs when that column is the
                            // converted-device column.
                            if (OnColumnSelectedAutoFillCheck())
                            {
                                if (AutoFillStartCell.Column.DisplayIndex == 3)
                                {
                                    if (idx1 > idx2)
                                        AutoFillUpaddressDouble(idx1, idx2);
                                    else
                                        AutoFillDownaddressDouble(idx1, idx2);
                                }
                            }
                            else
                            {
                                // Several rows over several columns: the two-row fill runs once
                                // when column 3 lies within the selected column range.
                                int[] mMaxmin = ColumnSelectedMinMax(CustomDataGrid.SelectedCells);
                                for (int i = mMaxmin[0]; i < mMaxmin[1] + 1; i++)
                                {
                                    if (i == 3)
                                    {
                                        if (idx1 > idx2)
                                            AutoFillUpaddressDouble(idx1, idx2);
                                        else
                                            AutoFillDownaddressDouble(idx1, idx2);
                                    }
                                }
                            }
                        }
                    } 
                }
            }
            #region OVVERIDE Method
            /// <summary>
            /// When no button is held and no cell is being edited, shows a cross cursor over the
            /// handle and an arrow elsewhere on the adorner; during a drag the cursor is left as it
            /// is.
            /// </summary>
            protected override void OnPreviewMouseMove(MouseEventArgs e)
            {
                if (CustomDataGrid.IsReadOnly) return;
                if (!isCellEditMode)
                {
                    if (e.LeftButton != MouseButtonState.Pressed)
                    {
                        // Check the mouse is in the Drag selection rectangle
                        if (AutoFillCrossRect.FillContains(e.GetPosition(this)))
                        {
                            this.Cursor = Cursors.Cross;
                        }
                        else
                        {
                            this.Cursor = Cursors.Arrow;
                        }
                    }
                }
                base.OnPreviewMouseMove(e);
            }
            /// <summary>
            /// A press on the handle starts a fill drag and records its anchor; a press elsewhere
            /// on the adorner clears the drag flag. Presses in read-only mode or while a cell is
            /// being edited are ignored.
            /// </summary>
            protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
            {
                if (CustomDataGrid.IsReadOnly) return;
                if (!isCellEditMode)
                {
               
                    // Check Mouse is in the FIll rectangle
                    if (AutoFillCrossRect.FillContains(e.GetPosition(this)))
                    {
                        this.Cursor = Cursors.Cross;
                        AutoFillCrossSelected = true;
                        // With exactly one selected cell the anchor is the grid's current cell.
                        if (CustomDataGrid.SelectedCells.Count == 1)
                        {
                            AutoFillStartCell = CustomDataGrid.CurrentCell;
                            isOneSelect = true;
                        }
                        else
                        {
                            // With several cells, the anchor column is the first enumerated cell's
                            // column and the anchor row is found by scanning for a lower Index.
                            // For example, rows 5, 3 and 4 selected in column 3 and enumerated in
                            // that order give an anchor at row 3 of column 3.
                            DataGridinfo selectedMinIndex = null;
                            int Min = -1;
                            foreach (DataGridCellInfo item in CustomDataGrid.SelectedCells)
                            {
                                if (selectedMinIndex == null)
                                {
                                    selectedMinIndex = item.Item as DataGridinfo;
                                    Min = item.Column.DisplayIndex;
                                }
                                else
                                {
                                    // A cell replaces the candidate only when its row is lower and
                                    // its column is not to the right of the first cell's column;
                                    // Min itself is never updated after the first cell.
                                    if (selectedMinIndex.Index > ((item.Item as DataGridinfo).Index))
                                    {
                                            if(!(item.Column.DisplayIndex > Min))
                                        {
                                            selectedMinIndex = item.Item as DataGridinfo;
                                        }
                                    }
                                }
                            }
                            AutoFillStartCell = new DataGridCellInfo(selectedMinIndex, CustomDataGrid.Columns[Min]);
                            isOneSelect = false;
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                        AutoFillCrossSelected = false;
                    }
                }
            }
            /// <summary>
            /// A release over the adorner itself only clears the drag flag and redraws; the fill
            /// runs in the grid's PreviewMouseLeftButtonUp handler, which receives the release
            /// while the grid holds mouse capture.
            /// </summary>
            protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
            {
                if (CustomDataGrid.IsReadOnly) return;
                if (AutoFillCrossSelected)
                {
                    AutoFillCrossSelected = false;
                    this.InvalidateVisual();
                }   
                base.OnPreviewMouseLeftButtonUp(e);
            }
            /// <summary>
            /// Draws nothing unless the grid is editable and has selected cells, and draws only
            /// when every selected cell is in the converted-device column. During a drag it
            /// outlines the span from the anchor cell to the current end cell; otherwise it
            /// outlines the selection and places the fill handle on its lower right corner.
            /// </summary>
            protected override void OnRender(DrawingContext drawingContext)
            {
                if (CustomDataGrid.IsReadOnly) return;
                if (CustomDataGrid.SelectedCells.Count != 0)
                {
                    // Both outlines use a 2-pixel black pen; R is the side length of the handle
                    // square.
                    Pen p = new Pen(Brushes.Black, 2);
                    double R = 5;
                    if (AutoFillCrossSelected)
                    {
                        if (!isCellEditMode)
                        {
                            if ((AutoFillStartCell.IsValid) && (AutoFillCurrentCell != null))
                            {
                                Boolean IsCheckAddress = true;

                                for (int i = 0; i < CustomDataGrid.SelectedCells.Count; i++)
                                {
                                    if (CustomDataGrid.SelectedCells[i].Column.DisplayIndex != 3)
                                    {
                                        IsCheckAddress = false;
                                        break;
                                    }
                                }
                                if (IsCheckAddress)
                                {
                                    DataGridCell StartCell = GetDataGridCell(AutoFillStartCell);
                                    if (StartCell != null)
                                    {
                                        // Cell positions are translated into grid coordinates,
                                        // which also serve as the adorner's coordinates because
                                        // the grid is the adorned element.
                                        Rect StartBounds = new Rect(StartCell.TranslatePoint(new Point(0, 0), CustomDataGrid), new Size(StartCell.ActualWidth, StartCell.ActualHeight));
                                        Rect EndBounds = new Rect(AutoFillCurrentCell.TranslatePoint(new Point(0, 0), CustomDataGrid), new Size(AutoFillCurrentCell.ActualWidth, AutoFillCurrentCell.ActualHeight));

                                        Point TL = new Point(Math.Min(StartBounds.Left, EndBounds.Left), Math.Min(StartBounds.Top, EndBounds.Top));
                                        // A top edge within the 15-pixel header is pushed down to
                                        // 25, so the outline does not cover the header when the
                                        // anchor lies above the visible rows.
                                        if (TL.Y <= DataGridHeaderHeight) TL.Y = DataGridHeaderHeight + 10;
                                        double EndVal = 0;
                                        // The end cell's bottom is capped at the grid's height, so
                                        // a drag below the view does not draw past the grid.
                                        if (EndBounds.Bottom >= CustomDataGrid.ActualHeight) EndVal = CustomDataGrid.ActualHeight;
                                        else EndVal = EndBounds.Bottom;

                                        Point BR = new Point(Math.Max(StartBounds.Right, EndBounds.Right), Math.Max(StartBounds.Bottom, EndVal));
                                        drawingContext.DrawRectangle(null, p, new Rect(TL, BR));
                                    }
                           
                                }

                            }
                        }
                    }
                    else
                    {
                        // Exceptions while measuring or drawing the selection outline are
                        // swallowed, so a failure only skips the outline for this pass.
                        try
                        {
                            if (!isCellEditMode)
                            {
                                Boolean IsCheckAddress = true;

                                for (int i = 0; i < CustomDataGrid.SelectedCells.Count; i++)
                                {
                                    if (CustomDataGrid.SelectedCells[i].Column.DisplayIndex != 3)
                                    {
                                        IsCheckAddress = false;
                                        break;
                                    }
                                }
                                if (IsCheckAddress)
                                {
                                    // CheckArea returns the bounding corners of the selected
                                    // cells; the outline and handle are drawn only when the bottom
                                    // corner is within the grid's height, so a selection reaching
                                    // below the view gets no handle.
                                    Point[] Area = CheckArea();
                                    if (Area[1].Y <= CustomDataGrid.ActualHeight)
                                    {
                                        drawingContext.DrawRectangle(null, p, new Rect(Area[0], Area[1]));
                                        // The handle is an R by R square centred on the bottom
                                        // right corner: for a corner at (200, 120) it spans 197.5
                                        // to 202.5 across and 117.5 to 122.5 down.
                                        AutoFillCrossRect.Rect = new Rect(new Point(Area[1].X - R / 2, Area[1].Y - R / 2), new Size(R, R));
                                        drawingContext.DrawGeometry(Brushes.Black, null, AutoFillCrossRect);
                                    }
                                }
                                    
                            }
                                
                        }
                        catch
                        {
                        }
                    }

                }
                base.OnRender(drawingContext);
            }
            #endregion
            #region CustomEvent
            /// <summary>
            /// Scrolling moves cells relative to the adorner, so the outline and handle are redrawn
            /// at their new positions.
            /// </summary>
            private void DataGridScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
            {
                this.InvalidateVisual();
            }
            private void CustomDataGrid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
            {
            }
            /// <summary>
            /// Any change in the selected cells redraws the outline and moves the handle.
            /// </summary>
            private void CustomDataGrid_SelectedCellsChanged(object sender, System.Windows.Controls.SelectedCellsChangedEventArgs e)
            {
                this.InvalidateVisual();
            }
            #endregion
            #region InnerMethod
            /// <summary>
            /// Fills rows StartIndex+1 through EndIndex with addresses counting up from the anchor
            /// row's converted address, one step per row.
            /// AddressFunc.DevAddressTransPlcElementInfos splits the address into elements that are
            /// counted like an odometer: the last element grows by its increaseRate, jumps to the
            /// next allowed range when it passes the current range's maximum, and wraps to its
            /// overall minimum while carrying into the element before it when no range is left.
            /// </summary>
            private void AutoFillDownaddress(int StartIndex, int EndIndex)
            {

                DataGridinfo AutoFillinfo = Items[StartIndex];
                // An anchor without a converted address has nothing to count from, so no row
                // changes.
                if (AutoFillinfo.TransDevice.IsNullOrEmpty()) return;

                List<PlcElementInfo> CopyItem = AddressFunc.DevAddressTransPlcElementInfos(TransPData, AutoFillinfo.TAG.TransAddressData.Device.ChannelNo, AutoFillinfo.TAG.TransAddressData.Device.DevCode, AutoFillinfo.TAG.TransAddressData.Device.DevAddress);

                // CopyItem is changed in place on every pass, so each row receives the address one
                // step beyond the previous row's.
                for (int i = StartIndex + 1; i < EndIndex + 1; i++)
                {
                    {
                        // unit selects the element being stepped, counted from the end: 1 is the
                        // last element, 2 the one before it, and so on as carries move left.
                        int unit = 1;
                        while (true)
                        {
                            // When every element has wrapped, last reaches -1 and the loop stops
                            // with all elements at their wrapped values.
                            int last = CopyItem.Count - unit;
                            if (last == -1) break;
                            PlcElementInfo mInfo = CopyItem[last];
                            // CofidxMin is the index of the range that holds the element's current
                            // value, as returned by AddressFunc.MinMaxContainIndex.
                            int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                            // Worked example with ranges 0..7 and 10..17 and increaseRate 1: value
                            // 5 becomes 6; value 7 would pass 7, so it jumps to 10, the next
                            // range's minimum; value 17 is in the last range, so it wraps to 0 and
                            // the previous element is stepped instead.
                            if (mInfo.pElementRangeMax[CofidxMin] < mInfo.Value + mInfo.increaseRate)
                            {
                                if ((mInfo.pElementRangeMin.Count - 1) != CofidxMin)
                                {
                                    mInfo.Value = (int)mInfo.pElementRangeMin[CofidxMin + 1];
                                    break;
                                }
                                else
                                {
                                    unit++;
                                    mInfo.Value = (int)mInfo.pElementRangeMin.Min();
                                    continue;
                                }
                            }
                            else
                            {
                                mInfo.Value += mInfo.increaseRate;
                                break;
                            }
                        }

                        // Rows whose Type differs from the anchor's are left unchanged, but the
                        // counter has already advanced, so such a row still uses up one address.
                        TransRefreshData(i, AutoFillinfo, CopyItem);

                    }
                }
            }
            /// <summary>
            /// Writes the anchor's channel, station and device code plus the address rebuilt from
            /// CopyItem into row Index, and refreshes that row's display text. Rows are written
            /// only when their Type matches the anchor's after ToTrimLower, so BIT and WORD rows
            /// are never given each other's addresses.
            /// </summary>
            private void TransRefreshData(int Index, DataGridinfo AutoFillinfo, List<PlcElementInfo> CopyItem)
            {
                if ((Items[Index].Type.ToTrimLower() == AutoFillinfo.Type.ToTrimLower()))
                {
                    Items[Index].Type = AutoFillinfo.Type;
                    Items[Index].TAG.TransAddressData.Device.ChannelNo = AutoFillinfo.TAG.TransAddressData.Device.ChannelNo;
                    Items[Index].TAG.TransAddressData.Device.StationNo = AutoFillinfo.TAG.TransAddressData.Device.StationNo;
                    Items[Index].TAG.TransAddressData.Device.DevCode = AutoFillinfo.TAG.TransAddressData.Device.DevCode;
                    // AddressFunc.PlcElementInfoToReverse turns the stepped elements back into a
                    // device address.
                    Items[Index].TAG.TransAddressData.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(CopyItem);
                    Items[Index].TransDevice = AddressFunc.GetAddressDisplay(TransPData, Items[Index].TAG.TransAddressData.Device.ChannelNo, Items[Index].TAG.TransAddressData.Device.StationNo, Items[Index].TAG.TransAddressData.Device.DevCode, Items[Index].TAG.TransAddressData.Device.DevAddress);
                }
            }
            /// <summary>
            /// Fills downward from a selection spanning several rows, stepping from the first and
            /// last selected rows. When both share channel and device code and differ only in the
            /// last element, the difference of their last elements is the step: rows 0 and 1
            /// selected with last elements 10 and 12 and dragged to row 4 give rows 1 to 4 the
            /// values 12, 14, 16 and 18. Otherwise the two addresses are advanced alternately, each
            /// by its own increaseRate.
            /// </summary>
            private void AutoFillDownaddressDouble(int StartIndex, int EndIndex)
            {
                int Min = int.MaxValue;
                int Max = int.MinValue;
                // Min and Max are the lowest and highest selected row indices; the rows at those
                // positions supply the two reference addresses.
                foreach (DataGridCellInfo item in CustomDataGrid.SelectedCells)
                {
                    DataGridinfo mdata = item.Item as DataGridinfo;
                    Max = Math.Max(Max, mdata.Index);
                    Min = Math.Min(Min, mdata.Index);
                }
                DataGridinfo FirstAutoFillinfo = Items[Min];
                DataGridinfo EndAutoFillinfo = Items[Max];

                // Only the last selected row's converted address has to be set before filling.
                if (EndAutoFillinfo.TransDevice.IsNullOrEmpty()) return;



                if ((FirstAutoFillinfo.TAG.TransAddressData.Device.ChannelNo == EndAutoFillinfo.TAG.TransAddressData.Device.ChannelNo) && (FirstAutoFillinfo.TAG.TransAddressData.Device.DevCode == EndAutoFillinfo.TAG.TransAddressData.Device.DevCode))
                {
                    List<PlcElementInfo> Second = AddressFunc.DevAddressTransPlcElementInfos(TransPData, FirstAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, FirstAutoFillinfo.TAG.TransAddressData.Device.DevCode, FirstAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    List<PlcElementInfo> Last = AddressFunc.DevAddressTransPlcElementInfos(TransPData, EndAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, EndAutoFillinfo.TAG.TransAddressData.Device.DevCode, EndAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    bool mCount = false;
                    // Every element except the last must be equal in both addresses; if any
                    // differs, the method returns without filling.
                    for (int i = 0; i < Second.Count; i++)
                    {
                        if (i != Second.Count -1)
                        {
                            if (Second[i].Value != Last[i].Value)
                            {
                                mCount = true;
                                break;
                            }
                        }
                    }
                    if (mCount) return;

                    // The step is the last row's final element minus the first row's: for 10 and
                    // 12 it is 2, for 12 and 10 it is -2, and for equal values 0.
                    int autoFillVal = Last[Last.Count - 1].Value - Second [Second.Count - 1].Value;
                    // Counting starts again from the first selected row, so rows after it,
                    // including other selected rows, are rewritten to fit the sequence.
                    List<PlcElementInfo> CopyItem = AddressFunc.DevAddressTransPlcElementInfos(TransPData, FirstAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, FirstAutoFillinfo.TAG.TransAddressData.Device.DevCode, FirstAutoFillinfo.TAG.TransAddressData.Device.DevAddress);

                    // A positive step counts upward; a zero or negative step goes to the downward
                    // branch below.
                    if (autoFillVal > 0)
                    {
                        for (int i = StartIndex + 1; i < EndIndex + 1; i++)
                        {
                            {
                                int unit = 1;
                                bool isFirstAutofill = false;
                                while (true)
                                {
                                    int last = CopyItem.Count - unit;
                                    if (last == -1) break;

                                    PlcElementInfo mInfo = CopyItem[last];
                                    int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                                    int mincre = 0;
                                    // Only the last element moves by the computed step; once a
                                    // carry has happened, earlier elements move by their own
                                    // increaseRate.
                                    if (isFirstAutofill)
                                        mincre = mInfo.increaseRate;
                                    else
                                        mincre = autoFillVal;

                                    // A value outside every range is first moved to the first
                                    // range's minimum and then checked against that range.
                                    if (CofidxMin == -1)
                                    {
                                        if ((mInfo.pElementRangeMin.Count - 1) != CofidxMin)
                                        {
                                            mInfo.Value = (int)mInfo.pElementRangeMin[CofidxMin + 1];
                                            CofidxMin++;
                                        }
                                        else
                                        {
                                            unit++;
                                            mInfo.Value = (int)mInfo.pElementRangeMin.Min();
                                            isFirstAutofill = true;
                                            continue;
                                        }
                                    }

                                    // Past the current range's maximum, the element jumps to the
                                    // next range's minimum, dropping the excess, or, on the last
                                    // range, wraps to its overall minimum and carries into the
                                    // previous element.
                                    if (mInfo.pElementRangeMax[CofidxMin] < mInfo.Value + mincre)
                                    {
                                        if ((mInfo.pElementRangeMin.Count - 1) != CofidxMin)
                                        {
                                            mInfo.Value = (int)mInfo.pElementRangeMin[CofidxMin + 1];
                                            break;
                                        }
                                        else
                                        {
                                            unit++;
                                            mInfo.Value = (int)mInfo.pElementRangeMin.Min();
                                            isFirstAutofill = true;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        mInfo.Value += mincre;
                                        break;
                                    }
                                }

                                TransRefreshData(i, FirstAutoFillinfo, CopyItem);
                            }
                        }
                    }
                    else
                    {
                        // Zero or negative step: the last element moves by the step, and when that
                        // would fall below its range's minimum it is set to its overall maximum
                        // and the element before it is lowered by its increaseRate. With a step of
                        // 0 every filled row receives the first row's address unchanged.
                        for (int i = StartIndex + 1; i < EndIndex + 1; i++)
                        {
                            {
                                int unit = 1;
                                bool isFirstAutofill = false;
                                PlcElementInfo mInfo = null;
                                int mincre = 0;
                                while (true)
                                {
                                    int lastidx = CopyItem.Count - unit;
                                    if (lastidx == -1)
                                    {
                                        mInfo = null;
                                        break;
                                    }

                                    mInfo = CopyItem[lastidx];
                                    int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                                    // mincre is the step for the last element and minus the
                                    // increaseRate for any element reached through a borrow.
                                    if (isFirstAutofill)
                                        mincre = -mInfo.increaseRate;
                                    else
                                        mincre = autoFillVal;


                                    // A value outside every range is treated as an underflow: it
                                    // is set to the overall maximum and the previous element is
                                    // borrowed from.
                                    if (CofidxMin == -1)
                                    {
                                        unit ++;
                                        mInfo.Value = (int)mInfo.pElementRangeMax.Max();
                                        isFirstAutofill = true;
                                        continue;
                                    }

                                    // Only the range minimum is checked here; the step is added
                                    // after the loop to the element the loop stopped on, so a
                                    // wrapped element keeps its maximum value.
                                    if (mInfo.pElementRangeMin[CofidxMin] > mInfo.Value + mincre)
                                    {
                                        unit ++;
                                        mInfo.Value = (int)mInfo.pElementRangeMax.Max();
                                        isFirstAutofill = true;
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                // mInfo is null only when every element wrapped, and then no step
                                // is added.
                                if (mInfo != null)
                                    mInfo.Value += mincre;
                                TransRefreshData(i, FirstAutoFillinfo, CopyItem);
                            }
                        }
                    }
                }
                else
                {
                    // Different channels or device codes: both reference addresses are kept and
                    // advanced separately by increaseRate. The parity of the absolute row index
                    // chooses the source, even rows from the first selected row and odd rows from
                    // the last; with rows 0 and 1 selected and a drag to row 3, row 1 gets the
                    // last address plus one step, row 2 the first plus one step, and row 3 the
                    // last plus two steps.
                    List<PlcElementInfo> First = AddressFunc.DevAddressTransPlcElementInfos(TransPData, FirstAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, FirstAutoFillinfo.TAG.TransAddressData.Device.DevCode, FirstAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    List<PlcElementInfo> Second = AddressFunc.DevAddressTransPlcElementInfos(TransPData, EndAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, EndAutoFillinfo.TAG.TransAddressData.Device.DevCode, EndAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    for (int i = StartIndex + 1; i < EndIndex + 1; i++)
                    {
                        int unit = 1;
                        while (true)
                        {
                            // The even branch writes its row inside the loop and then breaks; the
                            // odd branch only steps, and its row is written after the loop.
                            if (i % 2 == 0)
                            {
                                int idx = First.Count - unit;
                                if (idx != -1)
                                {
                                    PlcElementInfo mInfo = First[idx];
                                    int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                                    // Same odometer rule as AutoFillDownaddress: jump to the next
                                    // range, or wrap to the overall minimum and carry into the
                                    // previous element.
                                    if (mInfo.pElementRangeMax[CofidxMin] < mInfo.Value + mInfo.increaseRate)
                                    {
                                        if ((mInfo.pElementRangeMin.Count - 1) != CofidxMin)
                                        {
                                            mInfo.Value = (int)mInfo.pElementRangeMin[CofidxMin + 1];
                                        }
                                        else
                                        {
                                            unit++;
                                            mInfo.Value = (int)mInfo.pElementRangeMin.Min();
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        mInfo.Value += mInfo.increaseRate;
                                    }
                                }

                                // The row is written even when every element has wrapped and idx
                                // is -1.
                                TransRefreshData(i, FirstAutoFillinfo, First);
                                break;                             
                            }
                            else
                            {
                                int idx = Second.Count - unit;
                                // When every element has wrapped the loop ends without a further
                                // step.
                                if (idx == -1) break;

                                PlcElementInfo mInfo = Second[idx];
                                int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                                if (mInfo.pElementRangeMax[CofidxMin] < mInfo.Value + mInfo.increaseRate)
                                {
                                    if ((mInfo.pElementRangeMin.Count - 1) != CofidxMin)
                                    {
                                        mInfo.Value = (int)mInfo.pElementRangeMin[CofidxMin + 1];
                                        break;
                                    }
                                    else
                                    {
                                        unit++;
                                        mInfo.Value = (int)mInfo.pElementRangeMin.Min();
                                        continue;
                                    }
                                }
                                else
                                {
                                    mInfo.Value += mInfo.increaseRate;
                                    break;
                                }
                            }
                        }
                        if (i % 2 != 0)
                            TransRefreshData(i, EndAutoFillinfo , Second);
                    }
                }
            }
            /// <summary>
            /// Upward counterpart of AutoFillDownaddressDouble: fills rows from StartIndex-1 up to
            /// EndIndex, counting from the first selected row. A selection reading 10 then 12 gives
            /// a step of -2, so the rows above receive 8, 6 and so on, continuing the sequence
            /// backwards. Selections with different channels or device codes lower both addresses
            /// separately by increaseRate, alternating by row parity.
            /// </summary>
            private void AutoFillUpaddressDouble(int StartIndex, int EndIndex)
            {
                int Min = int.MaxValue;
                int Max = int.MinValue;
                foreach (DataGridCellInfo item in CustomDataGrid.SelectedCells)
                {
                    DataGridinfo mdata = item.Item as DataGridinfo;
                    Max = Math.Max(Max, mdata.Index);
                    Min = Math.Min(Min, mdata.Index);
                }
                DataGridinfo FirstAutoFillinfo = Items[Min];
                DataGridinfo EndAutoFillinfo = Items[Max];

                if (EndAutoFillinfo.TransDevice.IsNullOrEmpty()) return;

                if ((FirstAutoFillinfo.TAG.TransAddressData.Device.ChannelNo == EndAutoFillinfo.TAG.TransAddressData.Device.ChannelNo) && (FirstAutoFillinfo.TAG.TransAddressData.Device.DevCode == EndAutoFillinfo.TAG.TransAddressData.Device.DevCode))
                {
                    List<PlcElementInfo> First = AddressFunc.DevAddressTransPlcElementInfos(TransPData, FirstAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, FirstAutoFillinfo.TAG.TransAddressData.Device.DevCode, FirstAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    List<PlcElementInfo> Second = AddressFunc.DevAddressTransPlcElementInfos(TransPData, EndAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, EndAutoFillinfo.TAG.TransAddressData.Device.DevCode, EndAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    Boolean mCount = false;
                    for (int i = 0; i < First.Count; i++)
                    {
                        if (i != First.Count - 1)
                        {
                            if (First[i].Value != Second[i].Value)
                            {
                                mCount = true;
                                break;
                            }
                        }
                    }
                    if (mCount) return;
                    // Taken as first minus last, the reverse of AutoFillDownaddressDouble, so the
                    // step's sign follows the upward direction: for 12 then 10 it is 2, and the
                    // rows above receive 14, 16 and so on.
                    int autoFillVal = First[First.Count - 1].Value - Second[Second.Count - 1].Value;

                    List<PlcElementInfo> CopyItem = AddressFunc.DevAddressTransPlcElementInfos(TransPData, FirstAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, FirstAutoFillinfo.TAG.TransAddressData.Device.DevCode, FirstAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    // Positive step: the same counting as the downward method's positive branch,
                    // applied to rows moving up.
                    if (autoFillVal > 0)
                    {
                        for (int i = StartIndex - 1; i > EndIndex - 1; i--)
                        {
                            {
                                int unit = 1;
                                bool isFirstAutofill = false;
                                while (true)
                                {
                                    int last = CopyItem.Count - unit;
                                    if (last == -1) break;

                                    PlcElementInfo mInfo = CopyItem[last];
                                    int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                                    int mincre = 0;
                                    if (isFirstAutofill)
                                        mincre = mInfo.increaseRate;
                                    else
                                        mincre = autoFillVal;

                                    if (CofidxMin == -1)
                                    {
                                        if ((mInfo.pElementRangeMin.Count - 1) != CofidxMin)
                                        {
                                            mInfo.Value = (int)mInfo.pElementRangeMin[CofidxMin + 1];
                                            CofidxMin++;
                                        }
                                        else
                                        {
                                            unit++;
                                            mInfo.Value = (int)mInfo.pElementRangeMin.Min();
                                            isFirstAutofill = true;
                                            continue;
                                        }
                                    }

                                    if (mInfo.pElementRangeMax[CofidxMin] < mInfo.Value + mincre)
                                    {
                                        if ((mInfo.pElementRangeMin.Count - 1) != CofidxMin)
                                        {
                                            mInfo.Value = (int)mInfo.pElementRangeMin[CofidxMin + 1];
                                            break;
                                        }
                                        else
                                        {
                                            unit++;
                                            mInfo.Value = (int)mInfo.pElementRangeMin.Min();
                                            isFirstAutofill = true;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        mInfo.Value += mincre;
                                        break;
                                    }
                                }

                                TransRefreshData(i, FirstAutoFillinfo, CopyItem);
                            }
                        }
                    }
                    else
                    {
                        // Zero or negative step: the last element moves by the step, with the same
                        // borrow rule as the downward method's negative branch.
                        for (int i = StartIndex - 1; i > EndIndex - 1; i--)
                        {
                            {
                                int unit = 1;
                                bool isFirstAutofill = false;
                                PlcElementInfo mInfo = null;
                                int mincre = 0;
                                while (true)
                                {
                                    int lastidx = CopyItem.Count - unit;
                                    if (lastidx == -1)
                                    {
                                        mInfo = null;
                                        break;
                                    }

                                    mInfo = CopyItem[lastidx];
                                    int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                                    if (isFirstAutofill)
                                        mincre = -mInfo.increaseRate;
                                    else
                                        mincre = autoFillVal;


                                    if (CofidxMin == -1)
                                    {
                                        unit++;
                                        mInfo.Value = (int)mInfo.pElementRangeMax.Max();
                                        isFirstAutofill = true;
                                        continue;
                                    }

                                    if (mInfo.pElementRangeMin[CofidxMin] > mInfo.Value + mincre)
                                    {
                                        unit++;
                                        mInfo.Value = (int)mInfo.pElementRangeMax.Max();
                                        isFirstAutofill = true;
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                if (mInfo != null)
                                    mInfo.Value += mincre;
                                TransRefreshData(i, FirstAutoFillinfo, CopyItem);
                            }
                        }
                    }
                }
                else
                {
                    // Different channels or device codes: each reference address is lowered by its
                    // increaseRate per use, with even rows taking the first address and odd rows
                    // the last.
                    List<PlcElementInfo> First = AddressFunc.DevAddressTransPlcElementInfos(TransPData, FirstAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, FirstAutoFillinfo.TAG.TransAddressData.Device.DevCode, FirstAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    List<PlcElementInfo> Second = AddressFunc.DevAddressTransPlcElementInfos(TransPData, EndAutoFillinfo.TAG.TransAddressData.Device.ChannelNo, EndAutoFillinfo.TAG.TransAddressData.Device.DevCode, EndAutoFillinfo.TAG.TransAddressData.Device.DevAddress);
                    for (int i = StartIndex - 1; i > EndIndex - 1; i--)
                    {
                        int unit = 1;
                        while (true)
                        {
                            if (i % 2 == 0)
                            {
                                int idx = First.Count - unit;
                                if (idx != -1)
                                {
                                    PlcElementInfo mInfo = First[idx];
                                    int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                                    // Falling below the current range's minimum wraps the element
                                    // to its overall maximum and borrows from the previous
                                    // element; unlike counting upward, there is no move to a
                                    // neighbouring range.
                                    if (mInfo.pElementRangeMin[CofidxMin] > mInfo.Value - mInfo.increaseRate)
                                    {
                                        unit++;
                                        mInfo.Value = (int)mInfo.pElementRangeMax.Max();
                                        continue;
                                    }
                                    mInfo.Value -= mInfo.increaseRate;
                                }

                                TransRefreshData(i, FirstAutoFillinfo, First);
                                break;
                            }
                            else
                            {
                                int idx = Second.Count - unit;
                                if (idx == -1) break;

                                PlcElementInfo mInfo = Second[idx];
                                int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                                if (mInfo.pElementRangeMin[CofidxMin] > mInfo.Value - mInfo.increaseRate)
                                {
                                    unit++;
                                    mInfo.Value = (int)mInfo.pElementRangeMax.Max();
                                    continue;
                                }
                                mInfo.Value -= mInfo.increaseRate;
                                break;
                            }
                        }
                        if (i % 2 != 0)
                            TransRefreshData(i, EndAutoFillinfo, Second);
                    }
                }
            }
            /// <summary>
            /// Fills rows StartIndex-1 up to EndIndex with addresses counting down from the anchor
            /// row, one increaseRate per row. An element that would fall below its current range's
            /// minimum is set to its overall maximum and the element before it is lowered instead:
            /// with a single range 0..99 and rate 1, value 1 gives 0 for the row above, then 99
            /// with a borrow for the row above that.
            /// </summary>
            private void AutoFillUpaddress(int StartIndex, int EndIndex)
            {

                DataGridinfo AutoFillinfo = Items[StartIndex];
                if (AutoFillinfo.TransDevice.IsNullOrEmpty()) return;

                List<PlcElementInfo> CopyItem = AddressFunc.DevAddressTransPlcElementInfos(TransPData, AutoFillinfo.TAG.TransAddressData.Device.ChannelNo, AutoFillinfo.TAG.TransAddressData.Device.DevCode, AutoFillinfo.TAG.TransAddressData.Device.DevAddress);

                for (int i = StartIndex - 1; i > EndIndex - 1; i--)
                {
                    {
                        int unit = 1;
                        while (true)
                        {
                            int last = CopyItem.Count - unit;
                            if (last == -1) break;
                            PlcElementInfo mInfo = CopyItem[last];
                            int CofidxMin = AddressFunc.MinMaxContainIndex(mInfo.Value, mInfo.pElementRangeMin, mInfo.pElementRangeMax);
                            if (mInfo.pElementRangeMin[CofidxMin] > mInfo.Value - mInfo.increaseRate)
                            {
                                unit++;
                                mInfo.Value = (int)mInfo.pElementRangeMax.Max();
                                continue;
                            }

                            mInfo.Value -= mInfo.increaseRate;
                            break;
                        }

                        TransRefreshData(i, AutoFillinfo, CopyItem);

                    }
                }
            }

            /// <summary>
            /// True when every selected cell lies in the same row, judged by DataGridinfo.Index.
            /// </summary>
            private Boolean OnRowSelectedAutoFillCheck()
            {
                int Min = int.MaxValue;
                int Max = int.MinValue;

                foreach (DataGridCellInfo item in CustomDataGrid.SelectedCells)
                {
                    DataGridinfo mdata = item.Item as DataGridinfo;
                    Max = Math.Max(Max, mdata.Index);
                    Min = Math.Min(Min, mdata.Index);
                }

                if (Math.Abs(Max - Min) == 0)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// True when every selected cell lies in the same column, judged by display index.
            /// </summary>
            private Boolean OnColumnSelectedAutoFillCheck()
            {
                int Min = int.MaxValue;
                int Max = int.MinValue;

                foreach (DataGridCellInfo item in CustomDataGrid.SelectedCells)
                {
                    Max = Math.Max(Max, item.Column.DisplayIndex);
                    Min = Math.Min(Min, item.Column.DisplayIndex);
                }


                if (Math.Abs(Max - Min) == 0)
                    return true;
                else
                    return false;
            }
            /// <summary>
            /// True when the text contains exactly three ':' characters.
            /// </summary>
            private Boolean CheckDevAddressType(string Data)
            {
                int mCount = Data.Count(data => data == ':');
                if (mCount == 3)
                    return true;
                else
                    return false;
            }
            /// <summary>
            /// Returns the leftmost and rightmost selected display indices as {min, max}; for an
            /// empty selection it returns {int.MaxValue, int.MinValue}, so loops from min to max do
            /// not run.
            /// </summary>
            private int[] ColumnSelectedMinMax(IList<DataGridCellInfo> SelectedCells)
            {
                int Min = int.MaxValue;
                int Max = int.MinValue;

                foreach (DataGridCellInfo item in SelectedCells)
                {
                    Max = Math.Max(Max, item.Column.DisplayIndex);
                    Min = Math.Min(Min, item.Column.DisplayIndex);
                }

                return new int[] { Min, Max };
            }
            /// <summary>
            /// Returns the top-left and bottom-right corners, in grid coordinates, of the box
            /// around the selected cells that have a generated cell container and whose top is not
            /// above the header line; cells without a container are skipped because GetDataGridCell
            /// returns null for them.
            /// </summary>
            private Point[] CheckArea()
            {
                Point TL = new Point(int.MaxValue, int.MaxValue);
                Point BR = new Point(int.MinValue, int.MinValue);
                foreach (DataGridCellInfo item in CustomDataGrid.SelectedCells)
                {
                    DataGridCell cell = GetDataGridCell(item);
                    if (cell != null)
                    {
                        Rect cellBounds = new Rect(cell.TranslatePoint(new Point(0, 0), CustomDataGrid), new Size(cell.ActualWidth, cell.ActualHeight));
                        {
                            // Cells whose top lies above the 15-pixel header line are left out, so
                            // the outline starts at the first row whose top is below it.
                            if (cellBounds.Y >= DataGridHeaderHeight)
                            {
                                TL = new Point(Math.Min(cellBounds.X, TL.X), Math.Min(cellBounds.Y, TL.Y));
                                BR = new Point(Math.Max(cellBounds.X + cellBounds.Width, BR.X), Math.Max(cellBounds.Y + cellBounds.Height, BR.Y));
                            }
                        }
                    }
                }
                return new Point[] { TL, BR };
            }


            /// <summary>
            /// Returns the row container at index; when virtualization has not generated it, forces
            /// a layout pass, scrolls the item into view and asks again. The result can still be
            /// null.
            /// </summary>
            private DataGridRow GetRow(int index)
            {
                DataGridRow row = CustomDataGrid.ItemContainerGenerator
                                                         .ContainerFromIndex(index) as DataGridRow;
                if (row == null)
                {
                    CustomDataGrid.UpdateLayout();
                    CustomDataGrid.ScrollIntoView(CustomDataGrid.Items[index]);
                    row = CustomDataGrid.ItemContainerGenerator
                                                       .ContainerFromIndex(index) as DataGridRow;
                }
                return row;
            }
            /// <summary>
            /// Finds the DataGridRow around the given element and returns its item index, or -1
            /// when the element is not inside a row.
            /// </summary>
            private int GetIndex(DependencyObject item)
            {
                while ((item != null) && (!(item is DataGridRow)))
                    item = VisualTreeHelper.GetParent(item);
                if (item == null)
                    return -1;

                return CustomDataGrid.ItemContainerGenerator.IndexFromContainer(item as DataGridRow);
            }
            /// <summary>
            /// Maps a cell description to its realised DataGridCell, returning null for an invalid
            /// description or when the column has no generated content for that item.
            /// </summary>
            public DataGridCell GetDataGridCell(DataGridCellInfo cellInfo)
            {
                if (!cellInfo.IsValid)
                    return null;
                var cellContent = cellInfo.Column.GetCellContent(cellInfo.Item);
                if (cellContent == null)
                    return null;
                return cellContent.Parent as DataGridCell;
            }
            /// <summary>
            /// Hit-tests the mouse position against the adorned grid and walks up to the enclosing
            /// cell; null when the pointer is not over a cell.
            /// </summary>
            private DataGridCell GetDataGridCell(MouseButtonEventArgs e, DataGrid m_DataGrid)
            {
                Point mousePos = e.GetPosition(m_DataGrid);
                DependencyObject scope = this.CustomDataGrid.InputHitTest(mousePos) as DependencyObject;
                while ((scope != null) && !(scope is DataGridCell))
                    scope = VisualTreeHelper.GetParent(scope);
                if (scope != null)
                    return scope as DataGridCell;
                else
                    return null;

            }
            /// <summary>
            /// Builds a cell description for the given row and display-index column of the adorned
            /// grid; the m_DataGrid argument is not read.
            /// </summary>
            private DataGridCellInfo GetDataGridCellInfo(DataGrid m_DataGrid, int Row, int Col)
            {
                return new DataGridCellInfo(CustomDataGrid.Items[Row], this.CustomDataGrid.Columns[Col]);
            }
            /// <summary>
            /// Depth-first search that returns the first descendant of type T, or null when there
            /// is none.
            /// </summary>
            private T GetVisualChild<T>(System.Windows.Media.Visual parent) where T : System.Windows.Media.Visual
            {
                T child = default(T);
                for (int i = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent), ie = 0; ie < i; ie++)
                {
                    System.Windows.Media.Visual v = (System.Windows.Media.Visual)VisualTreeHelper.GetChild(parent, ie);
                    child = v as T;
                    if (child == null)
                    {
                        child = GetVisualChild<T>(v);
                    }
                    if (child != null)
                    {
                        break;
                    }
                }
                return child;
            }
            /// <summary>
            /// Returns startObject or its nearest visual ancestor that is an instance of type, or
            /// null when there is none.
            /// </summary>
            private DependencyObject GetVisualParentByType(DependencyObject startObject, Type type)
            {
                DependencyObject parent = startObject;
                while (parent != null)
                {
                    if (type.IsInstanceOfType(parent))
                        break;
                    else parent = VisualTreeHelper.GetParent(parent);
                }
                return parent;
            }
            /// <summary>
            /// Copies the values of a SortedList into a List in ascending key order.
            /// </summary>
            private List<DataGridinfo> TansSortListtoList(SortedList<int, DataGridinfo> ret)
            {
                List<DataGridinfo> mList = new List<DataGridinfo>();
                foreach (int item in ret.Keys)
                    mList.Add(ret[item]);

                return mList;
            }
            #endregion
        }
        #endregion
        #region DataGrid

        /// <summary>
        /// One grid row. Type, CurrentDevice and TransDevice raise change notifications, so edits
        /// and fills show at once; Index and DeviceCounter raise none.
        /// </summary>
        public class DataGridinfo : ExtendBindingClass
        {
            /// <summary>
            /// Zero-based position of the row in the window's collection; shown plus one through
            /// IndexConvert and used by the adorner to index Items.
            /// </summary>
            public int Index { get; set; }
            public string Type { get { return _Type; } set { _Type = value; OnPropertyChanged("Type"); } }
            public string CurrentDevice { get { return _CurrentDevice; } set { _CurrentDevice = value; OnPropertyChanged("CurrentDevice"); } }
            public string TransDevice { get { return _TransDevice; } set { _TransDevice = value; OnPropertyChanged("TransDevice"); } }
            public int DeviceCounter { get; set; }

            private string _Type = "";
            private string _CurrentDevice = "";
            private string _TransDevice = "";
            /// <summary>
            /// The TransAddressInfo this row shows; edits write into its TransAddressData, and the
            /// same object is later passed to AddressFunc.SETALLAddressDataChange.
            /// </summary>
            public TransAddressInfo TAG;

        }
        #endregion
        #region Datagrid Function
        /// <summary>
        /// Shows the zero-based Index as a one-based number: 0 displays as 1, and ConvertBack turns
        /// 1 into 0.
        /// </summary>
        private class IndexConvert : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {

                int TempValue = value.ToInteger();
                return TempValue + 1;
            }
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                int TempValue = value.ToInteger();
                return TempValue - 1;
            }
        }
        /// <summary>
        /// Builds five template columns in a fixed order: number, type, previous device, converted
        /// device and usage count. The converted-device column sits at display index 3, which the
        /// adorner's edit and fill code tests for, and it is the only column not set read-only.
        /// </summary>
        private void InitDatagrid()
        {

            {
                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.HeaderTemplate = DataGridFunc.CreateHeader("__SYS_0017".GetAppResource("번호"), 50, (Double)DataGridHeaderHeight);
                column.CellTemplate = DataGridFunc.CreateTextBlock("Index", new IndexConvert(), new Thickness(2));

                column.CanUserReorder = false;
                column.CanUserSort = false;
                column.IsReadOnly = true;
                datagridview.Columns.Add(column);
            }
            {
                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.HeaderTemplate = DataGridFunc.CreateHeader("__SYS_0877".GetAppResource("타입"), 80, (Double)DataGridHeaderHeight);
                column.CellTemplate = DataGridFunc.CreateTextBlock("Type", null, new Thickness(2));
                column.IsReadOnly = true;
                datagridview.Columns.Add(column);
            }
            {
                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.HeaderTemplate = DataGridFunc.CreateHeader("__SYS_2282".GetAppResource("이전디바이스"), 150, (Double)DataGridHeaderHeight);
                column.CellTemplate = DataGridFunc.CreateTextBlock("CurrentDevice", null, new Thickness(2));
                column.IsReadOnly = true;
                datagridview.Columns.Add(column);
            }
            {
                // Converted-device column: shows TransDevice as text and, while editing, the
                // address box from DataGridFunc.CreateAddressBox wired to TransAddressClick.
                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.CanUserReorder = false;
                column.CanUserSort = false;
                column.HeaderTemplate = DataGridFunc.CreateHeader("__SYS_2283".GetAppResource("변환디바이스"), 150, (Double)DataGridHeaderHeight);
                column.CellEditingTemplate = DataGridFunc.CreateAddressBox("TransDevice", TransAddressClick);
                column.CellTemplate = DataGridFunc.CreateTextBlock("TransDevice", null, new Thickness(2));
                column.ClipboardContentBinding = new System.Windows.Data.Binding("CopyDeviceAddress");
                datagridview.Columns.Add(column);
            }
            {
                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.HeaderTemplate = DataGridFunc.CreateHeader("__SYS_2284".GetAppResource("사용개수"), 80, (Double)DataGridHeaderHeight);
                column.CellTemplate = DataGridFunc.CreateTextBlock("DeviceCounter", null, new Thickness(2));
                column.IsReadOnly = true;
                datagridview.Columns.Add(column);
            }
            // Bound while still empty; rows added in Loaded appear through the
            // ObservableCollection.
            datagridview.ItemsSource = DataGridInfos;
        }
        /// <summary>
        /// Wraps one TransAddressInfo as a grid row: BIT when its current device code belongs to
        /// the bit area and WORD otherwise, with the current address rendered for the source
        /// project and the converted address for the target project.
        /// </summary>
        private DataGridinfo TransData(int index, TransAddressInfo newitem)
        {
            DataGridinfo m_Address = new DataGridinfo();
            m_Address.Index = index;
            if (AddressFunc.GetDevCodeArea(newitem.CheckAddressData.Device.DevCode) == DeviceCodeArea.DEVICE_CODE_BIT) m_Address.Type = "BIT"; else m_Address.Type = "WORD";
            m_Address.CurrentDevice = AddressFunc.GetAddressDisplay(PData, newitem.CheckAddressData);
            m_Address.TransDevice = AddressFunc.GetAddressDisplay(TransPData, newitem.TransAddressData);
            // The usage count is the number of plain address uses plus tag address uses recorded
            // in the info.
            m_Address.DeviceCounter = newitem.AddressDatas.Count + newitem.TAGAddressDatas.Count;
            m_Address.TAG = newitem;
            return m_Address;
        }

        /// <summary>
        /// Opens the device address dialog for the row that owns the clicked element, preloaded
        /// with the row's converted address and limited to the bit area for BIT rows or to the
        /// word, double, string and real areas otherwise. The chosen channel, station, code and
        /// address are written back only when the dialog returns true.
        /// </summary>
        private void TransAddressClick(object sender, RoutedEventArgs e)
        {
            DataGridinfo Currinfo = (sender as FrameworkElement).DataContext as DataGridinfo;
            FrmAddrDeviceSettingEx DevFrm = new FrmAddrDeviceSettingEx();
            if (PROJECTDEFINE.ClientMain != null)
                DevFrm.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;
            DevFrm.isTagEnable = false;

            DeviceAddress Dev = new DeviceAddress();
            Dev.ChannelNo = Currinfo.TAG.TransAddressData.Device.ChannelNo;
            Dev.StationNo = Currinfo.TAG.TransAddressData.Device.StationNo;
            Dev.DevCode = Currinfo.TAG.TransAddressData.Device.DevCode;
            Dev.DevAddress = Currinfo.TAG.TransAddressData.Device.DevAddress;
            if (Currinfo.Type.ToTrimLower() == "BIT".ToTrimLower())
            {
                DevFrm.Load(TransPData, Dev, new List<DeviceCodeArea>() { DeviceCodeArea.DEVICE_CODE_BIT });
            }
            else
            {
                DevFrm.Load(TransPData, Dev, new List<DeviceCodeArea>() { DeviceCodeArea.DEVICE_CODE_WORD, DeviceCodeArea.DEVICE_CODE_DOUBLE, DeviceCodeArea.DEVICE_CODE_STRING, DeviceCodeArea.DEVICE_CODE_REAL });
            }

            bool? ret = DevFrm.ShowDialog();
            if (ret == true)
            {
                Currinfo.TAG.TransAddressData.Device.ChannelNo = DevFrm.Data.ChannelNo;
                Currinfo.TAG.TransAddressData.Device.StationNo = DevFrm.Data.StationNo;
                // The device code comes from the dialog's selected item, while the other fields
                // come from its Data.
                Currinfo.TAG.TransAddressData.Device.DevCode = DevFrm.m_Curitem.devCode;
                Currinfo.TAG.TransAddressData.Device.DevAddress = DevFrm.Data.DevAddress;
                Currinfo.TransDevice = AddressFunc.GetAddressDisplay(TransPData, Currinfo.TAG.TransAddressData.Device.ChannelNo, Currinfo.TAG.TransAddressData.Device.StationNo, Currinfo.TAG.TransAddressData.Device.DevCode, Currinfo.TAG.TransAddressData.Device.DevAddress);
                // The new display text is also stored as the "DeviceName" tag on the converted
                // address data.
                Currinfo.TAG.TransAddressData.SetTag("DeviceName", Currinfo.TransDevice);
            }

        }

        public string[] TagKeys { get { return TagLists.Keys.ToArray(); } }
        public SortedList<string, object> TagLists = null;
        /// <summary>
        /// Stores Data under Key, creating the list on first use. For an existing key the old entry
        /// is dropped and a null Data leaves the key removed; for a new key the value is added even
        /// when it is null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null) { TagLists.Add(Key, Data); }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }

        }
        /// <summary>
        /// Returns the value stored under Key, or null for a key that ToTrim turns into an empty
        /// string or that is not present; it also creates the list if needed.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object result = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return result;
            if (TagLists.ContainsKey(Key)) result = TagLists[Key];
            return result;
        }


        /// <summary>
        /// String form of GetTag, giving "" for a blank key, a missing key or a null value.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object M_Tag = GetTag(Key);
            if (M_Tag == null) return "";
            else return M_Tag.ToString();
        }
        #endregion
        /// <summary>
        /// Adorner attached in the Loaded handler; kept so a later Loaded can remove it before
        /// adding a new one.
        /// </summary>
        private AutoFillAdorner MainAutoFillAdorner;
        /// <summary>
        /// Header height passed to every column header template; the adorner holds its own copy of
        /// the same value.
        /// </summary>
        private static double DataGridHeaderHeight = 15;

        #region Constructor
        /// <summary>
        /// Taken from PROJECTDEFINE.ClientMain when the window is created.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Columns are built before Loaded, so the grid already has them when the adorner and the
        /// rows are added.
        /// </summary>
        public FrmTransDeivce()
        {
            InitializeComponent();

            InitDatagrid();
            this.Loaded += UserTransDeivce_Loaded;

        }
        /// <summary>
        /// Attaches the fill adorner, then collects every address used by the source project and
        /// fills the grid with one row per address.
        /// </summary>
        private void UserTransDeivce_Loaded(object sender, RoutedEventArgs e)
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(datagridview);
            if (layer != null)
            {
                // Removing the previous adorner keeps a repeated Loaded from stacking two overlays
                // on the grid.
                if (MainAutoFillAdorner != null)
                {
                    layer.Remove(MainAutoFillAdorner);
                }

                // The adorner binds DataGridInfos to the grid again and parses with TransPData, so
                // Load must have been called before the window loads.
                MainAutoFillAdorner = new AutoFillAdorner(TransPData, datagridview, DataGridInfos);
                layer.Add(MainAutoFillAdorner);
            }

            // The splash screen stays up while addresses are gathered from screens, link devices,
            // alarms, scheduler, recipes, logging, tags and common settings.
            MainLoading.IsSplashScreenShown = true;
            {
                // Each GETALLAddressData call receives TransAddressInfos by ref, so the one list
                // is filled across all sources.
                foreach (ScreenData Data in PData.AllScreens) AddressFunc.GETALLAddressData(TransPData, Data, ref TransAddressInfos);
                AddressFunc.GETALLAddressData(TransPData, PData.LinkDevice, ref TransAddressInfos);
                AddressFunc.GETALLAddressData(TransPData, PData.FlowAlarm, ref TransAddressInfos);
                AddressFunc.GETALLAddressData(TransPData, PData.HistoryAlarm, ref TransAddressInfos);
                AddressFunc.GETALLAddressData(TransPData, PData.SchedulerSetting, ref TransAddressInfos);
                AddressFunc.GETALLAddressData(TransPData, PData.Recipe, ref TransAddressInfos);
                AddressFunc.GETALLAddressData(TransPData, PData.Logging, ref TransAddressInfos);
                AddressFunc.GETALLAddressData(TransPData, PData.SystemLogging, ref TransAddressInfos);

                // Static tag groups are skipped; only custom groups contribute their tag items.
                foreach (TagData mData in PData.AllTag.AllTagList)
                {
                    switch (mData.TagType)
                    {
                        case TagDataType.STATIC:
                            break;
                        case TagDataType.CUSTUM:
                            for (int i = 0; i < mData.TagItem.Count; i++)
                                AddressFunc.GETALLAddressDataTag(TransPData, mData.TagItem[i], ref TransAddressInfos);
                            break;
                    }
                }

                AddressFunc.GETALLAddressData(TransPData, PData.CommonSetting, ref TransAddressInfos);

                if (DataGridInfos.Count != 0)
                    DataGridInfos.Clear();

                // Row i gets Index i, which keeps Index equal to the row's position in both lists.
                for (int i = 0; i < TransAddressInfos.Count; i++) DataGridInfos.Add(TransData(i, TransAddressInfos[i]));

            }

            MainLoading.IsSplashScreenShown = false;
            // With nothing to convert the dialog closes at once with a result of true.
            if (TransAddressInfos.Count == 0)
            {
                this.DialogResult = true;
                this.Close();
            }
        }
        /// <summary>
        /// Must run before the window is shown: the first project is the source whose addresses are
        /// listed, the second the target used to parse and display converted addresses.
        /// </summary>
        public void Load(ProjectData m_PData, ProjectData m_TransPData)
        {
            PData = m_PData;
            TransPData = m_TransPData;
        }

        #endregion
        LibrarySolution.ProjectData PData, TransPData;
        /// <summary>
        /// Addresses found in the source project, in the same order as the grid rows.
        /// </summary>
        List<TransAddressInfo> TransAddressInfos = new List<TransAddressInfo>();
        /// <summary>
        /// Rows shown in the grid; shared with the adorner as its Items.
        /// </summary>
        private ObservableCollection<DataGridinfo> DataGridInfos = new ObservableCollection<DataGridinfo>();

        /// <summary>
        /// Confirms the conversion. A converted address that
        /// AddressFunc.CheckAddressDataOnlyAddress rejects stops the process with an error message,
        /// and the dialog stays open.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {

            MainLoading.IsSplashScreenShown = true;
            if(TransAddressInfos.Count != 0)
            {
                Boolean mResult = false;
                // One rejected address is enough to refuse the whole set.
                foreach (TransAddressInfo item in TransAddressInfos)
                {
                    if (!AddressFunc.CheckAddressDataOnlyAddress(TransPData, item.TransAddressData))
                    {
                        mResult = true;
                        break;
                    }
                }



                if (mResult)
                {
                    MessageBoxEx.Show("__SYS_2285".GetAppResource("변환 디바이스 전부 설정해 주십시오."), MessageBoxButton.OK, MessageBoxImage.Error);
                    MainLoading.IsSplashScreenShown = false;
                    return;
                }

            }


            // Applies all converted addresses to the source project; the list is set to null
            // afterwards.
            AddressFunc.SETALLAddressDataChange(PData, TransPData, TransAddressInfos);
            TransAddressInfos = null;

            // Removes only the first static tag group found.
            for (int i = 0; i < PData.AllTag.AllTagList.Count; i++)
            {
                if (PData.AllTag.AllTagList[i].TagType == TagDataType.STATIC)
                {
                    PData.AllTag.AllTagList.RemoveAt(i);
                    break;
                }
            }

            // When the target machine names a system tag file, it is read from the application's
            // system tag folder, converted to SystemTagData and inserted as the first tag group,
            // of static type and named from the system resource string. If no file name is set or
            // the read returns null, no static group is added back.
            if (!TransPData.TargetMachine.SystemTagFileName.IsNullOrEmpty())
            {
                string fileName = PROJECTDEFINE.AppSystemTagPath + TransPData.TargetMachine.SystemTagFileName;
                byte[] tempRead = sydetro.iasm.File.OpenBinary(fileName, false);
                if (tempRead != null)
                {
                    SystemTagData results = HwCommStruct.FromByteSW<SystemTagData>(tempRead);
                    TagData TempData = new TagData();
                    TempData.TagType = TagDataType.STATIC;
                    TempData.GroupName = "__SYS_1134".GetAppResource("시스템");
                    TempData.TagItem = results.TagItem;
                    PData.AllTag.AllTagList.Insert(0, TempData);
                }
            }



            MainLoading.IsSplashScreenShown = false;
            this.DialogResult = true;
            this.Close();
        }
        /// <summary>
        /// Closes the dialog with a result of false.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
