/*
 * Handles the main window's object commands: global display toggles, the object-state selector,
 * per-type default objects, enabling object menus from reference data, and loading and saving two
 * binary files under PROJECTDEFINE.ConfigPath. The toggles and the state handler first write a
 * shared PROJECTDEFINE flag or index, then ask each screen's MainDraw to redraw. CheckDataState
 * builds the state combo from the largest Background count among four object types, and
 * biObjectState_EditValueChanged turns the chosen entry back into PROJECTDEFINE.ALLIndex. The
 * default-key lookups search main.ALLBaseDefaultKey.AllObjects by object type, while
 * DefultKeyLoad/DefultKeySave persist ALLBaseDefaultKey and ConfigLoad/ContfigSave persist
 * PROJECTDEFINE.ObjectCONFIG.
 */
#region 사용된 NameSpace 목록

using DevExpress.Xpf.Grid;
using DevExpress.Xpf.NavBar;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using sydetro.Type;
using sydetro;

#endregion

namespace ClientSolution
{
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged
    {
        #region MainWindow - Object Control Public Functions
        /// <summary>
        /// 개체ON/OFF
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="isChecked"></param>
        public void ObjectONOFF(ProjectData Pdata, bool? isChecked)
        {
            // With a null project the shared flag keeps its old value and no screen is redrawn.
            if (Pdata == null) return;

            // A null isChecked counts as unchecked, so both false and null set the flag to false.
            // The flag is written before the loop, so every redraw below runs after the new value
            // is in place.
            if (isChecked == true)
                PROJECTDEFINE.ALLONOFF = true;
            else
                PROJECTDEFINE.ALLONOFF = false;

            // Every screen of the project is visited. Screens for which GetMainDraw returns null
            // are skipped instead of failing.
            foreach (ScreenData Sd in Pdata.AllScreens)
            {
                MainDraw v = GetMainDraw(Sd);
                if (v != null)
                    v.ALLRefresh();
            }
        }
        /// <summary>
        /// 개체Address ON/OFF
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="isChecked"></param>
        public void ObjectAddressOn(ProjectData Pdata, bool? isChecked)
        {
            // Same pattern as ObjectONOFF, but it writes the object-address flag and redraws
            // through ALLRefreshAddress.
            if (Pdata == null) return;

            // Null isChecked is treated as false here as well.
            if (isChecked == true)
                PROJECTDEFINE.ALLisObjectAddress = true;
            else
                PROJECTDEFINE.ALLisObjectAddress = false;

            foreach (ScreenData Sd in Pdata.AllScreens)
            {
                MainDraw v = GetMainDraw(Sd);
                if (v != null)
                    v.ALLRefreshAddress();
            }
        }
        /// <summary>
        /// 개체ID ON/OFF
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="isChecked"></param>
        public void ObjectIDOn(ProjectData Pdata, bool? isChecked)
        {
            if (Pdata == null) return;

            // This toggle writes ALLisObjectVisable but redraws through ALLRefreshAddress, the
            // same call that ObjectAddressOn uses.
            if (isChecked == true)
                PROJECTDEFINE.ALLisObjectVisable = true;
            else
                PROJECTDEFINE.ALLisObjectVisable = false;

            // Screens without a MainDraw are skipped, as in the other toggles.
            foreach (ScreenData Sd in Pdata.AllScreens)
            {
                MainDraw v = GetMainDraw(Sd);
                if (v != null)
                    v.ALLRefreshAddress();
            }
        }
        /// <summary>
        /// 개체상태 EditValueChanged 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void biObjectState_EditValueChanged(object sender, RoutedEventArgs e)
        {
            // The sender must be a BarEditItem with a non-null EditValue. Its text is one of the
            // combo entries that CheckDataState builds.
            var bar = sender as DevExpress.Xpf.Bars.BarEditItem;
            string Value = bar.EditValue.ToString();
            // Index mapping: the __SYS_0752 resource text, which is entry 0 of the combo, gives 0.
            // A numeric text such as "3" gives 3. Any other text leaves -1, and the handler then
            // does nothing.
            int Index = -1;
            if (Value == iasm.Module.GetAppResource("__SYS_0752"))
            {
                Index = 0;
            }
            else
            {
                if (iasm.Identify.IsNumber(Value)) Index = Value.ToInteger();
            }

            if (Index != -1)
            {
                // The shared index is stored before the redraw loop, so each refreshed screen is
                // drawn after the new index is set.
                PROJECTDEFINE.ALLIndex = Index;

                // StartProjectData takes priority. LastProjectData is redrawn only when
                // StartProjectData is null. If both are null, the index is still stored but
                // nothing is redrawn.
                if (StartProjectData != null)
                {
                    foreach (ScreenData projectData in StartProjectData.AllScreens)
                    {
                        MainDraw v = GetMainDraw(projectData);
                        if (v != null)
                            v.ALLRefresh();
                    }
                }
                else
                {
                    if (LastProjectData != null)
                    {
                        foreach (ScreenData projectData in LastProjectData.AllScreens)
                        {
                            MainDraw v = GetMainDraw(projectData);
                            if (v != null)
                                v.ALLRefresh();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 개체상태 Item에 이미지 표시
        /// </summary>
        /// <param name="DataCheck">현재 모든 화면 데이터</param>
        /// <param name="CheckData">기준데이터</param>
        public void CheckDataState(ProjectData DataCheck, ObjectList CheckData = ObjectList.GRAPHICDRAWLINE)
        {
            // The combo is cleared before the type and null checks below. An early return
            // therefore leaves it empty and leaves biObjectState.EditValue unchanged.
            if (ObjectStatecombox.Items.Count != 0) ObjectStatecombox.Items.Clear();

            #region Check MaxDataState
            // MaxDataState ends up as the largest Background.Count among objects of the four
            // listed types across all screens. It stays 0 when no such object has a non-empty
            // Background.
            int MaxDataState = 0;
            List<ObjectList> listobjectList = new List<ObjectList>() { ObjectList.GraphicNLamp, ObjectList.GraphicWordLamp, ObjectList.GraphicPointMove, ObjectList.GraphicWordMeg };
            // The default GRAPHICDRAWLINE means no filter. Any other CheckData must be one of the
            // four listed types, or the method returns. CheckData only gates the scan; the scan
            // itself always counts all four types.
            if (!(CheckData == ObjectList.GRAPHICDRAWLINE))
            {
                if (!listobjectList.Exists(data => data == CheckData)) return;
            }
            if (DataCheck == null) return;

            // Example: two matching objects with Background counts 2 and 5 give MaxDataState 5.
            // Objects of other types, or with a null or empty Background, add nothing.
            foreach (ScreenData Item in DataCheck.AllScreens)
            {
                foreach (var i in Item.AllObjects)
                {
                    ObjectList Types = ObjectFunc.GetObjectObjectList(i);
                    if (listobjectList.Exists(data => data == Types))
                    {
                        GraphicsLayer h = ObjectFunc.GetGraphicsLayerItem(i);
                        if (h != null)
                        {
                            if (h.Background != null)
                            {
                                if (h.Background.Count != 0)
                                {
                                    if (MaxDataState < h.Background.Count)
                                        MaxDataState = h.Background.Count;
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region Check Selected Index
            // CheckIndex stays 0 unless the editor's current value equals one of the numeric
            // entries re-created below.
            int CheckIndex = 0;
            #endregion

            #region Init Combo
            // When no states were found, the combo holds only the __SYS_0752 resource entry.
            if (MaxDataState == 0)
            {
                ObjectStatecombox.Items.Add(iasm.Module.GetAppResource("__SYS_0752"));
            }
            else
            {
                // Entry 0 is the resource text, followed by "1" up to MaxDataState-1. For example,
                // MaxDataState 3 gives three entries: the resource text, "1" and "2".
                for (int i = 0; i < MaxDataState; i++)
                {
                    TextBlock comboboxItem = new TextBlock();
                    if (i == 0)
                    {
                        ObjectStatecombox.Items.Add(iasm.Module.GetAppResource("__SYS_0752"));
                    }
                    else
                    {
                        ObjectStatecombox.Items.Add(i.ToString());
                        // This keeps the previous choice when it still exists. If EditValue was
                        // "2", CheckIndex becomes 2. If it was "5" and MaxDataState is 3, nothing
                        // matches.
                        if (i.ToString().Equals(biObjectState.EditValue))
                        {
                            CheckIndex = i;
                        }
                    }


                }
            }
            #endregion

            #region Apply
            // A surviving numeric choice is written back. Otherwise the selector resets to the
            // resource entry, which biObjectState_EditValueChanged maps to index 0.
            if (CheckIndex > 0)
            {
                biObjectState.EditValue = CheckIndex.ToString();
            }
            else
            {
                biObjectState.EditValue = iasm.Module.GetAppResource("__SYS_0752");
            }
            #endregion
        }

        /// <summary>
        /// 선택된 Object의 기본값 해제
        /// </summary>
        /// <param name="Item"></param>
        public void EditorDefaultUnKey(GraphicsCommStruct Item)
        {
            // Item's object type is the match key. Only the first stored default of that type is
            // affected.
            ObjectList Objtype = ObjectFunc.GetObjectObjectList(Item);

            for (int i = 0; i < main.ALLBaseDefaultKey.AllObjects.Count; i++)
            {
                GraphicsCommStruct objItem = main.ALLBaseDefaultKey.AllObjects[i];
                if (ObjectFunc.GetObjectObjectList(objItem) == Objtype)
                {
                    // The first matching default is removed, a __SYS_0753 message is shown, and
                    // the RB13_3 menu is disabled, after which the loop stops. If no stored
                    // default has this type, no message appears and the menu is left as it is.
                    main.ALLBaseDefaultKey.AllObjects.RemoveAt(i);
                    i = i - 1;
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0753"), MessageBoxButton.OK, MessageBoxImage.Information);
                    SetMenuEnable(RB13_3, false, MenuEnableExtension);
                    break;
                }
            }
        }
        /// <summary>
        /// 선택된 Object의 기본값 검사
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        public bool EditorDefaultKeyFind(GraphicsCommStruct Item)
        {
            // Returns true as soon as any stored default has the same object type as Item. This
            // uses the same search as EditorDefaultKeyGet.
            bool isResult = false;
            ObjectList Objtype = ObjectFunc.GetObjectObjectList(Item);

            for (int i = 0; i < main.ALLBaseDefaultKey.AllObjects.Count; i++)
            {
                GraphicsCommStruct objItem = main.ALLBaseDefaultKey.AllObjects[i];
                if (ObjectFunc.GetObjectObjectList(objItem) == Objtype)
                {
                    isResult = true;
                    break;
                }
            }

            return isResult;
        }
        /// <summary>
        /// 선택된 Object의 기본값 가져오기
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        public GraphicsCommStruct EditorDefaultKeyGet(GraphicsCommStruct Item)
        {
            // Returns the stored list instance of the first default with Item's type, or null when
            // none exists, so callers must handle null.
            GraphicsCommStruct objResult = null;
            ObjectList Objtype = ObjectFunc.GetObjectObjectList(Item);

            for (int i = 0; i < main.ALLBaseDefaultKey.AllObjects.Count; i++)
            {
                GraphicsCommStruct objItem = main.ALLBaseDefaultKey.AllObjects[i];
                if (ObjectFunc.GetObjectObjectList(objItem) == Objtype)
                {
                    objResult = objItem;
                    break;
                }
            }

            return objResult;
        }

        /// <summary>
        /// 기본값 Data Load
        /// </summary>
        private void DefultKeyLoad()
        {
            // This is the same file that DefultKeySave writes.
            var FilePath = PROJECTDEFINE.ConfigPath + @"\defaultkeydata.bin";
            try
            {
                // When the file is missing, ALLBaseDefaultKey is left as it is.
                if (iasm.File.FileExist(FilePath, true))
                {
                    var data = iasm.File.OpenBinary(FilePath);
                    try
                    {
                        // The first attempt decodes the whole ScreenData with
                        // HwCommStruct.FromByteSW, which matches the format DefultKeySave writes.
                        this.ALLBaseDefaultKey = HwCommStruct.FromByteSW<ScreenData>(data);
                    }
                    catch
                    {
                        // When that fails, the file is deleted first. The same bytes are then
                        // parsed into the existing ALLBaseDefaultKey through its own FromBytes,
                        // and DefultKeySave rewrites the file in the ToByteSW format, so a later
                        // load can take the first path. The save runs whatever FromBytes reports.
                        iasm.File.DeleteFile(FilePath);
                        //$ 자체 변환 시도(HwCommStruct버젼 변경으로 인해 오류발생 시 대비함.)
                        FromByteResultALL Result = ALLBaseDefaultKey.FromBytes(CommWorkMode.Single, data);
                        DefultKeySave();
                    }
                }
            }
            catch
            {
                // Any other exception, including one thrown by the fallback parse (for example
                // when ALLBaseDefaultKey is null), ends with the file deleted. The next load then
                // finds no file.
                iasm.File.DeleteFile(FilePath);
            }
        }
        /// <summary>
        /// 기본값 Data Save
        /// </summary>
        private void DefultKeySave()
        {
            try
            {
                // Serializes the whole ALLBaseDefaultKey with ToByteSW and overwrites
                // defaultkeydata.bin. A failure is shown in an error box instead of being thrown
                // to the caller.
                iasm.File.SaveBinary(PROJECTDEFINE.ConfigPath + @"\defaultkeydata.bin", HwCommStruct.ToByteSW<ScreenData>(ALLBaseDefaultKey));
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        } 
        #endregion

        #region MainWindow Object Control Private Functions
        /// <summary>
        /// Menu 참조정보 가져오기
        /// </summary>
        /// <param name="project"></param>
        /// <param name="CurrentData"></param>
        /// <returns></returns>
        public ReferenceStruct GetMenuReferenceStructData(ProjectData project, ObjectList CurrentData)
        {
            // nameValue stays null for any ObjectList value not listed below, and that null is
            // passed on to Get_RefInfo.
            NameValue nameValue = null;
            switch (CurrentData)
            {
                #region Object

                // Each case picks the ReferenceFileFunc menu-setting name that identifies this
                // object type in the project's reference data.
                case ObjectList.GRAPHICDRAWLINE:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWLINESTR;
                    break;
                case ObjectList.GRAPHICDRAWRECTABLE:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWRECTANGLESTR;
                    break;
                case ObjectList.GRAPHICDRAWROUNDRECTABLE:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWROUNDRECTANGLESTR;
                    break;
                case ObjectList.GRAPHICDRAWCIRCLE:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWCIRCLESTR;
                    break;
                case ObjectList.GRAPHICDRAWIMAGE:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWIMAGESTR;
                    break;
                case ObjectList.GRAPHICDRAWTEXT:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWTEXTSTR;
                    break;
                case ObjectList.GRAPHICDRAWPOLYGON:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWPOLYGONSTR;
                    break;
                case ObjectList.GRAPHICDRAWMULTILINE:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWMULTILINESTR;
                    break;
                case ObjectList.GRAPHICDRAWARC:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWARCSTR;
                    break;
                case ObjectList.GRAPHICDRAWCHORD:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWCHORDSTR;
                    break;
                case ObjectList.GRAPHICDRAWFAN:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWFANSTR;
                    break;
                case ObjectList.GRAPHICDRAWRECTRULER:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWRECTRULERSTR;
                    break;
                case ObjectList.GRAPHICDRAWELLIPSERULER:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWELLIPSERULERSTR;
                    break;
                case ObjectList.GRAPHICDRAWELLIPSEHALFRULER:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWELLIPSEHALFRULERSTR;
                    break;

                case ObjectList.GraphicBitLamp:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICBITLAMPSTR;
                    break;
                case ObjectList.GraphicNLamp:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICNLAMPSTR;
                    break;
                case ObjectList.GraphicWordLamp:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICWORDLAMPSTR;
                    break;
                case ObjectList.GraphicBitSwitch:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICBITSWITCHSTR;
                    break;
                case ObjectList.GraphicWordSwitch:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICWORDSWITCHSTR;
                    break;
                case ObjectList.GraphicScreenChangeSw:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICSCREENCHANGESWSTR;
                    break;
                case ObjectList.GraphicSpecial:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICSPECIALSTR;
                    break;
                case ObjectList.GraphicMultiSwitch:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICMULTISWITCHSTR;
                    break;
                case ObjectList.GraphicNumberInput:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICNUMBERINPUTSTR;
                    break;
                case ObjectList.GraphicNumberDisplay:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICNUMBERDISPLAYSTR;
                    break;
                case ObjectList.GraphicASCIIInput:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICASCIIINPUTSTR;
                    break;
                case ObjectList.GraphicASCIIDisplay:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICASCIIDISPLAYSTR;
                    break;
                case ObjectList.GraphicAlarmExplorer:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICALARMEXPLORERSTR;
                    break;
                case ObjectList.GraphicLogAlarm:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICLOGALARMSTR;
                    break;
                case ObjectList.GraphicTableListEditor:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICTABLELISTEDITORSTR;
                    break;

                case ObjectList.GraphicBitWindows:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICBITWINDOWSSTR;
                    break;
                case ObjectList.GraphicWordWindows:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICWORDWINDOWSSTR;
                    break;
                case ObjectList.GraphicBitMeg:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICBITMEGSTR;
                    break;
                case ObjectList.GraphicWordMeg:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICWORDMEGSTR;
                    break;

                case ObjectList.GraphicPanelRect:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICPANELRECTSTR;
                    break;
                case ObjectList.GraphicPie:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICPIESTR;
                    break;
                case ObjectList.GraphicStatisticsGraph:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICSTATISTICSGRAPHSTR;
                    break;
                case ObjectList.GraphicRealTrend:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICREALTRENDSTR;
                    break;
                case ObjectList.GraphicLoggingTrend:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICLOGGINGTRENDSTR;
                    break;
                case ObjectList.GraphicRealDistribution:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICREALDISTRIBUTIONSTR;
                    break;
                case ObjectList.GraphicPanelCircle:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICPANELCIRCLESTR;
                    break;
                case ObjectList.GraphicLoggingDistribution:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICLOGGINGDISTRIBUTIONSTR;
                    break;

                case ObjectList.GraphicDigitalClock:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICDIGITALCLOCKSTR;
                    break;
                case ObjectList.GraphicTableList:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICTABLELISTSTR;
                    break;
                // GRAPHICDATALEDITTORLIST uses the same constant as GraphicTableListEditor, so
                // both types read the same reference entry.
                case ObjectList.GRAPHICDATALEDITTORLIST:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICTABLELISTEDITORSTR;
                    break;
                case ObjectList.GraphicFileManager:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICFILEMANAGERSTR;
                    break;
                case ObjectList.GraphicFileList:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICFILELISTSTR;
                    break;
                case ObjectList.GraphicOptionList:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICOPTIONLISTSTR;
                    break;
                case ObjectList.GraphicMultimedia:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICMULTIMEDIASTR;
                    break;

                case ObjectList.GraphicLogTable:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICLOGTABLESTR;
                    break;
                case ObjectList.GraphicSystemLoggingTable:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICSYSTEMLOGGINGTABLESTR;
                    break;

                case ObjectList.GraphicPointMove:
                    nameValue = ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICPOINTMOVESTR;
                    break;

                #endregion
            }

            // The Get_RefInfo result is returned unchanged. ObjectMenuEnableDisale treats a null
            // result as "leave this menu alone".
            return ReferenceFileFunc.Get_RefInfo(project, nameValue);
        }
        /// <summary>
        /// 개체 Menu 활성화 비활성화
        /// </summary>
        /// <param name="project"></param>
        /// <param name="CheckData"></param>
        public void ObjectMenuEnableDisale(ProjectData project, ReferenceScreen CheckData)
        {
            // Each menu name is MenuHeaderName followed by an integer. Removing the header and
            // parsing the rest gives the ObjectList value; for example, the header followed by
            // "12" yields (ObjectList)12.
            foreach (string menuname in ObjectFunc.ObjectListMenu)
            {
                //$ ObjectList 가져옴
                ObjectList CurrentData = (ObjectList)menuname.ReplaceEx(ObjectFunc.MenuHeaderName, "").ToInteger();

                //$ ReferenceStruct 가져옴
                ReferenceStruct GetStruct = GetMenuReferenceStructData(project, CurrentData);

                // Without reference data, neither the menu nor its toolbox item is touched, so
                // both keep their previous state.
                if (GetStruct == null)
                {
                    continue;
                }

                // A menu is enabled only when its reference entry has IsEnable set and CheckData
                // lists its object type. Every other case disables it.
                if (GetStruct.IsEnable)
                {
                    //$ 등록되어있는 ObjectList인지 판단
                    if (CheckData.ObjectListinfo.Exists(data => data.ObjectList == CurrentData))
                    {
                        SetMenuEnable(menuname, true, MenuEnableExtension); //! 활성화
                        // The toolbox item key is "tool_" plus the menu name. When that key is
                        // absent, only this menu's toolbox item is skipped.
                        string QQ = "tool_" + menuname;
                        if (!main.TooltalData.ContainsKey(QQ)) continue;
                        TooltalData[QQ].IsEnabled = true;
                    }
                    else
                    {
                        // The type is enabled in the reference data but not registered for this
                        // screen, so the menu and its toolbox item are disabled.
                        SetMenuEnable(menuname, false, MenuEnableExtension); //! 비활성화
                        string QQ = "tool_" + menuname;
                        if (!main.TooltalData.ContainsKey(QQ)) continue;
                        TooltalData[QQ].IsEnabled = false;
                    }
                }
                else
                {
                    // The reference data disables this type, so the screen's registration in
                    // CheckData is not consulted.
                    SetMenuEnable(menuname, false, MenuEnableExtension); //! 비활성화
                    string QQ = "tool_" + menuname;
                    if (!main.TooltalData.ContainsKey(QQ)) continue;
                    TooltalData[QQ].IsEnabled = false;
                }
            }
        }
        /// <summary>
        /// 하드웨어 Config Data Load
        /// </summary>
        private void ConfigLoad()
        {
            var FilePath = PROJECTDEFINE.ConfigPath + @"\configobject.bin";

            // Only an existing file is parsed. A missing file falls through to a fresh ConfigInfo
            // below.
            if (iasm.File.FileExist(FilePath, true))
            {
                var data = iasm.File.OpenBinary(FilePath);

                try
                {
                    // A new ConfigInfo is created only when none exists, so FromBytes fills the
                    // current instance when one is already loaded.
                    if (PROJECTDEFINE.ObjectCONFIG == null) PROJECTDEFINE.ObjectCONFIG = new ConfigInfo();
                    FromByteResultALL Result = PROJECTDEFINE.ObjectCONFIG.FromBytes(CommWorkMode.Single, data);
                    // Both outcomes only make sure VIewOption is non-null. A failed parse is not
                    // reported, and the object keeps whatever FromBytes left in it.
                    if (Result.isSuccess == true)
                    {
                        if (PROJECTDEFINE.ObjectCONFIG.VIewOption == null) PROJECTDEFINE.ObjectCONFIG.VIewOption = new ViewOption();
                    }
                    else
                    {
                        if (PROJECTDEFINE.ObjectCONFIG.VIewOption == null) PROJECTDEFINE.ObjectCONFIG.VIewOption = new ViewOption();
                    }
                }
                catch
                {
                    // A thrown parse error gets the same guarantee: the method still leaves
                    // VIewOption non-null.
                    if (PROJECTDEFINE.ObjectCONFIG.VIewOption == null) PROJECTDEFINE.ObjectCONFIG.VIewOption = new ViewOption();
                }
            }
            else
            {
                // With no file, a fresh ConfigInfo replaces any existing one. The branch above
                // reuses the existing instance instead.
                PROJECTDEFINE.ObjectCONFIG = new ConfigInfo();
                if (PROJECTDEFINE.ObjectCONFIG.VIewOption == null) PROJECTDEFINE.ObjectCONFIG.VIewOption = new ViewOption();
            }
        }
        /// <summary>
        /// 하드웨어 설정 Save
        /// </summary>
        private void ContfigSave()
        {
            try
            {
                // A null config writes nothing, and the existing file stays as it was.
                if (PROJECTDEFINE.ObjectCONFIG != null)
                {
                    ToByteResultALL Temp = PROJECTDEFINE.ObjectCONFIG.ToBytes(CommWorkMode.Single);
                    // The file is written only when ToBytes reports success. Exceptions are
                    // discarded without a message, unlike DefultKeySave.
                    if (Temp.isSuccess)
                        iasm.File.SaveBinary(PROJECTDEFINE.ConfigPath + @"\configobject.bin", Temp.Result);
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
