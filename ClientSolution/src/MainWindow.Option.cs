/*
 * Saves a screen or selected drawing objects as a library folder on disk along with the images
 * they use, loads object libraries back onto a drawing panel, and handles copy, cut and paste
 * through the clipboard. WindowsLibSave and ObjectLibraryAdd follow the same path. They create a
 * fresh folder, convert objects with CoreObjectLibraryConvert, collect image numbers for
 * bitmap-style fill modes, copy the matching files from the project image folder, save their
 * BitmapData, clear address bindings and then write the binary file. ObjectLibraryLoad hands its
 * objects to Edit_Paste. Edit_Paste assigns new keys and group numbers from the target screen,
 * rewrites addresses and images when the source project differs, and puts the result back on the
 * clipboard through ClipBoardItemCopy. Project and screen identity travels in the clipboard
 * payload as GetHashCode values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using sydetro;
using LibrarySolution;
using System.Windows;
using GraphicDrawingPannelLibrary;
using sydetro.Type;
using System.IO;
using System.Drawing;
using System.Runtime.Remoting.Contexts;
using static LibrarySolution.ObjectFunc;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow
    {
        #region 외부에서 사용하는 함수들
        public void WindowsLibSave(string SaveFolderPath, string ScreenSaveTitle,LibrarySolution.ProjectData project,LibrarySolution.ScreenData ScData, bool ShowMessage)
        {
            string path = SaveFolderPath + @"\";
            string fTitle = ScreenSaveTitle;
           
            // The target folder is SaveFolderPath, then the title, each followed by a backslash.
            // For example, "Lib" with title "Main" gives "Lib\Main\".
            string filepath = path + fTitle + @"\";
            // An existing folder of the same title is deleted and rebuilt, so files from an
            // earlier save of this title do not remain beside the new ones.
            if (sydetro.iasm.File.DirectoryExist(filepath))
                sydetro.iasm.File.DeleteDirectory(filepath, false);

            sydetro.iasm.File.CreateDirectory(filepath);

            string filepathImage = filepath + PROJECTDEFINE.LibraryDataImage + @"\";
            sydetro.iasm.File.CreateDirectory(filepathImage);
            // The conversion and address clearing below work on ScDatatemp, the value returned by
            // CopyHwCommStruct. ScreenImageSave later receives the ScData argument instead.
            LibrarySolution.ScreenData ScDatatemp = (LibrarySolution.ScreenData)sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.ScreenData>(ScData);

            // CoreObjectLibraryConvert is called with false and collects every converted object
            // into TList. TList.Infos then replaces the object list of the copy.
            LibrarySolution.ObjectLibrary TList = new LibrarySolution.ObjectLibrary();
            foreach (var el in ScDatatemp.AllObjects)
            {
                CoreObjectLibraryConvert(el, ref TList, false);
            }
            ScDatatemp.AllObjects = TList.Infos;

            // Only these four fill modes are searched for image numbers. ClipBoardItemCopy also
            // searches Meter_Foregrand.
            var filllist = new List<FillMode>() { FillMode.Bitmap , FillMode.SelectBitmap , FillMode.MeterFull , FillMode.HistoryBitmap };
            var infoikeys = ObjectFunc.GetObjectImageNumbers(ScDatatemp.AllObjects, filllist);
            // The screen's own background Fill can reference an image too, so its keys are
            // gathered separately with the same fill modes.
            var infokeys_plus = ObjectFunc.GetObjectImageNumbers(new List<FillSetting>() { ScDatatemp.Fill }, filllist);

            // Each background key is appended to the object keys unless Contains already finds it
            // in the list.
            if (infokeys_plus.Count!=0)
            {
                for (int k=0;k< infokeys_plus.Count; k++)
                {
                    if (infoikeys.Contains(infokeys_plus[k])==false)
                    {
                        infoikeys.Add(infokeys_plus[k]);
                    }
                }
            }
            
            ProjectPathData path2 = LibrarySolution.ProjectDataFuncEx.GetProjectPath(project);
            LibrarySolution.ProjectData Save = new LibrarySolution.ProjectData();
            Save.AllBitmap = new HwCommList<BitmapData>();

            // Every file in the project image folder is examined. Its name without extension is
            // parsed by HexTextToUInteger and compared with the collected keys, and files with no
            // matching key are skipped.
            string[] imagepath = System.IO.Directory.GetFiles(path2.Path_Image);
            foreach (var el in imagepath)
            {
                string fileNoExt = sydetro.iasm.File.GetFileOnlyName(el);
                uint fileNoExtImage = fileNoExt.HexTextToUInteger(true);
                var infokey_result = infoikeys.Find((Check) => Check.Key == fileNoExtImage);
                if (infokey_result == null) continue;
                string onlyname = sydetro.iasm.File.GetFileName(el);
                string copyTarget = filepathImage + onlyname;
                // A matching file is copied into the library's image subfolder, overwriting any
                // file of the same name.
                sydetro.iasm.File.CopyFile(el, copyTarget, true);
                // The BitmapData is looked up by key and by the fill mode recorded for that key. A
                // null lookup is skipped, so the image info can list fewer entries than files
                // copied.
                var BitmapDataitem= ProjectDataFuncEx.GetBitmapData(project.AllBitmap, fileNoExtImage, infokey_result.ImageFillMode);
                if (BitmapDataitem != null) Save.AllBitmap.Add(BitmapDataitem);
            }


            // The image info file is written only when at least one BitmapData was found. If
            // serialization fails here, the error is shown and the screen save still continues.
            if (Save.AllBitmap.Count != 0)
            {
                try
                {
                    byte[] saveData = (byte[])HwCommStruct.ToByteSW(Save);
                    sydetro.iasm.File.SaveBinary(filepath + @"\" + PROJECTDEFINE.LibraryDataImageinfo, saveData);
                }
                catch (Exception err)
                {
                    MessageBoxEx.Show(err.Message, MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
            }

            // Every AddressData reachable inside the copied screen is collected, null entries are
            // passed over, and each remaining one is reset. The type becomes Device with a new
            // DeviceAddress, and DB and Struct are cleared. The saved screen then carries none of
            // this project's DB or Struct references.
            List<PropertyTypeList> result = new List<PropertyTypeList>();
            COMMDEFINE.GetPropertyListByType(result, ScDatatemp, typeof(AddressData), true);
            if (result.Count > 0)
            {
                int i = 0;

                while (i < result.Count)
                {
                    if (result[i] == null) { i++; continue; }
                    AddressData iteminfo = (AddressData)result[i].Target;
                    iteminfo.AddressType = AddressTargetType.Device;
                    iteminfo.Device = new DeviceAddress();
                    iteminfo.DB = null;
                    iteminfo.Struct = null;
                    i++;
                }
            }

            try
            {
                // The screen is written as "Screen." plus LibExt, and its preview images follow.
                // Only screens of type Main are registered through LibraryManangeCreate, with
                // fTitle passed as both the key and the name. Any exception in this block shows a
                // message box, and files already written stay in place.
                sydetro.iasm.File.SaveBinary(filepath + @"\" + @"Screen." + LibrarySolution.PROJECTDEFINE.LibExt, (byte[])HwCommStruct.ToByteSW(ScDatatemp));
                ScreenImageSave(project, ScData, filepath);
                if (ScDatatemp.Type == ScreenType.Main)
                {
                    LibrarySolution.LibraryFunc.LibraryManangeCreate(path, fTitle, ScreenSaveTitle);
                }
            }
            catch (Exception err)
            {
                MessageBoxEx.Show(err.Message, MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }
        /// <summary>
        /// 오브젝트 라이브러리에 추가함
        /// </summary>
        /// <param name="Pdata">프로젝트 데이터</param>
        /// <param name="DrawPannel">그리기 패널</param>
        /// <param name="SelectedPath">선택한 경로</param>
        /// <returns>성공 여부</returns>
        public bool ObjectLibraryAdd(LibrarySolution.ProjectData Pdata, ShapeEx DrawPannel, ref string SelectedPath, LibraryTypes IsObjectLibrary)
        {
            // CopyDataitem is the same reference as DrawPannel, not a duplicate.
            ShapeEx CopyDataitem = DrawPannel;

            bool result = false;
            string Path = "";
            string objectname = "";

            FrmLibrarySelect frm = new FrmLibrarySelect(Pdata, IsObjectLibrary);
            frm.Owner = this;
            // If the dialog is cancelled, the method returns false before any folder is created,
            // and SelectedPath is left as it was.
            if (frm.ShowDialog() == true)
            {
                SelectedPath = Path = frm.SaveFolderPath; //경로
                objectname = frm.ObjectName; // 오브젝트이름
            }
            else
            {
                return false;
            }

            string path = Path + @"\";

            ObjectLibrary LibraryFile = new ObjectLibrary();
            // The current tick count serves as both the folder name and the ObjectKey, so each add
            // creates a new folder. Nothing overwrites a previous entry.
            string ObjectKey = DateTime.Now.Ticks.ToString();
            string filepath = path + ObjectKey + @"\";
            sydetro.iasm.File.CreateDirectory(filepath);
            LibraryFile.FilePath = filepath;
            string filepathImage = filepath + PROJECTDEFINE.LibraryDataImage + @"\";
            sydetro.iasm.File.CreateDirectory(filepathImage);
            HwCommList<ObjectList> infolist = new HwCommList<ObjectList>();

            // For a group, each child shape is converted on its own, so infolist gets one entry
            // per child. A single shape gives one entry. With true, CoreObjectLibraryConvert also
            // accumulates the converted objects into LibraryFile through ref.
            if (CopyDataitem.ItemType == GroupTypes.Group)
            {
                for (int i = 0; i < CopyDataitem.Children.Count; i++)
                {
                    ShapeEx item = CopyDataitem.Children[i] as ShapeEx;
                    infolist.Add(CoreObjectLibraryConvert(item.ObjectData, ref LibraryFile, true));

                }
            }
            else
            {
                infolist.Add(CoreObjectLibraryConvert(CopyDataitem.ObjectData, ref LibraryFile, true));
            }
            ObjectLibraryInfo Save = new ObjectLibraryInfo();
            Save.ObjectKey = ObjectKey;
            Save.ObjectTypeList = infolist;
            // The object info is saved before the positions are shifted by the next line.
            LibrarySolution.LibraryFunc.ObjectInfoSave(Save, filepath);
            // The positions are offset by the shape's render TopLeft, and ObjectLibraryLoad later
            // applies PointPlusTrans with the drop point. For example, an object at (120,80) with
            // a TopLeft of (100,50) is stored at (20,30).
            PointFunc.PointMinusTrans(LibraryFile.Infos, CopyDataitem.ShapeExRenderSize.TopLeft);

            // Width and Height come from the bounding rectangle of the shifted objects, so they
            // describe the library item's size rather than its old place on the screen.
            Rect bandrect = PointFunc.GetObjectsBoundRect(LibraryFile.Infos);
            LibraryFile.Width = bandrect.Width;
            LibraryFile.Height = bandrect.Height;


            List<FillMode> NameChangelist = new List<FillMode>() { FillMode.Bitmap, FillMode.SelectBitmap, FillMode.MeterFull, FillMode.HistoryBitmap };
            List<LibiraryKeyInfo> ImageAllList = LibrarySolution.ObjectFunc.GetObjectImageNumbers(LibraryFile.Infos, NameChangelist);
            ProjectPathData path2 = LibrarySolution.ProjectDataFuncEx.GetProjectPath(Pdata);

            // The image matching works as in WindowsLibSave, except that the file name is parsed
            // with HexTextToInteger and cast to uint.
            string[] imagepath = System.IO.Directory.GetFiles(path2.Path_Image);

            ProjectData Save2 = new ProjectData();
            Save2.AllBitmap = new HwCommList<BitmapData>();
            foreach (var el in imagepath)
            {
                string fileNoExt = sydetro.iasm.File.GetFileOnlyName(el);
                uint fileNoExtImage = (uint)fileNoExt.HexTextToInteger(true);
                var infokey = ImageAllList.Find((Check) => Check.Key == fileNoExtImage);
                if (infokey == null) continue;
                string onlyname = sydetro.iasm.File.GetFileName(el);
                string copyTarget = filepathImage + onlyname;
                sydetro.iasm.File.CopyFile(el, copyTarget, true);

                var BitmapItem = ProjectDataFuncEx.GetBitmapData(Pdata.AllBitmap,fileNoExtImage, infokey.ImageFillMode);
                if(BitmapItem!=null)Save2.AllBitmap.Add(BitmapItem);
            }
            // This write has no try/catch of its own, so a serialization exception here leaves the
            // method.
            if(Save2.AllBitmap.Count!=0) sydetro.iasm.File.SaveBinary(filepath + @"\" + PROJECTDEFINE.LibraryDataImageinfo, HwCommStruct.ToByteSW(Save2));

            // For each stored object, only DB and Struct are cleared on its AddressData entries.
            // Unlike WindowsLibSave, AddressType and Device are kept, so device addresses stay
            // with the library object.
            int sp = 0;
            List<PropertyTypeList> fltlist = new List<PropertyTypeList>();
            while (sp < LibraryFile.Infos.Count)
            {
                COMMDEFINE.GetPropertyListByType(fltlist, LibraryFile.Infos[sp], typeof(AddressData), true);
                if(fltlist.Count>0)
                {
                    int i = 0;
                    while(i<fltlist.Count)
                    {
                        if (fltlist[i] == null) { i++; continue; }
                        AddressData iteminfo = (AddressData)fltlist[i].Target;
                        iteminfo.DB = null;
                        iteminfo.Struct = null;
                        i++;
                    }
                }
                sp++;
            }

           
            try
            {
                // The object file, a thumb.png preview rendered from LastDrawPanel and the library
                // registration are written in that order. The registration uses ObjectKey as the
                // folder and the name the user entered.
                sydetro.iasm.File.SaveBinary(filepath + @"\" + @"Object." + LibrarySolution.PROJECTDEFINE.ObjectLibraryExt, HwCommStruct.ToByteSW(LibraryFile));
                sydetro.ixsaFen.Picture.ToImageSave(ObjectLibraryPreviewImageSave(LastDrawPanel, LibraryFile), filepath + "thumb.png", ImageSaveType.PNG);
                LibrarySolution.LibraryFunc.LibraryManangeCreate(path, ObjectKey, objectname);
            }
            catch (Exception err)
            {
                MessageBoxEx.Show(err.Message, MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            result = true;

            return result;
        }
        /// <summary>
        /// 오브젝트 라이브러리를 불러옴
        /// </summary>
        /// <param name="m_ProjectData">프로젝트데이터</param>
        /// <param name="screen">화면 데이터</param>
        /// <param name="DrawKey">키</param>
        /// <param name="DrawPannel">그리기 패널</param>
        /// <param name="pt">포인트 위치</param>
        public void ObjectLibraryLoad(LibrarySolution.ProjectData m_ProjectData, LibrarySolution.ScreenData screen, int DrawKey, MainDraw DrawPannel, System.Windows.Point pt, ObjectLibrary objectlist)
        {
            // LibInfo and objectlist refer to the same ObjectLibrary, so the conversions and
            // position shifts below change the caller's object.
            ObjectLibrary LibInfo = objectlist;
            
            LibrarySolution.ProjectPathData path = LibrarySolution.ProjectDataFuncEx.GetProjectPath(m_ProjectData);
            foreach (var readobj in LibInfo.Infos)
            {
                // Each library object is passed through TransObjectConvert against the current
                // project before any image check or drawing.
                ObjectFunc.TransObjectConvert(m_ProjectData, readobj);
            }

            var filllist = new List<FillMode>() { FillMode.Bitmap, FillMode.SelectBitmap , FillMode.MeterFull , FillMode.HistoryBitmap};
            // The library's image folder is checked against the project in ObjectLibraryAdd mode,
            // using the same four fill modes that were used when saving.
            LibrarySolution.LibraryFunc.LibraryCheckIMGFile(m_ProjectData, path, LibInfo.FilePath, filllist, LibInfo, LibraryFunc.LibModes.ObjectLibraryAdd);
            // A single object is moved to the drop point and drawn. It is pasted as a non-group
            // item only when CheckFullObjectData returns false. Otherwise nothing is added.
            if (objectlist.Infos.Count == 1)
            {
                PointFunc.PointPlusTrans(LibInfo.Infos, pt);
                ShapeEx _drawObject = DrawItemTrans(DrawPannel, LibInfo.Infos[0], false, false, false);

                if (ObjectFunc.CheckFullObjectData(m_ProjectData, screen, _drawObject.ObjectData, true) == false)
                {
                    ClipShapeExItems items = new ClipShapeExItems();
                    items.items.Add(new ClipShapeExItem()
                    {
                        isGroup = false,
                        items = new List<GraphicsCommStruct>() { _drawObject.ObjectData }
                    });
                    Edit_Paste(m_ProjectData, DrawPannel, screen, DrawKey, items);
                }

            }
            else
            {
                // With several objects, if CheckFullObjectData returns true for any of them, the
                // whole load stops and nothing is pasted. Otherwise all of them are pasted
                // together as one group.
                PointFunc.PointPlusTrans(LibInfo.Infos, pt);
                foreach (var el in LibInfo.Infos)
                {
                    if (ObjectFunc.CheckFullObjectData(m_ProjectData, screen, el, true))
                    {
                        return;
                    }
                }
                ClipShapeExItems items = new ClipShapeExItems();
                items.items.Add(new ClipShapeExItem()
                {
                    isGroup = true,
                    items = LibInfo.Infos
                });
                Edit_Paste(m_ProjectData, DrawPannel, screen, DrawKey, items);
            }
        }
        #endregion

        #region 외부 접근 불가
        /// <summary>
        /// 복사 잘라내기 붙여넣기
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="Drawpannel"></param>
        /// <returns></returns>
        private bool Edit_Copy(LibrarySolution.ProjectData Pdata, MainDraw Drawpannel, LibrarySolution.ScreenData Screen, List<ShapeEx> items)
        {
            // When the list is empty, the clipboard is left untouched and false is returned.
            bool result = false;
            if (items.Count != 0)
            {
                ClipBoardItemCopy(Pdata, Drawpannel, Screen, items);
                result = true;
            }
            return result;
        }
        private bool Edit_Cut(LibrarySolution.ProjectData Pdata, MainDraw Drawpannel, LibrarySolution.ScreenData Screen)
        {
            bool result = false;
            // Cut runs only when something is selected. The selection is copied before it is
            // deleted, because the clipboard copy reads the shapes' ObjectData.
            if (Drawpannel.SelectedItem.Count != 0)
            {
                ClipBoardItemCopy(Pdata, Drawpannel, Screen, Drawpannel.SelectedItem);
                Drawpannel.itemDelete(Drawpannel.SelectedItem, true);
                result = true;
                RefreshScreentemp(Screen);
            }
            return result;
        }
        public void ClipBoardItemCopy(LibrarySolution.ProjectData Pdata, MainDraw DrawPannel, LibrarySolution.ScreenData screen, List<ShapeEx> CopyData)
        {
            ClipShapeExItems item = new ClipShapeExItems();
            // The project and screen hash codes are stored so that Edit_Paste can tell whether a
            // paste targets the same screen (and applies an offset) or another project (and
            // rewrites addresses and images).
            item.ProjectHashCode = Pdata.GetHashCode();
            item.ScreenDataHashCode = screen.GetHashCode();

            List<GraphicsCommStruct> ImageObject = new List<GraphicsCommStruct>();
            // Items are copied in ascending Key order from an array snapshot of CopyData. Pasting
            // then follows that order.
            foreach (var el in CopyData.ToArray().OrderBy((data) => data.Key))
            {
                // A group becomes one clipboard entry holding every non-null child, each passed
                // through DrawItemTrans. A single shape becomes an entry holding exactly one
                // object.
                if (el.ItemType == GroupTypes.Group)
                {
                    ClipShapeExItem GroupItem = new ClipShapeExItem();
                    GroupItem.isGroup = true;
                    GroupItem.Key = el.GroupKey;
                    GroupItemList GroupTempList = new GroupItemList();
                    GroupTempList.GroupNumber = el.GroupKey;
                    foreach (ShapeEx child in el.Children)
                    {
                        if (child == null) continue;
                        ShapeEx item2 = DrawItemTrans(DrawPannel, child.ObjectData, false, false, false);
                        GroupItem.items.Add(item2.ObjectData);

                        ImageObject.Add(item2.ObjectData);
                    }
                    item.items.Add(GroupItem);
                }
                else
                {
                    ClipShapeExItem temp = new ClipShapeExItem();
                    temp.isGroup = false;
                    ShapeEx itemSingle = DrawItemTrans(DrawPannel, el.ObjectData, false, false, false);
                    temp.items.Add(itemSingle.ObjectData);
                    item.items.Add(temp);

                    ImageObject.Add(itemSingle.ObjectData);
                }
            }

            // Images are gathered from every copied object for five fill modes. Each key with a
            // BitmapData found in the project goes into MediaInfos along with its key info, so a
            // paste into another project can bring the images along.
            List<LibiraryKeyInfo> infolist = ObjectFunc.GetObjectImageNumbers(ImageObject, new List<FillMode>() { FillMode.MeterFull, FillMode.HistoryBitmap, FillMode.Bitmap, FillMode.Meter_Foregrand, FillMode.SelectBitmap });
            item.PPath = ProjectDataFuncEx.GetProjectPath(Pdata);
            foreach (var el in infolist)
            {
                var BitmapItem = ProjectDataFuncEx.GetBitmapData(Pdata.AllBitmap, el.Key, el.ImageFillMode);
                if (BitmapItem != null) item.MediaInfos.Add(new MediaInfo() { FileInfo = BitmapItem , Colorinfo = el });
            }

            

            Clipboard.SetData(CopyDataName, item);
        }
        /// <summary>
        /// 패널에 붙여넣기함
        /// </summary>
        /// <param name="Pdata">프로젝트 데이터</param>
        /// <param name="Drawpannel">그리기 패널</param>
        /// <param name="Screen">화면 데이터</param>
        /// <param name="PasteAdditem">복사 목표 데이터</param>
        /// <param name="isGroupCopy">그룹 아이이템인지에 대한 여부</param>
        /// <returns>성공여부</returns>
        public List<ShapeEx> Edit_Paste(LibrarySolution.ProjectData Pdata, MainDraw Drawpannel, LibrarySolution.ScreenData Screen, int DrawKey, ClipShapeExItems PasteAdditem, bool isGroupCopy = true, CopyPointType PointChangeType = CopyPointType.PlusOffset)
        {

            // Null or empty input returns null rather than an empty list, so callers receive no
            // shapes.
            if (PasteAdditem == null) return null;
            if (PasteAdditem.items.Count == 0) return null;
            bool isCopyOneScreen = false;
            // A ScreenDataHashCode of -1 never counts as the same screen. Otherwise the hash must
            // equal the target screen's hash, and only then does PlusOffset shift positions.
            if (PasteAdditem.ScreenDataHashCode != -1)
            {
                if (Screen.GetHashCode() == PasteAdditem.ScreenDataHashCode) isCopyOneScreen = true;
            }

            Drawpannel.SelectAllNone(false);

            List<ShapeEx> result = new List<ShapeEx>();

            ProjectPathData CurrentPropjectPath = ProjectDataFuncEx.GetProjectPath(Pdata);
            int PDataCode = Pdata.GetHashCode();
            foreach (var el in PasteAdditem.items)
            {
                if (el.isGroup)
                {
                    GroupItemList itemslist = new GroupItemList();
                    // A group gets a fresh group number from the screen. Object numbers for all
                    // its items are reserved before any item is placed, with each call given the
                    // numbers already taken. For example, three items receive three distinct
                    // numbers up front.
                    itemslist.GroupNumber = ObjectFunc.CreateScreenGroupNo(Screen);

                    bool groupErrStop = false;

                    List < int > ScreenObjectNoList = new List<int>();
                    for (int i = 0; i < el.items.Count; i++)
                    {
                        int ObjectNo = ObjectFunc.CreateScreenObjectNo(Screen, ScreenObjectNoList);
                        ScreenObjectNoList.Add(ObjectNo);
                    }

                    for (int i=0;i< el.items.Count;i++)
                    {
                        GraphicsCommStruct info = el.items[i];
                        // The first item for which CheckFullObjectData returns true stops the
                        // group. None of its items are then added to the screen, and a message
                        // reports that the maximum count was exceeded.
                        if (ObjectFunc.CheckFullObjectData(Pdata, Screen, info, false) == false)
                        {
                            GraphicsLayer Layeritem = ObjectFunc.GetGraphicsLayerItem(info);
                            Layeritem.ObjectKey = ScreenObjectNoList[i];
                            // Only PlusOffset on the same screen moves the point, using the
                            // panel's current option. SelfPoint and OrignalPoint keep the stored
                            // point.
                            switch(PointChangeType)
                            {
                                case CopyPointType.PlusOffset:
                                    if (isCopyOneScreen == true)
                                    {
                                        Layeritem.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(Layeritem.Point), Drawpannel.CurrentOption);
                                    }
                                    break;
                                case CopyPointType.SelfPoint:
                                    break;
                                case CopyPointType.OrignalPoint:
                                    break;
                            }
                            
                            Layeritem.GroupID = itemslist.GroupNumber;
                            ShapeEx setgroup = DrawItemTrans(Drawpannel, info, false, true, true);
                            itemslist.items.Add(setgroup);
                        }
                        else 
                        {
                            groupErrStop = true;
                            break;
                        }
                    }
                    if (groupErrStop == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0765", "그룹화 된 항목 중에 최대 추가 개수가 초과 되었습니다."), MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }
                    else if(itemslist.items.Count!=0)
                    {
                        // Each group item gets new addresses and copied images only when the
                        // source project hash differs. Items are added to the screen's object list
                        // before GroupLoad builds the group shape that is returned.
                        foreach (var setgroup2 in itemslist.items)
                        {
                            if (PDataCode != PasteAdditem.ProjectHashCode)
                            {
                                LibrarySolution.AddressFunc.CopyAddressChange(Pdata, setgroup2.ObjectData);
                            }
                            Screen.AllObjects.Add(setgroup2.ObjectData);
                            if (PDataCode != PasteAdditem.ProjectHashCode) CoreImageCopyData(setgroup2.ObjectData, Pdata, CurrentPropjectPath, Screen, PasteAdditem);
                        }
                        result.Add(Drawpannel.GroupLoad(itemslist.items, itemslist.GroupNumber, isGroupCopy));
                    }
                    
                }
                else
                {
                    GraphicsCommStruct info = el.items[0];
                    if (ObjectFunc.CheckFullObjectData(Pdata, Screen, info, true) == false)
                    {
                        // For these six object types, ReferenceKeys is cleared, so a pasted object
                        // does not carry the source's reference keys.
                        if (info.GetType() == typeof(GraphicAlarmExplorer)) ((GraphicAlarmExplorer)info).ReferenceKeys.Clear();
                        else if(info.GetType() == typeof(GraphicLogAlarm)) ((GraphicLogAlarm)info).ReferenceKeys.Clear();
                        else if(info.GetType() == typeof(GraphicLoggingTrend)) ((GraphicLoggingTrend)info).ReferenceKeys.Clear();
                        else if(info.GetType() == typeof(GraphicLogTable)) ((GraphicLogTable)info).ReferenceKeys.Clear();
                        else if (info.GetType() == typeof(GraphicSystemLoggingTable)) ((GraphicSystemLoggingTable)info).ReferenceKeys.Clear();
                        else if (info.GetType() == typeof(GraphicRecipeListEdit)) ((GraphicRecipeListEdit)info).ReferenceKeys.Clear();
                        GraphicsLayer Layeritem = ObjectFunc.GetGraphicsLayerItem(info);
                        // The new key comes from CreateScreenObjectNo with DrawKey in the list of
                        // taken numbers.
                        Layeritem.ObjectKey = ObjectFunc.CreateScreenObjectNo(Screen, new List<int>() { DrawKey });
                        switch(PointChangeType)
                        {
                            case CopyPointType.PlusOffset:
                                if (isCopyOneScreen == true)
                                {
                                    Layeritem.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(Layeritem.Point), Drawpannel.CurrentOption);
                                }
                                break;
                            case CopyPointType.SelfPoint:
                                break;
                            case CopyPointType.OrignalPoint:
                                break;
                        }

                        
                        // The shape is drawn first. Addresses are then changed on its ObjectData
                        // when the project differs, and the object is added to the screen and
                        // inserted into the panel.
                        ShapeEx drawitem = DrawItemTrans(Drawpannel, info, false, true, true);
                        if (PDataCode != PasteAdditem.ProjectHashCode)
                        {
                            LibrarySolution.AddressFunc.CopyAddressChange(Pdata, drawitem.ObjectData);
                        }
                        Screen.AllObjects.Add(drawitem.ObjectData);
                        if (PDataCode != PasteAdditem.ProjectHashCode) CoreImageCopyData(drawitem.ObjectData, Pdata, CurrentPropjectPath, Screen, PasteAdditem);
                        Drawpannel.InsertItemAdd(new List<ShapeEx>() { drawitem }, false, false);
                        result.Add(drawitem);
                    }
                    else
                    {
                        //아이템 추가 안됨
                    }

                }

            }
            // EventDrawItemAdd is raised even when nothing was pasted, in which case it receives
            // an empty list.
            if (Drawpannel.EventDrawItemAdd != null) Drawpannel.EventDrawItemAdd(result);

            // The pasted shapes are copied back to the clipboard, so the stored hashes now name
            // this project and screen, and they become the new selection. The next paste onto this
            // screen therefore offsets from these new positions.
            if (result.Count != 0)
            {
                ClipBoardItemCopy(Pdata, Drawpannel, Screen, result);
                Drawpannel.SelectedItemFunc(result, true, true);
                RefreshScreentemp(Screen);
            }

            return result;
        }


        #endregion


    }

}
