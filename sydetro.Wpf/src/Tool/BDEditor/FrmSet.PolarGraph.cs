/*
 * Lets the shared settings window edit a polar graph item, which is held in Data as a
 * BD_PolarGraph. The load method fills the tab tree and registers one selection handler. On first
 * selection, that handler builds the editor panel for the chosen tab. Every control writes
 * straight into the same BD_PolarGraph object and then calls IMGPreview.Refresh. The preview
 * method gives IMGPreview a renderer that draws that same object, so edits show on the next
 * repaint. The last selected tab key is stored in the item's "itemPos" tag and read back on the
 * next load to reopen that tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using sydetro.Wpf.Tool.UI;
using sydetro.Wpf.Graph;
using HelixToolkit.Wpf;
using System.Drawing;
using Color = System.Windows.Media.Color;
using Brush = System.Windows.Media.Brush;
using FontFamily = System.Windows.Media.FontFamily;
using Rectangle = System.Windows.Shapes.Rectangle;
using Size = System.Windows.Size;
using Image = System.Windows.Controls.Image;
using Point = System.Windows.Point;
using DataGridTextColumn = System.Windows.Controls.DataGridTextColumn;
using UserControl = System.Windows.Controls.UserControl;
using TextBox = System.Windows.Controls.TextBox;
using ListBox = System.Windows.Controls.ListBox;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;
using System.Drawing.Drawing2D;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        /// <summary>
        /// Builds the tab list, attaches the selection handler and opens the starting tab. The
        /// panels themselves are created lazily inside the handler, not here.
        /// </summary>
        void BD_PolarGraph_Load()
        {
            // The base tab is keyed by drawEditor.Tab_BASE, while the ruler tabs pass explicit
            // keys "amp" and "phase". The selection handler below compares against exactly these
            // keys.
            var tabs = new List<TabTreeItem>();
            tabs.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("ui.lb.font.item.title.default", "기본"), true));
            tabs.Add(CreateTabTreeItem("amp", drawEditor.Tab_Ruler, iasm.Module.GetAppResource("ui.x.property.ampruler", "진폭눈금"), true));
            tabs.Add(CreateTabTreeItem("phase", drawEditor.Tab_Ruler, iasm.Module.GetAppResource("ui.x.property.phaseruler", "위상눈금"), true));

            // Cast once and captured by every lambda below, so all edits, from any tab, go to the
            // object that Data refers to.
            var DrawData = Data as sydetro.Type.BD_PolarGraph;
            // Called with the selected tab key. Each branch shows its host panel, then fills it
            // only when Child is still null. A panel is therefore built on its first selection and
            // reused afterwards, keeping its controls and their state. The handler also has a
            // branch for drawEditor.Tab_COMMOM.
            TabTreeItems.TabItemSelectEvent = (string pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var TX = Menu1;
                    // Runs on every selection, before the build check, so an already built panel
                    // is still passed, together with the shared ShowUserControl by reference.
                    IsShowUserControl(TX, ref ShowUserControl);
                    if (TX.Child == null)
                    {
                        var stackPanel1 = new StackPanel();
                        UserControlSET(stackPanel1);
                        stackPanel1.Orientation = Orientation.Vertical;

                        var dataType_Parent = new User_BD_DataType();
                        dataType_Parent.Margin = new Thickness(0, 0, 0, 5);
                        // The data type editor at the top is filled from the item's GraphicLayer.
                        dataType_Parent.LoadData_Title(DrawData.GraphicLayer);
                        stackPanel1.Children.Add(dataType_Parent);

                        var array_key1 = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        array_key1.Margin = new Thickness(0, 0, 0, 5);
                        array_key1.TitleName = iasm.Module.GetAppResource("ui.lb.property.key_amp", "키 - 진폭");
                        // Both key selectors below are offered only the Y1 point classification.
                        // This one edits the amplitude key list, Keyinfo_Value.
                        array_key1.LoadData(DrawData.Keyinfo_Value, new List<sydetro.Type.PointDataClassify>() { sydetro.Type.PointDataClassify.Y1 });
                        stackPanel1.Children.Add(array_key1);

                        var array_key2 = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        array_key2.Margin = new Thickness(0, 0, 0, 5);
                        array_key2.TitleName = iasm.Module.GetAppResource("ui.lb.property.key_phase", "키 - 위상");
                        // Same setup as the amplitude selector, but bound to Keyinfo_Phase.
                        array_key2.LoadData(DrawData.Keyinfo_Phase, new List<sydetro.Type.PointDataClassify>() { sydetro.Type.PointDataClassify.Y1 });
                        stackPanel1.Children.Add(array_key2);

                        var array_scale1 = new User_BD_AxisScale();
                        array_scale1.Title = iasm.Module.GetAppResource("ui.lb.property.scale_amp", "스케일 - 진폭");
                        // The scale editor receives both the Scale object and the amplitude key
                        // info. Its change callback only repaints, since it edits the Scale object
                        // it was given.
                        array_scale1.LoadScaleKeyValue(DrawData.Scale, DrawData.Keyinfo_Value);
                        array_scale1.EventPropertiChange = (int ex) => {
                            IMGPreview.Refresh();
                        };
                        stackPanel1.Children.Add(array_scale1);

                        // All nine boxes are created before any grouping or styling. The group
                        // builders below need the instances, and the AreaON handler refers to six
                        // of them.
                        TextBoxEx AmpColor = new TextBoxEx();
                        TextBoxEx NAmpColor = new TextBoxEx();
                        TextBoxEx AreaON = new TextBoxEx();
                        TextBoxEx AreaColor = new TextBoxEx();
                        TextBoxEx NotAreaColor = new TextBoxEx();
                        TextBoxEx AmpStart = new TextBoxEx();
                        TextBoxEx AmpEnd = new TextBoxEx();
                        TextBoxEx PhaseStart = new TextBoxEx();
                        TextBoxEx PhaseEnd = new TextBoxEx();

                        // Five titled groups follow in order: data colours, area toggle, area
                        // colours, amplitude range and phase range. The last three use a left
                        // indent of 10 on their titles, so they sit under the area group.
                        stackPanel1.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("ui.lb.property.datacolor", "데이터 색상"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        stackPanel1.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                         DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), new FrameworkElement[] { AmpColor, NAmpColor }));

                        stackPanel1.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("ui.lb.property.area", "영역"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        stackPanel1.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                         DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), new FrameworkElement[] { AreaON }));

                        stackPanel1.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("ui.x.property.color", "색상"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(10, 0, 0, 5)));
                        stackPanel1.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                         DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), new FrameworkElement[] { AreaColor, NotAreaColor }));

                        stackPanel1.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("ui.lb.property.size", "크기"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(10, 0, 0, 5)));
                        stackPanel1.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                         DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), new FrameworkElement[] { AmpStart, AmpEnd }));

                        stackPanel1.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("ui.x.axis.phase", "위상"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(10, 0, 0, 5)));
                        stackPanel1.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                         DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), new FrameworkElement[] { PhaseStart, PhaseEnd }));

                        // Each box follows the same three steps: style it with a head label and
                        // input mode, attach a handler that writes the parsed text into DrawData
                        // and refreshes, then set Text from the current DrawData value.
                        DrawEditorStyle.TextBoxExStyle(AmpColor, iasm.Module.GetAppResource("ui.lb.property.dataname", "데이터"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
                        AmpColor.EventTextChanged = (TextBoxEx e) =>
                        {
                            // The text is parsed as an ARGB colour. The assignment below the
                            // handler formats the stored colour back into text, so the box and the
                            // data use the same colour string form.
                            DrawData.ValueColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        };
                        AmpColor.Text = DrawData.ValueColor.ToSystemColorTransMediaColor();

                        DrawEditorStyle.TextBoxExStyle(NAmpColor, iasm.Module.GetAppResource("ui.lb.property.dataname_last", "마지막 데이터"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
                        NAmpColor.EventTextChanged = (TextBoxEx e) =>
                        {
                            // Same round trip as the data colour, for LastValueColor.
                            DrawData.LastValueColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        };
                        NAmpColor.Text = DrawData.LastValueColor.ToSystemColorTransMediaColor();


                        DrawEditorStyle.TextBoxExStyle(AreaON, iasm.Module.GetAppResource("ui.lb.c0.area", "사용 여부"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.CheckBox, DrawEditorStyle.Style_SettingTextboxWidth);
                        // The check box caption is emptied because the head label set by
                        // TextBoxExStyle already names the option.
                        AreaON.CheckBoxTitle = "";
                        AreaON.EventTextChanged = (TextBoxEx e) =>
                        {
                            // The six area boxes stay in the panel either way. Only their opacity
                            // is switched, depending on UsedArea.
                            DrawData.UsedArea = e.Text.ToBool();
                            if (DrawData.UsedArea) { ixsaFen.Visual.OpacityEnable(AreaColor, NotAreaColor, AmpStart, AmpEnd, PhaseStart, PhaseEnd); }
                            else { ixsaFen.Visual.OpacityDisable(AreaColor, NotAreaColor, AmpStart, AmpEnd, PhaseStart, PhaseEnd); }
                            IMGPreview.Refresh();
                        };
                        AreaON.Text = DrawData.UsedArea.ToString();

                        DrawEditorStyle.TextBoxExStyle(AreaColor, iasm.Module.GetAppResource("ui.x.c0.area.fault", "영역색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
                        AreaColor.EventTextChanged = (TextBoxEx e) =>
                        {
                            // Stores the area colour; NotAreaColor below follows the same pattern.
                            DrawData.AreaColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        };
                        AreaColor.Text = DrawData.AreaColor.ToSystemColorTransMediaColor();

                        DrawEditorStyle.TextBoxExStyle(NotAreaColor, iasm.Module.GetAppResource("ui.lb.c0.area.warning", "경고색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
                        NotAreaColor.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.NotAreaColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        };
                        NotAreaColor.Text = DrawData.NotAreaColor.ToSystemColorTransMediaColor();

                        DrawEditorStyle.TextBoxExStyle(AmpStart, iasm.Module.GetAppResource("ui.lb.property.start", "시작"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.FloatSign, DrawEditorStyle.Style_SettingTextboxWidth);
                        AmpStart.NumberArea = new double[] { double.MinValue, double.MaxValue };
                        AmpStart.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.AmpStart = e.Text.ToDouble();
                            IMGPreview.Refresh();
                        };
                        AmpStart.Text = DrawData.AmpStart.ToString();

                        DrawEditorStyle.TextBoxExStyle(AmpEnd, iasm.Module.GetAppResource("ui.lb.size.amp_start_end_time_end", "끝"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.FloatSign, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Amplitude end uses the same unbounded range as the start. No ordering
                        // between start and end is enforced here.
                        AmpEnd.NumberArea = new double[] { double.MinValue, double.MaxValue };
                        AmpEnd.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.AmpEnd = e.Text.ToDouble();
                            IMGPreview.Refresh();
                        };
                        AmpEnd.Text = DrawData.AmpEnd.ToString();

                        DrawEditorStyle.TextBoxExStyle(PhaseStart, iasm.Module.GetAppResource("ui.lb.property.start", "시작"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.FloatSign, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Phase values are limited to -720 to 720 and parsed with ToFloat, unlike
                        // the amplitude values, which are parsed as double.
                        PhaseStart.NumberArea = new double[] { -720, 720 };
                        PhaseStart.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.PhaseStart = e.Text.ToFloat();
                            IMGPreview.Refresh();
                        };
                        PhaseStart.Text = DrawData.PhaseStart.ToString();

                        DrawEditorStyle.TextBoxExStyle(PhaseEnd, iasm.Module.GetAppResource("ui.lb.size.amp_start_end_time_end", "끝"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.FloatSign, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Same -720 to 720 limit for the phase end. As with amplitude, start and
                        // end are not compared.
                        PhaseEnd.NumberArea = new double[] { -720, 720 };
                        PhaseEnd.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.PhaseEnd = e.Text.ToFloat();
                            IMGPreview.Refresh();
                        };
                        PhaseEnd.Text = DrawData.PhaseEnd.ToString();

                        // Setting Child here is what marks the base tab as built for later
                        // selections.
                        TX.Child = CreateScrollViwer(stackPanel1);
                    }
                }
                else if (pos == "amp")
                {
                    var TX = Menu2;
                    IsShowUserControl(TX, ref ShowUserControl);
                    if (TX.Child == null)
                    {
                        var stc_ = new StackPanel();
                        UserControlSET(stc_);
                        stc_.Orientation = Orientation.Vertical;

                        // The ruler editor is created before the check box so that the check box
                        // handler can capture it and switch its opacity.
                        var user_base = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);

                        TextBoxEx CheckBoxTitle = new TextBoxEx();
                        DrawEditorStyle.TextBoxExStyle(CheckBoxTitle, iasm.Module.GetAppResource("ui.x.digit.item.showDatum", "표시 여부"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.CheckBox, DrawEditorStyle.Style_SettingTextboxWidth);
                        CheckBoxTitle.CheckBoxTitle = "";
                        CheckBoxTitle.EventTextChanged = (TextBoxEx e) =>
                        {
                            // When ShowAmpRuler is off, the ruler editor stays in the panel and is
                            // only faded.
                            DrawData.ShowAmpRuler = e.Text.ToBool();
                            if (DrawData.ShowAmpRuler) ixsaFen.Visual.OpacityEnable(user_base);
                            else ixsaFen.Visual.OpacityDisable(user_base);
                            IMGPreview.Refresh();
                        };
                        CheckBoxTitle.Text = DrawData.ShowAmpRuler.ToString();

                        stc_.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                        DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(0, 0, 0, 5), new FrameworkElement[] { CheckBoxTitle }));

                        // All six snap and align options are switched off before LoadData, so the
                        // ruler editor is loaded with them hidden.
                        user_base.ShowLargeRulerSnap = false;
                        user_base.ShowSmallRulerSnap = false;
                        user_base.ShowLargeAlign = false;
                        user_base.ShowSmallAlign = false;
                        user_base.ShowLargeDashAlign = false;
                        user_base.ShowSmallDashAlign = false;
                        // The amplitude ruler tab edits the Y axis of the item's Axis: its YScale
                        // plus its large and small rulers.
                        user_base.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        user_base.EventPropertyChanged = (int ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stc_.Children.Add(user_base);

                        TX.Child = CreateScrollViwer(stc_);
                    }
                }
                else if (pos == "phase")
                {
                    var TX = Menu3;
                    IsShowUserControl(TX, ref ShowUserControl);
                    if (TX.Child == null)
                    {
                        var StackPanel2 = new StackPanel();
                        UserControlSET(StackPanel2);
                        StackPanel2.Orientation = Orientation.Vertical;

                        var user1 = new User_BD_PiePanelRuler();
                        user1 = new User_BD_PiePanelRuler();
                        // The phase ruler editor gets the window, the editor, RulerInfo, Format
                        // and the whole DrawData. Its change callback only repaints.
                        user1.LoadData(this, drawEditor, DrawData.RulerInfo, DrawData.Format, DrawData);
                        user1.EventPropertyChanged = (int ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        StackPanel2.Children.Add(user1);

                        // As in the other branches, assigning Child prevents a rebuild on the next
                        // selection of this tab.
                        TX.Child = CreateScrollViwer(StackPanel2);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    var TX = Menu_SCRIPT;
                    IsShowUserControl(TX, ref ShowUserControl);
                    if (TX.Child == null)
                    {
                        var StackPanel_SCRIPT = new StackPanel();
                        UserControlSET(StackPanel_SCRIPT);
                        StackPanel_SCRIPT.Orientation = Orientation.Vertical;

                        // The common tab edits GraphicLayer.Common and also receives the whole
                        // item.
                        var script_user = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        StackPanel_SCRIPT.Children.Add(script_user);

                        TX.Child = CreateScrollViwer(StackPanel_SCRIPT);
                    }
                }
                // Runs after every branch, including keys matched by none of them. The last
                // selected key is therefore always what the next load restores.
                DrawData.SetTag("itemPos", pos);
            };
            // Opens the saved tab when the tag holds a non-empty key, and the base tab otherwise.
            var text = drawEditor.Tab_BASE;
            var sel = DrawData.GetTagString("itemPos");
            if (!sel.IsNullOrEmpty()) text = sel;
            TabTreeItems.Load(tabs, text);
        }

        /// <summary>
        /// Returns the constant false without inspecting the data.
        /// </summary>
        bool BD_PolarGraph_Check()
        {
            return false;
        }

        /// <summary>
        /// Connects the preview canvas to a renderer for the item being edited, so the Refresh
        /// calls made by the editor handlers redraw it.
        /// </summary>
        void BD_PolarGraph_Preview()
        {
            // The renderer wraps the same BD_PolarGraph instance that the editor controls write
            // to, so no copy has to be synchronised.
            var DrawDataExPreview = new BD_PolarGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as sydetro.Type.BD_PolarGraph;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            // The margin is split evenly on both sides. For example, on a 300 by 200 canvas the
            // drawing rectangle is Rect(10, 10, 280, 180).
            double PreviewMargin = 20;
            IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler((ImageCanvas.DrawOnRender e) =>
            {
                // ActualWidth and ActualHeight are read on each paint, so the drawing area follows
                // the canvas when it is resized. The Preview view type is passed to the renderer.
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), sydetro.Type.BDEditorViewTypes.Preview);
            });

            // Registers IMGPreview with the tab tree in single preview mode.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }

    }
}
