/*
 * Clears the links between special-action buttons and the eight list-holding object kinds that
 * keep ReferenceKeys. RemoveGraphicSpecialData works from the button side: it walks a screen's
 * objects and drops one button's layer key from every such object's ReferenceKeys.
 * RemoveTarGetData works from the target side: it takes one object's ReferenceKeys, gathers the
 * special-action settings of every single-function and multi-function button on the screen, and
 * zeroes the target ID of each setting that points at one of those keys. Both return at once for a
 * null screen or one with no objects.
 */
using System.Collections.Generic;
using sydetro;
using System.Windows;
using System.Windows.Controls;


namespace LibrarySolution
{
    public static class SpeicalButtonlayoutFunc
    {
  
        #region GUI 초기화

        public static void Init()
        {

        }
        #endregion

        #region 버튼 설정 시 다른 컨테이너에 데이터 넣기 및 지우기 처리

        /// <summary>
        /// Each of the eight kinds carries its own ReferenceKeys list, so each branch casts to the
        /// concrete type; objects of any other kind are left untouched, and Data.GraphicLayer is
        /// read only when a matching object is found.
        /// </summary>
        public static void RemoveGraphicSpecialData(GraphicSpecial Data,ScreenData ScData)
        {
            if (ScData == null)
                return;

            if (ScData.AllObjects.Count == 0)
                return;

            for (int i = 0; i < ScData.AllObjects.Count; i++)
            {
                GraphicsCommStruct CData = ScData.AllObjects[i];

                ObjectList ObjType = ObjectFunc.GetObjectObjectList(CData);

                if (ObjType == ObjectList.GraphicAlarmExplorer)
                {
                    GraphicAlarmExplorer neCData = CData as GraphicAlarmExplorer;

                    // List.Remove deletes only the first matching entry, so if the key was stored
                    // twice in one object, one copy remains after this call.
                    if (neCData.ReferenceKeys.Exists(key => key == Data.GraphicLayer.ObjectKey))
                        neCData.ReferenceKeys.Remove(Data.GraphicLayer.ObjectKey);

                }
                else if (ObjType == ObjectList.GraphicLogAlarm)
                {
                    GraphicLogAlarm neCData = CData as GraphicLogAlarm;

                    if (neCData.ReferenceKeys.Exists(key => key == Data.GraphicLayer.ObjectKey))
                        neCData.ReferenceKeys.Remove(Data.GraphicLayer.ObjectKey);
                }
                else if (ObjType == ObjectList.GraphicLoggingTrend)
                {
                    GraphicLoggingTrend neCData = CData as GraphicLoggingTrend;
                    if (neCData.ReferenceKeys.Exists(key => key == Data.GraphicLayer.ObjectKey))
                        neCData.ReferenceKeys.Remove(Data.GraphicLayer.ObjectKey);
                }
                else if (ObjType == ObjectList.GraphicLogTable)
                {
                    GraphicLogTable neCData = CData as GraphicLogTable;
                    if (neCData.ReferenceKeys.Exists(key => key == Data.GraphicLayer.ObjectKey))
                        neCData.ReferenceKeys.Remove(Data.GraphicLayer.ObjectKey);

                }
                else if (ObjType == ObjectList.GraphicSystemLoggingTable)
                {
                    GraphicSystemLoggingTable neCData = CData as GraphicSystemLoggingTable;
                    if (neCData.ReferenceKeys.Exists(key => key == Data.GraphicLayer.ObjectKey))
                        neCData.ReferenceKeys.Remove(Data.GraphicLayer.ObjectKey);
                }
                else if (ObjType == ObjectList.GraphicRecipeListEdit)
                {
                    GraphicRecipeListEdit neCData = CData as GraphicRecipeListEdit;
                    if (neCData.ReferenceKeys.Exists(key => key == Data.GraphicLayer.ObjectKey))
                        neCData.ReferenceKeys.Remove(Data.GraphicLayer.ObjectKey);
                }
                else if (ObjType == ObjectList.GraphicFileList)
                {
                    GraphicFileList neCData = CData as GraphicFileList;
                    if (neCData.ReferenceKeys.Exists(key => key == Data.GraphicLayer.ObjectKey))
                        neCData.ReferenceKeys.Remove(Data.GraphicLayer.ObjectKey);
                }
                else if (ObjType == ObjectList.GraphicFileManager)
                {
                    GraphicFileManager neCData = CData as GraphicFileManager;
                    if (neCData.ReferenceKeys.Exists(key => key == Data.GraphicLayer.ObjectKey))
                        neCData.ReferenceKeys.Remove(Data.GraphicLayer.ObjectKey);
                }
            }
        }

        /// <summary>
        /// Resets the target of every special action that points at a key held by
        /// ParentTargetObject, so those buttons no longer refer to anything.
        /// </summary>
        public static void RemoveTarGetData(GraphicsCommStruct ParentTargetObject, ScreenData ScData)
        {
            if (ScData == null)
                return;
            if (ScData.AllObjects.Count == 0)
                return;

            // If the parent is not one of the eight list-holding kinds, the key list stays empty
            // and no function is changed.
            ObjectList o_List = ObjectFunc.GetObjectObjectList(ParentTargetObject);

            List<int> TargetContainObjectList = new List<int>();


            switch (o_List)
            {
                case ObjectList.GraphicAlarmExplorer:
                    {
                        GraphicAlarmExplorer Data = ParentTargetObject as GraphicAlarmExplorer;
                        // Takes the parent's own ReferenceKeys list by reference rather than a
                        // copy; it is only read below, so the parent's keys stay as they are.
                        TargetContainObjectList = Data.ReferenceKeys;
                    }
                    break;
                case ObjectList.GraphicLogAlarm:
                    {
                        GraphicLogAlarm Data = ParentTargetObject as GraphicLogAlarm;
                        TargetContainObjectList = Data.ReferenceKeys;

                    }
                    break;
                case ObjectList.GraphicLoggingTrend:
                    {
                        GraphicLoggingTrend Data = ParentTargetObject as GraphicLoggingTrend;
                        TargetContainObjectList = Data.ReferenceKeys;

                    }
                    break;
                case ObjectList.GraphicLogTable:
                    {
                        GraphicLogTable Data = ParentTargetObject as GraphicLogTable;
                        TargetContainObjectList = Data.ReferenceKeys;
                    }
                    break;
                case ObjectList.GraphicSystemLoggingTable:
                    {
                        GraphicSystemLoggingTable Data = ParentTargetObject as GraphicSystemLoggingTable;
                        TargetContainObjectList = Data.ReferenceKeys;
                    }
                    break;
                case ObjectList.GraphicRecipeListEdit:
                    {
                        GraphicRecipeListEdit Data = ParentTargetObject as GraphicRecipeListEdit;
                        TargetContainObjectList = Data.ReferenceKeys;
                    }
                    break;
                case ObjectList.GraphicFileList:
                    {
                        GraphicFileList Data = ParentTargetObject as GraphicFileList;
                        TargetContainObjectList = Data.ReferenceKeys;
                    }
                    break;
                case ObjectList.GraphicFileManager:
                    {
                        GraphicFileManager Data = ParentTargetObject as GraphicFileManager;
                        TargetContainObjectList = Data.ReferenceKeys;
                    }
                    break;

            }

            // Collected from both button types: a GraphicSpecial holds one FunctionSetting and a
            // GraphicMultiSwitch holds several, and only settings of the SpecialAction type are
            // kept.
            List<SpecialFunction> sp_List = new List<SpecialFunction>();


            for(int i=0;i<ScData.AllObjects.Count;i++)
            {
                ObjectList s_list = ObjectFunc.GetObjectObjectList(ScData.AllObjects[i]);

                if(s_list==ObjectList.GraphicSpecial)
                {

                    GraphicSpecial o_Data = ScData.AllObjects[i] as GraphicSpecial;

                    if(o_Data.FunctionSetting.FunctionType == FunctionObjectType.SpecialAction)
                    {
                        sp_List.Add(o_Data.FunctionSetting.Special);
                    }
                }
                else if(s_list==ObjectList.GraphicMultiSwitch)
                {
                    GraphicMultiSwitch o_Data = ScData.AllObjects[i] as GraphicMultiSwitch;

                    foreach(FunctionObjectSetting fs_List in o_Data.FunctionSetting)
                    {
                        if (fs_List.FunctionType == FunctionObjectType.SpecialAction)
                        {
                            sp_List.Add(fs_List.Special);
                        }
                    }
               

                }
            
            }

            foreach(int ContainObject in TargetContainObjectList)
            {
                // Example: parent keys [5, 7], with one function targeting 7 and another targeting
                // 9, leave the first at 0 and the second unchanged. Several functions may share
                // one target, and each of them is reset.
                List<SpecialFunction> list = sp_List.FindAll(data => data.TargetObjectID == ContainObject);

                if (list.Count == 0)
                    continue;

                // SpecialFunction is a reference type, since an element reached through a list
                // indexer could not be assigned otherwise, so setting 0 changes the function
                // object that the button itself holds.
                for (int i = 0; i < list.Count; i++)
                    list[i].TargetObjectID = 0;

            }
        }


        #endregion
    }
}
