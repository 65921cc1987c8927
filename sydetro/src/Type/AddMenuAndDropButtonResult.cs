using sydetro;

using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// ToolStripDropDownButton and  ToolStripMenuItem 객체의 통합 관리
    /// 이 객체 클래스는 AddMenuAndDropButton 에 의해 객체로 리턴됩니다.
    /// </summary>
    public class AddMenuAndDropButtonResult
    {
        /// <summary>
        /// ToolStripMenuItem  객체 원장
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem AddedMenu = null;
        /// <summary>
        /// ToolStripDropDownButton 도구상자 객체 원장
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem AddedButton = null;
        /// <summary>
        /// Enabled 상태조절 Get/Set 모두 지원
        /// </summary>
        public bool Enabled
        {
            get
            {
                // The getter reads only AddedMenu, so a result that has only a button throws here.
                return AddedMenu.Enabled;
            }
            set
            {
                // Both parts exist only as ToolStripMenuItem here, despite the comment naming a
                // drop-down button.
                if (AddedMenu != null)
                    AddedMenu.Enabled = value;
                if (AddedButton != null)
                    AddedButton.Enabled = value;
            }
        }
        /// <summary>
        /// ForeColor 상태조절 Get/Set 모두 지원
        /// </summary>
        public System.Drawing.Color ForeColor
        {
            get
            {
                // ForeColor is read from the menu only; a color set directly on the button is not
                // reflected here.
                return AddedMenu.ForeColor;
            }
            set
            {
                if (AddedMenu != null)
                    AddedMenu.ForeColor = value;
                // Setting the value updates both parts, so a later get returns the same color when
                // AddedMenu exists.
                if (AddedButton != null)
                    AddedButton.ForeColor = value;
            }
        }
        /// <summary>
        /// Visible 상태조절 Get/Set 모두 지원
        /// </summary>
        public bool Visible
        {
            get
            {
                return AddedMenu.Visible;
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
        /// 일반 생성자
        /// </summary>
        public AddMenuAndDropButtonResult() { }
    }

}
