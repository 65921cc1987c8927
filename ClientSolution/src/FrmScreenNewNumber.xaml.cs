/*
 * Small dialog asking for a screen number between 1 and 65535. NewScreenNumber is kept in step
 * with the text box, so the caller reads it after DialogResult comes back true.
 */
using System.Windows.Input;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using sydetro.Wpf.Tool.UI;
using System.Windows;

namespace ClientSolution
{
    public partial class FrmScreenNewNumber
    {

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public int NewScreenNumber { get; set; }

        public FrmScreenNewNumber(int initNum)
        {
            InitializeComponent();
            newNum.NumberArea = new double[] { (double)1, (double)65535 };
            // Every text change re-parses the text, so NewScreenNumber follows the box as the user
            // types.
            newNum.EventTextChanged = e =>
            {
                NewScreenNumber = e.Text.ToInteger(); 
            };
            // Set before Text is assigned, so the property already holds initNum whether or not
            // the assignment raises a change event.
            NewScreenNumber = initNum;
            newNum.Text = initNum.ToString();
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
