/*
 * Lets the user edit a rotation angle in a dialog. Load seeds the public AngleData field and the
 * text box, the box's change callback writes each typed value back into AngleData, and the OK and
 * Cancel handlers set DialogResult before closing.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using sydetro;
using sydetro.Wpf;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;


namespace ClientSolution
{
    /// <summary>
    /// FrmRotation.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmRotation : Window 
    {
        public float AngleData = 0f;
        public FrmRotation()
        {
            InitializeComponent();
        }

        public void Load(float m_AngleData) 
        {
            AngleData = m_AngleData;

            txtexangle.NumberArea = new double[] { 0, 359 }; 
            txtexangle.EventTextChanged = (e) => { 
                // Every text change overwrites AngleData, so Cancel does not restore the loaded
                // angle; callers must check DialogResult before trusting the field.
                AngleData = e.Text.ToInteger(); 
            };

            txtexangle.Text = AngleData.ToInteger().ToString();
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
