/*
 * Hosts the editor panel for a BD_Common: its UsedCondition flag, its ScriptType and its list of
 * script entries (Datas). The constructor builds the two setting boxes and writes their changes
 * straight into CommonData, then InitHeader builds the grid columns in code and loads one
 * DatagridViewInfo row per entry. Each row keeps the entry it shows in Tag, and DataInfos is kept
 * parallel to CommonData.Datas: add and delete change both, then Refresh renumbers.
 * Double-clicking a text cell or pressing a row button opens a dialog on that entry, and hovering
 * the button draws a preview.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class User_BD_Common : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Editor that raises rule-script control events, builds EditorCommStruct objects for
        /// dialogs and supplies LastDrawPanel for tooltip previews.
        /// </summary>
        private DrawEditor drawEditor;
        /// <summary>
        /// Edited in place: setting changes and every add or delete write directly into this
        /// object.
        /// </summary>
        private BD_Common CommonData;
        /// <summary>
        /// Context item passed to every dialog, stored as the second element of each entry's
        /// CalculData, and used to take the graphics layer for new entries.
        /// </summary>
        private EditorCommStruct item;
        #region Components
        /// <summary>
        /// Boolean setting box; its changes also switch ScriptType and gr between OpacityEnable and
        /// OpacityDisable.
        /// </summary>
        private TextBoxEx UsedCondition = new TextBoxEx();
        /// <summary>
        /// Integer setting box whose choice list is the script-language code list minus the
        /// FormulasAll entry.
        /// </summary>
        private TextBoxEx ScriptType = new TextBoxEx();
        #endregion
        /// <summary>
        /// Grid rows, one per entry of CommonData.Datas and in the same order; each row's Tag
        /// references its entry, which is how edit and delete find the data.
        /// </summary>
        private ObservableCollection<DatagridViewInfo> DataInfos = new ObservableCollection<DatagridViewInfo>();
        public User_BD_Common(DrawEditor m_drawEditor, BD_Common m_CommonData, EditorCommStruct m_item)
        {
            drawEditor = m_drawEditor;
            CommonData = m_CommonData;
            item = m_item;

            // Must run before btnadd, btndelete, sp, dg_Rule and gr are touched, because those
            // come from the XAML.
            InitializeComponent();

            btnadd.Text = iasm.Module.GetAppResource("", "추가", "", "", "");
            btndelete.Text = iasm.Module.GetAppResource("", "삭제", "", "", "");
            // Appended in this order: the group title, then the UsedCondition row, then the
            // ScriptType row.
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "상태 조건", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 5), UsedCondition));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 5), ScriptType));
            DrawEditorStyle.TextBoxExStyle(ScriptType, iasm.Module.GetAppResource("", "종류", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Integer, DrawEditorStyle.Style_SettingTextboxWidth);
            // Only the first entry whose Value equals the FormulasAll number is removed, because
            // of the break; if none matches, the list is used unchanged.
            List<NameValue> List = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_ScriptLanguage));
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i].Value == ((int)BD_ScriptLanguage.FormulasAll).ToString())
                {
                    List.RemoveAt(i);
                    break;
                }
            }
            ScriptType.ListData = List;
            // The text is parsed with ToInteger and cast to BD_ScriptLanguage, so the chosen list
            // value is stored as the enum number.
            ScriptType.EventTextChanged = e => { CommonData.ScriptType = (BD_ScriptLanguage)e.Text.ToInteger(); };
            ScriptType.Text = ((int)CommonData.ScriptType).ToString();
            DrawEditorStyle.TextBoxExStyle(UsedCondition, iasm.Module.GetAppResource("", "사용 여부", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Boolean, DrawEditorStyle.Style_SettingTextboxWidth);
            // True applies OpacityEnable to ScriptType and gr, and false applies OpacityDisable,
            // so the type box follows the flag.
            UsedCondition.EventTextChanged = e =>
            {
                CommonData.UsedCondition = e.Text.ToBool();
                if (CommonData.UsedCondition) ixsaFen.Visual.OpacityEnable(ScriptType, gr);
                else ixsaFen.Visual.OpacityDisable(ScriptType, gr);
            };
            UsedCondition.Text = CommonData.UsedCondition.ToString();

            // Builds the columns and loads the rows only after both settings boxes are wired.
            InitHeader(DataInfos, dg_Rule, CommonData.ScriptType);
        }
        /// <summary>
        /// Appends five template columns in display order 0 Number, 1 Type, 2 Title, 3 the ".."
        /// button, 4 the delete button; the double-click handler depends on indexes 0 to 2 being
        /// the text columns. Columns are appended without removing existing ones, so each call adds
        /// five more. Rows are cleared and reloaded from CommonData.Datas.
        /// </summary>
        private void InitHeader(ObservableCollection<DatagridViewInfo> items, DataGrid dg, BD_ScriptLanguage Type)
        {
            if (items.Count != 0)
                items.Clear();

            dg.Height = 150;
            dg.BorderBrush = new SolidColorBrush(DrawEditorStyle.Style_SettingMainBorder);

            DataGridTemplateColumn DataGridTemplateColumn1 = new DataGridTemplateColumn();
            DataGridTemplateColumn1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "순서", "", "", ""));
            DataGridTemplateColumn1.CellTemplate = CreateDefault("Number");
            DataGridTemplateColumn1.Width = new DataGridLength(40, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(DataGridTemplateColumn1);

            DataGridTemplateColumn DataGridTemplateColumn2 = new DataGridTemplateColumn();
            DataGridTemplateColumn2.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "종류", "", "", ""));
            DataGridTemplateColumn2.CellTemplate = CreateDefault("Type");
            DataGridTemplateColumn2.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(DataGridTemplateColumn2);

            DataGridTemplateColumn DataGridTemplateColumn3 = new DataGridTemplateColumn();
            DataGridTemplateColumn3.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "명칭", "", "", ""));
            DataGridTemplateColumn3.CellTemplate = CreateDefault("Title");
            DataGridTemplateColumn3.Width = new DataGridLength(150, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(DataGridTemplateColumn3);

            DataGridTemplateColumn DataGridTemplateColumn4 = new DataGridTemplateColumn();
            DataGridTemplateColumn4.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "서식", "", "", ""));
            DataGridTemplateColumn4.CellTemplate = CreateButtonBox();
            DataGridTemplateColumn4.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(DataGridTemplateColumn4);

            DataGridTemplateColumn DataGridTemplateColumn5 = new DataGridTemplateColumn();
            DataGridTemplateColumn5.HeaderTemplate = CreateHeader("");
            DataGridTemplateColumn5.CellTemplate = CreateButtonDeleteBox();
            DataGridTemplateColumn5.Width = new DataGridLength(28, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(DataGridTemplateColumn5);

            // One row per entry in list order, so after Refresh the Number is the 1-based
            // position; three entries give "1", "2", "3".
            for (int i = 0; i < CommonData.Datas.Count; i++)
                items.Add(ConvertDatagridViewInfo(CommonData.Datas[i]));

            Refresh(items);

            dg.SelectionMode = DataGridSelectionMode.Single;
            dg.SelectionUnit = DataGridSelectionUnit.CellOrRowHeader;
            dg.HeadersVisibility = DataGridHeadersVisibility.Column;
            // An ObservableCollection source lets later Add and Remove calls on DataInfos show in
            // the grid without resetting ItemsSource.
            dg.ItemsSource = items;
            dg.SelectionChanged += new SelectionChangedEventHandler(Txtexaddresslist_SelectionChanged);
            dg.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(Txtexaddresslist_MouseDoubleClick);
            dg.Focus();
            dg.Focusable = true;
            // With no rows at load, the toolbar delete button starts disabled.
            if (items.Count == 0)
                btndelete.IsEnabled = false;
        }
        /// <summary>
        /// Tag holds the same BD_ScriptCommon reference that is in CommonData.Datas, so removing by
        /// Tag removes the matching entry; Type is shown through ToDeclaredName.
        /// </summary>
        private DatagridViewInfo ConvertDatagridViewInfo(BD_ScriptCommon ValueData)
        {
            DatagridViewInfo Info = new DatagridViewInfo();
            Info.Title = ValueData.Title;
            Info.Type = ValueData.Type.ToDeclaredName();
            Info.Tag = ValueData;

            return Info;
        }
        /// <summary>
        /// Re-reads Title and Type from the entry after a dialog edited it; the setters raise
        /// PropertyChanged, so the bound cells redraw.
        /// </summary>
        private void RefreshDatagridViewInfo(DatagridViewInfo ValueData)
        {
            BD_ScriptCommon ScriptCommon = (BD_ScriptCommon)ValueData.Tag;
            ValueData.Title = ScriptCommon.Title;
            ValueData.Type = ScriptCommon.Type.ToDeclaredName();
        }
        /// <summary>
        /// DataGridView Cell DobuleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txtexaddresslist_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // OriginalSource is the innermost element under the mouse, the starting point for the
            // walk in CheckHeaderClick.
            System.Windows.DependencyObject dep = (DependencyObject)e.OriginalSource;

            // Clicks that do not land inside a DataGridCell (column header, empty grid area) stop
            // here.
            if (CheckHeaderClick(e, ref dep))
                return;
            if (dg_Rule.SelectedCells.Count == 0)
                return;
            if (dg_Rule.CurrentCell == null)
                return;

            // Only the three text columns open the rule dialog; columns 3 and 4 hold buttons with
            // their own Click handlers.
            if (dg_Rule.CurrentCell.Column.DisplayIndex == 0 || dg_Rule.CurrentCell.Column.DisplayIndex == 1 || dg_Rule.CurrentCell.Column.DisplayIndex == 2)
            {
                DatagridViewInfo Info = (DatagridViewInfo)dg_Rule.CurrentCell.Item;
                BD_ScriptCommon ScriptCommon = Info.Tag as BD_ScriptCommon;

                // Set mode passes the existing entry itself, so the dialog edits it in place
                // rather than a new object.
                RuleScriptControlArgs Type = new RuleScriptControlArgs(ScriptCommon.Type, RuleScriptControlTypes.Set);
                Type.Data = ScriptCommon;
                // CalculData must be set before the event fires so handlers see the marker string
                // and the context item.
                ScriptCommon.RuleInfo.CalculData = new object[] { "BD_Editor", this.item };
                // ValueControl and ErrorInfo are read from the args after this event returns and
                // handed to the dialog.
                this.drawEditor.FireRuleScriptControlEvent(Type);

                // SaveTempData is taken before the dialog; OK refreshes the row from the edited
                // entry, anything else calls SaveTempRestore to roll back the in-place changes.
                FrmRuleScript g = new FrmRuleScript();
                ((HwCommStruct)Type.Data).SaveTempData();
                g.SETControl(Type.ValueControl, Type.Data, this.item, Type.ErrorInfo);
                if (g.ShowDialog() == true)
                    RefreshDatagridViewInfo(Info);
                else
                    ((HwCommStruct)Type.Data).SaveTempRestore();
            }
        }
        /// <summary>
        /// 추가 버튼 Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            // Insert mode with a fresh entry of the current ScriptType; DrawInfo comes from
            // CopyHwCommStruct over the target's graphics layer.
            RuleScriptControlArgs Data = new RuleScriptControlArgs(CommonData.ScriptType, RuleScriptControlTypes.Insert);
            Data.Data = new BD_ScriptCommon();
            Data.Data.Type = CommonData.ScriptType;
            Data.Data.DrawInfo = iasm.Convert.CopyHwCommStruct<BD_GraphicsLayer>(((BD_DEFINE.Target_GetGraphicsLayerItem(item))));
            
            // Only the Null type gets a new RuleEngineGroup root here, with And as its combining
            // operation and "root" as its display name; the other cases leave RuleInfo as the new
            // entry holds it.
            switch (CommonData.ScriptType)
            {
                case BD_ScriptLanguage.Null:
                    Data.Data.RuleInfo = new RuleEngineGroup();
                    Data.Data.RuleInfo.ConditionAndOr = ConditionOperation.And;
                    Data.Data.RuleInfo.DisplayName = "root";
                    break;
                case BD_ScriptLanguage.Bool:
                    break;
                case BD_ScriptLanguage.Double:
                    break;
                case BD_ScriptLanguage.String:
                    break;
            }

            // Same CalculData pair as in the double-click path, set before the event fires.
            Data.Data.RuleInfo.CalculData = new object[] { "BD_Editor", this.item };
            this.drawEditor.FireRuleScriptControlEvent(Data);

            FrmRuleScript g = new FrmRuleScript();
            g.SETControl(Data.ValueControl, Data.Data, this.item, Data.ErrorInfo);
            // The new entry joins CommonData.Datas and DataInfos only on OK; on cancel it is
            // dropped and nothing changes. Refresh then numbers it, e.g. a third entry shows "3".
            if (g.ShowDialog() == true)
            {
                CommonData.Datas.Add(Data.Data);
                DataInfos.Add(ConvertDatagridViewInfo(Data.Data));
                Refresh(DataInfos);
            }
        }
        /// <summary>
        /// 삭제 버튼 Click Event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            // Targets the current cell's row; when no row is current, Item is not a
            // DatagridViewInfo and the method returns without asking.
            DatagridViewInfo Info = dg_Rule.CurrentCell.Item as DatagridViewInfo;

            if (Info == null)
                return;

            // Removal from both collections happens only on Yes; Refresh then renumbers, so
            // deleting row 2 of 3 makes the old row 3 show "2".
            if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "삭제 하시겠습니까?", "", "", ""), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                CommonData.Datas.Remove(Info.Tag as BD_ScriptCommon);
                DataInfos.Remove(Info);
                Refresh(DataInfos);
            }
        }
        /// <summary>
        /// Same removal as the toolbar button, but the row comes from the pressed button's
        /// DataContext, so it works without any current cell.
        /// </summary>
        private void DeleteClick(object sender, RoutedEventArgs e)
        {
            DatagridViewInfo Info = ((System.Windows.FrameworkElement)sender).DataContext as DatagridViewInfo;

            if (Info == null)
                return;

            if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "삭제 하시겠습니까?", "", "", ""), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                CommonData.Datas.Remove(Info.Tag as BD_ScriptCommon);
                DataInfos.Remove(Info);
                Refresh(DataInfos);
            }
        }
        /// <summary>
        /// Handler of the ".." button: wraps the row's entry in an EditorCommStruct and shows
        /// FrmSet in script mode. ClearChanged runs before the dialog opens, and the dialog result
        /// is not acted on, so the row is not refreshed here.
        /// </summary>
        private void Click(object sender, RoutedEventArgs e)
        {
            DatagridViewInfo Info = (DatagridViewInfo)((System.Windows.FrameworkElement)sender).DataContext;
            EditorCommStruct ItemData = drawEditor.CreateEditorCommStruct(Info.Tag as BD_ScriptCommon, item);

            FrmSet frm = new FrmSet(drawEditor, ItemData);
            frm.isScript = true;
            ItemData.ClearChanged();
            if (frm.ShowDialog() != true)
            {
            }
        }
        /// <summary>
        /// Return Header Datatemplate
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private DataTemplate CreateHeader(string Name)
        {
            // Header cells are a centred, stretched TextBlock with fixed text; there is no
            // binding.
            DataTemplate cellTemplate = new DataTemplate();

            FrameworkElementFactory factoryElement = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            factoryElement.SetValue(TextBlock.TextProperty, Name);
            factoryElement.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            factoryElement.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            factoryElement.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);

            cellTemplate.VisualTree = factoryElement;

            return cellTemplate;
        }
        /// <summary>
        /// Return Default Datatemplate
        /// </summary>
        /// <param name="BindingName"></param>
        /// <returns></returns>
        private DataTemplate CreateDefault(string BindingName)
        {
            // Binds Text to the named row property (Number, Type or Title); updates arrive through
            // DatagridViewInfo's PropertyChanged.
            DataTemplate cellTemplate = new DataTemplate();

            FrameworkElementFactory factoryElement = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding(BindingName);

            factoryElement.SetBinding(TextBlock.TextProperty, binding);
            factoryElement.SetValue(TextBlock.FocusVisualStyleProperty, null);
            factoryElement.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Left);
            factoryElement.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            factoryElement.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            factoryElement.SetValue(TextBlock.MarginProperty, new Thickness(2, 3, 2, 3));

            cellTemplate.VisualTree = factoryElement;

            return cellTemplate;
        }
        /// <summary>
        /// Return ColorPicekr Datatemplate
        /// </summary>
        /// <param name="BindingName"></param>
        /// <returns></returns>
        private DataTemplate CreateColorBox(string BindingName)
        {
            // Binds the named property to Background instead of Text, so the cell shows a brush
            // rather than words.
            DataTemplate cellTemplate = new DataTemplate();

            FrameworkElementFactory factoryElement = new FrameworkElementFactory(typeof(TextBlock));
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding(BindingName);

            factoryElement.SetBinding(TextBlock.BackgroundProperty, binding);
            factoryElement.SetValue(TextBlock.FocusVisualStyleProperty, null);
            factoryElement.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            factoryElement.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            factoryElement.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            factoryElement.SetValue(TextBlock.MarginProperty, new Thickness(2));

            cellTemplate.VisualTree = factoryElement;

            return cellTemplate;
        }
        /// <summary>
        /// Return Button Datatemplate
        /// </summary>
        /// <returns></returns>
        private DataTemplate CreateButtonBox()
        {
            DataTemplate cellTemplate = new DataTemplate();

            // The Click handler is added with handledEventsToo set to true, so Click still runs
            // when an earlier handler marked the event handled.
            FrameworkElementFactory factoryElement = new FrameworkElementFactory(typeof(Button));

            factoryElement.SetValue(Button.ContentProperty, "..");
            factoryElement.SetValue(Button.WidthProperty, 30.0);
            factoryElement.SetValue(Button.FocusVisualStyleProperty, null);
            factoryElement.SetValue(Button.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            factoryElement.SetValue(Button.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            factoryElement.SetValue(Button.MarginProperty, new Thickness(1, 1, 1, 1));
            // The tooltip starts empty; its preview image is built in ToolTip_Opened each time it
            // opens.
            ToolTip tp = new ToolTip();
            tp.Opened += new RoutedEventHandler(ToolTip_Opened);
            tp.Closed += new RoutedEventHandler(ToolTip_Closed);
            factoryElement.SetValue(Button.ToolTipProperty, tp);

            factoryElement.AddHandler(Button.ClickEvent, new RoutedEventHandler(Click), true);

            cellTemplate.VisualTree = factoryElement;

            return cellTemplate;
        }
        /// <summary>
        /// Return Delete Button Datatemplate
        /// </summary>
        /// <returns></returns>
        private DataTemplate CreateButtonDeleteBox()
        {
            DataTemplate cellTemplate = new DataTemplate();

            FrameworkElementFactory factoryElement = new FrameworkElementFactory(typeof(Button));

            factoryElement.SetValue(Button.ContentProperty, "X");
            factoryElement.SetValue(Button.WidthProperty, 18.0);
            factoryElement.SetValue(Button.FontSizeProperty, 10.0);
            factoryElement.SetValue(Button.FocusVisualStyleProperty, null);
            factoryElement.SetValue(Button.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            factoryElement.SetValue(Button.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            factoryElement.SetValue(Button.MarginProperty, new Thickness(1, 1, 1, 1));

            factoryElement.AddHandler(Button.ClickEvent, new RoutedEventHandler(DeleteClick), true);

            cellTemplate.VisualTree = factoryElement;

            return cellTemplate;
        }
        private void ToolTip_Closed(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Draw Preview 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolTip_Opened(object sender, RoutedEventArgs e)
        {
            // sender is the ToolTip, and the row is read from its DataContext; the hard casts
            // throw if either is not of the expected type.
            ToolTip toolTip = (ToolTip)e.OriginalSource;
            DatagridViewInfo Info = (DatagridViewInfo)((System.Windows.FrameworkElement)sender).DataContext;

            System.Windows.Media.DrawingVisual Visual = new DrawingVisual();

            // A 100 by 100 area with a 5 margin gives the drawing rect (2.5, 2.5, 95, 95).
            double margin = 5.0;
            double width = 100;
            double height = 100;
            using (DrawingContext dc = Visual.RenderOpen())
            {
                // Graphics data comes from the editor's LastDrawPanel screen size and panel at
                // scale 1 by 1, in Preview view mode.
                ItemPaintArgs em = new ItemPaintArgs(new GraphicData(this.drawEditor.LastDrawPanel.ScreenSize, this.drawEditor.LastDrawPanel.GetDrawPannel, 1, 1), dc, BDEditorViewTypes.Preview, null, null);
                System.Windows.Rect rectangle = new System.Windows.Rect(margin / 2, margin / 2, width - margin, height - margin);

                EditorCommStruct info = drawEditor.CreateEditorCommStruct(Info.Tag as BD_ScriptCommon, item);

                BDEditorData BD_System = new BDEditorData();
                // The project is read from the panel tag "project"; the as cast yields null when
                // the tag is missing or another type.
                BD_System.Project = this.drawEditor.LastDrawPanel.GetTag("project") as BD_Project;
                System_Drawing.BDALLDraw(em, rectangle, info, BD_System, false);
            }

            DrawingImage drawingImage = new DrawingImage(Visual.Drawing);
            Image DrawImage = new Image();
            DrawImage.Stretch = Stretch.Uniform;
            DrawImage.Width = width;
            DrawImage.Height = height;
            DrawImage.Source = drawingImage;
            // Overrides the fixed 100 height with the height of the drawn content's bounds, so the
            // tooltip image follows what BDALLDraw painted.
            DrawImage.Height = drawingImage.Height;
            toolTip.Content = DrawImage;
        }
        /// <summary>
        /// Header Check
        /// </summary>
        /// <param name="e"></param>
        /// <param name="dep"></param>
        /// <returns></returns>
        private bool CheckHeaderClick(MouseButtonEventArgs e, ref DependencyObject dep)
        {
            // A TextBlock hit returns false at once without walking, including header text made by
            // CreateHeader; the SelectedCells and CurrentCell checks that follow decide those
            // cases.
            if ((dep as TextBlock) != null)
                return false;

            // Walks up the visual tree until a DataGridCell or the root is reached; reaching null
            // means the click was outside any cell, so true is returned.
            while ((dep != null) && (!(dep is DataGridCell)))
                dep = VisualTreeHelper.GetParent(dep);

            if (!(dep is DataGridCell))
                return true;

            return false;
        }
        private void Txtexaddresslist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        private void Txtexaddresslist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }
        /// <summary>
        /// DataGridView Cell Enter Edit Mode 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txtexaddresslist_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
        }
        /// <summary>
        /// Datagrid Update
        /// </summary>
        /// <param name="items"></param>
        private void Refresh(ObservableCollection<DatagridViewInfo> items)
        {
            // Numbers are 1-based strings; each setter raises PropertyChanged, so the Number
            // column updates in place after an add or delete.
            int index = 1;
            foreach (DatagridViewInfo item in items)
            {
                item.Number = index.ToString();
                index++;
            }
        }
        /// <summary>
        /// Row model for the grid: Number, Type and Title raise PropertyChanged for their bindings,
        /// while Tag is a plain field holding the BD_ScriptCommon the row shows.
        /// </summary>
        private class DatagridViewInfo : INotifyPropertyChanged
        {
            private string _Number = "";
            private string _Type = "";
            private string _Title = "";
            public object Tag = null;

            public string Number
            {
                get { return _Number; }
                set { _Number = value; OnPropertyChanged("Number"); }
            }
            public string Type
            {
                get { return _Type; }
                set { _Type = value; OnPropertyChanged("Type"); }
            }
            public string Title
            {
                get { return _Title; }
                set { _Title = value; OnPropertyChanged("Title"); }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }
}
