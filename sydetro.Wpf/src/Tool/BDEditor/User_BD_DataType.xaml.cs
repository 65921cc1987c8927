/*
 * Builds the property-panel section for a graphics layer's name and description. LoadData_Title
 * adds a title group and two text-box rows to the sp panel, styles each box, and binds it in both
 * directions: the box starts from the layer's value, and each text change is written straight back
 * to the layer object.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.BDEditor
{
	/// <summary>
	/// Interaction logic for User_BD_DataType.xaml
	/// </summary>
	public partial class User_BD_DataType : UserControl
	{
		/// <summary>
		/// Layer being edited. The text boxes change this same object, not a copy.
		/// </summary>
		BD_GraphicsLayer DrawData;
		public User_BD_DataType()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Appends rows to sp without clearing existing children, so a second call on the same
		/// control would add duplicate rows.
		/// </summary>
		public void LoadData_Title(BD_GraphicsLayer m_DrawData)
		{
			DrawData = m_DrawData;
			TextBoxEx ObjectName = new TextBoxEx();
			TextBoxEx Description = new TextBoxEx();

			// The second argument to GetAppResource goes with the resource key as its literal
			// text.
			sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("gl_011", "정의"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
			sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { ObjectName }));
			sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { Description }));



			DrawEditorStyle.TextBoxExStyle(ObjectName, iasm.Module.GetAppResource("gl_012", "이름"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.Normal, DrawEditorStyle.Style_SettingTextboxWidth);
			ObjectName.ControllTextAlignment = TextAlignment.Left;


			// The handler is attached before the initial text is assigned, and each change
			// overwrites ObjectName on the shared layer.
			ObjectName.EventTextChanged = e =>
			{
				DrawData.ObjectName = e.Text;
			};
			ObjectName.Text = DrawData.ObjectName;



			// The description box uses a fixed width of 540 instead of the shared text-box width
			// used for the name.
			DrawEditorStyle.TextBoxExStyle(Description, iasm.Module.GetAppResource("iaworks_099", "설명"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.Normal, 540);
			Description.ControllTextAlignment = TextAlignment.Left;


			Description.EventTextChanged = e =>
			{
				DrawData.Description = e.Text;
			};
			Description.Text = DrawData.Description;




		}
	}
}
