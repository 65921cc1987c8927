/*
 * Copies the visual style of one shape so it can be applied to others, and takes snapshots of
 * shape data for undo. CopyShape stores a ShapeCopyClass in ProjectData under CopyShapeKeyName.
 * That entry holds either a copied GraphicsLayer (plus a copied RulerSetting for the three ruler
 * kinds) or the shape's own object data. isCheckShapeEquals reads the same tag back and compares
 * its kind with a target's kind. ShapeCopyCoreShape and ShapeCopyCoreShapeRuller take that stored
 * entry and write chosen parts into a target's layer or ruler settings, so a copy must be stored
 * before they have data to work from. ObjectCopyCoreShape merges one layer into another entry by
 * entry, and DataUndoListCopy stores a copy of an item's object data on the panel under a before
 * or after key.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using GarphicDrawingPannelLibrary;
using LibrarySolution;
using Microsoft.Win32;
using Serilog;
using SharpLua;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using sydetro;
using sydetro.Type;
using static GraphicDrawingPannelLibrary.MainDraw;
using static sydetro.iasm;
using GraphicDrawingPannelLibrary;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region Shape 편집 쪽

        /// <summary>
        /// Tag key shared by CopyShape, which writes the ShapeCopyClass entry into ProjectData, and
        /// isCheckShapeEquals, which reads it back; both must use this same value or the lookup
        /// finds nothing.
        /// </summary>
        string CopyShapeKeyName = "CopyShape_Key";

        /// <summary>
        /// Records the style of Item in Pdata for a later paste. Draw-type items have their
        /// GraphicsLayer (and, for rulers, their RulerSetting) run through CopyHwCommStruct. Every
        /// other DrawLargeType stores the item's ObjectData as it is and is marked List. The
        /// confirmation message is shown only when a tag was written; the two early returns write
        /// nothing and show nothing.
        /// </summary>
        void CopyShape(ProjectData Pdata, ShapeEx Item)
        {
            //추가 or 일괄 또는 글로벌, 개별 설비 다회복사에 따라서 모양 복사 클래스 변경.
            if (Item.DrawLargeType == InsertLargeTypes.Draw)
            {
                // Without object data there is no layer to read, so the method exits before any
                // tag or message.
                if (Item.ObjectData == null) return;

                GraphicsLayer CopyShape = new GraphicsLayer();
                GraphicsLayer LyNewData = ObjectFunc.GetGraphicsLayerItem(Item.ObjectData);

                // ObjectFunc found no graphics layer for this object data; the copy ends as
                // silently as the null check above.
                if (LyNewData == null) return;

                //새로운 그래픽 레이어를 생성하고 복사후 할당.
                CopyShape = iasm.Convert.CopyHwCommStruct<GraphicsLayer>(LyNewData);

                //변수 할당.
                ShapeCopyClass Cs = new ShapeCopyClass();
                // The kind stored here is what isCheckShapeEquals later compares, and what
                // ShapeCopyCoreShape uses to decide which layer parts to skip on paste.
                Cs.ObjectType = ObjectFunc.GetObjectObjectList(Item.ObjectData);
                Cs.CopyData_Shape = CopyShape;
                // Draw marks an entry whose CopyData_Shape is filled; the List branch below fills
                // CopyData_Object instead and never sets CopyData_Shape.
                Cs.DrawType = InsertLargeTypes.Draw;

                //Ruller 쪽 모양 복사
                if (Cs.ObjectType == ObjectList.RulerEllipse ||
                    Cs.ObjectType == ObjectList.RulerArcHalf ||
                    Cs.ObjectType == ObjectList.RulerSquare)
                {

                    //새로운 Ruler 설정을 생성하고 복사후 할당.
                    RulerSetting RsSetting = new RulerSetting();

                    //모양 정보 가져옴.
                    TextBoxExSimple Txtboxs = Item.ObjectData.GetProperty("RulerSetting");
                    if (Txtboxs == null) Txtboxs = Item.ObjectData.GetProperty("RulerSetting");

                    // Only the three ruler kinds reach here. Their tick settings live in a
                    // separate RulerSetting member of the object data, not in the layer, so the
                    // member is looked up through the Field of the "RulerSetting" property and
                    // copied alongside the layer.
                    RulerSetting RsData = Item.ObjectData[Txtboxs.Field] as RulerSetting;

                    RsSetting = iasm.Convert.CopyHwCommStruct<RulerSetting>(RsData);

                    // ShapeCopyCoreShapeRuller reads this copy on paste; non-ruler entries leave
                    // CopyData_ShapeRuller unset.
                    Cs.CopyData_ShapeRuller = RsSetting;
                }

                // Stored on the project, not on the drawing panel, under the shared key.
                Pdata.SetTag(CopyShapeKeyName, Cs);
            }
            //기존 정보 형태로 전환.
            else
            {
                // Non-Draw items skip the layer copy entirely.
                ShapeCopyClass Cs = new ShapeCopyClass();

                // The kind is still recorded, so isCheckShapeEquals also works for List entries.
                Cs.ObjectType = ObjectFunc.GetObjectObjectList(Item.ObjectData);
                // No CopyHwCommStruct call here: the entry holds the item's own ObjectData, not a
                // copy of it.
                Cs.CopyData_Object = Item.ObjectData;
                Cs.DrawType = InsertLargeTypes.List;

                Pdata.SetTag(CopyShapeKeyName, Cs);
            }

            // Reached by both branches, but not by the early returns in the Draw branch.
            MessageBoxEx.Show(Module.GetAppResource("__SYS_0769", "모양이 복사 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Overwrites RealData's Background, OutLine and Char entries in place with CopyData's
        /// entries at the same index, stopping at whichever list is shorter. For example, with 3
        /// backgrounds in RealData and 2 in CopyData, indices 0 and 1 are replaced and index 2
        /// keeps its old value. With 2 in RealData and 3 in CopyData, CopyData's third entry is
        /// ignored. RealData's lists keep their length, unlike in ShapeCopyCoreShape, which assigns
        /// whole lists.
        /// </summary>
        void ObjectCopyCoreShape(GraphicsLayer RealData, GraphicsLayer CopyData)
        {
            //그림 배경색 복사.
            for (int i = 0; i < RealData.Background.Count; i++)
            {
                //복사 데이터 개수까지만 복사.
                if (CopyData.Background.Count == i)
                {
                    // Stops once CopyData runs out of entries; the loop bound already stops at
                    // RealData's count, so neither list is indexed past its end.
                    break;
                }

                // Replaces the element, not the list, so RealData keeps its own list object.
                RealData.Background[i] = CopyData.Background[i];
            }

            //외곽선 복사.
            for (int i = 0; i < RealData.OutLine.Count; i++)
            {

                //복사 데이터 개수까지만 복사.
                if (CopyData.OutLine.Count == i)
                {
                    // Same shorter-list rule as the background loop.
                    break;
                }

                RealData.OutLine[i] = CopyData.OutLine[i];
            }

            //글자 표시.
            for (int i = 0; i < RealData.Char.Count; i++)
            {

                //복사 데이터 개수까지만 복사.
                if (CopyData.Char.Count == i)
                {
                    break;
                }

                // Same shorter-list rule for the text entries.
                RealData.Char[i] = CopyData.Char[i];
            }

            //Effect 클래스 개별 설정.
            RealData.FigureEffects = CopyData.FigureEffects;
        }

        //붙이기 시 정보 넣어줌.
        void ShapeCopyCoreShape(GraphicsLayer RealData, ShapeCopyClass PasteData, ShapeEx Item)
        {
            GraphicsLayer NewData = new GraphicsLayer();
            // Works on the CopyHwCommStruct result of the stored layer. Every member assigned
            // below comes from NewData, and this method never writes to the layer held in the
            // project tag.
            NewData = iasm.Convert.CopyHwCommStruct<GraphicsLayer>(PasteData.CopyData_Shape);

            //크기 변화 할당.
            if (PasteData.ObjectType == ObjectList.DrawLine && Item.GetType() == typeof(DrawLineEx))
            {
                // Point geometry is taken only when the stored kind is DrawLine and the target's
                // runtime type is exactly DrawLineEx. The GetType comparison means derived types
                // do not match, and all other shapes keep their own geometry.
                RealData.PointShape = NewData.PointShape;
            }
            else if (PasteData.ObjectType == ObjectList.DrawMultiLine && Item.GetType() == typeof(DrawMultiLineEx))
            {
                // Same exact-type rule for multi-lines: the stored kind must be DrawMultiLine and
                // the target exactly DrawMultiLineEx.
                RealData.PointShape = NewData.PointShape;
            }

            //선 굵기에 따른 기능.
            if ((PasteData.ObjectType != ObjectList.RulerEllipse ||
               !(PasteData.ObjectType == ObjectList.RulerArcHalf)))
            {
                // The target's line settings are replaced by the stored layer's.
                RealData.FigureLine = NewData.FigureLine;
            }

            //그림색 할당.
            if (!(PasteData.ObjectType == ObjectList.DrawRectangle))
            {
                // Background is skipped when the copied shape was a DrawRectangle, so pasting a
                // rectangle's style leaves the target's background as it was. Otherwise the whole
                // list is assigned, so the target's background count becomes the stored one's.
                RealData.Background = NewData.Background;
            }

            //안테두리 할당.
            if (!(PasteData.ObjectType == ObjectList.DrawLine &&
                PasteData.ObjectType == ObjectList.DrawMultiLine &&
                PasteData.ObjectType == ObjectList.DrawText &&
                PasteData.ObjectType == ObjectList.DrawRoundRectangle &&
                PasteData.ObjectType == ObjectList.DrawPicture &&
                PasteData.ObjectType == ObjectList.RulerEllipse &&
                PasteData.ObjectType == ObjectList.RulerArcHalf) ||
                !(PasteData.ObjectType == ObjectList.DrawArc))
            {
                //면 색은 데이터에 면색이 있는 경우만.
                if (NewData.FigureFill != null)
                {
                    // Fill is taken only when the stored layer has at least one fill entry. A null
                    // or empty FigureFill leaves the target's fill untouched instead of clearing
                    // it.
                    if (NewData.FigureFill.Count > 0)
                    {
                        RealData.FigureFill = NewData.FigureFill;
                    }
                }
            }

            //TEXT TEXT 자체 모양.
            RealData.Char = NewData.Char;

            //외곽선 할당.
            if (!(PasteData.ObjectType == ObjectList.DrawRectangle))
            {
                // Same DrawRectangle exception as the background above.
                RealData.OutLine = NewData.OutLine;
            }

            //Effect 클래스 할당.
            RealData.FigureEffects = NewData.FigureEffects;
        }

        //붙이기 시 정보 넣어줌.
        void ShapeCopyCoreShapeRuller(RulerSetting RealData, ShapeCopyClass PasteData, ShapeEx Item)
        {
            RulerSetting NewData = new RulerSetting();
            // Reads from a copy of the stored ruler settings. Unlike ShapeCopyCoreShape, the
            // branch is chosen by the target item's own kind, read from its ObjectData, not by the
            // kind stored at copy time. A target that is not one of the three ruler kinds gets
            // nothing.
            NewData = iasm.Convert.CopyHwCommStruct<RulerSetting>(PasteData.CopyData_ShapeRuller);

            ObjectList OjType = ObjectFunc.GetObjectObjectList(Item.ObjectData);

            if (OjType == ObjectList.RulerArcHalf)
            {
                // Half ruler: the only branch that takes LineDirection. RulerKinds is set to the
                // 180 variant from the target's kind rather than copied, so a style taken from
                // another ruler kind does not change the target's kind.
                RealData.LargeNum = NewData.LargeNum;
                RealData.SmallNum = NewData.SmallNum;
                RealData.LengthRate = NewData.LengthRate;
                RealData.isMiddleLine = NewData.isMiddleLine;
                RealData.LineColor = NewData.LineColor;
                RealData.LineThickness = NewData.LineThickness;
                RealData.LineDirection = NewData.LineDirection;
                RealData.RulerKinds = RulerType.RulerType180;
            }
            else if (OjType == ObjectList.RulerEllipse)
            {
                // Full ellipse: the same fields as the half ruler except LineDirection, with the
                // 360 kind.
                RealData.LargeNum = NewData.LargeNum;
                RealData.SmallNum = NewData.SmallNum;
                RealData.LengthRate = NewData.LengthRate;
                RealData.isMiddleLine = NewData.isMiddleLine;
                RealData.LineColor = NewData.LineColor;
                RealData.LineThickness = NewData.LineThickness;
                RealData.RulerKinds = RulerType.RulerType360;
            }
            else if (OjType == ObjectList.RulerSquare)
            {
                // Square: the only branch that takes SpaceRate.
                RealData.LargeNum = NewData.LargeNum;
                RealData.SmallNum = NewData.SmallNum;
                RealData.SpaceRate = NewData.SpaceRate;
                RealData.LengthRate = NewData.LengthRate;
                RealData.isMiddleLine = NewData.isMiddleLine;
                RealData.LineColor = NewData.LineColor;
                RealData.LineThickness = NewData.LineThickness;
                RealData.RulerKinds = RulerType.RulerSquare;
            }
        }

        /// <summary>
        /// Returns true for the eleven kinds listed below and false for every other ObjectList
        /// value, including the drawing primitives and rulers.
        /// </summary>
        bool isCheckedPasteShape(ObjectList CurrentObjectType)
        {
            bool isSuccess = false;

            switch (CurrentObjectType)
            {
                case ObjectList.GraphicBitWindows:
                case ObjectList.GraphicWordWindows:
                case ObjectList.GraphicOptionList:
                case ObjectList.GraphicFileManager:
                case ObjectList.GraphicFileList:
                case ObjectList.GraphicMultimedia:
                case ObjectList.GraphicLogAlarm:
                case ObjectList.GraphicAlarmExplorer:
                case ObjectList.GraphicSystemLoggingTable:
                case ObjectList.GraphicPointMove:
                case ObjectList.GraphicLogTable:
                    isSuccess = true;
                    break;

                default:
                    break;
            }

            return isSuccess;
        }

        bool isCheckShapeEquals(ProjectData Pdata, ObjectList CurrentObjectType)
        {
            // The as-cast yields null both when no copy has been stored and when the tag holds
            // something other than a ShapeCopyClass; both count as no match.
            var Cs = Pdata.GetTag(CopyShapeKeyName) as ShapeCopyClass;

            if (Cs == null) return false;

            //객체가 같은 객체인 경우여부.
            if (Cs.ObjectType == CurrentObjectType)
            {
                // Exact kind equality only: a stored DrawLine entry does not match a DrawMultiLine
                // target, for example.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stores a copy of Item.ObjectData on DrawPanel, made with CopyHwCommStruct for the
        /// concrete class that ObjList names. The key is "BeforeData" when isBefore is true and
        /// "UpdateData" otherwise, so a before and after pair can be taken around one edit. ObjList
        /// must match the runtime type of ObjectData, since each case casts to its class and a
        /// mismatch throws InvalidCastException.
        /// </summary>
        void DataUndoListCopy(ShapeEx Item, MainDraw DrawPanel, ObjectList ObjList, bool isBefore)
        {
            string KeyName = "";

            //이전 값여부에 따라 Key를 설정.
            if (isBefore) KeyName = "BeforeData";
            else KeyName = "UpdateData";

            // Every case follows the same cast, copy and tag steps. A kind with no case falls out
            // of the switch with no tag written, so a new shape kind needs its own case here or it
            // gets no snapshot.
            switch (ObjList)
            {
                case ObjectList.DrawLine: //Line
                    DrawLine FiLine = new DrawLine();
                    FiLine = iasm.Convert.CopyHwCommStruct<DrawLine>((DrawLine)Item.ObjectData);
                    DrawPanel.SetTag(KeyName, FiLine);
                    break;
                case ObjectList.DrawRectangle: //Square
                    DrawRectangle FiSquare = new DrawRectangle();
                    FiSquare = iasm.Convert.CopyHwCommStruct<DrawRectangle>((DrawRectangle)Item.ObjectData);
                    DrawPanel.SetTag(KeyName, FiSquare);
                    break;
                case ObjectList.DrawRoundRectangle: //RoundSquare
                    DrawRoundRectangle FiRoundSquare = new DrawRoundRectangle();
                    FiRoundSquare = iasm.Convert.CopyHwCommStruct<DrawRoundRectangle>((DrawRoundRectangle)Item.ObjectData);
                    DrawPanel.SetTag(KeyName, FiRoundSquare);
                    break;
                case ObjectList.DrawCircle: //Oval
                    DrawCircle FiCircle = new DrawCircle();
                    FiCircle = iasm.Convert.CopyHwCommStruct<DrawCircle>((DrawCircle)Item.ObjectData);
                    DrawPanel.SetTag(KeyName, FiCircle);
                    break;
                // DrawPicture maps to the DrawImage class, not a class named after the enum value.
                case ObjectList.DrawPicture: //Image
                    DrawImage FiImage = new DrawImage();

                    FiImage = iasm.Convert.CopyHwCommStruct<DrawImage>((DrawImage)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiImage);
                    break;
                case ObjectList.DrawText: //Text
                    DrawText FiText = new DrawText();

                    FiText = iasm.Convert.CopyHwCommStruct<DrawText>((DrawText)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiText);
                    break;
                case ObjectList.DrawPolygon: //Polygon
                    DrawPolygon FiPolygon = new DrawPolygon();

                    FiPolygon = iasm.Convert.CopyHwCommStruct<DrawPolygon>((DrawPolygon)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiPolygon);
                    break;
                case ObjectList.DrawMultiLine: //MultiLine
                    DrawMultiLine FiMultiLine = new DrawMultiLine();

                    FiMultiLine = iasm.Convert.CopyHwCommStruct<DrawMultiLine>((DrawMultiLine)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiMultiLine);
                    break;
                case ObjectList.DrawArc: //Arc
                    DrawArc FiArc = new DrawArc();

                    FiArc = iasm.Convert.CopyHwCommStruct<DrawArc>((DrawArc)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiArc);
                    break;
                case ObjectList.DrawChord: //Chord
                    DrawChord FiChord = new DrawChord();

                    FiChord = iasm.Convert.CopyHwCommStruct<DrawChord>((DrawChord)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiChord);
                    break;
                case ObjectList.DrawFan: //Fan
                    DrawFan FiFan = new DrawFan();

                    FiFan = iasm.Convert.CopyHwCommStruct<DrawFan>((DrawFan)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiFan);
                    break;
                // Ruler kinds map to classes whose names differ from the enum: RulerSquare to
                // DrawRectRuler, RulerEllipse to DrawEllipseRuler, and RulerArcHalf to
                // DrawEllipseHalfRuler.
                case ObjectList.RulerSquare: //Ruler Square
                    DrawRectRuler FiRectRu = new DrawRectRuler();

                    FiRectRu = iasm.Convert.CopyHwCommStruct<DrawRectRuler>((DrawRectRuler)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiRectRu);
                    break;
                case ObjectList.RulerEllipse: //Ruler Ellipse
                    DrawEllipseRuler FiOvalRu = new DrawEllipseRuler();

                    FiOvalRu = iasm.Convert.CopyHwCommStruct<DrawEllipseRuler>((DrawEllipseRuler)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiOvalRu);
                    break;
                case ObjectList.RulerArcHalf: //Ruler Half Ellipse
                    DrawEllipseHalfRuler FiEHRParm = new DrawEllipseHalfRuler();

                    FiEHRParm = iasm.Convert.CopyHwCommStruct<DrawEllipseHalfRuler>((DrawEllipseHalfRuler)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiEHRParm);
                    break;
                // From here the cases cover the Graphic object kinds, each copied into its own
                // class of the same name.
                case ObjectList.GraphicBitLamp: //BitLamp
                    GraphicBitLamp FiGrBlp = new GraphicBitLamp();

                    FiGrBlp = iasm.Convert.CopyHwCommStruct<GraphicBitLamp>((GraphicBitLamp)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiGrBlp);
                    break;
                case ObjectList.GraphicNLamp: //NLamp
                    GraphicNLamp FiNLp = new GraphicNLamp();

                    FiNLp = iasm.Convert.CopyHwCommStruct<GraphicNLamp>((GraphicNLamp)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiNLp);
                    break;
                case ObjectList.GraphicWordLamp: //WordLamp
                    GraphicWordLamp FiWrLp = new GraphicWordLamp();

                    FiWrLp = iasm.Convert.CopyHwCommStruct<GraphicWordLamp>((GraphicWordLamp)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiWrLp);
                    break;
                case ObjectList.GraphicBitSwitch: //BitSw
                    GraphicBitSwitch FiBtSw = new GraphicBitSwitch();

                    FiBtSw = iasm.Convert.CopyHwCommStruct<GraphicBitSwitch>((GraphicBitSwitch)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiBtSw);
                    break;
                case ObjectList.GraphicWordSwitch: //WordSw
                    GraphicWordSwitch FiWdSw = new GraphicWordSwitch();

                    FiWdSw = iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>((GraphicWordSwitch)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiWdSw);
                    break;
                case ObjectList.GraphicScreenChangeSw: //NextPrevChange
                    GraphicScreenChangeSw FiNpChSw = new GraphicScreenChangeSw();

                    FiNpChSw = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>((GraphicScreenChangeSw)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiNpChSw);
                    break;
                case ObjectList.GraphicSpecial: //Sw Special
                    GraphicSpecial FiSpSw = new GraphicSpecial();

                    FiSpSw = iasm.Convert.CopyHwCommStruct<GraphicSpecial>((GraphicSpecial)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiSpSw);
                    break;
                case ObjectList.GraphicMultiSwitch: //Sw Multi
                    GraphicMultiSwitch FiMltSw = new GraphicMultiSwitch();

                    FiMltSw = iasm.Convert.CopyHwCommStruct<GraphicMultiSwitch>((GraphicMultiSwitch)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiMltSw);
                    break;
                case ObjectList.GraphicNumberInput: //Number Input
                    GraphicNumberInput FiNmInput = new GraphicNumberInput();

                    FiNmInput = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>((GraphicNumberInput)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiNmInput);
                    break;
                case ObjectList.GraphicNumberDisplay: //Number display
                    GraphicNumberDisplay FiNmDisplay = new GraphicNumberDisplay();

                    FiNmDisplay = iasm.Convert.CopyHwCommStruct<GraphicNumberDisplay>((GraphicNumberDisplay)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiNmDisplay);
                    break;
                case ObjectList.GraphicASCIIInput: //ASCII Input
                    GraphicASCIIInput FiAsInput = new GraphicASCIIInput();

                    FiAsInput = iasm.Convert.CopyHwCommStruct<GraphicASCIIInput>((GraphicASCIIInput)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiAsInput);
                    break;
                case ObjectList.GraphicASCIIDisplay: //ASCII Display
                    GraphicASCIIDisplay FiAsDisplay = new GraphicASCIIDisplay();

                    FiAsDisplay = iasm.Convert.CopyHwCommStruct<GraphicASCIIDisplay>((GraphicASCIIDisplay)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiAsDisplay);
                    break;
                // The alarm explorer and alarm logging kinds are also in isCheckedPasteShape's
                // list, but their snapshot is taken here the same way as for any other kind.
                case ObjectList.GraphicAlarmExplorer: //Alaarm Display
                    GraphicAlarmExplorer FiAlemDpy = new GraphicAlarmExplorer();

                    FiAlemDpy = iasm.Convert.CopyHwCommStruct<GraphicAlarmExplorer>((GraphicAlarmExplorer)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiAlemDpy);
                    break;
                case ObjectList.GraphicLogAlarm: //Alaarm logging
                    GraphicLogAlarm FiAlemLog = new GraphicLogAlarm();

                    FiAlemLog = iasm.Convert.CopyHwCommStruct<GraphicLogAlarm>((GraphicLogAlarm)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiAlemLog);
                    break;
                case ObjectList.GraphicRecipeListEdit: //Recipe List Editor
                    GraphicRecipeListEdit FiRpEdt = new GraphicRecipeListEdit();

                    FiRpEdt = iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>((GraphicRecipeListEdit)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiRpEdt);
                    break;
                // Window-setting kinds, also listed in isCheckedPasteShape, copied the same way.
                case ObjectList.GraphicBitWindows: //Win BitSetting
                    GraphicBitWindows FiBtWin = new GraphicBitWindows();

                    FiBtWin = iasm.Convert.CopyHwCommStruct<GraphicBitWindows>((GraphicBitWindows)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiBtWin);
                    break;
                case ObjectList.GraphicWordWindows: //Win WordSetting
                    GraphicWordWindows FiWdWin = new GraphicWordWindows();

                    FiWdWin = iasm.Convert.CopyHwCommStruct<GraphicWordWindows>((GraphicWordWindows)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiWdWin);
                    break;
                case ObjectList.GraphicBitMeg: //Bit Messge
                    GraphicBitMeg FiBtMeg = new GraphicBitMeg();

                    FiBtMeg = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>((GraphicBitMeg)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiBtMeg);
                    break;
                case ObjectList.GraphicWordMeg: //Word Messge
                    GraphicWordMeg FiWdMeg = new GraphicWordMeg();

                    FiWdMeg = iasm.Convert.CopyHwCommStruct<GraphicWordMeg>((GraphicWordMeg)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiWdMeg);
                    break;
                case ObjectList.GraphicPanelRect: //Panel Rect Moving
                    GraphicPanelRect FiPlRt = new GraphicPanelRect();

                    FiPlRt = iasm.Convert.CopyHwCommStruct<GraphicPanelRect>((GraphicPanelRect)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiPlRt);
                    break;
                case ObjectList.GraphicPie: //Panel Pie
                    GraphicPie FiPie = new GraphicPie();

                    FiPie = iasm.Convert.CopyHwCommStruct<GraphicPie>((GraphicPie)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiPie);
                    break;
                case ObjectList.GraphicStatisticsGraph: //Bar graph
                    GraphicStatisticsGraph FiStGp = new GraphicStatisticsGraph();

                    FiStGp = iasm.Convert.CopyHwCommStruct<GraphicStatisticsGraph>((GraphicStatisticsGraph)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiStGp);
                    break;
                case ObjectList.GraphicRealTrend: //Real Tred
                    GraphicRealTrend FiReTrd = new GraphicRealTrend();

                    FiReTrd = iasm.Convert.CopyHwCommStruct<GraphicRealTrend>((GraphicRealTrend)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiReTrd);
                    break;
                case ObjectList.GraphicLoggingTrend: // Logging Trend
                    GraphicLoggingTrend FiLogTrd = new GraphicLoggingTrend();

                    FiLogTrd = iasm.Convert.CopyHwCommStruct<GraphicLoggingTrend>((GraphicLoggingTrend)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiLogTrd);
                    break;
                case ObjectList.GraphicRealDistribution: // Real Distribution
                    GraphicRealDistribution FiRlDist = new GraphicRealDistribution();

                    FiRlDist = iasm.Convert.CopyHwCommStruct<GraphicRealDistribution>((GraphicRealDistribution)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiRlDist);
                    break;
                case ObjectList.GraphicPanelCircle: // Circle Graph
                    GraphicPanelCircle FiCgph = new GraphicPanelCircle();

                    FiCgph = iasm.Convert.CopyHwCommStruct<GraphicPanelCircle>((GraphicPanelCircle)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiCgph);
                    break;
                case ObjectList.GraphicLoggingDistribution: // Logging Distribution
                    GraphicLoggingDistribution FiLgDist = new GraphicLoggingDistribution();

                    FiLgDist = iasm.Convert.CopyHwCommStruct<GraphicLoggingDistribution>((GraphicLoggingDistribution)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiLgDist);
                    break;
                case ObjectList.GraphicDigitalClock: // Digital Clock
                    GraphicDigitalClock FiDgtClk = new GraphicDigitalClock();

                    FiDgtClk = iasm.Convert.CopyHwCommStruct<GraphicDigitalClock>((GraphicDigitalClock)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiDgtClk);
                    break;
                case ObjectList.GraphicTableList: //Table List
                    GraphicTableList FiTblLst = new GraphicTableList();

                    FiTblLst = iasm.Convert.CopyHwCommStruct<GraphicTableList>((GraphicTableList)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiTblLst);
                    break;
                case ObjectList.GraphicTableListEditor: //Table List Editor
                    GraphicTableListEditor FiTblLstEd = new GraphicTableListEditor();

                    FiTblLstEd = iasm.Convert.CopyHwCommStruct<GraphicTableListEditor>((GraphicTableListEditor)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiTblLstEd);
                    break;
                // File manager, file list, option list, multimedia and log table kinds follow; all
                // of them are among isCheckedPasteShape's eleven.
                case ObjectList.GraphicFileManager: // File Manager
                    GraphicFileManager FiFileMg = new GraphicFileManager();

                    FiFileMg = iasm.Convert.CopyHwCommStruct<GraphicFileManager>((GraphicFileManager)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiFileMg);
                    break;
                case ObjectList.GraphicFileList: // File List
                    GraphicFileList FiFileLt = new GraphicFileList();

                    FiFileLt = iasm.Convert.CopyHwCommStruct<GraphicFileList>((GraphicFileList)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiFileLt);
                    break;
                case ObjectList.GraphicOptionList: // Option List
                    GraphicOptionList FiOptLt = new GraphicOptionList();

                    FiOptLt = iasm.Convert.CopyHwCommStruct<GraphicOptionList>((GraphicOptionList)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiOptLt);
                    break;
                case ObjectList.GraphicMultimedia: // Video
                    GraphicMultimedia FiVdLt = new GraphicMultimedia();

                    FiVdLt = iasm.Convert.CopyHwCommStruct<GraphicMultimedia>((GraphicMultimedia)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiVdLt);
                    break;
                case ObjectList.GraphicLogTable: // Log Table
                    GraphicLogTable FiLgLt = new GraphicLogTable();

                    FiLgLt = iasm.Convert.CopyHwCommStruct<GraphicLogTable>((GraphicLogTable)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiLgLt);
                    break;
                case ObjectList.GraphicSystemLoggingTable:
                    GraphicSystemLoggingTable FiSysLgLt = new GraphicSystemLoggingTable();

                    FiSysLgLt = iasm.Convert.CopyHwCommStruct<GraphicSystemLoggingTable>((GraphicSystemLoggingTable)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiSysLgLt);
                    break;
                // Last case; any ObjList value not matched above leaves the switch without setting
                // either key.
                case ObjectList.GraphicPointMove:
                    GraphicPointMove FiPnMv = new GraphicPointMove();

                    FiPnMv = iasm.Convert.CopyHwCommStruct<GraphicPointMove>((GraphicPointMove)Item.ObjectData);

                    DrawPanel.SetTag(KeyName, FiPnMv);
                    break;
            }

        }
        #endregion



    }
}
