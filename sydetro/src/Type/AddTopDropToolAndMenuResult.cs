using sydetro;

using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// ToolStripMenuItem and ToolStripDropDownButton 객체의 통합 관리
    /// 이 객체 클래스는 AddTopToolAndDropMenu 에 의해 객체로 리턴됩니다.
    /// </summary>
    public class AddTopDropToolAndMenuResult
    {
        /// <summary>
        /// ToolStripMenuItem  객체 원장(해당 객체가 없는경우 null)
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem AddedMenu = null;
        /// <summary>
        /// ToolStripDropDownButton  객체 원장(해당 객체가 없는경우 null)
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton AddedButton = null;
        /// <summary>
        /// Enabled 상태조절 Get/Set 모두 지원
        /// </summary>
        public bool Enabled
        {
            get
            {
                // The getter reads only AddedMenu and throws when it is null, while the setter
                // accepts either part being null.
                return AddedMenu.Enabled;
            }
            set
            {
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
        /// 버튼객체 Title 항목을 최상단이 강조된 Description 항목으로 이동시킴.
        /// </summary>
        public void AddButtonTopDesc(string DescText, string Line2 = "", System.Drawing.Image imgIcon = null, int MaxMenuWidth = 250)
        {
            // Without a button this does nothing at all, not even the menu tooltip.
            if (AddedButton == null) return;
            if (AddedMenu != null)
                AddedMenu.ToolTipText = (DescText + " " + Line2).ToTrim();
            // After the first call, later calls with different text do not change the description
            // item shown on the button.
            if (descItem != null) return;
            descItem = iasm.Convert.AddButtonTopDesc(AddedButton, DescText, Line2, imgIcon, MaxMenuWidth);
        }
        /// <summary>
        /// Holds the item made by the first AddButtonTopDesc call, and marks that it has already
        /// been added.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem descItem = null;
        /// <summary>
        /// 생성자
        /// </summary>
        public AddTopDropToolAndMenuResult() { }
    }


}
