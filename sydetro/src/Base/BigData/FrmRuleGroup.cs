/*
 * Edits the display name and AND/OR operator of a rule engine group. The constructor either keeps
 * the group it is given or, when given null, creates a new one in add mode, then loads its values
 * into the text box and radio buttons. btnOK_Click writes the control values back into that same
 * object, which stays reachable through the public group field.
 */
using System;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData
{
    public partial class FrmRuleGroup : Form
    {
        // 변수 선언부
        public sydetro.Type.RuleEngineGroup group = null;
        /// <summary>
        /// Set only when the constructor receives null; it makes OK report success even when
        /// nothing was edited.
        /// </summary>
        bool isAddMode = false;

        
        public FrmRuleGroup(sydetro.Type.RuleEngineGroup _group)
        {
            this.group = _group;
            InitializeComponent();
        
            if(this.group == null)
            {
                isAddMode = true;
                this.Text = "연산자 추가";
                PanTitle.Text = "추가 정보 입력";
                this.group = new sydetro.Type.RuleEngineGroup();
            }
            else
            {
                this.Text = "연산자 수정";
                PanTitle.Text = "정보 수정";
                if (_group.DisplayName.ToTrim() != "") PanTitle.Text = "정보 수정(" + _group.DisplayName + ")";
            }
            
            ItemDisplay.Text = group.DisplayName;

            // If the operator is neither And nor Or, no radio button is checked, and OK then saves
            // it as And.
            if (group.ConditionAndOr == sydetro.Type.ConditionOperation.And)
            {
                ConditionAndOr_and.Checked = true;
            } 
            else if (group.ConditionAndOr == sydetro.Type.ConditionOperation.Or)
            {
                ConditionAndOr_or.Checked = true;
            }
        }

        // 이벤트 함수
        private void FrmRuleGroup_Load(object sender, EventArgs e)
        {
     
        }

        private void FrmRuleGroup_Resize(object sender, EventArgs e)
        {
        }

        private void FrmRuleGroup_Shown(object sender, EventArgs e)
        {
        }

        private void FrmRuleGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isChange = false;

            if (this.group.DisplayName != ItemDisplay.Text)
            {
                this.group.DisplayName = ItemDisplay.Text;
                isChange = true;
            }
            // Defaults to And, so Or is saved only when its radio button is checked.
            sydetro.Type.ConditionOperation tempCondition = sydetro.Type.ConditionOperation.And;
            if (ConditionAndOr_or.Checked) tempCondition = sydetro.Type.ConditionOperation.Or;
            if (this.group.ConditionAndOr != tempCondition)
            {
                this.group.ConditionAndOr = tempCondition;
                isChange = true;
            }


            // Setting DialogResult closes a modal dialog with OK. Editing an existing group
            // without changes instead calls Close, so ShowDialog returns Cancel.
            if(isChange || isAddMode)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.Close();
            }    
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
