/*
 * Handles the part and object libraries of the main window. It checks whether a shape, or each
 * direct child of a group, may be added to the part library, and rejects non-shapes and PART or
 * KEY objects. It renders a library entry onto an off-screen Canvas as a preview. It loads a
 * project's .PTS part files into tags on the project data. It refreshes an application library
 * folder from a bundled zip when the bundled version file is newer or the local one is missing,
 * and clears part fills from a graphics layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Drawing;

using Xceed.Wpf.Toolkit;
using Microsoft.Win32;
using System.Windows.Markup;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Grid; //2.0.3.515
using System.Windows.Documents; //2.0.3.600
using DevExpress.Xpf.NavBar; //2.0.4.420
using System.Windows.Controls.Primitives; //2.0.4.440
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base; //2.0.4.605

using sydetro;
using sydetro.Type;
using MahApps.Metro;
using MahApps.Metro.Controls;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit;
using sydetro.Security;
using System.Reflection;
using System.IO;
using Point = System.Windows.Point;

namespace ClientSolution
{
	/// <summary>
	/// MainWindow.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region Global Vars
        /// <summary>
        /// ProjectPartShapeitemLoad builds its shapes through this reference, so it must be set
        /// before that method runs.
        /// </summary>
        internal MainWindow main = null; 
        #endregion

        /// <summary>
        /// 장치편집 창에서 파츠라이브러리 사용 가능여부 체크//2.0.7.200
        /// </summary>
        /// <param name="Curitem"></param>
        /// <param name="isMeg"></param>
        /// <returns></returns>
        public bool CheckPartLibraryAdd(ShapeEx Curitem,bool isMeg = true)
        {
            //라이브러리로 미지원 항목 체크//2.0.7.200
            if (Curitem.ItemType == GroupTypes.Group)//2.0.8.220
            {
                // For a group, only its direct children are checked, in order. The first child
                // that fails ends the method with false, so at most one message box appears. A
                // group with no children passes.
                for (int i = 0; i < Curitem.Children.Count; i++)
                {
                    ShapeEx Item = (ShapeEx)Curitem.Children[i];
                    // Null children are skipped, not rejected.
                    if (Item != null)
                    {
                        // A single non-shape child rejects the whole group. With isMeg false the
                        // message is suppressed, so a caller can test without a dialog.
                        if (Item.DrawLargeType != InsertLargeTypes.Shape)
                        {
                            if (isMeg == true)
                                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0763", "도형만 추가 할 수 있습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return false;
                        }

                        // PART and KEY objects are both refused. Their type name is taken only to
                        // prefix the message, e.g. a group of three shapes whose second is a PART
                        // shows "[type]" plus the message and returns false.
                        ObjectList Selecttype = ObjectFunc.GetObjectObjectList(Item.ObjectData);
                        bool isajghk = false;
                        string Shapename = "";
                        if (Selecttype == ObjectList.PART)
                        {
                            Shapename = ObjectFunc.GetObjectType(Item.ObjectData);
                            isajghk = true;
                        }
                        else if (Selecttype == ObjectList.KEY)
                        {
                            Shapename = ObjectFunc.GetObjectType(Item.ObjectData);
                            isajghk = true;
                        }

                        if (isajghk)
                        {
                            if (isMeg == true)
                                sydetro.Type.MessageBoxEx.Show("[" + Shapename + "]\r\n" + sydetro.iasm.Module.GetAppResource("__SYS_0764", "파츠 라이브러리를 지원하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return false;
                        }


                    }
                }
            }
            else
            {
                // A single item goes through the same two checks as each group child.
                if( Curitem.DrawLargeType != InsertLargeTypes.Shape)
                {
                    if (isMeg == true)
                        sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0763", "도형만 추가 할 수 있습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }

                ObjectList Selecttype = ObjectFunc.GetObjectObjectList(Curitem.ObjectData);
                bool isajghk = false;
                string Shapename = "";
                if (Selecttype == ObjectList.PART)
                {
                    Shapename = ObjectFunc.GetObjectType(Curitem.ObjectData);
                    isajghk = true;
                }
                else if( Selecttype == ObjectList.KEY)
                {
                    Shapename = ObjectFunc.GetObjectType(Curitem.ObjectData);
                    isajghk = true;
                }

                if (isajghk)
                {
                    if(isMeg == true)
                        sydetro.Type.MessageBoxEx.Show("[" + Shapename + "]\r\n" + sydetro.iasm.Module.GetAppResource("__SYS_0764", "파츠 라이브러리를 지원하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                    return false;
                }
            }

            // Reached only when every check passed.
            return true;
        }



        /// <summary>
        /// 오브젝트 라이브러리 미리보기 이미지 생성 //2.0.4.360
        /// </summary>
        private Canvas ObjectLibraryPreviewImageSave(MainDraw DrawPannel, ObjectLibrary CopyData)
        {
            // The canvas is never added to a visible tree. Measure, Arrange and UpdateLayout below
            // force layout so the caller can render it.
            Canvas MakeCanvas = new Canvas();

            // With exactly one stored entry, the shape is placed directly on the canvas with no
            // wrapping group.
            if (CopyData.Infos.Count == 1)
            {
                //개체를 그대로 그대로 등록한다
                ShapeEx NewItem = DrawItemTrans(DrawPannel, (CopyData.Infos[0]),false,false,false);

                // The bounding rectangle of the drawn shape gives the size used to measure and
                // arrange the canvas.
                Rect UnitRectSize = DrawPannel.GetBoundingRectangle(new List<ShapeEx>() { NewItem },true);

                //(제일 크기가 큰 넓이, 높이) 에 맞춰서 그룹으로 묶어준다
                MakeCanvas.Children.Add(NewItem);

                // Arrange uses a rectangle at the origin with the bounding size, so the canvas
                // extent equals the content's bounding width and height.
                MakeCanvas.Measure(UnitRectSize.Size);
                MakeCanvas.Arrange(new Rect(UnitRectSize.Size));
                MakeCanvas.UpdateLayout();

            }
            else
            {                
                // Each stored entry is first drawn into its own ShapeEx, and their combined
                // bounding rectangle then decides the size of the wrapping group.
                List<ShapeEx> CopyList = new List<ShapeEx>();

                //개체를 그대로 그대로 등록한다
                foreach (GraphicsCommStruct Data in CopyData.Infos)
                    CopyList.Add(DrawItemTrans(DrawPannel, Data,false,false,false));

                Rect UnitRectSize = DrawPannel.GetBoundingRectangle(CopyList, true);

                //(제일 크기가 큰 넓이, 높이) 에 맞춰서 그룹으로 묶어준다
                ShapeEx NewItem = new ShapeEx();
                // The wrapper is built from two points, the bounding rectangle's top-left and
                // bottom-right, and initialised as a Group.
                NewItem.DrawLargeType = InsertLargeTypes.None;
                NewItem.DrawType = InsertTypes.Line;
                HwCommList<Point> NewPoint = new HwCommList<Point>(null);
                NewPoint.Add(UnitRectSize.TopLeft);
                NewPoint.Add(UnitRectSize.BottomRight);
                NewItem.InitPointItem(NewPoint, GroupTypes.Group, true, true);

                // The wrapper gets the same drawing panel as its children before its size and
                // position are read from ShapeExRenderSize.
                NewItem.Frmmain = DrawPannel;

                NewItem.Height = NewItem.ShapeExRenderSize.Height;
                NewItem.Width = NewItem.ShapeExRenderSize.Width;
                Canvas.SetLeft(NewItem, NewItem.ShapeExRenderSize.Left);
                Canvas.SetTop(NewItem, NewItem.ShapeExRenderSize.Top);


                // Each child takes its own render size and position, hides its fixed pins, joins
                // the group and is flagged as parented. Only then does TransMove run, with the
                // bounding rectangle's top-left as its reference point.
                foreach (ShapeEx Item in CopyList)
                {
                    Item.Width = Item.ShapeExRenderSize.Width;
                    Item.Height = Item.ShapeExRenderSize.Height;
                    Canvas.SetLeft(Item, Item.ShapeExRenderSize.Left);
                    Canvas.SetTop(Item, Item.ShapeExRenderSize.Top);
                    Item.isFixedPinVisable = false;
                    NewItem.GroupChildAdd(Item);
                    Item.isParentGroup = true;

                    //아이템을 마우스 중심으로 옮겨놓는다
                    Item.TransMove(new Point(UnitRectSize.X, UnitRectSize.Y), new Rect(), PointCalcultypes.MouseMove);//2.0.7.100
                }
                // Only the wrapper is added to the canvas; the children are reached through it.
                MakeCanvas.Children.Add(NewItem);

                MakeCanvas.Measure(UnitRectSize.Size);
                MakeCanvas.Arrange(new Rect(UnitRectSize.Size));
                MakeCanvas.UpdateLayout();
            }

  
            return MakeCanvas;
        }

        #region 프로젝트 폴더의 파츠 라이브러리 계산
        /// <summary>
        /// 프로젝트 폴더의 파츠 라이브러리 계산//2.0.7.140s
        /// </summary>
        public void ProjectPartShapeitemLoad(ProjectData Pdata)
        {
            // Part files are looked up under the project's Path_Parts folder.
            ProjectPathData SavePath = ProjectDataFuncEx.GetProjectPath(Pdata);

            //그림 버퍼 프로젝트 데이터에들어가서 오류 방지
            GraphicDrawingPannelLibrary.MainDraw SaveDrawPannel = new MainDraw();
            // Shapes are built on a separate panel tagged with the project, so they do not depend
            // on any open editor panel.
            SaveDrawPannel.SetTag("project", Pdata);

            // Only bitmaps whose ImageType is Part have a matching part file.
            for (int j = 0; j < Pdata.AllBitmap.Count; j++)
            {
                BitmapData Bdata = Pdata.AllBitmap[j];
                if (Bdata.ImageType == FillMode.Part)
                {
                    // The file name comes from the image key converted to an integer and formatted
                    // by ToHexFileName with the .PTS extension.
                    string SaveFileName = SavePath.Path_Parts + Bdata.ImageKey.ToInteger().ToHexFileName(".PTS");
                    // A missing file is skipped, and that key gets no tags.
                    if (iasm.File.FileExist(SaveFileName, true))
                    {
                        // Any failure while reading or drawing one file is swallowed, so the
                        // remaining parts still load. A failed entry leaves some or all of its
                        // tags unset.
                        try
                        {
                            ObjectLibrary BufferShapes = sydetro.Type.HwCommStruct.FromByteSW<ObjectLibrary>(iasm.File.OpenBinary(SaveFileName, false));

                            List<ShapeEx> LoadItem = new List<ShapeEx>();
                            foreach (GraphicsCommStruct Citem in BufferShapes.Infos)
                                LoadItem.Add(main.DrawItemTrans(SaveDrawPannel, Citem, false, false, true));

                            // Tags are keyed by prefix plus the key's string form. A key that
                            // prints as "12" gives "PARTDATA12", "PARTWIDTH12" and "PARTHEIGHT12",
                            // and readers must build the same names.
                            Pdata.SetTag("PARTDATA" + Bdata.ImageKey.ToString(), LoadItem);

                            //가로 세로 정보도 빠르게 넣어준다 //2.0.8.190
                            Pdata.SetTag("PARTWIDTH" + Bdata.ImageKey.ToString(), BufferShapes.Width);
                            Pdata.SetTag("PARTHEIGHT" + Bdata.ImageKey.ToString(), BufferShapes.Height);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        #endregion

        #region Libnary Datas

        /// <summary>
        /// 라이브러리 정보를 체크한다.
        /// </summary>
        /// <param name="Type"></param>
        private void LibraryCheckBase(LibraryTypes Type)
        {
            ///프로그램 경로
            string AppPath = sydetro.iasm.Module.AppPath() + @"Data\Library\";
            // A library type not listed in the switch leaves both strings empty.
            string CheckPath = "";
            string CheckFolderName = "";

            //라이브러리 폴더들 준비//2.0.7.140
            switch (Type)
            {
                // Each library type maps to a destination root and a bundled folder name under the
                // application's Data\Library folder.
                case LibraryTypes.Object:
                    CheckPath = PROJECTDEFINE.AppObjectLibraryRoot;
                    CheckFolderName = PROJECTDEFINE.ObjectFolderName;
                    break;
                case LibraryTypes.Part:
                    CheckPath = PROJECTDEFINE.AppPartLibraryRoot;
                    CheckFolderName = PROJECTDEFINE.PartFolderName;
                    break;
                case LibraryTypes.KEY:
                    CheckPath = PROJECTDEFINE.AppKeyLibraryRoot;
                    CheckFolderName = PROJECTDEFINE.KeyFolderName;
                    break;
                case LibraryTypes.Screen:
                    //업데이트 2.0.3.504
                    CheckPath = PROJECTDEFINE.AppBaseScreenLibraryRoot;
                    CheckFolderName = PROJECTDEFINE.WindowsFolderName;
                    break;
                //이미지 추가 2.0.4.320
                case LibraryTypes.Image:
                    CheckPath = PROJECTDEFINE.AppImageLibraryRoot;
                    CheckFolderName = PROJECTDEFINE.ImageFolderName;
                    break;
            }

            //버전 비교를 통해 파일을 새롭게 복사한다.
            bool isAppCopy = false;
            // When the destination has a version file, its text is compared with the bundled one.
            // The bundled version is written over it, and the copy is triggered, only when
            // CheckNewVersion(FolderVer, StandardVer) returns true.
            if (iasm.File.FileExist(CheckPath + PROJECTDEFINE.LibraryTempVersionName, true))
            {
                string StandardVer = iasm.File.OpenText(AppPath + "\\" + CheckFolderName + "\\" + PROJECTDEFINE.LibraryTempVersionName);
                string FolderVer = iasm.File.OpenText(CheckPath + PROJECTDEFINE.LibraryTempVersionName);

                if (iasm.Version.CheckNewVersion(FolderVer, StandardVer))
                {
                    iasm.File.SaveText(CheckPath + PROJECTDEFINE.LibraryTempVersionName, StandardVer);
                    isAppCopy = true;
                }
            }
            else
            {
                // With no local version file, the copy always happens and the bundled version is
                // written so the next run can compare.
                isAppCopy = true;

                //버전을 제대로 저장해 준다.
                string StandardVer = iasm.File.OpenText(AppPath + "\\" + CheckFolderName + "\\" + PROJECTDEFINE.LibraryTempVersionName);
                iasm.File.SaveText(CheckPath + PROJECTDEFINE.LibraryTempVersionName, StandardVer);
            }


            // The version file has already been updated by this point, whether or not the
            // unpacking below takes place.
            if (isAppCopy)//2.0.3.509
            {
                // The archive is expected at the bundled folder, named after the folder, e.g.
                // Object\Object.zip for a folder named Object.
                String CheckFilename = AppPath + CheckFolderName + "\\" + CheckFolderName + ".zip";

                ObjectLibraryTreeview Curview = null;
                switch (Type)
                {
                    case LibraryTypes.Object:
                        Curview = PROJECTDEFINE.ObjectLibraryInfos;
                        break;
                    case LibraryTypes.Part:
                        Curview = PROJECTDEFINE.PartLibraryInfos;
                        break;
                    case LibraryTypes.KEY:
                        Curview = PROJECTDEFINE.KeyLibraryInfos;
                        break;
                    case LibraryTypes.Screen:
                        //업데이트 2.0.3.504
                        Curview = PROJECTDEFINE.BaseScreenLibraryInfos;
                        break;
                    //이미지 추가 2.0.4.320
                    case LibraryTypes.Image:
                        Curview = PROJECTDEFINE.ImageLibraryInfos;
                        break;
                }

                //부모항목 체크
                ObjTreeviewitem ParentItem = Curview.Info.Find(Data => Data.Key == "0");
                if (ParentItem != null)
                {
                    //원본은 지워준다
                    for (int i = 0; i < ParentItem.Children.Count; i++)
                        DeleteLibDatas(CheckPath, ParentItem.Children[i]);

                    // Unpacking places the library files and a tree description file under the
                    // destination root.
                    sydetro.iasm.Zip.UnZip(CheckFilename, CheckPath, false);

                    //라이브러리 구성을 읽어 들인다
                    string ChangePath = CheckPath + PROJECTDEFINE.LibraryTempFileName;
                    ObjectLibraryTreeview LoadResult = null;

                    byte[] RealBuf = iasm.File.OpenBinary(ChangePath, false);

                    // The tree file is read in the SW format first. If that throws, it is parsed
                    // with FromBytes, saved back in SW format and read again. If the second read
                    // fails, the FromBytes result is kept.
                    try
                    {
                        LoadResult = sydetro.Type.HwCommStruct.FromByteSW<ObjectLibraryTreeview>(RealBuf);
                    }
                    catch
                    {
                        //새롭게 덮어 쓸 수 있도록 최초에 라이브러리 정보를 미리 불러와서 처리한다 //2.0.4.320
                        LoadResult = new ObjectLibraryTreeview();
                        LoadResult.FromBytes(CommWorkMode.SW, RealBuf);
                        iasm.File.SaveBinary(ChangePath, sydetro.Type.HwCommStruct.ToByteSW(LoadResult));
                        try
                        {
                            LoadResult = sydetro.Type.HwCommStruct.FromByteSW<ObjectLibraryTreeview>(iasm.File.OpenBinary(ChangePath, false));
                        }
                        catch { }
                    }

                    //다시 저장한다.
                    Curview.Info.Remove(ParentItem);
                    LoadResult.Info[0].Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", "");
                    LoadResult.Info[1].Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의", "", "", "");
                    Curview.Info.Insert(0, LoadResult.Info[0]);

                    // The merged tree is saved through LibraryFunc before the temporary tree file
                    // is deleted.
                    LibraryFunc.SaveLibList(Type);

                    iasm.File.DeleteFile(ChangePath);
                }
            }

        }

        /// <summary>
        /// Walks the tree depth-first and deletes one directory per node. Path never changes, so
        /// every key, at any depth, names a folder directly under Path, not one nested inside its
        /// parent's folder.
        /// </summary>
        private void DeleteLibDatas(string Path,ObjTreeviewitem Checkitem)
        {
            string FilePath = Path + Checkitem.Key;
            iasm.File.DeleteDirectory(FilePath, false);

            //자식항목이 있다면 들어간다
            if (Checkitem.Children.Count != 0)
            {
                for (int i = 0; i < Checkitem.Children.Count; i++)
                    DeleteLibDatas(Path, Checkitem.Children[i]);
            }
        }
        #endregion

        #region 라이브러리 변환
        /// <summary>
        /// Turns part fills in a graphics layer into plain fills: every FigureFill or Background
        /// entry with FillMode.Part gets mode None and part key 0. A null list is skipped, and
        /// other fill modes are left as they are.
        /// </summary>
        public void ObjectLibraryConvert(ref LibrarySolution.GraphicsLayer Gr)
        {
            if (Gr.FigureFill != null)
            {
                for (int i = 0; i < Gr.FigureFill.Count; i++)
                {
                    FillSetting Item = Gr.FigureFill[i];
                    if (Item.FillMode == FillMode.Part)
                    {
                        Item.FillMode = FillMode.None;
                        Item.PartLibraryKey = 0;
                    }
                }
            }

            if (Gr.Background != null)
            {
                for (int i = 0; i < Gr.Background.Count; i++)
                {
                    FillSetting Item = Gr.Background[i];
                    if (Item.FillMode == FillMode.Part)
                    {
                        Item.FillMode = FillMode.None;
                        Item.PartLibraryKey = 0;
                    }
                }
            }
        }

        #endregion
    }
}
