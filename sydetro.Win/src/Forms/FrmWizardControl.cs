using sydetro.Type;
using System;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    public partial class FrmWizardControl : Form
    {


        public FrmWizardControl()
        {

            InitializeComponent();
        }

        private void FrmWizardControl_Load(object sender, EventArgs e)
        {
    
        }
        /// <summary>
        /// 스탭 화면 표시시 호출
        /// </summary>
        /// <param name="isReload"></param>
        /// <param name="isModifyMode"></param>
        public virtual void MakeStep(bool isReload, bool isModifyMode)
        {
      
        }
        /// <summary>
        /// 다음 스탭 이동 가능 여부 확인
        /// </summary>
        /// <returns></returns>
        public virtual WizardResult CheckNext()
        {
            // By default every step passes and leaves its result text unset; derived screens
            // override this to block advancing by returning Success false.
            WizardResult wr = new WizardResult();
            wr.Success = true;
            return wr;
        }
    }
}
