/*
 * Preview form; InitializeComponent builds all its controls and layout.
 */
using System.Windows.Forms;

namespace sydetro.Base.GDIEditor
{
    public partial class GDIEditorPreview : Form
    {
        public GDIEditorPreview()
        {
            InitializeComponent();
        }
    }
}
