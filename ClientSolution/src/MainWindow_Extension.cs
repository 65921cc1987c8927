/*
 * Rebuilds a drawing panel's contents from a screen's stored graphics items. Each item is
 * converted to a shape. Shapes are bundled by group ID, and the order in which each single item or
 * group first appears is kept. The panel is then cleared, but only in Designer or Conti mode.
 * Last, the singles and groups are fed to the panel in that recorded order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Base;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Docking;
using System.Xml.Serialization;

using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Windows.Interop;
using System.Media;
using System.Windows.Threading;
using System.Net.Sockets;

using System.Windows.Markup;

namespace ClientSolution
{
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow
    {
        #region ScreenDataLoad
        /// <summary>
        /// Works in two passes: the first converts and sorts every item, and the second pushes the
        /// result into DrawPannel. The items list itself is only read.
        /// </summary>
        private void ScreenDataLoad(MainDraw DrawPannel, ScreenData screen, List<GraphicsCommStruct> items)
        {
            // Holds the groups found so far. Each entry is the same object the matching
            // DrawLoadData entry points to, so members added later still reach the panel.
            List<GroupItemList> GroupItem = new List<GroupItemList>();
            // Load order, with one entry per single item and one per group, placed where that
            // group's first member appeared. For example, group IDs [0, 5, 0, 5] give [single,
            // group 5 with two members, single].
            List<FirstLoadDrawItems> DrawLoadData = new List<FirstLoadDrawItems>();

            //데이터값 소팅
            for (int i = 0; i < items.Count; i++)
            {
                GraphicsLayer gl = ObjectFunc.GetGraphicsLayerItem(items[i]);
                // A group ID of 0 marks an ungrouped item.
                if (gl.GroupID == 0)//single
                {
                    FirstLoadDrawItems TemFirst = new FirstLoadDrawItems();
                    TemFirst.DrawData = DrawItemTrans(DrawPannel, items[i], false, false, false);
                    TemFirst.isGroup = false;
                    DrawLoadData.Add(TemFirst);
                }
                else
                {
                    ShapeEx ItemEx = DrawItemTrans(DrawPannel, items[i], false, false, false);
                    bool isNew = false;
                    for (int j = 0; j < GroupItem.Count; j++)
                    {
                        if (GroupItem[j].GroupNumber == gl.GroupID)
                        {
                            GroupItem[j].items.Add(ItemEx);
                            // Despite its name, isNew is set when an existing group was found.
                            isNew = true;
                            break;
                        }
                    }
                    //지금까지 생성된 그룹보다 다른 그룹의 ID값일때!해당 그룹 생성
                    if (!isNew)
                    {
                        GroupItemList TemItem = new GroupItemList();
                        // The new group's number comes from the shape's GroupKey, while later
                        // members are matched against it by the layer's GroupID.
                        TemItem.GroupNumber = ItemEx.GroupKey;
                        TemItem.items.Add(ItemEx);
                        GroupItem.Add(TemItem);

                        FirstLoadDrawItems TemFirst = new FirstLoadDrawItems();
                        TemFirst.isGroup = true;
                        TemFirst.GroupData = TemItem;
                        DrawLoadData.Add(TemFirst);
                    }
                }
            }
            // Only these two modes clear the panel's items first. In other modes the loaded shapes
            // are added to what is already shown.
            if (DrawPannel.SimulationMode == SimulationModes.Designer || DrawPannel.SimulationMode == SimulationModes.Conti)
            {
                DrawPannel.OnlyitemClear();
            }
            for (int j = 0; j < DrawLoadData.Count; j++)
            {
                FirstLoadDrawItems data = DrawLoadData[j];
                if (data.isGroup)
                {
                    DrawPannel.GroupLoad(data.GroupData.items, data.GroupData.GroupNumber, true);
                }
                else
                {
                    // Single shapes are inserted one at a time, each wrapped in a one-element
                    // list.
                    DrawPannel.InsertItemAdd(new List<ShapeEx>() { data.DrawData }, false, false);
                }
            }
        }
        #endregion ScreenDataLoad
    }
}
