using System;
using System.Collections.Generic;
using System.Windows;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    public partial class MainWindow
    {
        #region 랜지번역 DrawItemUpdateOrNewADD

        /// <summary>
        /// DrawData is passed by ref so an init function can swap in a whole new instance. The
        /// caller's local then points at that new instance, not at the one it passed in.
        /// </summary>
        private delegate void DrawDataInit<T>(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref T DrawData);

        /// <summary>
        /// 오브젝트 추가 또는 수정: opens the object's setting dialog. ItemNewAdd: the drawn shape gets
        /// new data (defaults from the reference list, its drawn points, DrawKey), and is added to the
        /// screen and the panel unless the dialog is cancelled; returns false. ItemUpdate: on OK the
        /// shape reloads the screen's data (its own if the screen holds none of its key) and the panel gets the "BeforeData"/"UpdateData" tags;
        /// returns whether anything changed.
        /// </summary>
        public bool DrawItemUpdateOrNewADD(MainDraw DrawPannel, ScreenData screen, ShapeEx AddItem, int DrawKey, DrawItemFuncType FucnType)
        {
            ProjectData PData = DrawPannel.GetTag("project") as ProjectData;
            // 표시 영역 (table/list objects size their rows and columns from it)
            Rect Area = AddItem.Points.Count > 1 ? new Rect(AddItem.Points[0], AddItem.Points[1]) : Rect.Empty;

            // Cases are tested top to bottom and the first matching type wins. A subclass of a
            // listed type must sit above its base, or the compiler rejects its case as
            // unreachable.
            switch (AddItem)
            {
                // The shape's data is passed by value. Load is the only way an initialized or
                // replaced instance gets back onto the shape, and it uses the PData captured
                // above.
                case DrawLineEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawLine, d => e.Load(d, PData), r => { var f = new FrmLineSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawMultiLineEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawMultiLine, d => e.Load(d, PData), r => { var f = new FrmMultilineSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawRectangleEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawRectangle, d => e.Load(d, PData), r => { var f = new FrmRectangleSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawRoundRectangleEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawRoundRectangle, d => e.Load(d, PData), r => { var f = new FrmRoundRectangleSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawCircleEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawCircle, d => e.Load(d, PData), r => { var f = new FrmCircleSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawPolygonEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawPolygon, d => e.Load(d, PData), r => { var f = new FrmPolygonSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawArcEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawArc, d => e.Load(d, PData), r => { var f = new FrmArcSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawChordEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawChord, d => e.Load(d, PData), r => { var f = new FrmChordSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawFanEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawFan, d => e.Load(d, PData), r => { var f = new FrmFanSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawTextEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawText, d => e.Load(d, PData), r => { var f = new FrmTextSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawImageEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawImage, d => e.Load(d, PData), r => { var f = new FrmImageSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawRectRulerEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawRectRuler, d => e.Load(d, PData), r => { var f = new FrmRectRulerSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawEllipseRulerEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawEllipseRuler, d => e.Load(d, PData), r => { var f = new FrmEllipseRulerSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case DrawEllipseHalfRulerEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_DrawEllipseHalfRuler, d => e.Load(d, PData), r => { var f = new FrmEllipseHalfRulerSetting(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicBitLampEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicBitLamp, d => e.Load(d, PData), r => { var f = new FrmGraphicBitLamp(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicWordLampEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicWordLamp, d => e.Load(d, PData), r => { var f = new FrmGraphicWordLamp(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicNLampEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicNLamp, d => e.Load(d, PData), r => { var f = new FrmGraphicNLamp(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicBitSwitchEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicBitSwitch, d => e.Load(d, PData), r => { var f = new FrmGraphicBitSwitch(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicWordSwitchEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicWordSwitch, d => e.Load(d, PData), r => { var f = new FrmGraphicWordSwitch(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicSpecialEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicSpecial, d => e.Load(d, PData), r => { var f = new FrmGraphicSpecial(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicScreenChangeSwEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicScreenChangeSw, d => e.Load(d, PData), r => { var f = new FrmGraphicScreenChangeSw(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicMultiSwitchEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicMultiSwitch, d => e.Load(d, PData), r => { var f = new FrmGraphicMultiSwitch(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicNumberInputEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicNumberInput, d => e.Load(d, PData), r => { var f = new FrmGraphicNumberInput(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicNumberDisplayEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicNumberDisplay, d => e.Load(d, PData), r => { var f = new FrmGraphicNumberDisplay(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicASCIIInputEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicASCIIInput, d => e.Load(d, PData), r => { var f = new FrmGraphicASCIIInput(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicASCIIDisplayEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicASCIIDisplay, d => e.Load(d, PData), r => { var f = new FrmGraphicASCIIDisplay(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicBitWindowsEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicBitWindows, d => e.Load(d, PData), r => { var f = new FrmGraphicBitWindows(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicWordWindowsEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicWordWindows, d => e.Load(d, PData), r => { var f = new FrmGraphicWordWindows(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicBitMegEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicBitMeg, d => e.Load(d, PData), r => { var f = new FrmGraphicBitMeg(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicWordMegEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicWordMeg, d => e.Load(d, PData), r => { var f = new FrmGraphicWordMeg(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicPanelRectEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicPanelRect, d => e.Load(d, PData), r => { var f = new FrmGraphicPanelRect(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicPanelCircleEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicPanelCircle, d => e.Load(d, PData), r => { var f = new FrmGraphicPanelCircle(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicPieEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicPie, d => e.Load(d, PData), r => { var f = new FrmGraphicPie(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicStatisticsGraphEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicStatisticsGraph, d => e.Load(d, PData), r => { var f = new FrmGraphicStatisticsGraph(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicRealTrendEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicRealTrend, d => e.Load(d, PData), r => { var f = new FrmGraphicRealTrend(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicLoggingTrendEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicLoggingTrend, d => e.Load(d, PData), r => { var f = new FrmGraphicLoggingTrend(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicRealDistributionEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicRealDistribution, d => e.Load(d, PData), r => { var f = new FrmGraphicRealDistribution(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicLoggingDistributionEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicLoggingDistribution, d => e.Load(d, PData), r => { var f = new FrmGraphicLoggingDistribution(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicDigitalClockEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicDigitalClock, d => e.Load(d, PData), r => { var f = new FrmGraphicDigitalClock(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicFileManagerEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicFileManager, d => e.Load(d, PData), r => { var f = new FrmGraphicFileManager(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicFileListEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicFileList, d => e.Load(d, PData), r => { var f = new FrmGraphicFileList(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicOptionListEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicOptionList, d => e.Load(d, PData), r => { var f = new FrmGraphicOptionList(); f.DrawLoad(DrawPannel, e, r); return f; });
                case GraphicMultimediaEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, ObjectInitFunc.init_GraphicMultimedia, d => e.Load(d, PData), r => { var f = new FrmGraphicMultimedia(); f.DrawLoad(DrawPannel, e, r); return f; });
                // 표시 영역을 쓰는 오브젝트
                case GraphicPointMoveEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, (ProjectData p, SortedList<string, ReferenceStruct> r, ref GraphicPointMove d) => ObjectInitFunc.init_GraphicPointMove(p, r, ref d, Area), d => e.Load(d, PData), r => { var f = new FrmGraphicPointMove(); f.DrawLoad(DrawPannel, e, r); return f; });
                // Table and list dialogs also receive Area, unlike the point-move dialog above.
                // With fewer than two drawn points, Area is Rect.Empty, whose Width and Height are
                // negative infinity rather than zero.
                case GraphicTableListEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, (ProjectData p, SortedList<string, ReferenceStruct> r, ref GraphicTableList d) => ObjectInitFunc.init_GraphicTableList(p, r, ref d, Area), d => e.Load(d, PData), r => { var f = new FrmGraphicTableList(); f.DrawLoad(DrawPannel, e, Area, r); return f; });
                case GraphicTableListEditorEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, (ProjectData p, SortedList<string, ReferenceStruct> r, ref GraphicTableListEditor d) => ObjectInitFunc.init_GraphicTableListEditor(p, r, ref d, Area), d => e.Load(d, PData), r => { var f = new FrmGraphicTableListEditor(); f.DrawLoad(DrawPannel, e, Area, r); return f; });
                case GraphicAlarmExplorerEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, (ProjectData p, SortedList<string, ReferenceStruct> r, ref GraphicAlarmExplorer d) => ObjectInitFunc.init_GraphicAlarmExplorer(p, r, ref d, Area), d => e.Load(d, PData), r => { var f = new FrmGraphicAlarmExplorer(); f.DrawLoad(DrawPannel, e, Area, r); return f; });
                case GraphicLogAlarmEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, (ProjectData p, SortedList<string, ReferenceStruct> r, ref GraphicLogAlarm d) => ObjectInitFunc.init_GraphicLogAlarm(p, r, ref d, Area), d => e.Load(d, PData), r => { var f = new FrmGraphicLogAlarm(); f.DrawLoad(DrawPannel, e, Area, r); return f; });
                case GraphicRecipeListEditEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, (ProjectData p, SortedList<string, ReferenceStruct> r, ref GraphicRecipeListEdit d) => ObjectInitFunc.init_GraphicRecipeListEdit(p, r, ref d, Area), d => e.Load(d, PData), r => { var f = new FrmGraphicRecipeListEdit(); f.DrawLoad(DrawPannel, e, Area, r); return f; });
                case GraphicLogTableEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, (ProjectData p, SortedList<string, ReferenceStruct> r, ref GraphicLogTable d) => ObjectInitFunc.init_GraphicLogTable(p, r, ref d, Area), d => e.Load(d, PData), r => { var f = new FrmGraphicLogTable(); f.DrawLoad(DrawPannel, e, Area, r); return f; });
                case GraphicSystemLoggingTableEx e: return DrawItemSetting(DrawPannel, screen, e, DrawKey, FucnType, e.DrawData, (ProjectData p, SortedList<string, ReferenceStruct> r, ref GraphicSystemLoggingTable d) => ObjectInitFunc.init_GraphicSystemLoggingTable(p, r, ref d, Area), d => e.Load(d, PData), r => { var f = new FrmGraphicSystemLoggingTable(); f.DrawLoad(DrawPannel, e, Area, r); return f; });
            }
            // An unlisted shape type opens no dialog, adds nothing and reports no change.
            return false;
        }

        /// <summary>
        /// One object's add/edit step of DrawItemUpdateOrNewADD. The dialog (built by Dialog from the
        /// object's reference list) edits the data the shape holds.
        /// </summary>
        private bool DrawItemSetting<T>(MainDraw DrawPannel, ScreenData screen, ShapeEx AddItem, int DrawKey, DrawItemFuncType FucnType, T DrawData, DrawDataInit<T> Init, Action<T> Load, Func<SortedList<string, ReferenceStruct>, Window> Dialog) where T : GraphicsCommStruct, new()
        {
            // The panel must carry a ProjectData under "project". Otherwise PData is null and the
            // reference lookup below throws.
            ProjectData PData = DrawPannel.GetTag("project") as ProjectData;
            // Shapes that do not hold data yet get a fresh T, which is why T needs new(). The new
            // instance reaches the shape only through Load.
            if (DrawData == null) DrawData = new T();
            // The reference list is built from the target machine before Init runs, so the default
            // values and the dialog both use the same list.
            SortedList<string, ReferenceStruct> DrawDataRefs = ReferenceFileFunc.GetKeyList(PData.TargetMachine, DrawData.GetObjectObjectList());

            // Every FucnType other than ItemNewAdd takes the update path below.
            if (FucnType == DrawItemFuncType.ItemNewAdd)
            {
                // 데이터 초기화, 오브젝트 위치값, 고유키값 저장
                Init(PData, DrawDataRefs, ref DrawData);
                // The layer is fetched only after Init because Init takes DrawData by ref and may
                // replace it. A layer taken earlier could belong to the discarded instance, and
                // the position and key would be lost.
                GraphicsLayer Layer = ObjectFunc.GetGraphicsLayerItem(DrawData);
                Layer.Point = PointFunc.PointTrans(AddItem.Points);
                // The layer and the shape receive the same DrawKey, which ties the stored data to
                // the drawn item.
                Layer.ObjectKey = AddItem.Key = DrawKey;
                // The shape is loaded before the dialog is built because the dialog is handed the
                // shape itself and reads its initialized data.
                Load(DrawData);

                Window FrmItem = Dialog(DrawDataRefs);
                DrawData.ClearChanged();                  // 변수들 변경되지 않기 위해 초기화
                // Only a false result cancels. The shape then keeps the data loaded above but is
                // never added to the screen or the panel.
                if (FrmItem.ShowDialog() == false)
                    return false;

                // 값 초기화, 실제 저장 구조체 저장, UI 저장
                Load(DrawData);
                // The instance the dialog edited is the one stored in the screen's object list.
                screen.AllObjects.Add(DrawData);
                DrawPannel.InsertItemAdd(new List<ShapeEx>() { AddItem });
                // The new-add path always returns false, even on success. The return value reports
                // only whether an edit changed anything.
                return false;
            }

            // 이전값 저장
            T BeforeData = sydetro.iasm.Convert.CopyHwCommStruct<T>(DrawData);
            // BeforeData is taken before the dialog is built because the dialog edits DrawData
            // itself. A snapshot taken after ShowDialog would already hold the new values.
            Window FrmEdit = Dialog(DrawDataRefs);
            // ClearChanged runs after the dialog is built but before it is shown. Any writes the
            // form makes while loading are therefore not counted, and AnyChanged below reflects
            // only the user's edits in the dialog.
            DrawData.ClearChanged(); // 변수들 변경되지 않기 위해 초기화
            // Both false and null cancel here. No tags are set, and the call reports no change
            // even if the dialog altered DrawData before closing.
            if (FrmEdit.ShowDialog() != true)
                return false;

            // The change flag is captured before UpdateDrawItem and Load run, so the result
            // depends only on what the dialog changed.
            bool isUpdate = DrawData.AnyChanged;
            // If UpdateDrawItem returns null or something that is not a T, the "as" cast yields
            // null. The shape then reloads its own edited DrawData instead.
            Load(ObjectFunc.UpdateDrawItem(screen, DrawData) as T ?? DrawData);

            // 업데이트 정보 저장
            DrawPannel.SetTag("BeforeData", BeforeData);
            // Both tags are written whenever OK is pressed, even if nothing changed. Callers
            // should check the return value before using them.
            DrawPannel.SetTag("UpdateData", sydetro.iasm.Convert.CopyHwCommStruct<T>(DrawData));
            return isUpdate;
        }
        #endregion
    }
}
