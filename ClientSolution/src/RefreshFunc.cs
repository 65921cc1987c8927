/*
 * Pushes refreshes into the main window's open document panels after a font, language or model
 * change, and ties a shape's change events to its graphics layer data. Each refresh method walks
 * MainArea.Items and skips anything that is not a DocumentPanel with content. It then dispatches
 * on the content's exact runtime type, so subclasses of the listed views are not matched.
 * ObjectDefaultRefresh stands apart: it stores delegates on a ShapeEx that copy point, group and
 * angle changes into a GraphicsLayer.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using LibrarySolution;
using LibrarySolution.Resources;
using DevExpress.Xpf.Docking;
using sydetro.Type;
using System.Windows.Controls;
using System;
using System.Windows.Threading;

namespace ClientSolution
{
    public static class RefreshFunc
    {


        /// <summary>
        /// Refreshes only text items (TextString or TextVector) in drawing panels and leaves every
        /// other shape as it is.
        /// </summary>
        public static void IMEVectorFontChangedRefresh(MainWindow main)
        {
            for (int i = 0; i < main.MainArea.Items.Count; i++)
            {
                DocumentPanel layoutDocuments = main.MainArea.Items[i] as DocumentPanel;
                if (null != layoutDocuments)
                {
                    object o = layoutDocuments.Content;
                    if (null == o)
                        continue;
                    Type TType = o.GetType();
                    if (typeof(MainDraw) == TType)
                    {
                        MainDraw draw = ((MainDraw)o);
                        foreach (ShapeEx item in draw.ItemTotalData())
                        {
                            if (null == item)
                                continue;
                            // A control group is handled through its direct children only. Deeper
                            // descendants are not visited, and the group item itself is never
                            // refreshed because of the continue below.
                            if (GroupTypes.Control == item.ItemType)
                            {/*우리FONT를 사용한다면.. 추가.*/
                                if (item.Children.Count != 0)
                                {
                                    foreach (ShapeEx childItem in item.Children)
                                    {
                                        if (null == childItem)
                                            continue;
                                        if (null == childItem.ObjectData)
                                            continue;
                                        ObjectList clist = ObjectFunc.GetObjectObjectList(childItem.ObjectData);
                                        if (clist == ObjectList.TextString || clist == ObjectList.TextVector)// LIbrary에 있으면 추가변경해아됨[물류, 용수시스템].
                                            childItem.RefreshItem();
                                    }
                                }
                                continue;
                            }
                            if (null == item.ObjectData)
                                continue;
                            var objectList = ObjectFunc.GetObjectObjectList(item.ObjectData);
                            if (objectList == ObjectList.TextString || objectList == ObjectList.TextVector)// LIbrary에 있으면 추가변경해아됨[물류, 용수시스템].
                                item.RefreshItem();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks each drawing, flow alarm and alarm history panel to rebuild its text for the
        /// current language; panels of any other type are ignored.
        /// </summary>
        public static void RefreshLanguageDefault(MainWindow main)
        {
            for (int i = 0; i < main.MainArea.Items.Count; i++)
            {
                DocumentPanel layoutDocuments = main.MainArea.Items[i] as DocumentPanel;
                if (null != layoutDocuments)
                {
                    object o = layoutDocuments.Content;
                    if (null == o)
                        continue;
                    Type TType = o.GetType();
                    if (typeof(MainDraw) == TType)
                    {
                        MainDraw draw = ((MainDraw)o);
                        draw.TextRefresh();
                    }
                    else if (typeof(UserFlowAlram) == TType)
                    {
                        UserFlowAlram flowAlarm = ((UserFlowAlram)o);
                        flowAlarm.LangALLRefreshDataChange();
                    }
                    else if (typeof(UserHistoryalarmList) == TType)
                    {
                        UserHistoryalarmList historyList = ((UserHistoryalarmList)o);
                        historyList.RefreshLangRows();
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as RefreshLanguageDefault, except that alarm history lists are not
        /// refreshed.
        /// </summary>
        public static void RefreshBitmapLanguageDefault(MainWindow main)
        {
            for (int i = 0; i < main.MainArea.Items.Count; i++)
            {
                DocumentPanel layoutDocuments = main.MainArea.Items[i] as DocumentPanel;
                if (null != layoutDocuments)
                {
                    object o = layoutDocuments.Content;
                    if (null == o)
                        continue;
                    Type TType = o.GetType();
                    if (typeof(MainDraw) == TType)
                    {
                        MainDraw draw = ((MainDraw)o);
                        draw.TextRefresh();
                    }
                    else if (typeof(UserFlowAlram) == TType)
                    {
                        UserFlowAlram flowAlarm = ((UserFlowAlram)o);
                        flowAlarm.LangALLRefreshDataChange();
                    }
                }
            }
        }


        public static void RefreshModelChanged(MainWindow main)
        {
            for (int i = 0; i < main.MainArea.Items.Count; i++)
            {
                DocumentPanel layoutDocuments = main.MainArea.Items[i] as DocumentPanel;
                if (null != layoutDocuments)
                {
                    object o = layoutDocuments.Content;
                    if (null == o)
                        continue;
                    Type TType = o.GetType();
                    if (typeof(MainDraw) == TType)
                    {
                        MainDraw drawpanel = ((MainDraw)o);
                        // The address refresh is handed to InvokeEx with ContextIdle priority,
                        // while the flow alarm and tag setting branches call their refresh
                        // directly.
                        drawpanel.InvokeEx(() =>
                        {
                            drawpanel.ALLRefreshAddress();
                        }, DispatcherPriority.ContextIdle);
                    }
                    else if (typeof(UserFlowAlram) == TType)
                    {
                        UserFlowAlram flowAlarm = ((UserFlowAlram)o);
                        flowAlarm.LangALLRefreshDataChange();
                    }
                    else if (typeof(UserTagSetting) == TType)
                    {
                        UserTagSetting tagSetting = ((UserTagSetting)o);
                        tagSetting.GroupCurrentRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps gr in step with main's edits. The delegates are assigned rather than added, so
        /// calling this again replaces any earlier handlers. The closures capture gr, so later
        /// events keep writing into that same layer.
        /// </summary>
        public static void ObjectDefaultRefresh(ShapeEx main, GraphicsLayer gr)
        {
            main.InternalPointChangeEvent = (e) =>
            {
                // An empty layer takes the converted points directly.
                if (gr.Point.Count == 0)
                {
                    gr.Point = PointFunc.PointTrans(e.Points);
                }
                else
                {
                    HwCommList<double> copy = PointFunc.PointTrans(e.Points);
                    bool isUpdate = false;
                    // Lists of the same length are compared element by element and written only
                    // when a value differs. For example, [0,0,10,10] against [0,0,10,12] assigns
                    // the copy, while identical lists leave gr.Point as it was. A change in length
                    // always assigns.
                    if (gr.Point.Count == copy.Count)
                    {
                        for (int i = 0; i < gr.Point.Count; i++)
                        {
                            if (gr.Point[i] != copy[i])
                            {
                                isUpdate = true;
                                break;
                            }
                        }
                        if (isUpdate)
                        {
                            gr.Point = copy;
                        }
                    }
                    else
                    {
                        gr.Point = copy;
                    }
                }
            };
            main.EventGroupIDChanged = (e) =>
            {
                // GroupID is written only when it changes, whereas the angle below is assigned on
                // every event.
                if (gr.GroupID != e.GroupKey)
                    gr.GroupID = e.GroupKey;
            };
            main.EventAngleChanged = (e) =>
            {
                gr.Angle = e;
            };
        }

    }
}
