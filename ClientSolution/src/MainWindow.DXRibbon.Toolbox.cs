/*
 * Copies and pastes drawing items and whole screens through the system clipboard, including the
 * bitmap and part-library files that the pasted objects refer to. Pasted items are offset, given
 * fresh screen object numbers, and handed to the drawing panel. CopyScreen stores a screen, its
 * image keys and the source project's hash code and paths on the clipboard. PasteScreen reads that
 * back and, when the hash code shows another project, adapts the screen to the target project. For
 * a foreign paste, CoreImageCopyData and CoreDataCopy_PartLib bring each referenced part file into
 * the target project and renumber its key, recursing into parts nested inside parts.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Ribbon;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using MahApps.Metro.Controls;
using sydetro;
using sydetro.Base;
using sydetro.Type;
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Editors;
using ClientSolution;
using Microsoft.Win32;
using Microsoft.CSharp;
using System.Xaml;
using System.Diagnostics;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Pastes clipboard shapes onto a screen, shifting every point by Margin, and returns
        /// nothing. Control groups are rebuilt as a new group with their own group number, and
        /// other shapes are pasted one by one. If the screen's object limit is hit on a plain
        /// shape, the method returns at once. In that case the EventDrawItemAdd call and the
        /// selection step are skipped for shapes already pasted in this call.
        /// </summary>
        public void ContorlKey_Paste(ProjectData Pdata, ScreenData Screen, int DrawKey, MainDraw Drawpannel, List<ShapeEx> PasteAdditem, Point Margin)
        {
            // Collects every shape produced by this paste, so it can be raised in one
            // EventDrawItemAdd call and selected together at the end.
            List<ShapeEx> t = new List<ShapeEx>();
            // Loops over a separate list, so changes to PasteAdditem while pasting do not affect
            // which items are visited.
            List<ShapeEx> CopyData = new List<ShapeEx>();
            for (int i = 0; i < PasteAdditem.Count; i++)
            {
                CopyData.Add(PasteAdditem[i]);
            }
            // Runs before anything is added, so the later SelectedItemFunc call works on the
            // pasted shapes only.
            Drawpannel.SelectAllNone(true);
            foreach (ShapeEx item in CopyData)
            {
                if (item == null) { continue; }
                // A group's children are pasted as members of a new group and then loaded back as
                // one shape through GroupLoad.
                if (item.ItemType == GroupTypes.ControlGroup)
                {
                    GroupItemList g = new GroupItemList();
                    g.GroupNumber = ObjectFunc.CreateScreenGroupNo(Screen);
                    bool isMax = false;
                    List<int> Keys = new List<int>();
                    // 미리 키들을 잡아 놔야함.
                    for (int i = 0; i < item.Children.Count; i++)
                    {
                        // Passing the keys reserved so far keeps each child's number distinct,
                        // because none of the children is on the screen yet. Keys[i] lines up with
                        // child i, so a null child still uses up a key.
                        int k = ObjectFunc.CreateScreenObjectNo(Screen, Keys);
                        Keys.Add(k);
                    }
                    for (int i = 0; i < item.Children.Count; i++)
                    {
                        ShapeEx ss = item.Children[i] as ShapeEx;
                        if (ss == null) { continue; }
                        // A true result means the screen cannot take more objects. The whole group
                        // is then dropped, and the loop goes on to the next clipboard item.
                        if (ObjectFunc.CheckFullObjectData(Pdata, Screen, ss.ObjectData, false) == false)
                        {
                            DrawKey = Keys[i];
                            GraphicsLayer GL = ObjectFunc.GetGraphicsLayerItem(ss.ObjectData);
                            HwCommList<Point> Sg = PointFunc.PointTrans(GL.Point);
                            for (int si = 0; si < Sg.Count; si++)
                            {
                                // Each point is shifted by Margin. For example, (10, 20) with
                                // Margin (5, 5) becomes (15, 25).
                                Sg[si] = new Point(Sg[si].X + Margin.X, Sg[si].Y + Margin.Y);
                            }
                            // Children carry the new group number, unlike standalone shapes, which
                            // pass 0.
                            g.items.Add(DrawItemCopy(Drawpannel, Screen, ss, DrawKey, false, g.GroupNumber, false, CopyPointType.Original, Sg));
                        }
                        else
                        {
                            isMax = true;
                            break;
                        }
                    }
                    if (isMax)
                    {
                        // Shows a message and loads nothing for this group. Children already
                        // copied into g.items are not passed to GroupLoad.
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0765", "그룹화 된 항목 중에 최대 추가 개수가 초과 되었습니다."), MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }
                    else
                    {
                        // A group whose children were all null produces no shape.
                        if (g.items.Count != 0)
                        {
                            t.Add(Drawpannel.GroupLoad(g.items, g.GroupNumber, true));
                        }
                    }
                }
                else
                {
                    if (item.ObjectData == null) { continue; }
                    ShapeEx s = item;
                    // The true argument here differs from the false used for group children. For a
                    // standalone shape, a full screen ends the whole paste rather than skipping
                    // one item.
                    if (ObjectFunc.CheckFullObjectData(Pdata, Screen, s.ObjectData,true) == false)
                    {
                        // For these object types, the reference key list on the clipboard shape's
                        // own data is emptied before copying, so the pasted object starts with no
                        // references.
                        if (s.ObjectData.GetType() == typeof(GraphicAlarmExplorer))
                        {
                            ((GraphicAlarmExplorer)s.ObjectData).ReferenceKeys.Clear();
                        }
                        else if (s.ObjectData.GetType() == typeof(GraphicLogAlarm))
                        {
                            ((GraphicLogAlarm)s.ObjectData).ReferenceKeys.Clear();
                        }
                        else if (s.ObjectData.GetType() == typeof(GraphicLoggingTrend))
                        {
                            ((GraphicLoggingTrend)s.ObjectData).ReferenceKeys.Clear();
                        }
                        else if (s.ObjectData.GetType() == typeof(GraphicLogTable))
                        {
                            ((GraphicLogTable)s.ObjectData).ReferenceKeys.Clear();
                        }
                        else if (s.ObjectData.GetType() == typeof(GraphicSystemLoggingTable))
                        {
                            ((GraphicSystemLoggingTable)s.ObjectData).ReferenceKeys.Clear();
                        }
                        else if (s.ObjectData.GetType() == typeof(GraphicRecipeListEdit))
                        {
                            ((GraphicRecipeListEdit)s.ObjectData).ReferenceKeys.Clear();
                        }
                        // Unlike group children, a standalone shape takes a fresh object number
                        // one at a time.
                        DrawKey = ObjectFunc.CreateScreenObjectNo(Screen);
                        GraphicsLayer GL = ObjectFunc.GetGraphicsLayerItem(s.ObjectData);
                        HwCommList<Point> Sg = PointFunc.PointTrans(GL.Point);
                        for (int si = 0; si < Sg.Count; si++)
                        {
                            Sg[si] = new Point(Sg[si].X + Margin.X, Sg[si].Y + Margin.Y);
                        }
                        t.Add(DrawItemCopy(Drawpannel, Screen, s, DrawKey, true, 0, false, CopyPointType.Original, Sg));
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // Raised even when t is empty.
            if (Drawpannel.EventDrawItemAdd != null)
            {
                Drawpannel.EventDrawItemAdd(t);
            }
            // Selection and the screen refresh happen only if at least one shape was pasted.
            if (t.Count != 0)
            {
                Drawpannel.SelectedItemFunc(t, true, true);
                RefreshScreentemp(Screen);
            }
        }
        /// <summary>
        /// Cut is a copy to the clipboard followed by removing the screen from the tree. The copy
        /// must come first while the screen data is still available.
        /// </summary>
        private void CutScreen(ProjectData Pdata,ScreenData SData)
        {
            CopyScreen(Pdata, SData);
            RemoveScreenTree(Pdata, SData,false);
        }
        /// <summary>
        /// Puts a screen on the clipboard together with everything needed to rebuild its images in
        /// another project. That covers the source project's hash code and paths, and a MediaInfo
        /// for each image key used by its objects, its background fill and the parts it places.
        /// </summary>
        private void CopyScreen(ProjectData project, ScreenData screen)
        {
            ScreenData cData = new ScreenData();
            // The clipboard gets the result of CopyHwCommStruct, not the screen argument itself.
            cData = sydetro.iasm.Convert.CopyHwCommStruct<ScreenData>(screen);
            var s = new ClipShapeExItems();
            // PasteScreen compares this hash with the target project's hash to tell a same-project
            // paste from a cross-project one.
            s.ProjectHashCode = project.GetHashCode();
          
            // Image keys are gathered for all five fill modes, from every object on the screen.
            List<LibiraryKeyInfo> ColorKeys = ObjectFunc.GetObjectImageNumbers(cData.AllObjects,
              new List<FillMode>() { FillMode.ClipOne, FillMode.ClipMulti, FillMode.Normal, FillMode.Part, FillMode.Color });

            // The screen's background fill is checked as well, and its keys are merged in without
            // duplicates.
            List<LibiraryKeyInfo> FillKeys = ObjectFunc.GetObjectImageNumbers(new List<FillSetting>() { cData.Fill },
                new List<FillMode>() { FillMode.ClipOne, FillMode.ClipMulti, FillMode.Normal, FillMode.Part, FillMode.Color });
            if (FillKeys.Count != 0)
            {
                for (int i = 0; i < FillKeys.Count; i++)
                {
                    if (ColorKeys.Contains(FillKeys[i]) == false)
                    {
                        ColorKeys.Add(FillKeys[i]);
                    }
                }
            }
            // Part keys need their contents scanned, because a part's own objects can use further
            // images. PartModes is fixed here, so part keys found inside parts are added to
            // ColorKeys but not scanned themselves.
            var PartModes = ColorKeys.FindAll(CheckData => CheckData.ImageFillMode == FillMode.Part);
            if (PartModes != null)
            {
                if (PartModes.Count != 0)
                {
                    for (int i = 0; i < PartModes.Count; i++)
                    {
                        // The project keeps each part's drawn shapes under the tag "PARTDATA" plus
                        // the key. CoreDataCopy_PartLib sets this tag when it imports a part.
                        var sg = project.GetTag("PARTDATA" + PartModes[i].Key.ToString()) as List<ShapeEx>;
                        foreach (ShapeEx item in sg)
                        {
                            if (item.ObjectData == null) { continue; }
                             List<LibiraryKeyInfo> PartColorKeys = ObjectFunc.GetObjectImageNumbers(
                               new List<GraphicsCommStruct>() { item.ObjectData },
                               new List<FillMode>() { FillMode.ClipOne, FillMode.ClipMulti, FillMode.Normal, FillMode.Part, FillMode.Color });
                            if(PartColorKeys.Count != 0)
                            {
                                foreach (var PartColor in PartColorKeys)
                                {
                                    if (ColorKeys.Contains(PartColor) == false)
                                    {
                                        ColorKeys.Add(PartColor);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            s.PPath = ProjectDataFuncEx.GetProjectPath(project);
            s.ScData = cData;
          
            // Keys with no matching bitmap in the project are left out of MediaInfos. On paste
            // such keys find no MediaInfo and are not remapped.
            foreach (LibiraryKeyInfo item in ColorKeys)
            {
                BitmapData i = ProjectDataFuncEx.GetBitmapData(project.AllBitmap, item.Key, item.ImageFillMode);
                if (i != null)
                s.MediaInfos.Add(new MediaInfo() { FileInfo = i, Colorinfo = item });
            }
          
            // Stored under CopyScreenDataName, which is kept apart from the object-copy format
            // CopyDataName.
            Clipboard.SetData(CopyScreenDataName, s);

        }
        /// <summary>
        /// Pastes the clipboard screen as a new screen of the given type. It rejects a different
        /// screen type or a full screen list. When the source project differs, it drops unsupported
        /// or over-limit library objects, translates the settings, imports images and remaps
        /// addresses. It also adapts the screen to the target resolution before opening it.
        /// </summary>
        private void PasteScreen(ProjectData project, ScreenType screentype)
        {
            ClipShapeExItems PasteAdditem = ClipBoardGETScreenData();
            if (PasteAdditem == null) { return; }
            int HashCode = project.GetHashCode();
            // Only a screen of the same type can be pasted. For example, a window screen cannot be
            // pasted as a base screen.
            if (PasteAdditem.ScData.Type != screentype)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0766", "다른 종류의 화면은 붙혀 넣을 수 없습니다."), MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }
            if (ScreenFunc.ScreenCounterMaxCheck(project, screentype))
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0767", "화면 최대 추가 개수를 초과 했습니다."), MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }
            if (PasteAdditem.ScData.Type == ScreenType.OverlabScreen)
            {
                // A pasted overlap screen is never kept as the master.
                if (PasteAdditem.ScData.isMasterOverlabScreen)
                {
                    PasteAdditem.ScData.isMasterOverlabScreen = false;
                }
            }
            // These cross-project steps run only when the clipboard came from a project with a
            // different hash code.
            if (HashCode != PasteAdditem.ProjectHashCode)
            {
                ObjectFunc.ObjectLibarayNotSupportRemove(project, PasteAdditem.ScData);
            }
            if (HashCode != PasteAdditem.ProjectHashCode)
            {
                ObjectFunc.ObjectLibarayMaxCounterRemove(project, PasteAdditem.ScData);
            }
            RefProjectList p = RefProjectList.BaseScreen;
            ReferenceScreen r = null;
            // Picks the settings list and the target resolution for this screen type. Any other
            // type leaves r null, so the resolution step below is skipped.
            switch (screentype)
            {
                case ScreenType.BaseScreen:
                    p = RefProjectList.BaseScreen;
                    r = project.TargetMachine.ReferenceComm.BaseScreenInfo;
                    break;
                case ScreenType.WindowsScreen:
                    p = RefProjectList.WindowsScreen;
                    r = project.TargetMachine.ReferenceComm.WindowsScreenInfo;
                    break;
                case ScreenType.OverlabScreen:
                    p = RefProjectList.OverlapScreen;
                    r = project.TargetMachine.ReferenceComm.OverlabScreenInfo;
                    break;
                case ScreenType.KeyGuideScreen:
                    p = RefProjectList.KeyGuideScreen;
                    r = project.TargetMachine.ReferenceComm.KeyScreenInfo;
                    break;
                default:
                    break;
            }
            
            if (HashCode != PasteAdditem.ProjectHashCode)
            {
                ObjectInitFunc.Trans_ScreenData(project, ReferenceFileFunc.Get_ProjectSetting_KeyList(project.TargetMachine, p), PasteAdditem.ScData);
            }
            if (r != null)
            {
                // The points are rescaled only if the user answers Yes. Either way, the screen
                // takes on the target width and height.
                if (PasteAdditem.ScData.ScreenWidth != r.ScreenWidth || PasteAdditem.ScData.ScreenHeight != r.ScreenHeight)
                {
                    if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0768", "해상도에 맞게 오브젝트와 도형을 배치 시키겠습니까?"),
                       MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (PasteAdditem.ScData.AllObjects.Count != 0)
                        {
                            for (int i = 0; i < PasteAdditem.ScData.AllObjects.Count; i++)
                            {
                                // 오브젝트
                                GraphicsLayer NewLayer = ObjectFunc.GetGraphicsLayerItem(PasteAdditem.ScData.AllObjects[i]);
                                // Objects that return no graphics layer keep their points
                                // unchanged.
                                if (NewLayer == null)
                                {
                                    continue;
                                }
                                // The points are turned into a list, converted from the source
                                // size to the target size, and written back to the layer.
                                HwCommList<Point> s = PointFunc.PointTrans(NewLayer.Point);
                                PointFunc.ScreenSizeChangeTransPoint(new Size(PasteAdditem.ScData.ScreenWidth, PasteAdditem.ScData.ScreenHeight),
                                    new Size(r.ScreenWidth, r.ScreenHeight), ref s);
                                NewLayer.Point = PointFunc.PointTrans(s);
                            }
                        }
                    }
                    PasteAdditem.ScData.ScreenWidth = r.ScreenWidth;
                    PasteAdditem.ScData.ScreenHeight = r.ScreenHeight;
                }
            }

            // Each object's images, then the screen fill's images, are brought into this project
            // and renumbered. After that, device addresses are changed for the target project.
            if (HashCode != PasteAdditem.ProjectHashCode)
            {
                ProjectPathData PPData = ProjectDataFuncEx.GetProjectPath(project);
                for (int i = 0; i < PasteAdditem.ScData.AllObjects.Count; i++)
                {
                    GraphicsCommStruct st = PasteAdditem.ScData.AllObjects[i];
                    CoreImageCopyData(st, project, PPData, PasteAdditem.ScData, PasteAdditem);                    
                }
                CoreImageCopyData(PasteAdditem.ScData.Fill, project, PPData, PasteAdditem.ScData, PasteAdditem);
                AddressFunc.CopyAddressChange(project, PasteAdditem.ScData);
            }
            OpenScreen(project, PasteAdditem.ScData, true, screentype, true, true);
            main.BaseScreenOverlabRefresh(project, PasteAdditem.ScData);
            // For an overlap screen this is false, because it was cleared above. Other screen
            // types keep the flag as copied.
            if (PasteAdditem.ScData.isMasterOverlabScreen)
            {
                RefreshOverelabScreen(PasteAdditem.ScData);
            }
        }

        private bool ClipBoardisScreenData()
        {
           return Clipboard.ContainsData(CopyScreenDataName);
        }
        public ClipShapeExItems ClipBoardGETScreenData()
        {
            ClipShapeExItems data = null;
            if (Clipboard.ContainsData(CopyScreenDataName))
                data = Clipboard.GetData(CopyScreenDataName) as ClipShapeExItems;
            return data;
        }
        /// <summary>
        /// Any clipboard exception is swallowed, and the method returns null.
        /// </summary>
        public ClipShapeExItems ClipBoardItemGet()
        {
            ClipShapeExItems data = null;
            try
            {
                if (Clipboard.ContainsData(CopyDataName))
                    data = Clipboard.GetData(CopyDataName) as ClipShapeExItems;
            }
            catch (Exception)
            {
            }
            return data;
        }
        public ScreenType ClipBoardisScreenDataType()
        {
            // Reads the data without a ContainsData check. Missing data, or data that is not a
            // ClipShapeExItems, gives ScreenType.Unknown.
            var Data = Clipboard.GetData(CopyScreenDataName) as ClipShapeExItems;
            if (Data == null) return ScreenType.Unknown; else return Data.ScData.Type;
        }
        public bool ClipBoardisObjectData()
        {
            return Clipboard.ContainsData(CopyDataName);
        }
        public void ClipBoardClear()
        {
            Clipboard.Clear();
        }
        /// <summary>
        /// Clears the whole clipboard if either the screen data or the object data on it came from
        /// the project with this hash code. Clipboard content from other projects is kept.
        /// </summary>
        public void ClipBoardProjectCloseCheckClear(int CurHashCode)
        {
            bool isClear = false;
            if (ClipBoardisScreenData())
            {
                ClipShapeExItems ItemData = ClipBoardGETScreenData();
                if (ItemData != null)
                {
                    if (ItemData.ProjectHashCode == CurHashCode)
                    {
                        isClear = true;
                    }
                }
            }
            if (ClipBoardisObjectData())
            {
                ClipShapeExItems ItemData = ClipBoardItemGet();
                if (ItemData != null)
                {
                    if (ItemData.ProjectHashCode == CurHashCode)
                    {
                        isClear = true;
                    }
                }
            }
            if (isClear)
            {
                ClipBoardClear();
            }
        }
        /// <summary>
        /// Imports the images used by one object. For every image key found in it, it looks for the
        /// MediaInfo with the same key and fill mode. Part keys go to CoreDataCopy_PartLib, and the
        /// rest go to CoreDataCopy_OtherLib. Both receive the object wrapped in DataCopyLib so they
        /// can rewrite its key. Keys with no MediaInfo are left as they are.
        /// </summary>
        private void CoreImageCopyData(GraphicsCommStruct CopyData, ProjectData Pdata, ProjectPathData PPData, ScreenData Screen, ClipShapeExItems PasteAdditem)
        {

            List<GraphicsCommStruct> CheckData = new List<GraphicsCommStruct>() { CopyData };
            List<FillMode> CheckFillMode = new List<FillMode>() { FillMode.Normal, FillMode.ClipOne, FillMode.ClipMulti, FillMode.Color, FillMode.Part };
            List<LibiraryKeyInfo> ColorChangeKeys = ObjectFunc.GetObjectImageNumbers(CheckData, CheckFillMode);

            if (PasteAdditem.MediaInfos.Count != 0)
            {
                if (PasteAdditem.MediaInfos.Count != 0)
                {
                    foreach (LibiraryKeyInfo CheckImagekey in ColorChangeKeys) // 파트 라이브러리 하나씩 체크.
                    {
                        // The match needs the key and the fill mode to agree, because the same
                        // number can appear under different fill modes.
                        MediaInfo Minfo = PasteAdditem.MediaInfos.Find(CheckInfo => CheckInfo.FileInfo.ImageKey == CheckImagekey.Key && CheckInfo.FileInfo.ImageType == CheckImagekey.ImageFillMode && CheckInfo.Colorinfo.ImageFillMode==CheckImagekey.ImageFillMode);
                        if (CheckImagekey.ImageFillMode == FillMode.Part)
                        {
                            if (Minfo != null)
                                CoreDataCopy_PartLib(Pdata, PPData, Screen, CheckFillMode, Minfo, CheckImagekey, PasteAdditem, new DataCopyLib(CheckData));
                        }
                        else
                        {
                            if (Minfo != null)
                                CoreDataCopy_OtherLib(Pdata, PPData, Screen, CheckFillMode, Minfo, CheckImagekey, PasteAdditem, new DataCopyLib(CheckData));
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Does the same as the object overload, but for a FillSetting such as a screen background.
        /// </summary>
        private void CoreImageCopyData(FillSetting CopyData, ProjectData Pdata, ProjectPathData PPData, ScreenData Screen, ClipShapeExItems PasteAdditem)
        {
           
            List<FillSetting> CheckData = new List<FillSetting>() { CopyData };
            List<FillMode> CheckFillMode = new List<FillMode>() { FillMode.Normal, FillMode.ClipOne, FillMode.ClipMulti, FillMode.Color, FillMode.Part };
            List<LibiraryKeyInfo> ColorChangeKeys = ObjectFunc.GetObjectImageNumbers(CheckData, CheckFillMode);
            if (ColorChangeKeys.Count != 0)
            {
                foreach (LibiraryKeyInfo CheckImagekey in ColorChangeKeys) // 파트 라이브러리 하나씩 체크.
                {
                    MediaInfo Minfo = PasteAdditem.MediaInfos.Find(CheckInfo => CheckInfo.FileInfo.ImageKey == CheckImagekey.Key && CheckInfo.FileInfo.ImageType == CheckImagekey.ImageFillMode && CheckInfo.Colorinfo.ImageFillMode == CheckImagekey.ImageFillMode);
                    if (CheckImagekey.ImageFillMode == FillMode.Part)
                    {
                        if (Minfo != null)
                            CoreDataCopy_PartLib(Pdata, PPData, Screen, CheckFillMode, Minfo, CheckImagekey, PasteAdditem, new DataCopyLib(CheckData));
                    }
                    else
                    {
                        if (Minfo != null)
                            CoreDataCopy_OtherLib(Pdata, PPData, Screen, CheckFillMode, Minfo, CheckImagekey, PasteAdditem, new DataCopyLib(CheckData));
                    }
                }
            }
        }
        /// <summary>
        /// Brings one part library into the target project and points the data in CheckDataObject
        /// at it. If the part's library is installed locally and the project already has it, the
        /// existing key is reused. Otherwise a new part number is allocated and the .PTS file is
        /// copied in. Its contents are imported recursively, and it is cached as shapes in the
        /// project tags. Nothing is changed if ObjectLibraryAddCheck refuses the library.
        /// </summary>
        private void CoreDataCopy_PartLib(ProjectData Pdata, ProjectPathData PPData, ScreenData Screen, List<FillMode> CheckFillMode, MediaInfo Minfo, LibiraryKeyInfo CheckImagekey, ClipShapeExItems PasteAdditem, DataCopyLib CheckDataObject)
        {
            if (Minfo == null) return;
            // Source
            string sourceP = ""; sourceP = PasteAdditem.PPath.Path_Parts + Minfo.FileInfo.ImageFileName;

            bool isColorAdd = true;
           
            bool isLibraryExits = false;
            string LibraryFullPath = "";
            string[] ss = Minfo.FileInfo.ImageHashKey.Split("@");
            if (ss.Length >= 2)
            {
                // The hash key must split on "@" into at least two parts. The first two parts name
                // a folder under the application part-library root. If that folder exists, the
                // library is treated as installed.
                string path = PROJECTDEFINE.AppPartLibraryRoot + ss[0] + "\\" + ss[1];
                if (sydetro.iasm.File.DirectoryExist(path))
                {
                    isLibraryExits = true;
                    var info = LibraryFunc.ObjectInfoLoad(path + "\\");
                    if (info != null)
                    {
                        // ObjectKey identifies the installed library, and ProjectIMGPARTExitsCheck
                        // later matches existing project bitmaps by it.
                        LibraryFullPath = info.ObjectKey;
                       
                        string outs = "";
                        if (!ObjectLibraryAddCheck(Pdata, Screen, info, ref outs))
                        {
                            isColorAdd = false;                      
                        }
                    }
                }
            }
            // When the library is not installed, the check runs on the part file read from the
            // source project. If reading fails, the error's stack trace is shown and isColorAdd
            // stays true.
            if(!isLibraryExits)
            {
                try
                {
                    ObjectLibrary Lib = HwCommStruct.FromByteSW<ObjectLibrary>(sydetro.iasm.File.OpenBinary(sourceP));
                    string outs = "";
                    isColorAdd = ObjectLibraryAddCheck(Pdata, Screen, Lib, ref outs);
                }
                catch (Exception error)
                {
                    MessageBoxEx.Show(error.StackTrace, MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
            }
            
        
            BitmapData bitinfo = new BitmapData();
            if (isColorAdd)
            {
                bool isPTSExitsMatch = false;
                if (isLibraryExits)
                {
                    // 기존 중 있는지 체크
                        uint OldImageKey = CheckImagekey.Key;
                    // If the project already holds this library, its existing bitmap key is
                    // reused. The data is renumbered only when the key differs, and no new file is
                    // written.
                    if (ProjectDataFuncEx.ProjectIMGPARTExitsCheck(Pdata, LibraryFullPath, ref bitinfo))
                    {
                        isPTSExitsMatch = true;
                        if (OldImageKey != bitinfo.ImageKey)
                        {
                            FillMode OldType = bitinfo.ImageType; 
                            switch (CheckDataObject.DataType)
                            {
                                case DataCopyLibTypes.GraphicsCommStruct:
                                    ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataGraphicsCommStruct, CheckFillMode, OldImageKey, bitinfo.ImageKey, OldType);
                                    break;
                                case DataCopyLibTypes.FillSetting:
                                    // The FillSetting overload takes the fill mode by ref, unlike
                                    // the GraphicsCommStruct overload.
                                    ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataFillSetting, CheckFillMode, OldImageKey, bitinfo.ImageKey, ref OldType);
                                    break;
                            }                           
                        }


                    }
                }
                
               
                // Reached when the library is not installed or the project does not have it yet.
                // In both cases a new part entry is created.
                if (isPTSExitsMatch == false)
                {
                    // 없으면
                    bitinfo.ImageKey = ProjectDataFuncEx.AlignPartNo(Pdata);
                    bitinfo.ImageType = FillMode.Part;
                    FillMode CheckImagekeyFillType = bitinfo.ImageType;
                    // 인덱스 변경
                    switch (CheckDataObject.DataType)
                    {
                        case DataCopyLibTypes.GraphicsCommStruct:
                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataGraphicsCommStruct, CheckFillMode, CheckImagekey.Key, bitinfo.ImageKey, CheckImagekeyFillType);
                            break;
                        case DataCopyLibTypes.FillSetting:
                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataFillSetting, CheckFillMode, CheckImagekey.Key, bitinfo.ImageKey, ref CheckImagekeyFillType);
                            break;
                    }
                    // |메데이터 복사
                    bitinfo.ImageFileName = ExtensionNumber.ToHexFileName(ExtensionObject.ToInteger(bitinfo.ImageKey), ".PTS").ToUpper();
                    // This stays empty when the library was not found installed.
                    bitinfo.ImageInfo = LibraryFullPath;
                    bitinfo.ImageHashKey = Minfo.FileInfo.ImageHashKey;
                    bitinfo.ImageFileSize = Minfo.FileInfo.ImageFileSize;
                    bitinfo.ImageWidth = Minfo.FileInfo.ImageWidth;
                    bitinfo.ImageHeight = Minfo.FileInfo.ImageHeight;
                    // The entry is added before the part file is read below, so it stays in
                    // AllBitmap even if that read throws.
                    Pdata.AllBitmap.Add(bitinfo);
                    try
                    {                       
                        ObjectLibrary Lib = HwCommStruct.FromByteSW<ObjectLibrary>(sydetro.iasm.File.OpenBinary(sourceP));
                        for (int i = 0; i < Lib.Infos.Count; i++)
                        {
                          // Each object inside the part is converted for this project, and its own
                          // images are imported by the same route. Parts nested inside the part
                          // reach this method again.
                          ObjectFunc.TransObjectConvert(Pdata, Lib.Infos[i]);
                            CoreImageCopyData(Lib.Infos[i], Pdata, PPData,  Screen, PasteAdditem);
                        }
                        // 그 파일 넣기 초기화
                        string targetP = PPData.Path_Parts + bitinfo.ImageFileName;
                        try
                        {
                            // The converted library is saved under the new name in this project's
                            // parts folder.
                            sydetro.iasm.File.SaveBinary(targetP, HwCommStruct.ToByteSW<ObjectLibrary>(Lib));
                            List<ShapeEx> AddItems = new List<ShapeEx>();
                            // A new MainDraw tagged with the project serves only to turn the
                            // part's objects into shapes for the cache.
                            MainDraw DPannel = new MainDraw();
                            DPannel.SetTag("project", Pdata);
                            foreach (GraphicsCommStruct item in Lib.Infos)
                            {
                                AddItems.Add(main.DrawItemTrans(DPannel, item, false, false, false));
                            }
                            // These three tags are what CopyScreen reads back through "PARTDATA"
                            // when this screen is copied again.
                            Pdata.SetTag("PARTDATA" + bitinfo.ImageKey.ToString(), AddItems);
                            Pdata.SetTag("PARTWIDTH" + bitinfo.ImageKey.ToString(), Lib.Width);
                            Pdata.SetTag("PARTHEIGHT" + bitinfo.ImageKey.ToString(), Lib.Height);
                            // 미리 보기 카피
                            string sourceImg = PasteAdditem.PPath.Path_PartsTemp + Minfo.FileInfo.ImageFileName;
                            string targetImg = PPData.Path_PartsTemp + bitinfo.ImageFileName;                          
                            // The preview image is copied from the source project's temporary
                            // parts folder under the new file name.
                            sydetro.iasm.File.CopyFile(sourceImg, targetImg, true);
                        }
                        catch (Exception error)
                        {
                            MessageBoxEx.Show(error.StackTrace, MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        }
                    }
                    catch(Exception error)
                    {
                        MessageBoxEx.Show(error.StackTrace, MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }
                }
            }
        }

    }
}
