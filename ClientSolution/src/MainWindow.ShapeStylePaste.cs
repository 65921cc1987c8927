/*
 * Applies a copied shape style, stored as a tag on the project data, onto one drawing item, and
 * also adds a new PLC entry to a project. PasteShape picks a path by the item's large type and,
 * for controls, by its object kind. Each path copies a fixed set of appearance properties from the
 * clipboard object onto the item's own data, then copies the graphics layer through
 * ObjectCopyCoreShape. Every path that changes data calls DataUndoListCopy with true before the
 * change and with false after it, so the undo snapshots surround the edit. Only when a path
 * reports success are the BeforeData and UpdateData tags of LastDrawPanel pushed into the panel's
 * undo list. NewPLC numbers and names a new PLCData and hands it to AddPLCTree.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using System.Reflection;
using System.ComponentModel;
using DevExpress.Xpf.Docking;
using System.Windows.Threading;
using System.Windows.Input;
using sydetro;
using DevExpress.Xpf.Grid;
using ICSharpCode.AvalonEdit;
using Cursors = System.Windows.Input.Cursors;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Ribbon;
using sydetro.Type;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using System.Windows.Media.Effects;
using sydetro.Base;
using DevExpress.Xpf.Editors;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow,  System.ComponentModel.INotifyPropertyChanged
    {
        #region Graphic Function
        #region Undo List Backup/Redo
        /// <summary>
        /// Returns true only when a style was applied. It returns false when the clipboard tag is
        /// missing, when the item kind is in the excluded group, or when a required graphics layer
        /// is missing. Pdata supplies the copied style, Item receives it, and DrawPanel receives
        /// the undo records.
        /// </summary>
        private bool PasteShape(ProjectData Pdata, ShapeEx Item, MainDraw DrawPanel)
        {           
            // Stays false until a branch finishes its copy. It both gates the undo update at the
            // end and is the return value.
            bool isPasted = false;

            //DrawPanel의 선택된 Item의 Tag로 Key 정보를 이용하여 해당 객체 속성을 복사한다.
            ShapeCopyClass ShapeCopy = Pdata.GetTag(CopyShapeKeyName) as ShapeCopyClass;
            // A missing tag, or a tag that is not a ShapeCopyClass, leaves ShapeCopy null through
            // the as cast. The method then falls through with isPasted false and changes nothing.
            if (ShapeCopy != null)
            {
                if (Item.DrawLargeType == InsertLargeTypes.CoreShape)       //DrawRectEx, DrawEllipseEx, DrawTriangleEx, DrawRomRombEx - Left Menu
                {
                    // Runs before any property is touched, so the undo data reflects the item as
                    // it was. The matching call with false comes after RefreshItem.
                    DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                    GraphicsLayer LayerItem = Item.ObjectData.GetGraphicsLayerItem();
                    // On this early return the before-call above has already run. No after-call
                    // follows, and the undo update at the end is skipped because isPasted is still
                    // false.
                    if (LayerItem == null) return isPasted;
                    // Core shapes take their style from the copied data, applied onto this item's
                    // graphics layer.
                    ShapeCopyCoreShape(LayerItem, ShapeCopy, Item);
                    // The comparison uses exact types, so only these three ruler shape classes
                    // also receive ruler settings. Subclasses of them and all other core shapes
                    // stop at the layer copy.
                    if (Item.GetType() == typeof(DrawRectRulerEx) || Item.GetType() == typeof(DrawEllipseRulerEx) || Item.GetType() == typeof(DrawEllipseHalfRulerEx))
                    {
                        // The ruler part of the copy is optional. When it is null, only the layer
                        // style is pasted onto the ruler shape.
                        if (ShapeCopy.CopyData_ShapeRuller != null)
                        {
                            TextBoxExSimple RulerSetting = Item.ObjectData.GetProperty("RulerSetting", false);
                            if (RulerSetting == null) RulerSetting = Item.ObjectData.GetProperty("RulerSetting", false);
                            // The descriptor's Field selects the member on the object data. The
                            // value is cast with as, so a value that is not a RulerSetting reaches
                            // ShapeCopyCoreShapeRuller as null.
                            LibrarySolution.RulerSetting _RulerSetting = Item.ObjectData[RulerSetting.Field] as LibrarySolution.RulerSetting;
                            ShapeCopyCoreShapeRuller(_RulerSetting, ShapeCopy, Item);
                        }
                    }
                    // Redraws after both the layer and the ruler copies, so the screen shows the
                    // pasted style before the after-snapshot is taken.
                    Item.RefreshItem();
                    isPasted = true;

                    // The after-snapshot is taken once the item is redrawn. Together with the
                    // before-call it frames the whole core-shape paste.
                    DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                }
                else                                                        // Control - Left Menu
                {
                    // Controls are dispatched by object kind. Each kind copies only the properties
                    // listed in its branch, and the graphics layer last.
                    ObjectList _BaseObject = Item.ObjectData.GetObjectObjectList();
                    if (_BaseObject == ObjectList.GraphicPanelRect)   //RULLER AXIS
                    {
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        // The target data is cast to the concrete type with as. The branch expects
                        // the copied object to be of the same kind as the target.
                        GraphicPanelRect PropertySetting = Item.ObjectData as GraphicPanelRect;
                        GraphicPanelRect CopyObject_BaseObject = new GraphicPanelRect();
                        // Properties are read from the object returned by CopyHwCommStruct on the
                        // clipboard data, not from the clipboard object itself.
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicPanelRect).CopyHwCommStruct<GraphicPanelRect>();
                        // Copies the ruler axis settings, then the background, bar and direction
                        // fills, plus the bar border.
                        PropertySetting.RullerAxis_Rate = CopyObject_BaseObject.RullerAxis_Rate;
                        PropertySetting.RullerAxis_Margin = CopyObject_BaseObject.RullerAxis_Margin;
                        PropertySetting.RullerAxis_Count = CopyObject_BaseObject.RullerAxis_Count;
                        PropertySetting.RullerAxis_UseRuller = CopyObject_BaseObject.RullerAxis_UseRuller;
                        PropertySetting.RullerAxis_RullerColor = CopyObject_BaseObject.RullerAxis_RullerColor;
                        PropertySetting.RullerAxis_Background = CopyObject_BaseObject.RullerAxis_Background;
                        PropertySetting.RullerAxis_Thickness = CopyObject_BaseObject.RullerAxis_Thickness;
                        PropertySetting.RullerAxis_isAxisTop = CopyObject_BaseObject.RullerAxis_isAxisTop;
                        PropertySetting.RullerAxis_isAxisLeft = CopyObject_BaseObject.RullerAxis_isAxisLeft;
                        PropertySetting.RullerAxis_Background = CopyObject_BaseObject.RullerAxis_Background;
                        PropertySetting.Back_Fill = CopyObject_BaseObject.Back_Fill;
                        PropertySetting.Bar_Fill = CopyObject_BaseObject.Bar_Fill;
                        PropertySetting.Bar_BorderColor = CopyObject_BaseObject.Bar_BorderColor;
                        PropertySetting.Bar_UseBorder = CopyObject_BaseObject.Bar_UseBorder;
                        PropertySetting.Direct_Fill = CopyObject_BaseObject.Direct_Fill;

                        // In every control branch the layer copy comes after the type-specific
                        // properties.
                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        // Closes the bracket opened by the before-call at the start of this
                        // branch.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicStatisticsGraph)  // STATISTICS GRAPH
                    {
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicStatisticsGraph PropertySetting = Item.ObjectData as GraphicStatisticsGraph;
                        GraphicStatisticsGraph CopyObject_BaseObject = new GraphicStatisticsGraph();
                        // The statistics graph follows the same pattern: cast the target, obtain
                        // the copy through CopyHwCommStruct, then assign the area count, graph
                        // type, border and value settings.
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicStatisticsGraph).CopyHwCommStruct<GraphicStatisticsGraph>();

                        PropertySetting.AreaCount = CopyObject_BaseObject.AreaCount;
                        PropertySetting.GraphType = CopyObject_BaseObject.GraphType;
                        PropertySetting.AreaBorderColor = CopyObject_BaseObject.AreaBorderColor;
                        PropertySetting.AreaUseBorder = CopyObject_BaseObject.AreaUseBorder;
                        PropertySetting.Valueinfo = CopyObject_BaseObject.Valueinfo;

                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicRealTrend)  // REALTREND CHART
                    {
                        // Real trend branch. The clipboard object is expected to be a
                        // GraphicRealTrend, matching the target.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicRealTrend PropertySetting = Item.ObjectData as GraphicRealTrend;
                        GraphicRealTrend CopyObject_BaseObject = new GraphicRealTrend();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicRealTrend).CopyHwCommStruct<GraphicRealTrend>();

                        // Series styles are copied index by index, pairing the target's i-th entry
                        // with the source's i-th entry. Only dash, line color and the two warning
                        // colors are assigned; other members of each entry are left as they were.
                        for (int i = 0; i < PropertySetting.AddressInfos.Count; i++)
                        {
                            // The loop stops at the shorter list. A target with 3 entries and a
                            // source with 2 copies indices 0 and 1, and entry 2 keeps its own
                            // style. A source with 4 entries against a target with 3 ends at index
                            // 2, and source entry 3 is not used.
                            if (CopyObject_BaseObject.AddressInfos.Count == i)
                                break;

                            PropertySetting.AddressInfos[i].LineDash = CopyObject_BaseObject.AddressInfos[i].LineDash;
                            PropertySetting.AddressInfos[i].LineColor = CopyObject_BaseObject.AddressInfos[i].LineColor;
                            PropertySetting.AddressInfos[i].WarningUpColor = CopyObject_BaseObject.AddressInfos[i].WarningUpColor;
                            PropertySetting.AddressInfos[i].WarningDownColor = CopyObject_BaseObject.AddressInfos[i].WarningDownColor;
                        }

                        // Reference lines follow the same shorter-list rule as the series entries
                        // above, copying only dash and color.
                        for (int i = 0; i < PropertySetting.RefLineinfos.Count; i++)
                        {
                            if (CopyObject_BaseObject.RefLineinfos.Count == i)
                                break;

                            PropertySetting.RefLineinfos[i].LineDash = CopyObject_BaseObject.RefLineinfos[i].LineDash;
                            PropertySetting.RefLineinfos[i].LineColor = CopyObject_BaseObject.RefLineinfos[i].LineColor;
                        }

                        // Axis, data start and background settings are copied whole, whatever the
                        // entry counts.
                        PropertySetting.GraphInfoXaxis = CopyObject_BaseObject.GraphInfoXaxis;
                        PropertySetting.GraphInfoYaxis = CopyObject_BaseObject.GraphInfoYaxis;
                        PropertySetting.AxisLeft = CopyObject_BaseObject.AxisLeft;
                        PropertySetting.AxisTop = CopyObject_BaseObject.AxisTop;
                        PropertySetting.DataStartLocation = CopyObject_BaseObject.DataStartLocation;
                        PropertySetting.GraphBackColor = CopyObject_BaseObject.GraphBackColor;

                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicLoggingTrend)  // LOGGING TREND CHART
                    {
                        // The logging trend does what the real trend branch does, with the same
                        // index pairing, and adds cursor color and dash.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicLoggingTrend PropertySetting = Item.ObjectData as GraphicLoggingTrend;
                        GraphicLoggingTrend CopyObject_BaseObject = new GraphicLoggingTrend();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicLoggingTrend).CopyHwCommStruct<GraphicLoggingTrend>();

                        for (int i = 0; i < PropertySetting.AddressInfos.Count; i++)
                        {
                            if (CopyObject_BaseObject.AddressInfos.Count == i)
                                break;

                            PropertySetting.AddressInfos[i].LineDash = CopyObject_BaseObject.AddressInfos[i].LineDash;
                            PropertySetting.AddressInfos[i].LineColor = CopyObject_BaseObject.AddressInfos[i].LineColor;
                            PropertySetting.AddressInfos[i].WarningUpColor = CopyObject_BaseObject.AddressInfos[i].WarningUpColor;
                            PropertySetting.AddressInfos[i].WarningDownColor = CopyObject_BaseObject.AddressInfos[i].WarningDownColor;
                        }

                        for (int i = 0; i < PropertySetting.RefLineinfos.Count; i++)
                        {
                            if (CopyObject_BaseObject.RefLineinfos.Count == i)
                                break;

                            PropertySetting.RefLineinfos[i].LineDash = CopyObject_BaseObject.RefLineinfos[i].LineDash;
                            PropertySetting.RefLineinfos[i].LineColor = CopyObject_BaseObject.RefLineinfos[i].LineColor;
                        }

                        PropertySetting.GraphInfoXaxis = CopyObject_BaseObject.GraphInfoXaxis;
                        PropertySetting.GraphInfoYaxis = CopyObject_BaseObject.GraphInfoYaxis;
                        PropertySetting.AxisLeft = CopyObject_BaseObject.AxisLeft;
                        PropertySetting.AxisTop = CopyObject_BaseObject.AxisTop;
                        PropertySetting.DataStartLocation = CopyObject_BaseObject.DataStartLocation;
                        PropertySetting.GraphBackColor = CopyObject_BaseObject.GraphBackColor;
                        // Cursor settings appear only in this branch's list of copied members.
                        PropertySetting.CursorColor = CopyObject_BaseObject.CursorColor;
                        PropertySetting.CursorDash = CopyObject_BaseObject.CursorDash;



                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicRealDistribution)  // REAL DISTRIBUTION CHART
                    {
                        // Distribution charts pair Infos entries by index, as the trend branches
                        // do. Per entry they copy line and point types, line and point colors, and
                        // the four warning colors.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicRealDistribution PropertySetting = Item.ObjectData as GraphicRealDistribution;
                        GraphicRealDistribution CopyObject_BaseObject = new GraphicRealDistribution();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicRealDistribution).CopyHwCommStruct<GraphicRealDistribution>();

                        for (int i = 0; i < PropertySetting.Infos.Count; i++)
                        {
                            // A target with 2 Infos and a source with 5 copies indices 0 and 1
                            // only.
                            if (CopyObject_BaseObject.Infos.Count == i)
                                break;

                            PropertySetting.Infos[i].LineType = CopyObject_BaseObject.Infos[i].LineType;
                            PropertySetting.Infos[i].LineColor = CopyObject_BaseObject.Infos[i].LineColor;
                            PropertySetting.Infos[i].PointType = CopyObject_BaseObject.Infos[i].PointType;
                            PropertySetting.Infos[i].PointColor = CopyObject_BaseObject.Infos[i].PointColor;
                            PropertySetting.Infos[i].WarningUpLineColor = CopyObject_BaseObject.Infos[i].WarningUpLineColor;
                            PropertySetting.Infos[i].WarningDownLineColor = CopyObject_BaseObject.Infos[i].WarningDownLineColor;
                            PropertySetting.Infos[i].WarningUpPointColor = CopyObject_BaseObject.Infos[i].WarningUpPointColor;
                            PropertySetting.Infos[i].WarningDownPointColor = CopyObject_BaseObject.Infos[i].WarningDownPointColor;
                        }

                        // These are the same axis, data start and background members as in the
                        // trend branches.
                        PropertySetting.GraphInfoXaxis = CopyObject_BaseObject.GraphInfoXaxis;
                        PropertySetting.GraphInfoYaxis = CopyObject_BaseObject.GraphInfoYaxis;
                        PropertySetting.AxisLeft = CopyObject_BaseObject.AxisLeft;
                        PropertySetting.AxisTop = CopyObject_BaseObject.AxisTop;
                        PropertySetting.DataStartLocation = CopyObject_BaseObject.DataStartLocation;
                        PropertySetting.GraphBackColor = CopyObject_BaseObject.GraphBackColor;

                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicLoggingDistribution)  // LOGGING DISTRIBUTION CHART
                    {
                        // The logging distribution copies exactly the same members as the real
                        // distribution branch above.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicLoggingDistribution PropertySetting = Item.ObjectData as GraphicLoggingDistribution;
                        GraphicLoggingDistribution CopyObject_BaseObject = new GraphicLoggingDistribution();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicLoggingDistribution).CopyHwCommStruct<GraphicLoggingDistribution>();

                        for (int i = 0; i < PropertySetting.Infos.Count; i++)
                        {
                            if (CopyObject_BaseObject.Infos.Count == i)
                                break;

                            PropertySetting.Infos[i].LineType = CopyObject_BaseObject.Infos[i].LineType;
                            PropertySetting.Infos[i].LineColor = CopyObject_BaseObject.Infos[i].LineColor;
                            PropertySetting.Infos[i].PointType = CopyObject_BaseObject.Infos[i].PointType;
                            PropertySetting.Infos[i].PointColor = CopyObject_BaseObject.Infos[i].PointColor;
                            PropertySetting.Infos[i].WarningUpLineColor = CopyObject_BaseObject.Infos[i].WarningUpLineColor;
                            PropertySetting.Infos[i].WarningDownLineColor = CopyObject_BaseObject.Infos[i].WarningDownLineColor;
                            PropertySetting.Infos[i].WarningUpPointColor = CopyObject_BaseObject.Infos[i].WarningUpPointColor;
                            PropertySetting.Infos[i].WarningDownPointColor = CopyObject_BaseObject.Infos[i].WarningDownPointColor;
                        }

                        PropertySetting.GraphInfoXaxis = CopyObject_BaseObject.GraphInfoXaxis;
                        PropertySetting.GraphInfoYaxis = CopyObject_BaseObject.GraphInfoYaxis;
                        PropertySetting.AxisLeft = CopyObject_BaseObject.AxisLeft;
                        PropertySetting.AxisTop = CopyObject_BaseObject.AxisTop;
                        PropertySetting.DataStartLocation = CopyObject_BaseObject.DataStartLocation;
                        PropertySetting.GraphBackColor = CopyObject_BaseObject.GraphBackColor;

                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicTableList)  // TABLE LIST
                    {
                        // The table list copies character display and table settings, then the
                        // layer.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicTableList PropertySetting = Item.ObjectData as GraphicTableList;
                        GraphicTableList CopyObject_BaseObject = new GraphicTableList();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicTableList).CopyHwCommStruct<GraphicTableList>();

                        PropertySetting.CharDisplay = CopyObject_BaseObject.CharDisplay;
                        PropertySetting.Table = CopyObject_BaseObject.Table;

                        ObjectCopyCoreShape((PropertySetting as GraphicTableList).GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicTableListEditor)  // TABLE LIST EDIT
                    {
                        // The table list editor copies the same two members as the table list
                        // branch.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicTableListEditor PropertySetting = Item.ObjectData as GraphicTableListEditor;
                        GraphicTableListEditor CopyObject_BaseObject = new GraphicTableListEditor();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicTableListEditor).CopyHwCommStruct<GraphicTableListEditor>();

                        PropertySetting.CharDisplay = CopyObject_BaseObject.CharDisplay;
                        PropertySetting.Table = CopyObject_BaseObject.Table;

                        ObjectCopyCoreShape((PropertySetting as GraphicTableListEditor).GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicPie)  // PIE CHART
                    {
                        // The pie chart copies the ruler tick settings (length, large and small
                        // counts, middle ruler, thickness, color). It also copies the pie shape,
                        // start location, value direction and outline.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicPie PropertySetting = Item.ObjectData as GraphicPie;
                        GraphicPie CopyObject_BaseObject = new GraphicPie();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicPie).CopyHwCommStruct<GraphicPie>();

                        PropertySetting.Ruller_Length = CopyObject_BaseObject.Ruller_Length;
                        PropertySetting.Ruller_LargeCount = CopyObject_BaseObject.Ruller_LargeCount;
                        PropertySetting.Ruller_SmallCount = CopyObject_BaseObject.Ruller_SmallCount;
                        PropertySetting.UseMiddleRuller = CopyObject_BaseObject.UseMiddleRuller;
                        PropertySetting.Ruller_Thickness = CopyObject_BaseObject.Ruller_Thickness;
                        PropertySetting.Ruller_Color = CopyObject_BaseObject.Ruller_Color;
                        PropertySetting.PieShape = CopyObject_BaseObject.PieShape;
                        PropertySetting.PieStartLocation = CopyObject_BaseObject.PieStartLocation;
                        PropertySetting.ValueStartLocationDirect = CopyObject_BaseObject.ValueStartLocationDirect;
                        PropertySetting.UsePieOutLine = CopyObject_BaseObject.UsePieOutLine;
                        PropertySetting.PieOutLineColor = CopyObject_BaseObject.PieOutLineColor;

                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicPanelCircle)  // CIRCLE PANEL
                    {
                        // The circle panel copies the same ruler members as the pie, plus its
                        // panel shape and start location and the needle and pin appearance.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicPanelCircle PropertySetting = Item.ObjectData as GraphicPanelCircle;
                        GraphicPanelCircle CopyObject_BaseObject = new GraphicPanelCircle();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicPanelCircle).CopyHwCommStruct<GraphicPanelCircle>();

                        PropertySetting.Ruller_Length = CopyObject_BaseObject.Ruller_Length;
                        PropertySetting.Ruller_LargeCount = CopyObject_BaseObject.Ruller_LargeCount;
                        PropertySetting.Ruller_SmallCount = CopyObject_BaseObject.Ruller_SmallCount;
                        PropertySetting.UseMiddleRuller = CopyObject_BaseObject.UseMiddleRuller;
                        PropertySetting.Ruller_Thickness = CopyObject_BaseObject.Ruller_Thickness;
                        PropertySetting.Ruller_Color = CopyObject_BaseObject.Ruller_Color;
                        PropertySetting.PannelShape = CopyObject_BaseObject.PannelShape;
                        PropertySetting.PannelStartLocation = CopyObject_BaseObject.PannelStartLocation;
                        PropertySetting.ValueStartLocationDirect = CopyObject_BaseObject.ValueStartLocationDirect;

                        // Needle and pin members belong only to the circle panel; the pie branch
                        // has none.
                        PropertySetting.NiddleShapeType = CopyObject_BaseObject.NiddleShapeType;
                        PropertySetting.NiddleShapeColor = CopyObject_BaseObject.NiddleShapeColor;
                        PropertySetting.NiddleShapeThickness = CopyObject_BaseObject.NiddleShapeThickness;
                        PropertySetting.NiddleShapeBorderColor = CopyObject_BaseObject.NiddleShapeBorderColor;
                        PropertySetting.NiddleShapeLength = CopyObject_BaseObject.NiddleShapeLength;
                        PropertySetting.PinFillColor = CopyObject_BaseObject.PinFillColor;
                        PropertySetting.PinBorderColor = CopyObject_BaseObject.PinBorderColor;
                        PropertySetting.PinSize = CopyObject_BaseObject.PinSize;

                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicRecipeListEdit)  // LIST VIEW
                    {
                        // The recipe list edit copies table and character display, in the reverse
                        // order of the table list branches.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        GraphicRecipeListEdit PropertySetting = Item.ObjectData as GraphicRecipeListEdit;
                        GraphicRecipeListEdit CopyObject_BaseObject = new GraphicRecipeListEdit();
                        CopyObject_BaseObject = (ShapeCopy.CopyData_Object as GraphicRecipeListEdit).CopyHwCommStruct<GraphicRecipeListEdit>();

                        PropertySetting.Table = CopyObject_BaseObject.Table;
                        PropertySetting.CharDisplay = CopyObject_BaseObject.CharDisplay;

                        ObjectCopyCoreShape(PropertySetting.GraphicLayer, CopyObject_BaseObject.GraphicLayer);
                        isPasted = true;

                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }
                    else if (_BaseObject == ObjectList.GraphicComboEditor ||
                             _BaseObject == ObjectList.GraphicTableList ||
                             _BaseObject == ObjectList.GraphicTableListEditor ||
                             _BaseObject == ObjectList.GraphicLabel ||
                             _BaseObject == ObjectList.GraphicTextbox ||
                             _BaseObject == ObjectList.GraphicMoveTable ||
                             _BaseObject == ObjectList.GraphicRecipeTable ||
                             _BaseObject == ObjectList.GraphicPlcCheck)
                    // 생성시 COre Graphics와 같다
                    {
                        // 적용 불가 대상
                    }
                    else
                    {
                        // 컨트롤 등록 처리(SYSTEM_DATA, DB_ALARM 제외)를 위해 Before에 true을 주어 기존 System_Data를 보관한다.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), true);

                        // Fallback for all other control kinds: only the graphics layer is pasted,
                        // taken from the clipboard object's own layer.
                        GraphicsLayer PropertySetting = Item.ObjectData.GetGraphicsLayerItem();
                        // If either layer is missing, the method returns false after the
                        // before-call has run, with no after-call and no undo update.
                        if (PropertySetting == null) return isPasted;
                        GraphicsLayer CopyObject_BaseObject = ShapeCopy.CopyData_Object.GetGraphicsLayerItem();
                        if (CopyObject_BaseObject == null) return isPasted;
                        GraphicsLayer CopyObject = new GraphicsLayer();
                        // As in the typed branches, the layer applied is the result of
                        // CopyHwCommStruct, not the clipboard layer object.
                        CopyObject = (CopyObject_BaseObject as GraphicsLayer).CopyHwCommStruct<GraphicsLayer>();

                        // Applies the copied layer onto the item's layer. For these kinds the
                        // layer is the only thing that changes.
                        ObjectCopyCoreShape(PropertySetting, CopyObject);
                        isPasted = true;

                        // 컨트롤 등록 처리(SYSTEM_DATA, DB_ALARM 제외)를 위해 After에 true을 주어 변경된 System_Data를 보관한다.
                        DataUndoListCopy(Item, DrawPanel, ObjectFunc.GetObjectObjectList(Item.ObjectData), false);
                    }

                    // RefreshItem runs after every control branch, including the group that
                    // applies nothing. Only a branch that set isPasted leads to the undo update
                    // below.
                    Item.RefreshItem();
                }
            }

            // Nothing is recorded when no branch succeeded, so the undo list only grows on a real
            // paste.
            if (isPasted)       // 적용 시 수정 사항 저장
            {
                // Reads the snapshot tags from LastDrawPanel, not from the DrawPanel argument, and
                // hands them to DrawPanel's undo list. The explicit casts pass a null tag through
                // as null, but a tag of another type throws InvalidCastException.
                DrawPanel.UndoListUpdate(((GraphicsCommStruct)LastDrawPanel.GetTag("BeforeData")), (GraphicsCommStruct)LastDrawPanel.GetTag("UpdateData"));
            }
            return isPasted;
        }
        #endregion
        #region PLC
        /// <summary>
        /// Returns the result of AddPLCTree, or false when project is null. The new entry's number
        /// comes from AlignPLCNo unless the project has no PLC yet, in which case it is 1.
        /// </summary>
        public bool NewPLC(ProjectData project)
        {
            // Stays false when project is null, because nothing is created.
            bool bSuccess = false;
            if (project == null) return bSuccess;
            // The name is the text returned by GetAppResource for the resource key, followed
            // directly by the number. For key 3 the name is that text with "3" appended and no
            // separator.
            PLCData plcinfo = new PLCData();

            // ProKey : PLC 번호
            if (project.AllPLCData.Count != 0) plcinfo.PlcKey = AlignPLCNo(project);
            else plcinfo.PlcKey = 1;

            // 신규 PLC정보 생성
            plcinfo.PlcName = sydetro.iasm.Module.GetAppResource("__SYS_0770", "PLC", "", "", "") + plcinfo.PlcKey.ToString();
            // PLC 반영
            bSuccess = AddPLCTree(project, plcinfo, true);

            // Success depends only on AddPLCTree; the key and name are always set before that
            // call.
            return bSuccess;
        }
        #endregion
        #endregion
    }
}
