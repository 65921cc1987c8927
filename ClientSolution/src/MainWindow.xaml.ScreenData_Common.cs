/*
 * Checks whether objects may be added to a library for a given project and screen. Both
 * ObjectLibraryAddCheck overloads run each object of a library through
 * ObjectFunc.ObjectLibaraySupportCheck and report the first unsupported one through ContainName.
 * CheckKeyLibraryAdd accepts only a grouped shape whose children all have allowed kinds and
 * settings, and can tell the user why a shape is rejected.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow
    {
        /// <summary>
        /// 오브젝트 라이브러리에 추가가 가능한지를 판단한다.
        /// </summary>
        /// <param name="SelectProjectData"></param>
        /// <param name="screen"></param>
        /// <param name="objectlist"></param>
        /// <param name="ContainName"></param>
        /// <returns></returns>
        public bool ObjectLibraryAddCheck(LibrarySolution.ProjectData SelectProjectData, LibrarySolution.ScreenData screen
                        , LibrarySolution.ObjectLibrary objectlist, ref string ContainName)
        {
            // Stops at the first object the project or screen does not support and overwrites
            // ContainName with that object's type. An empty Infos list returns true without
            // touching ContainName.
            bool retvalue = true;

            //프로젝트의 해당항목이 사용하는지를 확인함 .
            foreach (LibrarySolution.GraphicsCommStruct item in objectlist.Infos)
            {
                if (!LibrarySolution.ObjectFunc.ObjectLibaraySupportCheck(SelectProjectData, screen, item, ref ContainName))
                {
                    retvalue = false;
                    ContainName = LibrarySolution.ObjectFunc.GetObjectType(item);
                    break;
                }
            }
            return retvalue;
        }
        /// <summary>
        /// 오브젝트 종류가 현재 프로젝트에서 지원되는지 체크 합니다.
        /// </summary>
        public bool ObjectLibraryAddCheck(LibrarySolution.ProjectData SelectProjectData, LibrarySolution.ScreenData screen
                , LibrarySolution.ObjectLibraryInfo objectlist, ref string ContainName)
        {
            // Same rule for an ObjectLibraryInfo: it walks ObjectTypeList and names the failing
            // entry with GetObjectName instead of its type.
            bool retvalue = true;
            foreach (LibrarySolution.ObjectList item in objectlist.ObjectTypeList)
            {
                if (!LibrarySolution.ObjectFunc.ObjectLibaraySupportCheck(SelectProjectData, screen, item, ref ContainName))
                {
                    retvalue = false;
                    ContainName = LibrarySolution.ObjectFunc.GetObjectName(item);
                    break;
                }
            }
            return retvalue;
        }
        /// <summary>
        /// 키라이브러리에 추가 및 스크립트 라이버리 등록이 가능한지 확인 한다.
        /// </summary>
        /// <param name="Curitem"></param>
        /// <returns></returns>
        public bool CheckKeyLibraryAdd(ShapeEx Curitem, bool isMeg = true)
        {
            // Allowed child kinds: Special, ASCIIDisplay, and Symbol1 through Symbol14.
            List<ObjectList> types = new List<ObjectList>() {
                    ObjectList.Special
                    ,  ObjectList.ASCIIDisplay

                    , ObjectList.Symbol1
                    , ObjectList.Symbol2
                    , ObjectList.Symbol3
                    , ObjectList.Symbol4

                    , ObjectList.Symbol5
                    , ObjectList.Symbol6
                    , ObjectList.Symbol7
                    , ObjectList.Symbol8

                    , ObjectList.Symbol9
                    , ObjectList.Symbol10
                    ,  ObjectList.Symbol11
                    ,  ObjectList.Symbol12

                    , ObjectList.Symbol13
                    , ObjectList.Symbol14
            };
            // Only a shape of GroupTypes.Group can pass; a single shape fails at once, and a group
            // without children returns true. isMeg only decides whether a stop message explains
            // each failure.
            if (Curitem.ItemType == GroupTypes.Group)
            {
                for (int i = 0; i < Curitem.Children.Count; i++)
                {
                    ShapeEx item = (ShapeEx)Curitem.Children[i];
                    // Each child is classified by its ObjectData, and the first child outside the
                    // allowed kinds ends the check with false.
                    ObjectList calmode = ObjectFunc.GetObjectObjectList(item.ObjectData);
                    if (!types.Contains(calmode))
                    {
                        if (isMeg)
                        {
                            sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_0759", "특수 스위치 , 수치 표시기, 도형만 등록 할 수 있습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                        }
                        return false;
                    }
                    if (calmode == ObjectList.Special)
                    {
                        GraphicSpecial conv = item.ObjectData as GraphicSpecial;
                        if (conv != null)
                        {
                            // Trace of the condition: ASCIIInput makes both parts false, so the
                            // child passes. Data makes the first part true, but the inner branch
                            // does nothing, so it passes too. Any other function type fails. A
                            // Special child is therefore kept only with ASCIIInput or Data; a
                            // child whose ObjectData is not a GraphicSpecial skips this test.
                            if (conv.FunctionSetting.Special.FunctionType != SpecialFunctionType.ASCIIInput || conv.FunctionSetting.Special.FunctionType == SpecialFunctionType.Data)
                            {
                                if (conv.FunctionSetting.Special.FunctionType == SpecialFunctionType.Data) { }
                                else
                                {
                                    if (isMeg)
                                    {
                                        sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_0760", "특수스위치는 아스키값만 입력이 가능합니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                                    }
                                    return false;
                                }
                            }
                        }
                    }
                    else if (calmode == ObjectList.ASCIIDisplay)
                    {
                        GraphicASCIIDisplay conv = item.ObjectData as GraphicASCIIDisplay;
                        if (conv != null)
                        {
                            // A character display child passes only with DisplayType.Decimal; any
                            // other display type rejects the whole group.
                            if (!(conv.DisplayType == DisplayType.Decimal))
                            {
                                if (isMeg)
                                {
                                    sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_0761", "문자 표시에서 표시 종류는 현재 입력만 해야합니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                                }
                                return false;
                            }
                        }
                    }
                }
            }
            else
            {
                if (isMeg)
                {
                    sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_0762", "그룹화된 특수 스위치 / 문자 표시 / 도형만 등록이 가능합니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                }
                return false;
            }

            // Every child passed its kind and setting checks.
            return true;
        }
    }
}
