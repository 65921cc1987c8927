/*
 * Partial-class field declarations for the rule item form: a title panel, boxes for item key,
 * operator, value, end value and display name, a key picker button, and OK and close buttons.
 */
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    public partial class FrmRuleItem : Form
    {
        private Label lblValueEnd;
        private Win.Tool.UI.ButtonEx btnItemSelect;

        private Win.Tool.UI.PanelEx PanBottom;
        private Win.Tool.UI.ButtonEx btnClose;
        private Win.Tool.UI.ButtonEx btnOK;
        private Win.Tool.UI.TextBoxEx ValueEnd;
        private Win.Tool.UI.TextBoxEx Value;
        private Win.Tool.UI.TextBoxEx Operator;
        private Win.Tool.UI.TextBoxEx DisplayName;
        private Win.Tool.UI.TextBoxEx ItemKey;
        private Win.Tool.UI.PanelEx PanTitle;
    }
}
