using sydetro;

using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// ToolStripMenuItem and ToolStripButton 객체의 통합 관리
    /// 이 객체 클래스는 AddToopTool,AddMenu 에 의해 객체로 리턴됩니다.
    /// </summary>
    public class AddTopToolAndMenuResult
    {
        /// <summary>
        /// ToolStripMenuItem or ToolStripButton 객체 원장(해당 객체가 없는경우 null)
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem AddedMenu = null;
        /// <summary>
        /// ToolStripMenuItem or ToolStripButton 객체 원장(해당 객체가 없는경우 null)
        /// </summary>
        public System.Windows.Forms.ToolStripButton AddedButton = null;
        /// <summary>
        /// Enabled 상태조절 Get/Set 모두 지원
        /// </summary>
        public bool Enabled
        {
            get
            {
                // The getter reads AddedMenu when it is set and otherwise the button, while the
                // setter accepts either part being null.
                return AddedMenu != null ? AddedMenu.Enabled : AddedButton.Enabled;
            }
            set
            {
                // The setter applies the value to whichever parts exist, so the menu and the
                // button stay in step.
                if (AddedMenu != null)
                    AddedMenu.Enabled = value;
                if (AddedButton != null)
                    AddedButton.Enabled = value;
            }
        }
        /// <summary>
        /// Visible 상태조절 Get/Set 모두 지원
        /// </summary>
        public bool Visible
        {
            get
            {
                // The getter reports the menu's state when a menu is set, otherwise the button's.
                return AddedMenu != null ? AddedMenu.Visible : AddedButton.Visible;
            }
            set
            {
                if (AddedMenu != null)
                    AddedMenu.Visible = value;
                if (AddedButton != null)
                    AddedButton.Visible = value;
            }
        }
        /// <summary>
        /// 생성자
        /// </summary>
        public AddTopToolAndMenuResult() { }
    }

}
