/*
 * Data holders for the editor's copy/paste and its tab tree. Copyinfo carries either a snapshot
 * from the editor's own clipboard or, for a Ctrl copy, a list of shapes to add together with an
 * offset. TabTreeItem pairs a key and caption with an image, resolving an image key through
 * IMGME.GetBitmapImage.
 */
using sydetro;
using sydetro.Type;
using ProtoBuf;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Threading;

namespace sydetro.Wpf.Tool.BDEditor
{
    // Copy Paste 할수 있는 구조체 DataItem
    public class Copyinfo
    {
        public ClipShapeExItems Data; //클립보드가 아닌 자체 Clipboard
        public List<ShapeEx> PasteAdditem;
        public Point Margin;
        public bool isCtrlCopy = false;
        public bool isUndoList = false;
        /// <summary>
        /// Both lists start empty in every constructor and are never filled here.
        /// </summary>
        public List<int> UIDeleteIndex = new List<int>();
        public List<int> DataDeleteIndex = new List<int>();

        /// <summary>
        /// The two ClipShapeExItems constructors leave isCtrlCopy false and PasteAdditem null. Only
        /// the shape-list constructor sets isCtrlCopy true, and it leaves Data null.
        /// </summary>
        public Copyinfo(ClipShapeExItems m_Data)
        {
            Data = m_Data;
            isCtrlCopy = false;
        }
        public Copyinfo(ClipShapeExItems m_Data,bool m_isUndoList)
        {
            Data = m_Data;
            isCtrlCopy = false;
            isUndoList = m_isUndoList;
        }
        public Copyinfo(List<ShapeEx> m_PasteAdditem,Point m_Margin)
        {
            PasteAdditem = m_PasteAdditem;
            Margin = m_Margin;
            isCtrlCopy = true;
        }
    }

    public class TabTreeItem
    {
        public string Key = "";
        public string Text = "";
        public BitmapSource IMG = null;
        public bool isDefault = false;
        public TabTreeItem(string m_Key,string m_Text,BitmapSource m_IMG,bool m_isDefalut)
        {
            Key = m_Key;
            Text = m_Text;
            IMG = m_IMG;
            isDefault = m_isDefalut;
        }
        /// <summary>
        /// A null or empty image key leaves IMG null. A key that GetBitmapImage cannot resolve also
        /// gives null.
        /// </summary>
        public TabTreeItem(string m_Key, string m_Text, string m_IMG, bool m_isDefalut)
        {
            Key = m_Key;
            Text = m_Text;
            if (!m_IMG.IsNullOrEmpty()) IMG = MarkupExtensions.IMGME.GetBitmapImage(m_IMG);
            isDefault = m_isDefalut;
        }
    }
}
