/*
 * WPF user control code-behind whose only logic is the constructor building the control's content
 * from its XAML markup.
 */
using System.ComponentModel.Design;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace GarphicDrawingPannelLibrary
{
    /// <summary>
    /// PLCDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PLCDraw : UserControl
    {
        public PLCDraw()
        {
            // Named elements from the markup stay unset until this generated call has run.
            InitializeComponent();
        }
    }
}
