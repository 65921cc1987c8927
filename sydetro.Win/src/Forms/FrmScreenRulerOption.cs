/*
 * Option dialog that fills the ruler tick, length, opacity and background controls from
 * constructor arguments, using defaults where an argument is 0, then closes with OK or Cancel. The
 * value controls are public fields, so their settings stay readable after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    public partial class FrmScreenRulerOption : Form
    {
        public FrmScreenRulerOption(int min, int max, int value, int m_RulerMid = 0, int m_RulerBig = 0, int m_RulerTotal = 0,  int m_RulerAlpha = 0, bool m_RulerUseBG = true, string UnitMM ="mm")
        {
            InitializeComponent();

            RulerOneUnit.Minimum = min;
            RulerOneUnit.Maximum = max;
            // Value is set after Minimum and Maximum; a value outside min..max makes TrackBar
            // throw ArgumentOutOfRangeException.
            RulerOneUnit.Value = value;

            if (m_RulerMid == 0)
                RulerMid.Text = "5";
            else
                RulerMid.Text = m_RulerMid.ToTrim();

            if (m_RulerBig == 0)
                RulerBig.Text = "10";
            else
                RulerBig.Text = m_RulerBig.ToTrim();

            RulerTotal.Unit = UnitMM;
            if (m_RulerTotal == 0)
                RulerTotal.Text = "200";
            else
                RulerTotal.Text = m_RulerTotal.ToTrim();

            // Zero means fully opaque (255); any other value must lie within the designer's 50–255
            // range or the assignment throws.
            if(m_RulerAlpha ==0)
            {
                RulerAlpha.Value = 255;
            }
            else
            {
                RulerAlpha.Value = m_RulerAlpha;
            }
            RulerUseBG.Checked = m_RulerUseBG;

            // Called directly because ValueChanged does not fire when a value equals the designer
            // default, so the labels would otherwise keep their placeholder text.
            RulerOneUnit_ValueChanged(null,null);
            RulerAlpha_ValueChanged(null, null);

        }

        private void FrmScreenRulerOption_Load(object sender, EventArgs e)
        {

        }

        private void FrmScreenRulerOption_Resize(object sender, EventArgs e)
        {

        }

        private void FrmScreenRulerOption_Shown(object sender, EventArgs e)
        {

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel's DialogResult is Cancel, so a modal caller sees Cancel.
            this.Close();
            return;
        }

        private void RulerOneUnit_ValueChanged(object sender, EventArgs e)
        {
            lblTMag2.Text = RulerOneUnit.Value.ToTrim();
        }

        private void RulerAlpha_Scroll(object sender, EventArgs e)
        {

        }

        private void RulerAlpha_ValueChanged(object sender, EventArgs e)
        {
            lblRulerAlpha.Text = RulerAlpha.Value.ToTrim();
        }

      

    }
}
