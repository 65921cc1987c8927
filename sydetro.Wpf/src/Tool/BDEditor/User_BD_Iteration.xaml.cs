using System;
using System.Windows;
using System.Windows.Controls;

using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using InputMode = sydetro.Type.InputMode;
namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_Iteration.xaml에 대한 상호 작용 논리 (수치표시 반복문자 설정)
    /// </summary>
    public partial class User_BD_Iteration : UserControl
    {
        /// <summary>
        /// Set by LoadData and read by the handlers it attaches, so LoadData must run once before
        /// the boxes are used.
        /// </summary>
        FrmSet FrmMain;
        DrawEditor drawEditor;
        BD_Iteration DrawData;

        TextBoxEx UsedIteration = new TextBoxEx();
        TextBoxEx IterationChar = new TextBoxEx();
        TextBoxEx IterationCount = new TextBoxEx();

        public User_BD_Iteration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each box gets its handler before its Text is set, so loading writes the saved values
        /// back once; every change redraws the dialog's preview.
        /// </summary>
        public void LoadData(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_Iteration m_DrawData)
        {
            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            DrawData = m_DrawData;

            // Rows go into sp in this order: the on/off box alone, then the character and count
            // boxes together in one row.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), UsedIteration));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), IterationChar, IterationCount));

            DrawEditorStyle.TextBoxExStyle(UsedIteration, iasm.Module.GetAppResource("", "반복문자 사용"), 120, InputMode.Bool, DrawEditorStyle.Style_SettingTextboxWidth);
            UsedIteration.EventTextChanged = (e) =>
            {
                DrawData.UsedIteration = e.Text.ToBool();
                // The character and count boxes follow the flag, so when iteration is off at load
                // they start disabled.
                IterationChar.IsEnabled = IterationCount.IsEnabled = DrawData.UsedIteration;
                FrmMain.IMGPreview.Refresh();
            };
            UsedIteration.Text = DrawData.UsedIteration.ToString();

            DrawEditorStyle.TextBoxExStyle(IterationChar, iasm.Module.GetAppResource("", "반복문자"), 120, InputMode.Normal, DrawEditorStyle.Style_SettingTextboxWidth);
            IterationChar.EventTextChanged = (e) =>
            {
                DrawData.IterationChar = e.Text;
                FrmMain.IMGPreview.Refresh();
            };
            IterationChar.Text = DrawData.IterationChar;

            DrawEditorStyle.TextBoxExStyle(IterationCount, iasm.Module.GetAppResource("", "자리수"), 120, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            // The count range is 1 to 100, and ToInteger stores the text as a whole number.
            IterationCount.NumberArea = new double[] { 1, 100 };
            IterationCount.EventTextChanged = (e) =>
            {
                DrawData.IterationCount = e.Text.ToInteger();
                FrmMain.IMGPreview.Refresh();
            };
            IterationCount.Text = DrawData.IterationCount.ToString();
        }
    }
}
