/*
 * Holds menu identity and display data for a toolbar item, reading display values from a
 * separately assigned Source object. MenuID is stored directly. MenuName and ToolTipText are
 * computed on every read by checking the runtime type of Source against four toolbar item types
 * and copying that item's Text or ToolTipText. AllLinkedItem collects related objects and is left
 * out of XML serialization. Source has to be assigned before either computed property is read.
 */
using System.ComponentModel;
namespace sydetro
{
    public class ToolMenuBaseData
    {
   
        /// <summary>
        /// Core Menu ID
        /// </summary>
        [Description("Core Menu ID")]
        [Category("VELRANIA")]
        public string MenuID
        {
            get
            {
                return _MenuID;
            }
            set
            {
                if (_MenuID != value)
                {
                    _MenuID = value;
                }
            }
        }
        /// <summary>
        /// 메뉴 이름
        /// </summary>
        [Description("메뉴 이름")]
        [Category("VELRANIA")]
        public string MenuName
        {
            get
            {
                string rt = "";
                // Source.GetType() throws NullReferenceException when Source is null. Types are
                // compared for exact equality rather than with is, so a subclass of any of the
                // four listed types matches no branch and the result stays an empty string.
                System.Type cType = Source.GetType();
                if (cType == typeof(sydetro.ToolStripMenuItemEx))
                {
                    sydetro.ToolStripMenuItemEx v = (sydetro.ToolStripMenuItemEx)Source;
                    rt = v.Text;
                }
                else if (cType == typeof(sydetro.ToolStripButtonEx))
                {
                    sydetro.ToolStripButtonEx v = (sydetro.ToolStripButtonEx)Source;
                    rt = v.Text;
                }
                else if (cType == typeof(System.Windows.Forms.ToolStripSplitButton))
                {
                    System.Windows.Forms.ToolStripSplitButton v = (System.Windows.Forms.ToolStripSplitButton)Source;
                    rt = v.Text;
                }
                else if (cType == typeof(sydetro.ToolStripDropDownButtonEx))
                {
                    sydetro.ToolStripDropDownButtonEx v = (sydetro.ToolStripDropDownButtonEx)(Source);
                    rt = v.Text;
                }
                return rt;
            }
        }
        /// <summary>
        /// 툴팁 텍스트
        /// </summary>
        [Description("메뉴 이름")]
        [Category("VELRANIA")]
        public string ToolTipText
        {
            get
            {
                string rt = "";
                // Uses the same exact-type dispatch as MenuName but copies ToolTipText, so
                // unmatched types also return an empty string.
                System.Type cType = Source.GetType();
                if (cType == typeof(sydetro.ToolStripMenuItemEx))
                {
                    sydetro.ToolStripMenuItemEx v = (sydetro.ToolStripMenuItemEx)Source;
                    rt = v.ToolTipText;
                }
                else if (cType == typeof(sydetro.ToolStripButtonEx))
                {
                    sydetro.ToolStripButtonEx v = (sydetro.ToolStripButtonEx)Source;
                    rt = v.ToolTipText;
                }
                else if (cType == typeof(System.Windows.Forms.ToolStripSplitButton))
                {
                    System.Windows.Forms.ToolStripSplitButton v = (System.Windows.Forms.ToolStripSplitButton)Source;
                    rt = v.ToolTipText;
                }
                else if (cType == typeof(sydetro.ToolStripDropDownButtonEx))
                {
                    sydetro.ToolStripDropDownButtonEx v = (sydetro.ToolStripDropDownButtonEx)(Source);
                    rt = v.ToolTipText;
                }
                return rt;
            }
        }
        string _MenuID = "";
        /// <summary>
        /// This is the item whose text and tooltip MenuName and ToolTipText report, and it stays
        /// null until a caller assigns it.
        /// </summary>
        public object Source = null;
        /// <summary>
        /// 메뉴와 상위 객체간의 연결된 목록 정보.(SubMenuRepoAdd 할때마다 생성됨)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.List<object> AllLinkedItem = new System.Collections.Generic.List<object>();
    }
}
