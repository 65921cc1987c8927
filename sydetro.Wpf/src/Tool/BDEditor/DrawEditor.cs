/*
 * Holds part of the drawing-editor control: ribbon, tree-view icon and save-progress fields, plus
 * a copy-and-paste of shape styles between drawn items. CopyShape takes the first selected item of
 * a panel and stores two things in that panel's project under one tag key: the item's graphics
 * layer, converted through iasm.Convert.CopyHwCommStruct, and its object data. CheckPasteShape
 * reads that tag back and allows a paste only onto an item of exactly the same runtime type.
 * PasteShape reads the same tag and, depending on the target's large type, copies either
 * graphics-layer style members or type-specific display, ruler and axis settings onto the target.
 * It then refreshes the target and records an undo step. Because the copy slot lives on the
 * project, a copy made in one project is not seen by panels of another, and each new copy replaces
 * the last one.
 */
using System;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using sydetro.Type;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// Handler signature that takes a bool flag and a System.Windows.Forms.TreeNode, the node type
    /// brought in by the using directive above.
    /// </summary>
    public delegate void OnSelectTreeNode(bool set_from_treeview, TreeNode e);
    /// <summary>
    /// 그림편집기 컨트롤 타입입니다.
    /// </summary>
    public partial class DrawEditor : UserControl
    {
        /// <summary>
        /// Tag key shared by three methods: CopyShape stores the copied data on the project under
        /// it, and CheckPasteShape and PasteShape look it up there. All three must use the same
        /// key, or a paste finds nothing and returns false.
        /// </summary>
        private const string CopyShapeKeyName = "Shape_Copy";

        /// <summary>
        /// 기본 사용 이름 변수화 Project Name
        /// </summary>
        string ViewOptionProjectName = "ViewOption";
        /// <summary>
        /// 기본 사용 이름 변수화 View Location
        /// </summary>
        string ViewOptionLocation = ".\\Define\\ViewOption";

        /// <summary>
        /// 기본 사용 이름 변수화 View Location
        /// </summary>
        string ViewOptionLocationFile = @".\Define\ViewOption\system.def";

        /// <summary>
        /// 기본 사용 이름 변수화 Project Name
        /// </summary>
        string StyleProjectName = "StyleDefine";
        /// <summary>
        /// 기본 사용 이름 변수화 Location
        /// </summary>
        string StyleLocation = ".\\Define\\Style";

        /// <summary>
        /// Like the other locations here, this path starts with .\ and so resolves against the
        /// process's current directory, not the folder of the executable. The file it names depends
        /// on where the editor was started from.
        /// </summary>
        string StyleLocationFile = @".\Define\Style\style.def";

        /// <summary>
        /// 마지막으로 선택된 DrawPanel
        /// </summary>
        MainDraw _LastDrawPanel = null;

        BDEditorTreeview bdEditorTreeviewItems;

        /// <summary>
        /// 컨트롤 라이브러리<br />
        /// 리본 메뉴에 사용된 컨트롤 라이브러리 파일<br />
        /// 개발전엔 Ribbon.dll<br />
        /// 개발후엔 Ribbon.dll
        /// </summary>
        public string LibSourcePath = "Ribbon.dll";

        public string LibTargetPath = @"";
        /// <summary>
        /// File names for the ribbon control library and its companion version file. LibFileName
        /// has the same value as the default of LibSourcePath.
        /// </summary>
        public string LibFileName = @"Ribbon.dll";
        public string LibVersionFileName = @"Ribbon.ver";

        /// <summary>
        /// Ribbon host with one tab field per menu group: project, shape, object, graph, edit,
        /// show, view align and setting.
        /// </summary>
        System.Windows.Controls.Ribbon.Ribbon TopRibbon;
        System.Windows.Controls.Ribbon.RibbonTab MenuTab_Project;
        System.Windows.Controls.Ribbon.RibbonTab MenuTab_Shape;//도형
        System.Windows.Controls.Ribbon.RibbonTab MenuTab_Object;
        System.Windows.Controls.Ribbon.RibbonTab MenuTab_Graph;
        System.Windows.Controls.Ribbon.RibbonTab MenuTab_Edit;
        System.Windows.Controls.Ribbon.RibbonTab MenuTab_Show;
        System.Windows.Controls.Ribbon.RibbonTab MenuTab_ViewAlign;
        System.Windows.Controls.Ribbon.RibbonTab MenuTab_Setting;

        /// <summary>
        /// 리본메뉴 옵션 설정.
        /// </summary>
        public Action<System.Windows.Controls.Ribbon.RibbonApplicationMenu> TopApplicationMenuSetting;


        #region [Tree View Image]
        BDEditorTreeview bdEditorTreeview1;
        /// <summary>
        /// Main Project Root Image
        /// </summary>
        public BitmapImage icon_MainProjectRoot;
        /// <summary>
        /// Project Image
        /// </summary>
        public BitmapImage icon_Project;
        /// <summary>
        /// Screen Image
        /// </summary>
        public BitmapImage icon_Screen;
        /// <summary>
        /// Screen Image
        /// </summary>
        public BitmapImage icon_ScreenBase;
        /// <summary>
        /// Screen Image
        /// </summary>
        public BitmapImage icon_ScreenBaseSub;
        /// <summary>
        /// Screen Image
        /// </summary>
        public BitmapImage icon_ScreenBaseSubTop;
        /// <summary>
        /// Screen Image
        /// </summary>
        public BitmapImage icon_ScreenWindow;
        /// <summary>
        /// Screen Image
        /// </summary>
        public BitmapImage icon_ScreenWindowSub;
        /// <summary>
        /// ResourceTable Image
        /// </summary>
        public BitmapImage icon_ResourceTable;
        /// <summary>
        /// ResourceTable Image
        /// </summary>
        public BitmapImage icon_ResourceTableSub;
        /// <summary>
        /// ImageLib_Default Image
        /// </summary>
        public BitmapImage icon_ImageLib_Default;
        /// <summary>
        /// ImageLib_Custom Image
        /// </summary>
        public BitmapImage icon_ImageLib_Custom;
        #endregion
        /// <summary>
        /// Ctrl + C /V 시에 사용하는 복사 개체
        /// </summary>
        ClipShapeExItems TempClipBoardData = null;

        /// <summary>
        /// 자동 저장 으로 Progressbar 가 생기는 것을 구현함.
        /// </summary>
        SaveDatainfos SaveDatainfo = null;
        /// <summary>
        /// Progress bar 컨트롤
        /// </summary>
        sydetro.Wpf.Progressbar.ProgressBar_Single SaveProgressBar;

        /// <summary>
        /// Data 저장이 완료되었을때
        /// </summary>
        public Action<bool> SaveCompletedEvent;

        /// <summary>
        /// Data 저장 완료후 모의 시뮬레이션 실행시
        /// </summary>
        public Action<bool> SaveCompleted_SimmulEvent;

        /// <summary>
        /// 마지막 도형항목 복사.
        /// </summary>
        private void CopyShape(MainDraw DrawPanel)
        {
            // Only the item at index 0 of the selection is copied, whatever the method summary
            // says. The caller must make sure the selection is non-empty, because the index is
            // read before any other check runs.
            var shape = DrawPanel.SelectedItem[0];
            // The copy slot belongs to the project the panel edits. It is shared with any panel
            // whose ScData.TartgetProject is that same project object.
            BD_Project Pdata = DrawPanel.ScData.TartgetProject;

            // An item with no object data returns early, and any earlier copy stays in the slot
            // untouched.
            if (shape.ObjectData == null)
                return;

            // Target_GetGraphicsLayerItem can yield null, for example for an item without a
            // graphics layer. In that case nothing is stored and the previous copy also survives.
            BD_GraphicsLayer graphic_temp = sydetro.Type.BD_DEFINE.Target_GetGraphicsLayerItem(shape.ObjectData);

            if (graphic_temp == null)
                return;

            // Both forms of the item are kept in one object, because the two paste paths read
            // different members of it.
            ShapeCopyClass sCopy = new ShapeCopyClass();
            // ValueData is the graphics layer converted through iasm.Convert.CopyHwCommStruct.
            // It is the data that drawn shapes paste from.
            sCopy.ValueData = iasm.Convert.CopyHwCommStruct(graphic_temp);
            // ValueRealData holds the item's object data as it is. PasteShape's typed branch reads
            // it through CloneUseProtobuf, and CheckPasteShape compares its runtime type against
            // the paste target.
            sCopy.ValueRealData = shape.ObjectData;

            // Setting the tag replaces any earlier ShapeCopyClass under the same key. Only the
            // most recently copied item of this project can be pasted.
            Pdata.SetTag(CopyShapeKeyName, sCopy);
        }


        /// <summary>
        /// shape 항목을 붙여넣전할 수 있는지 확인.
        /// </summary>
        private bool CheckPasteShape(BD_Project Pdata, EditorCommStruct CheckValue)
        {
            bool result = false;

            // The as cast turns both a missing tag and a tag holding some other type into null,
            // and both end in false.
            ShapeCopyClass shapeCopyClass = Pdata.GetTag(CopyShapeKeyName) as ShapeCopyClass;
            if (shapeCopyClass == null)//항목이 없다면 종료.
                return result;

            // A copy whose ValueRealData is null can never be matched by type, so it is refused
            // here.
            if (shapeCopyClass.ValueRealData == null)//항목이 없다면 종료.
                return result;

            // GetType compares exact runtime types, so a derived type does not match its base
            // type. For example, a copied BD_DrawRect allows a paste onto another BD_DrawRect but
            // not onto a BD_DrawCircle. CheckValue must not be null, since GetType is called on it
            // directly.
            if (CheckValue.GetType() == shapeCopyClass.ValueRealData.GetType())//항목 타입이 같으면 붙여넣기 가능.
                result = true;
            return result;
        }
        /// <summary>
        /// shape 항목 붙여넣기.
        /// </summary>
        private bool PasteShape(ShapeEx m_Item, MainDraw m_DrawPanel)
        {
            bool result = false;
            // The copy slot is read from the target panel's project, so only copies taken while
            // editing that project are found.
            BD_Project Pdata = m_DrawPanel.ScData.TartgetProject;
            ShapeEx temp_shape = m_Item;
            MainDraw DrawPanel = m_DrawPanel;

            ShapeCopyClass shapeCopyClass = Pdata.GetTag(CopyShapeKeyName) as ShapeCopyClass;
            if (shapeCopyClass == null)//항목이 없다면 종료.
                return result;

            // Without ValueData the method returns before any undo copy is taken and before the
            // target changes.
            if (shapeCopyClass.ValueData == null)//항목이 없다면 종료.
                return result;



            // DataUndoListCopy is called with true before any member changes and with false after
            // the refresh, so the two calls bracket the edit. Moving either call, or editing the
            // target outside them, changes what the undo step built at the end can restore.
            DataUndoListCopy(temp_shape, DrawPanel, true);

            // The branches test the target's exact runtime type, not the copied item's type.
            // PasteShape does not compare the two itself; that comparison is made in
            // CheckPasteShape.
            System.Type temp_type = temp_shape.ObjectData.GetType();
            // Target_Default items are the figures listed below, whose style lives in a
            // BD_GraphicsLayer, and they take values from ValueData. Every other large type goes
            // to the typed branch, which works on ValueRealData and the object data itself.
            if (temp_shape.DrawLargeType == BD_InsertLargeTypes.Target_Default)
            {
                // Values are written into the target's existing graphics layer. Members not
                // assigned in the branch for its type keep the target's own values.
                BD_GraphicsLayer graphic_temp = sydetro.Type.BD_DEFINE.Target_GetGraphicsLayerItem(temp_shape.ObjectData);
                if (graphic_temp == null)
                    return result;

                BD_GraphicsLayer temp = new BD_GraphicsLayer();
                // ValueData is converted back into a BD_GraphicsLayer here. Its members are the
                // source of every style value assigned in this branch.
                temp = iasm.Convert.CopyHwCommStruct<BD_GraphicsLayer>(shapeCopyClass.ValueData);


                // Line and multi-line targets receive the same three members: the start and end
                // point shapes and FigureLine. For example, styling a multi-line from a copied
                // line carries its end caps and line style and nothing else.
                if (temp_type == typeof(BD_DrawLine)) //라인
                {
                    graphic_temp.StartPointShape = temp.StartPointShape;
                    graphic_temp.EndPointShape = temp.EndPointShape;
                    graphic_temp.FigureLine = temp.FigureLine;
                }
                else if (temp_type == typeof(BD_DrawMultiLine))//멀티 라인
                {
                    graphic_temp.StartPointShape = temp.StartPointShape;
                    graphic_temp.EndPointShape = temp.EndPointShape;
                    graphic_temp.FigureLine = temp.FigureLine;
                }
                else if (temp_type == typeof(BD_DrawRect))//사각형
                {
                    // Rectangles and rounded rectangles take fill and outline but not FigureLine.
                    graphic_temp.FigureFill = temp.FigureFill;
                    graphic_temp.OutLine = temp.OutLine;
                }
                else if (temp_type == typeof(BD_DrawRoundRectangle))//라운드 사각형
                {
                    graphic_temp.FigureFill = temp.FigureFill;
                    graphic_temp.OutLine = temp.OutLine;
                }
                else if (temp_type == typeof(BD_DrawPolygon))//폴리곤
                {
                    // Polygon, circle, chord, fan and image targets all take the same pair,
                    // FigureLine and FigureFill.
                    graphic_temp.FigureLine = temp.FigureLine;
                    graphic_temp.FigureFill = temp.FigureFill;
                }
                else if (temp_type == typeof(BD_DrawCircle))//서클
                {
                    graphic_temp.FigureLine = temp.FigureLine;
                    graphic_temp.FigureFill = temp.FigureFill;

                }
                else if (temp_type == typeof(BD_DrawText))//텎스트
                {
                    // Text takes only the Display member of Char, so the target's other Char
                    // members stay as they were; outline and background are carried too.
                    graphic_temp.Char.Display = temp.Char.Display;
                    graphic_temp.OutLine = temp.OutLine;
                    graphic_temp.Background = temp.Background;
                }
                else if (temp_type == typeof(BD_DrawChord))//코드
                {
                    graphic_temp.FigureLine = temp.FigureLine;
                    graphic_temp.FigureFill = temp.FigureFill;
                }
                else if (temp_type == typeof(BD_DrawArc))//아크
                {
                    // Only FigureLine is assigned for an arc, so any fill on the target is left
                    // alone.
                    graphic_temp.FigureLine = temp.FigureLine;
                }
                else if (temp_type == typeof(BD_DrawCustom))//커스텀
                {

                }
                else if (temp_type == typeof(BD_DrawFan))//팬
                {
                    graphic_temp.FigureLine = temp.FigureLine;
                    graphic_temp.FigureFill = temp.FigureFill;
                }
                else if (temp_type == typeof(BD_DrawImage))//이미지
                {
                    graphic_temp.FigureLine = temp.FigureLine;
                    graphic_temp.FigureFill = temp.FigureFill;
                }
            }
            else
            {
                if (temp_type == typeof(BD_NumberDisplay))
                {
                    BD_NumberDisplay source_data = (BD_NumberDisplay)temp_shape.ObjectData;
                    // The clone is requested as the target's own type. That type matches the
                    // stored object data whenever CheckPasteShape allowed the paste.
                    BD_NumberDisplay cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_NumberDisplay>();

                    // A number display takes outline, format, number and unit text settings, unit
                    // margin, display style and both alignments from the clone.
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                    source_data.Format = cloned_data.Format;
                    source_data.NumberChar = cloned_data.NumberChar;
                    source_data.UnitChar = cloned_data.UnitChar;
                    source_data.UnitMargin = cloned_data.UnitMargin;
                    source_data.DisplayStyle = cloned_data.DisplayStyle;
                    source_data.AlignHori = cloned_data.AlignHori;
                    source_data.AlignVerti = cloned_data.AlignVerti;
                }
                else if (temp_type == typeof(BD_Animation))
                {
                    BD_Animation source_data = (BD_Animation)temp_shape.ObjectData;
                    BD_Animation cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_Animation>();

                    // An animation takes only the line and fill of its graphics layer.
                    source_data.GraphicLayer.FigureLine = cloned_data.GraphicLayer.FigureLine;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                }
                else if (temp_type == typeof(BD_TextDisplay)) { 
                    BD_TextDisplay source_data = (BD_TextDisplay)temp_shape.ObjectData;
                    BD_TextDisplay cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_TextDisplay>();
                }
                else if (temp_type == typeof(BD_ImageDisplay))
                {
                    BD_ImageDisplay source_data = (BD_ImageDisplay)temp_shape.ObjectData;
                    BD_ImageDisplay cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_ImageDisplay>();
                }
                else if (temp_type == typeof(BD_ScreenSwitch))
                {
                    BD_ScreenSwitch source_data = (BD_ScreenSwitch)temp_shape.ObjectData;
                    BD_ScreenSwitch cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_ScreenSwitch>();
                    // A screen switch carries the caption display settings plus a fill and an
                    // outline for the normal state and for each mouse state: selected, click and
                    // over.
                    source_data.GraphicLayer.Char.Display = cloned_data.GraphicLayer.Char.Display;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.MouseSelectedFill = cloned_data.MouseSelectedFill;
                    source_data.MouseClickFill = cloned_data.MouseClickFill;
                    source_data.MouseOverFill = cloned_data.MouseOverFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                    source_data.MouseSelectedOutLine = cloned_data.MouseSelectedOutLine;
                    source_data.MouseClickOutLine = cloned_data.MouseClickOutLine;
                    source_data.MouseOverOutLine = cloned_data.MouseOverOutLine;

                }
                else if (temp_type == typeof(BD_Pannel))
                {
                    BD_Pannel source_data = (BD_Pannel)temp_shape.ObjectData;
                    BD_Pannel cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_Pannel>();
                }
                else if (temp_type == typeof(BD_Datagrid))
                {
                    BD_Datagrid source_data = (BD_Datagrid)temp_shape.ObjectData;
                    BD_Datagrid cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_Datagrid>();
                }
                else if (temp_type == typeof(BD_DateTime))
                {
                    BD_DateTime source_data = (BD_DateTime)temp_shape.ObjectData;
                    BD_DateTime cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_DateTime>();
                    // A date-time display takes its whole Char object, whereas the text figure
                    // above takes only Char.Display.
                    source_data.Char = cloned_data.Char;
                    source_data.GraphicLayer.Background = cloned_data.GraphicLayer.Background;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                    source_data.DateTimeDisplay = cloned_data.DateTimeDisplay;
                }
                else if (temp_type == typeof(BD_Table))
                {
                    BD_Table source_data = (BD_Table)temp_shape.ObjectData;
                    BD_Table cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_Table>();
                }
                else if (temp_type == typeof(BD_RectBarGraph))
                {
                    BD_RectBarGraph source_data = (BD_RectBarGraph)temp_shape.ObjectData;
                    BD_RectBarGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_RectBarGraph>();
                    // Bar layout and axes are copied along with fill and background. The target's
                    // bars take on the source's direction, data directions, rate and sizes.
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.Background = cloned_data.GraphicLayer.Background;
                    source_data.Direct = cloned_data.Direct;
                    source_data.VertiDataDirect = cloned_data.VertiDataDirect;
                    source_data.HoriDataDirect = cloned_data.HoriDataDirect;
                    source_data.HoriAxis = cloned_data.HoriAxis;
                    source_data.VertiAxis = cloned_data.VertiAxis;
                    source_data.BarOutlineColor = cloned_data.BarOutlineColor;
                    source_data.BarRate = cloned_data.BarRate;
                    source_data.BarHori = cloned_data.BarHori;
                    source_data.BarVerti = cloned_data.BarVerti;
                }
                else if (temp_type == typeof(BD_LineGraph))
                {
                    BD_LineGraph source_data = (BD_LineGraph)temp_shape.ObjectData;
                    BD_LineGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_LineGraph>();
                    // Line graphs take the axis plus the fill and outline of the graphics layer.
                    source_data.Axis = cloned_data.Axis;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                }
                else if (temp_type == typeof(BD_TrendGraph))
                {
                    BD_TrendGraph source_data = (BD_TrendGraph)temp_shape.ObjectData;
                    BD_TrendGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_TrendGraph>();

                    // Trend graphs take the time display format, both axes, and the fill and
                    // outline.
                    source_data.DateTimeDisplay = cloned_data.DateTimeDisplay;
                    source_data.Xaxis = cloned_data.Xaxis;
                    source_data.Yaxis = cloned_data.Yaxis;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                }
                else if (temp_type == typeof(BD_OrbitGraph))
                {
                    BD_OrbitGraph source_data = (BD_OrbitGraph)temp_shape.ObjectData;
                    BD_OrbitGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_OrbitGraph>();
                    // Orbit, time-base XY, XY and shaft-centre-line graphs share the same six
                    // assignments: axis, line colour, width and dash, and fill and outline.
                    source_data.Axis = cloned_data.Axis;
                    source_data.LineColor = cloned_data.LineColor;
                    source_data.LineWidth = cloned_data.LineWidth;
                    source_data.LineDash = cloned_data.LineDash;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                }
                else if (temp_type == typeof(BD_TimebaseXYGraph))
                {
                    BD_TimebaseXYGraph source_data = (BD_TimebaseXYGraph)temp_shape.ObjectData;
                    BD_TimebaseXYGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_TimebaseXYGraph>();
                    source_data.Axis = cloned_data.Axis;
                    source_data.LineColor = cloned_data.LineColor;
                    source_data.LineWidth = cloned_data.LineWidth;
                    source_data.LineDash = cloned_data.LineDash;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                }
                else if (temp_type == typeof(BD_XYGraph))
                {
                    BD_XYGraph source_data = (BD_XYGraph)temp_shape.ObjectData;
                    BD_XYGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_XYGraph>();
                    source_data.Axis = cloned_data.Axis;
                    source_data.LineColor = cloned_data.LineColor;
                    source_data.LineWidth = cloned_data.LineWidth;
                    source_data.LineDash = cloned_data.LineDash;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                }
                else if (temp_type == typeof(BD_ShaftCenterLine))
                {
                    BD_ShaftCenterLine source_data = (BD_ShaftCenterLine)temp_shape.ObjectData;
                    BD_ShaftCenterLine cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_ShaftCenterLine>();
                    // On top of the six shared members, the shaft-centre-line also takes its
                    // boundary style, positions and use flag, and both clearances.
                    source_data.Axis = cloned_data.Axis;
                    source_data.LineColor = cloned_data.LineColor;
                    source_data.LineWidth = cloned_data.LineWidth;
                    source_data.LineDash = cloned_data.LineDash;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                    source_data.BoundariStyle = cloned_data.BoundariStyle;
                    source_data.BoundariesPos = cloned_data.BoundariesPos;
                    source_data.UseBoundaries = cloned_data.UseBoundaries;
                    source_data.XClearance = cloned_data.XClearance;
                    source_data.YClearance = cloned_data.YClearance;
                    source_data.BoundariStyle = cloned_data.BoundariStyle;
                }
                else if (temp_type == typeof(BD_PointBar))
                {
                    BD_PointBar source_data = (BD_PointBar)temp_shape.ObjectData;
                    BD_PointBar cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_PointBar>();
                    // Point bars and range bars share the same seven assignments, and neither
                    // touches a GraphicLayer member.
                    source_data.BackColor = cloned_data.BackColor;
                    source_data.DateTimeDisplay = cloned_data.DateTimeDisplay;
                    source_data.Xaxis = cloned_data.Xaxis;
                    source_data.Yaxis = cloned_data.Yaxis;
                    source_data.CursorChar = cloned_data.CursorChar;
                    source_data.CursorColor = cloned_data.CursorColor;
                    source_data.CursorWidth = cloned_data.CursorWidth;
                }
                else if (temp_type == typeof(BD_RangeBar))
                {
                    BD_RangeBar source_data = (BD_RangeBar)temp_shape.ObjectData;
                    BD_RangeBar cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_RangeBar>();
                    source_data.BackColor = cloned_data.BackColor;
                    source_data.DateTimeDisplay = cloned_data.DateTimeDisplay;
                    source_data.Xaxis = cloned_data.Xaxis;
                    source_data.Yaxis = cloned_data.Yaxis;
                    source_data.CursorChar = cloned_data.CursorChar;
                    source_data.CursorColor = cloned_data.CursorColor;
                    source_data.CursorWidth = cloned_data.CursorWidth;
                }
                else if (temp_type == typeof(BD_3DGraph))
                {
                    BD_3DGraph source_data = (BD_3DGraph)temp_shape.ObjectData;
                    BD_3DGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_3DGraph>();
                    // A 3D graph takes its plane colours, per-axis info, value style, log setting
                    // and cascade styling, and no GraphicLayer members.
                    source_data.PlaneColor = cloned_data.PlaneColor;
                    source_data.PlaneBorderColor = cloned_data.PlaneBorderColor;
                    source_data.PlaneSnapColor = cloned_data.PlaneSnapColor;
                    source_data.Xinfo = cloned_data.Xinfo;
                    source_data.Yinfo = cloned_data.Yinfo;
                    source_data.Zinfo = cloned_data.Zinfo;
                    source_data.ValueColor = cloned_data.ValueColor;
                    source_data.ValueThickness = cloned_data.ValueThickness;
                    source_data.Log = cloned_data.Log;
                    source_data.Cascade_LineColor = cloned_data.Cascade_LineColor;
                    source_data.Cascade_TextColor = cloned_data.Cascade_TextColor;
                    source_data.Cascade_TextSize = cloned_data.Cascade_TextSize;
                }
                else if (temp_type == typeof(BD_BodeGraph))
                {
                    BD_BodeGraph source_data = (BD_BodeGraph)temp_shape.ObjectData;
                    BD_BodeGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_BodeGraph>();
                }
                else if (temp_type == typeof(BD_PolarGraph))
                {
                    BD_PolarGraph source_data = (BD_PolarGraph)temp_shape.ObjectData;
                    BD_PolarGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_PolarGraph>();
                    // Polar graphs update RulerInfo and Axis member by member rather than
                    // replacing them. Members of those objects that are not listed keep the
                    // target's values. The pannel, pie and radar branches below replace RulerInfo
                    // as a whole object.
                    source_data.AreaColor = cloned_data.AreaColor;
                    source_data.NotAreaColor = cloned_data.NotAreaColor;
                    source_data.RulerInfo.RulerLargeCount = cloned_data.RulerInfo.RulerLargeCount;
                    source_data.RulerInfo.RulerSmallCount = cloned_data.RulerInfo.RulerSmallCount;
                    source_data.RulerInfo.RulerLargeLen = cloned_data.RulerInfo.RulerLargeLen;
                    source_data.RulerInfo.RulerSmallLen = cloned_data.RulerInfo.RulerSmallLen;
                    source_data.RulerInfo.RulerChar = cloned_data.RulerInfo.RulerChar;
                    source_data.RulerInfo.RulerPenColor = cloned_data.RulerInfo.RulerPenColor;
                    source_data.RulerInfo.RulerPenWidth = cloned_data.RulerInfo.RulerPenWidth;
                    source_data.RulerInfo.PieBorderColor = cloned_data.RulerInfo.PieBorderColor;
                    source_data.RulerInfo.PieBorderWidth = cloned_data.RulerInfo.PieBorderWidth;
                    source_data.Format = cloned_data.Format;
                    source_data.Axis.XLargeRuler = cloned_data.Axis.XLargeRuler;
                    source_data.Axis.XSmallRuler = cloned_data.Axis.XSmallRuler;
                    source_data.Axis.YLargeRuler = cloned_data.Axis.YLargeRuler;
                    source_data.Axis.YSmallRuler = cloned_data.Axis.YSmallRuler;
                    source_data.ValueColor = cloned_data.ValueColor;
                    source_data.LastValueColor = cloned_data.LastValueColor;
                }
                else if (temp_type == typeof(BD_StatisticsGraph))
                {
                    BD_StatisticsGraph source_data = (BD_StatisticsGraph)temp_shape.ObjectData;
                    BD_StatisticsGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_StatisticsGraph>();
                }
                else if (temp_type == typeof(BD_PannelGraph))
                {
                    BD_PannelGraph source_data = (BD_PannelGraph)temp_shape.ObjectData;
                    BD_PannelGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_PannelGraph>();
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    // RulerInfo, NiddleShape and NiddleInfo are replaced as whole values here,
                    // together with fill and format.
                    source_data.RulerInfo = cloned_data.RulerInfo;
                    source_data.NiddleShape = cloned_data.NiddleShape;
                    source_data.NiddleInfo = cloned_data.NiddleInfo;
                    source_data.Format = cloned_data.Format;
                }
                else if (temp_type == typeof(BD_PieGraph))
                {
                    BD_PieGraph source_data = (BD_PieGraph)temp_shape.ObjectData;
                    BD_PieGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_PieGraph>();
                    // Pie graphs take fill, background, the whole RulerInfo and the format.
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.Background = cloned_data.GraphicLayer.Background;
                    source_data.RulerInfo = cloned_data.RulerInfo;
                    source_data.Format = cloned_data.Format;
                }
                else if (temp_type == typeof(BD_SingleWireDrawing))
                {
                    BD_SingleWireDrawing source_data = (BD_SingleWireDrawing)temp_shape.ObjectData;
                    BD_SingleWireDrawing cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_SingleWireDrawing>();
                }
                else if (temp_type == typeof(BD_TimeBaseGraph))
                {
                    BD_TimeBaseGraph source_data = (BD_TimeBaseGraph)temp_shape.ObjectData;
                    BD_TimeBaseGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_TimeBaseGraph>();
                    // Time-base graphs take the axis, the sensor rev colour, and the fill and
                    // outline.
                    source_data.Axis = cloned_data.Axis;
                    source_data.SensorRevColor = cloned_data.SensorRevColor;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                }
                else if (temp_type == typeof(BD_SpectrumGraph))
                {
                    BD_SpectrumGraph source_data = (BD_SpectrumGraph)temp_shape.ObjectData;
                    BD_SpectrumGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_SpectrumGraph>();
                    // Spectrum graphs take the axis plus fill and outline.
                    source_data.Axis = cloned_data.Axis;
                    source_data.GraphicLayer.FigureFill = cloned_data.GraphicLayer.FigureFill;
                    source_data.GraphicLayer.OutLine = cloned_data.GraphicLayer.OutLine;
                }
                else if (temp_type == typeof(BD_RadarGraph))
                {
                    BD_RadarGraph source_data = (BD_RadarGraph)temp_shape.ObjectData;
                    BD_RadarGraph cloned_data = shapeCopyClass.ValueRealData.CloneUseProtobuf<BD_RadarGraph>();
                    // Radar graphs take the whole RulerInfo and Axis along with format and value
                    // colours, thickness and fill.
                    source_data.RulerInfo = cloned_data.RulerInfo;
                    source_data.Format = cloned_data.Format;
                    source_data.Axis = cloned_data.Axis;
                    source_data.ValueColor = cloned_data.ValueColor;
                    source_data.ValueThickness = cloned_data.ValueThickness;
                    source_data.ValueFillColor = cloned_data.ValueFillColor;
                }
            }

            // The target is redrawn from its changed data before the second undo copy, so that
            // copy sees the pasted state.
            temp_shape.RefreshItem();
            // Result becomes true whenever this point is reached, including for targets that match
            // no branch. The check below therefore always passes on this path.
            result = true;

            DataUndoListCopy(temp_shape, DrawPanel, false);

            if (result)
                DrawPanel.UndoListUpdate((EditorCommStruct)DrawPanel.GetTag("BeforeData"), (EditorCommStruct)DrawPanel.GetTag("UpdateData"));
            return result;
        }
    }
}
