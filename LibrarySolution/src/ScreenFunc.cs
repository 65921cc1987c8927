/*
 * Queries and adjusts the screens of a project held in ProjectData.AllScreens. Most lookups filter
 * by ScreenType and ScreenNo. ScreenTypeGetData returns screens of one type sorted by number, and
 * FindStartScreen, FindMasterScreen and InvalidCheckScreen build on that order.
 * ScreenCounterMaxCheck compares the per-type count with limits taken from the target machine's
 * ReferenceComm settings.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LibrarySolution
{
    public static class ScreenFunc
    {
        /// <summary>
        /// <para>初始化</para>
        /// </summary>
        public static void Init()
        {

        }

        /// <summary>
        /// 確認畫面個數是否已達型號限制
        /// </summary>
        public static bool ScreenCounterMaxCheck(ProjectData Pdata, ScreenType type)
        {
            // Returns true when no more screens of this type may be added. For example, with a
            // limit of 10 and 10 base screens, 10 <= 10 gives true.
            int count = 0;
            if (ScreenExist(Pdata, type)) count = Pdata.AllScreens.Count(data => data.Type == type);
            int MaxCount = 0;
            switch (type)
            {
                // Unknown, and any type not listed below, leaves MaxCount at 0, so the check
                // returns true for any count. Those types always count as full.
                case ScreenType.Unknown: break;
                case ScreenType.BaseWindow:
                    // A missing limit record returns false, which means no limit is enforced for
                    // that type.
                    if (Pdata.TargetMachine.ReferenceComm.BaseScreenInfo == null) return false; 
                    MaxCount = Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.MaxScreenCounter;
                    break;
                case ScreenType.OpenWindows:
                    if (Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo == null) return false; 
                    MaxCount = Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.MaxScreenCounter;
                    break;
                case ScreenType.OverlapWindows:
                    if (Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo == null) return false; 
                    MaxCount = Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo.MaxScreenCounter;
                    break;
                case ScreenType.KeyWindows:
                    if (Pdata.TargetMachine.ReferenceComm.KeyScreenInfo == null) return false; 
                    MaxCount = Pdata.TargetMachine.ReferenceComm.KeyScreenInfo.MaxScreenCounter;
                    break;

            }

            if (MaxCount <= count) return true;

            return false;
        }
        /// <summary>
        /// 於Object集合內找出指定Key的Object
        /// </summary>
        public static GraphicsCommStruct GetGraphicsCommStruct(ScreenData ScData, int ObjectKey)
        {
            GraphicsCommStruct find = null;

            // A linear scan that returns the first object whose key, as computed by
            // ObjectFunc.GetObjectKey, equals ObjectKey. It returns null if none match.
            if (ScData.AllObjects.Count != 0)
            {
                for (int i = 0; i < ScData.AllObjects.Count; i++)
                {
                    int IKey = ObjectFunc.GetObjectKey(ScData.AllObjects[i]);
                    if (IKey == ObjectKey)
                    {
                        find = ScData.AllObjects[i];
                        break;
                    }
                }
            }
            return find;
        }

        /// <summary>
        /// [專案]-查看畫面類型內是否已存在
        /// </summary>
        /// <param name="Pdata">專案</param>
        /// <param name="type">畫面類型</param>
        /// <returns>是:已存在,否:不存在</returns>
        public static bool ScreenExist(this ProjectData Pdata, ScreenType type)
        {
            // AllScreens must not be null here. ScreenNoExist, by contrast, treats a null list as
            // "not found".
            if (Pdata.AllScreens.Count != 0)
            {
                if (Pdata.AllScreens.Exists(data => data.Type == type)) return true;
                else return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// [專案]-確認編號是否存在
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="key"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool ScreenNoExist(ProjectData Pdata, int key, ScreenType type = ScreenType.Window)
        {
            // The default type is ScreenType.Window. That value is not handled in
            // ScreenCounterMaxCheck, so callers checking the other types must pass the type
            // explicitly.
            return Pdata.AllScreens?.Any(data => data.Type == type && data.ScreenNo == key) ?? false;
        }
        /// <summary>
        /// [專案]-使用Key碼尋找畫面類型中的ScreenData
        /// </summary>
        /// <param name="Pdata">專案</param>
        /// <param name="key">指定的畫面No索引值</param>
        /// <param name="type">畫面類型</param>
        public static ScreenData FindScreenData(ProjectData Pdata, int key, ScreenType type)
        {
            // Exists and FindIndex use the same predicate, so the -1 guard is reached only if the
            // list changes between the two scans. The first screen with that type and number is
            // returned.
            if (Pdata.AllScreens.Exists(data => data.Type == type && data.ScreenNo == key))
            {
                int findIndex = Pdata.AllScreens.FindIndex(data => data.Type == type && data.ScreenNo == key);
                if (findIndex == -1) return null;
                return Pdata.AllScreens[findIndex];
            }
            else return null;
        }


        /// <summary>
        /// [專案]-由樹狀項目取得對應的ScreenData (畫面的 "treeitem" Tag 指向該項目)
        /// </summary>
        public static ScreenData GetTreeItemToScreen(ProjectData Pdata, sydetro.Wpf.Extension.TreeViewWithIcons TreeItem)
        {
            // Finds the screen whose "treeitem" tag is this exact tree item. The match is by
            // reference, and a tag of another type becomes null through as. It returns null if no
            // screen holds the item.
            return Pdata.AllScreens.Find(data => data.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons == TreeItem);
        }

        /// <summary>
        /// [專案]-依下拉選取後的畫面型別返回該畫面型別的集合
        /// </summary>
        /// <returns></returns>
        public static List<ScreenData> ScreenTypeGetData(this ProjectData project, ScreenType Type)
        {
            // Always returns a new list, which is empty when no screen has the type. Screens are
            // in ascending ScreenNo order, so index 0 is the lowest-numbered screen.
            List<ScreenData> newList = new List<ScreenData>();
            if (ScreenExist(project, Type))
            {
                //抓出畫面類型內之元件
                foreach (ScreenData data in project.AllScreens.FindAll(data => data.Type == Type).OrderBy(data => data.ScreenNo))
                {
                    newList.Add(data);
                }
            }
            return newList;
        }


        /// <summary>
        /// [專案]-透過專案取得啟動畫面的ScreenData
        /// </summary>
        public static ScreenData FindStartScreen(ProjectData Pdata)
        {
            // Only base screens are searched. Because the list is sorted, if several are flagged,
            // the lowest-numbered one is returned.
            ScreenData Result = null;
            //先取得基底畫面類型的ScreenData集合
            List<ScreenData> List = ScreenTypeGetData(Pdata, ScreenType.BaseWindow);
            foreach (ScreenData data in List)
            {
                if (data.isStartScreen)
                {
                    Result = data;
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// 驗證啟動畫面是否存在
        /// </summary>
        /// <param name="Pdata"></param>
        public static void InvalidCheckScreen(ProjectData Pdata)
        {
            // When no base screen is flagged, the flag is cleared on every screen of every type.
            // Then the lowest-numbered base screen becomes the start screen, if there is one. When
            // a start screen already exists, nothing is changed.
            ScreenData Result = FindStartScreen(Pdata);
            //代表無啟動畫面
            if (Result == null)
            {
                //設置為Flase
                foreach (ScreenData sData in Pdata.AllScreens)
                {
                    sData.isStartScreen = false;
                }

                //抓取基底畫面集合
                List<ScreenData> List = ScreenTypeGetData(Pdata, ScreenType.BaseWindow);
                //基底畫面有，就設置0為啟動畫面
                if (List.Count > 0)
                {
                    List[0].isStartScreen = true;
                }
            }
        }

        /// <summary>
        /// [專案]-透過專案取得主覆蓋畫面的ScreenData
        /// </summary>
        public static ScreenData FindMasterScreen(ProjectData Pdata)
        {
            // Only overlap screens are searched, and the lowest-numbered flagged one is returned.
            // Null means the project has no master overlap screen.
            ScreenData Result = null;
            //先取得覆蓋畫面類型的ScreenData集合
            List<ScreenData> List = ScreenTypeGetData(Pdata, ScreenType.OverlapWindows);

            foreach (ScreenData data in List)
            {
                if (data.isMasterOverlabScreen)
                {
                    Result = data;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// [覆蓋畫面]-於覆蓋畫面類型中的覆蓋畫面編號集合，確認是否有比較沒加入的覆蓋畫面編號如果有回true否則回false
        /// </summary>
        public static bool OverLabScreenAddCheck(ProjectData Pdata, ScreenData Data)
        {
            // Returns true if Data lists no overlap numbers at all, even when the project has no
            // overlap screens. Otherwise it returns true when at least one overlap screen's number
            // is missing from Data.OverLabScreenNo. It returns false only when every overlap
            // screen is already listed.
            bool Result = false;

            //如果要確認的Data中的OverLabNo集合等於0則還未新增
            if (Data.OverLabScreenNo.Count != 0)
            {
                //取得專案內所有覆蓋畫面
                foreach (ScreenData data in Pdata.AllScreens.FindAll(data => data.Type == ScreenType.OverlapWindows))
                {
                    if (!Data.OverLabScreenNo.Contains(data.ScreenNo))
                    {
                        Result = true;
                        break;
                    }
                }

            }
            else
            {
                Result = true;
            }
            return Result;
        }


    }
}
