/*
 * History and detection records. A history entry pairs a change flag with a DrawingItem, either a
 * copy made through CopyClass or the caller's own object. PointResult holds an integer point list
 * with its type, plus float points and merge/remove flags that start empty or false.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using AForge.Imaging.Filters;
using AForge.Imaging;
using AForge;
using System.Xml.Serialization;
namespace sydetro.Type
{
    public class DrawingHistoryData
    {
        public ItemChangeFlag ChangeFlag;
        public DrawingItem Data;
        
        /// <summary>
        /// With newInst true the entry holds a new DrawingItem filled from _item; with false it
        /// shares the caller's object, so later edits to that item also show in the history.
        /// </summary>
        public DrawingHistoryData(ItemChangeFlag changeFlag, DrawingItem _item, bool newInst)
        {
            ChangeFlag = changeFlag;
            if (newInst)
                Data = Save(_item);
            else
                Data = _item;
        }

        protected DrawingItem Save(DrawingItem item)
        {
            DrawingItem tmp = new DrawingItem();
            sydetro.iasm.Convert.CopyClass(item, ref tmp);
            return tmp;
        }
    }

    public class PointResult
    {
        public List<AForge.IntPoint> PT;
        public ResultPointType PType;
        /// <summary>
        /// Starts empty, separate from PT, which is stored as the caller's list reference.
        /// </summary>
        public List<PointF> PTHS = new List<PointF>();
        public bool isMerged = false;
        public bool isRemoved = false;
        public PointResult(List<IntPoint> m_PT, ResultPointType m_PType)
        {
            PT = m_PT;
            PType = m_PType;
        }
    }
}
