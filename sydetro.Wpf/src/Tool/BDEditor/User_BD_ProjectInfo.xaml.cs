/*
 * Binds four labelled text boxes to a BD_ProjectInfo. Name, author and description write each
 * change straight back to the object, while the storage location is shown as read-only text. Load
 * has to receive the object before editing begins, because the change handlers write into the
 * stored Data.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static sydetro.iasm;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_ProjectInfo.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_ProjectInfo : System.Windows.Controls.UserControl
    {
        DrawEditor drawEditor;
        BD_ProjectInfo Data;
        public User_BD_ProjectInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each block styles its box first, then attaches the change handler, then loads the
        /// current value. The handler is attached before the value is written, so any change
        /// notification from that load is routed back into Data.
        /// </summary>
        public void Load(BD_ProjectInfo m_Data, DrawEditor m_drawEditor)
        {
            Data = m_Data;
            drawEditor = m_drawEditor;

            #region 프로젝트  이름
            DrawEditorStyle.TextBoxExStyle(txtexName, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_User_BD_ProjectInfo.ProjectName", "이름"), 100, InputMode.표준UnsafeTextBox, double.NaN);
            txtexName.HorizontalAlignment = HorizontalAlignment.Left;
            txtexName.ControllTextAlignment = TextAlignment.Left;
            // Name is given its width first because the other three boxes copy txtexName.Width.
            // Moving this line below them would leave them at the width they had before this
            // assignment.
            txtexName.Width = 600;
            txtexName.Margin = new Thickness(0, 2, 0, 2);
            txtexName.EventTextChanged = (e) => { Data.ProjectName = e.Text; };
            txtexName.Text = Data.ProjectName;
            #endregion
            #region 위치
            DrawEditorStyle.TextBoxExStyle(txtexLocation, Module.GetAppResource("", "저장 위치"), 100, InputMode.표준UnsafeTextBox, double.NaN);
            txtexLocation.Width = txtexName.Width;
            txtexLocation.ControllTextAlignment = TextAlignment.Left;
            txtexLocation.Margin = new Thickness(0, 2, 0, 2);
            txtexLocation.Text = Data.ProjectLocation;
            // The location box has no change handler and does not take mouse input.
            // ProjectLocation is therefore only shown here and never changed from this panel.
            txtexLocation.IsHitTestVisible = false;
            #endregion
            #region 만든이
            DrawEditorStyle.TextBoxExStyle(txtexAuthor, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_User_BD_ProjectInfo.ProjectAuthor", "만든이"), 100, InputMode.표준UnsafeTextBox, double.NaN);
            txtexAuthor.HorizontalAlignment = HorizontalAlignment.Left;
            txtexAuthor.Width = txtexName.Width;
            txtexAuthor.Margin = new Thickness(0, 2, 0, 2);
            txtexAuthor.ControllTextAlignment = TextAlignment.Left;
            txtexAuthor.EventTextChanged = (e) => { Data.ProjectAuthor = e.Text; };
            txtexAuthor.Text = Data.ProjectAuthor;
            #endregion
            #region 설명
            // The description header gets a label width of 25 instead of the 100 used above, along
            // with a fixed height of 200. Its control border leaves out the top edge, which lets
            // the header's full border close it off.
            DrawEditorStyle.TextBoxExStyle(txtdesc, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_User_BD_ProjectInfo.ProjectDescription", "설명"), 25, InputMode.표준UnsafeTextBox, double.NaN);
            txtdesc.HorizontalAlignment = HorizontalAlignment.Center;
            txtdesc.Width = txtexName.Width;
            txtdesc.ControllBorderThickness = new System.Windows.Thickness(1, 0, 1, 1);
            txtdesc.HeaderBorderThickness = new System.Windows.Thickness(1, 1, 1, 1);
            txtdesc.Height = 200;
            txtdesc.Margin = new Thickness(0, 2, 0, 2);
            txtdesc.EventTextChanged = (e) => { Data.ProjectDescription = e.Text; };
            txtdesc.Text = Data.ProjectDescription;
            #endregion
        }
    }
}
