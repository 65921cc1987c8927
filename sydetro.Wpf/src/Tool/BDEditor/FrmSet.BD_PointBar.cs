/*
 * Builds the settings panels for a point-bar drawing item and wires each input so that edits are
 * written into the item's BD_PointBar data. Most inputs also repaint the preview. BD_PointBar_Load
 * registers a tab-select handler on TabTreeItems. The handler builds each panel the first time its
 * host is empty and records the chosen tab in the item's tag, so the next load reopens it.
 * BD_PointBar_Preview hooks IMGPreview's LowPaint to a BD_PointBarEx renderer that reads the same
 * Data object, so panel edits appear whenever the panels call IMGPreview.Refresh.
 * BD_PointBar_Check does no checking and returns false.
 */
using sydetro.Type;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.Primitives;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls.Ribbon.Primitives;
using System.Windows.Input;
using System.Windows.Media;

using sydetro.Wpf.Tool.UI;
using sydetro.Wpf.Graph;
using System.Windows.Controls.Primitives;
using System.Windows.Input.StylusPlugIns;
using static sydetro.Wpf.Tool.DrawEditorStyle;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
	public partial class FrmSet
	{
		#region "포인트 바"

		#region "초기화"
		/// <summary>
		/// Only registers the tree entries and the select handler; no panel content exists until
		/// its tab is first selected.
		/// </summary>
		private void BD_PointBar_Load()
		{

			#region "Tree설정"
			// Three of the five entries share drawEditor.Tab_Ruler and are told apart by the keys
			// "x", "yleft" and "yright", which the select handler compares against pos.
			var Listitem = new List<TabTreeItem>
			{
				CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본", "", "", ""), true),
				CreateTabTreeItem("x",drawEditor.Tab_Ruler,iasm.Module.GetAppResource("", "X축", "", "", ""), true),
				CreateTabTreeItem("yleft", drawEditor.Tab_Ruler, iasm.Module.GetAppResource("", "Y축(좌측)", "", "", ""), true),
				CreateTabTreeItem("yright", drawEditor.Tab_Ruler, iasm.Module.GetAppResource("", "Y축(우측)", "", "", ""), true),
				CreateTabTreeItem("c", drawEditor.Tab_Cursor, iasm.Module.GetAppResource("", "커서", "", "", ""), true),
			};

			#region "자료형 캐스팅"
			// Every lambda below captures this one reference, so each change writes straight into
			// Data with no separate apply step.
			BD_PointBar DrawData = Data as BD_PointBar;
			#endregion

			#region "이벤트 등록"
			// For each key the matching host (Menu1, Menu2, Menu9, Menu10, Menu4, Menu_SCRIPT) is
			// shown through IsShowUserControl, and content is built only while its Child is null.
			// Switching back to a tab therefore reuses the existing controls and their state.
			TabTreeItems.TabItemSelectEvent = (string pos) =>
			{
				//기본
				if (pos == drawEditor.Tab_BASE)
				{
					var cuntrol = Menu1;
					IsShowUserControl(cuntrol, ref ShowUserControl);
					if (cuntrol.Child == null)
					{
						StackPanel menu = new StackPanel();

						UserControlSET(menu);

						menu.Orientation = System.Windows.Controls.Orientation.Vertical;

						#region "데이터 종류"

						TextBoxEx ETextTypes = new TextBoxEx();

						menu.Children.Add(GroupCreate(iasm.Module.GetAppResource("", "데이터 종류", "", "", ""), Style_SettingTitleSize, Style_SettingTitleColor.ToSolidColorBrush(),
							Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

						#region "종류"

						menu.Children.Add(GroupitemCreate(true, true, Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
						{
						ETextTypes}));

						TextBoxExStyle(ETextTypes, iasm.Module.GetAppResource("", "종류", "", "", ""),
							Style_SettingTextboxHeadWidth, InputMode.Conmbobox, Style_SettingTextboxWidth);

						// The combo lists the code names and values of BD_KeyDataTypes, and its
						// Text holds the chosen value as an integer string.
						ETextTypes.ListData = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_KeyDataTypes));
						
						// The handler is attached before the initial Text is assigned, so any
						// change event raised by that assignment writes the same value back.
						ETextTypes.EventTextChanged = (TextBoxEx e) =>
						{
							// The integer text is cast back to the enum. Unlike the colour input,
							// this one does not refresh the preview.
							DrawData.KeyDataTypes = (BD_KeyDataTypes)e.Text.ToInteger();
						};

						ETextTypes.Text = DrawData.KeyDataTypes.ToInteger().ToString();

						#endregion

						#endregion

						#region "매핑"
						menu.Children.Add(GroupCreate(iasm.Module.GetAppResource("", "매핑", "", "", ""), Style_SettingTitleSize, Style_SettingTitleColor.ToSolidColorBrush(),
						Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 5, 0, 5)));

						//----------------------------
						User_BD_MappingData MappingData = new User_BD_MappingData();

						// The mapping editor receives the item's MappingKey, the last draw panel's
						// ScData and the PointBar data type.
						MappingData.LoadData(drawEditor, DrawData.MappingKey, drawEditor.LastDrawPanel.ScData, 250, User_BD_MappingData.DataTypes.PointBar);//열어주기
						MappingData.Margin = new Thickness(0, 0, 0, 5);

						menu.Children.Add(MappingData);

						#endregion

						#region "서식"
						menu.Children.Add(GroupCreate(iasm.Module.GetAppResource("", "서식", "", "", ""), Style_SettingTitleSize, Style_SettingTitleColor.ToSolidColorBrush(),
							Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

						#region "색상"

						TextBoxEx BackColor = new TextBoxEx();

						menu.Children.Add(GroupitemCreate(true, true, Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
						{
						BackColor}));

						TextBoxExStyle(BackColor, iasm.Module.GetAppResource("", "색상", "", "", ""),
							Style_SettingTextboxHeadWidth, InputMode.Color, Style_SettingTextboxWidth);

						BackColor.EventTextChanged = (TextBoxEx e) =>
						{
							// The ARGB text is converted to a colour, then the preview is
							// repainted through the LowPaint hook set up in BD_PointBar_Preview.
							DrawData.BackColor = e.Text.ToStringARGBToColor();
							IMGPreview.Refresh();
						};
						// The stored colour is converted to the text form that the Color input
						// mode reads.
						BackColor.Text = DrawData.BackColor.ToSystemColorTransMediaColor();

						#endregion

						#endregion

						cuntrol.Child = CreateScrollViwer(menu);
					}
				}
				//X축
				else if (pos == "x")
				{
					var cuntrol = Menu2;
					IsShowUserControl(cuntrol, ref ShowUserControl);
					if (cuntrol.Child == null)
					{
						StackPanel menu = new StackPanel();

						UserControlSET(menu);

						menu.Orientation = System.Windows.Controls.Orientation.Vertical;

						//date
						User_BD_DateTime DateTime = new User_BD_DateTime();

						DateTime.LoadData(this, drawEditor, DrawData.DateTimeDisplay);
						// The callback ignores its value argument and only repaints the preview.
						DateTime.EventPropertyChanged = new Action<BD_DateTimeDisplayInfo>((BD_DateTimeDisplayInfo Value) => IMGPreview.Refresh());
						DateTime.Margin = new Thickness(0, 0, 0, 5);
						menu.Children.Add(DateTime);

						//Ruler
						User_BD_LineGraphRuler LineGraphRuler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
						// On the X axis the ruler editor hides max, min, scale type and unit
						// inputs and receives a null scale, keeping only the large and small ruler
						// settings.
						LineGraphRuler.Max.Visibility = Visibility.Collapsed;
						LineGraphRuler.Min.Visibility = Visibility.Collapsed;
						LineGraphRuler.ScaleType.Visibility = Visibility.Collapsed;
						LineGraphRuler.UsedUnit.Visibility = Visibility.Collapsed;
						LineGraphRuler.Unit.Visibility = Visibility.Collapsed;
						LineGraphRuler.ShowLargeDisplayType = false;
						LineGraphRuler.ShowSmallDisplayType = false;
						LineGraphRuler.LoadData(null, DrawData.Xaxis.XLargeRuler, DrawData.Xaxis.XSmallRuler, true);
						LineGraphRuler.EventPropertyChanged = (int ee) => IMGPreview.Refresh();
						menu.Children.Add(LineGraphRuler);

						cuntrol.Child = CreateScrollViwer(menu);
					}
				}
				//y축
				else if (pos == "yleft")
				{
					var cuntrol = Menu9;
					IsShowUserControl(cuntrol, ref ShowUserControl);
					if (cuntrol.Child == null)
					{
						StackPanel menu = new StackPanel();

						UserControlSET(menu);

						menu.Orientation = System.Windows.Controls.Orientation.Vertical;

						// These are captured by the tab handler below. The left axis uses the
						// Yaxis X-prefixed members, while the right axis branch uses the
						// Y-prefixed ones.
						var Ykeys = DrawData.YLeftDatakeys;
						var Scale = DrawData.Yaxis.XScale;
						var LargeRuler = DrawData.Yaxis.XLargeRuler;
						var SmallRuler = DrawData.Yaxis.XSmallRuler;


						var tc = new System.Windows.Controls.TabControl();

						TabItem tab1 = new TabItem();
						tab1.Header = iasm.Module.GetAppResource("", "키 정보", "", "", "");

						TabItem tab2 = new TabItem();
						tab2.Header = iasm.Module.GetAppResource("", "축 서식", "", "", "");

						// Each inner tab builds its editor only on first selection. A selection
						// event with no added item is ignored.
						tc.SelectionChanged += (object sender, SelectionChangedEventArgs ex) =>
						{
							if (ex.AddedItems.Count == 0) return;

							//키정보
							if (ex.AddedItems[0] == tab1)
							{
								if (tab1.Content == null)
								{

									User_BD_GraphKeys GraphKeys = new User_BD_GraphKeys(this, drawEditor, drawEditor.LastProjectData);

									// Key selection is limited to Analogy point data.
									GraphKeys.Load(Ykeys, 150, new List<sydetro.Type.PointDataClassify> { sydetro.Type.PointDataClassify.Analogy }, User_BD_GraphKeys.keyTypes.Normal);

									GraphKeys.EventPropertyChanged = new Action<int>((int ee) => IMGPreview.Refresh());

									tab1.Content = GraphKeys;

								}
							}
							//축 설정
							else if (ex.AddedItems[0] == tab2)
							{

								if (tab2.Content == null)
								{

									User_BD_LineGraphRuler LineGraphRuler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
									// Unlike the X axis, the Y axis keeps max, min, scale and unit
									// visible and hides only UerRate. It also passes its scale and
									// false as the last argument.
									LineGraphRuler.UerRate.Visibility = Visibility.Collapsed;
									LineGraphRuler.LoadData(Scale, LargeRuler, SmallRuler, false);
									LineGraphRuler.EventPropertyChanged = (int ee) => IMGPreview.Refresh();

									tab2.Content = LineGraphRuler;

								}
							}
						};

						tc.Items.Add(tab1);
						tc.Items.Add(tab2);

						menu.Children.Add(tc);
						cuntrol.Child = CreateScrollViwer(menu);
					}
				}
				//y축
				else if (pos == "yright")
				{
					// This branch matches the left-axis branch except for the right keys and the
					// Y-prefixed ruler members, so a change to one branch usually needs the same
					// change in the other.
					var cuntrol = Menu10;
					IsShowUserControl(cuntrol, ref ShowUserControl);
					if (cuntrol.Child == null)
					{
						StackPanel menu = new StackPanel();

						UserControlSET(menu);

						menu.Orientation = System.Windows.Controls.Orientation.Vertical;

						var Ykeys = DrawData.YRightDatakeys;
						var Scale = DrawData.Yaxis.YScale;
						var LargeRuler = DrawData.Yaxis.YLargeRuler;
						var SmallRuler = DrawData.Yaxis.YSmallRuler;


						var tc = new System.Windows.Controls.TabControl();

						TabItem tab1 = new TabItem();
						tab1.Header = iasm.Module.GetAppResource("", "키 정보", "", "", "");

						TabItem tab2 = new TabItem();
						tab2.Header = iasm.Module.GetAppResource("", "축 서식", "", "", "");

						tc.SelectionChanged += (object sender, SelectionChangedEventArgs ex) =>
						{
							if (ex.AddedItems.Count == 0) return;

							//키정보
							if (ex.AddedItems[0] == tab1)
							{
								if (tab1.Content == null)
								{

									User_BD_GraphKeys GraphKeys = new User_BD_GraphKeys(this, drawEditor, drawEditor.LastProjectData);

									GraphKeys.Load(Ykeys, 150, new List<sydetro.Type.PointDataClassify> { sydetro.Type.PointDataClassify.Analogy }, User_BD_GraphKeys.keyTypes.Normal);

									GraphKeys.EventPropertyChanged = new Action<int>((int ee) => IMGPreview.Refresh());

									tab1.Content = GraphKeys;

								}
							}
							//축 설정
							else if (ex.AddedItems[0] == tab2)
							{

								if (tab2.Content == null)
								{

									User_BD_LineGraphRuler LineGraphRuler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
									LineGraphRuler.UerRate.Visibility = Visibility.Collapsed;
									LineGraphRuler.LoadData(Scale, LargeRuler, SmallRuler, false);
									LineGraphRuler.EventPropertyChanged = (int ee) => IMGPreview.Refresh();

									tab2.Content = LineGraphRuler;

								}
							}
						};

						tc.Items.Add(tab1);
						tc.Items.Add(tab2);

						menu.Children.Add(tc);
						cuntrol.Child = CreateScrollViwer(menu);
					}
				}
				//커서
				else if (pos == "c")
				{
					var cuntrol = Menu4;
					IsShowUserControl(cuntrol, ref ShowUserControl);
					if (cuntrol.Child == null)
					{
						StackPanel menu = new StackPanel();

						UserControlSET(menu);

						menu.Orientation = System.Windows.Controls.Orientation.Vertical;

						// The move-unit and interval boxes are created before the type combo so
						// that its handler can dim or restore them.
						TextBoxEx CursorMoveUnit = new TextBoxEx();
						TextBoxEx CursorUnit = new TextBoxEx();

						#region "서식"
						menu.Children.Add(GroupCreate(iasm.Module.GetAppResource("", "서식", "", "", ""), Style_SettingTitleSize, Style_SettingTitleColor.ToSolidColorBrush(),
							Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

						TextBoxEx CursorColor = new TextBoxEx();
						TextBoxEx CursorWidth = new TextBoxEx();

						menu.Children.Add(GroupitemCreate(true, true, Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
						{
						CursorColor,CursorWidth}));

						TextBoxExStyle(CursorColor, iasm.Module.GetAppResource("", "색상", "", "", ""),
							Style_SettingTextboxHeadWidth, InputMode.Color, Style_SettingTextboxWidth);

						CursorColor.EventTextChanged = (TextBoxEx e) =>
						{
							DrawData.CursorColor = e.Text.ToStringARGBToColor();
							IMGPreview.Refresh();
						};
						CursorColor.Text = DrawData.CursorColor.ToSystemColorTransMediaColor();

						TextBoxExStyle(CursorWidth, iasm.Module.GetAppResource("", "두께", "", "", ""),
							Style_SettingTextboxHeadWidth, InputMode.NumberPositiveInteger, Style_SettingTextboxWidth);

						// Thickness is limited to the range 1 to 10 and stored as a float.
						CursorWidth.NumberArea = new double[] { 1, 10 };

						CursorWidth.EventTextChanged = (TextBoxEx e) =>
						{
							DrawData.CursorWidth = e.Text.ToFloat();
							IMGPreview.Refresh();
						};
						CursorWidth.Text = DrawData.CursorWidth.ToString();

						

						#endregion

						#region "단위"


						menu.Children.Add(GroupCreate(iasm.Module.GetAppResource("", "단위", "", "", ""), Style_SettingTitleSize, Style_SettingTitleColor.ToSolidColorBrush(),
							Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));



						TextBoxEx ETextTypes = new TextBoxEx();

						menu.Children.Add(GroupitemCreate(true, false, Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
						{
						ETextTypes}));

						menu.Children.Add(GroupitemCreate(true, true, Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
						{
						CursorMoveUnit,CursorUnit}));

						TextBoxExStyle(ETextTypes, iasm.Module.GetAppResource("", "종류", "", "", ""),
							Style_SettingTextboxHeadWidth, InputMode.Conmbobox, Style_SettingTextboxWidth);

						ETextTypes.ListData =sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_CursorMoveTypes));

						// Choosing the type first stores it and then adjusts the two unit boxes.
						ETextTypes.EventTextChanged = (TextBoxEx e) =>
						{
							DrawData.CursorMoveType = (BD_CursorMoveTypes)e.Text.ToInteger();
							// With CursorEnable_NOMove both boxes are dimmed through
							// OpacityDisable, and with CursorEnable_Move they are restored. Any
							// other value leaves their opacity as it was.
							switch (DrawData.CursorMoveType)
							{
								case BD_CursorMoveTypes.CursorEnable_NOMove:
									ixsaFen.Visual.OpacityDisable(CursorMoveUnit, CursorUnit);
									break;
								case BD_CursorMoveTypes.CursorEnable_Move:
									ixsaFen.Visual.OpacityEnable(CursorMoveUnit, CursorUnit);
									break;
							}
						};

						// This is assigned after the handler is attached, so any change event it
						// raises runs the switch and dims or restores the boxes to match the
						// stored type.
						ETextTypes.Text = DrawData.CursorMoveType.ToInteger().ToString();

						TextBoxExStyle(CursorMoveUnit, iasm.Module.GetAppResource("", "단위", "", "", ""),
							Style_SettingTextboxHeadWidth, InputMode.Conmbobox, Style_SettingTextboxWidth);

						CursorMoveUnit.ListData =sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_PointMoveTypes));

						CursorMoveUnit.EventTextChanged = (TextBoxEx e) =>
						{
							// The move unit and the interval are stored without repainting the
							// preview.
							DrawData.CursorMoveUnit = (BD_PointMoveTypes)e.Text.ToInteger();
						};

						CursorMoveUnit.Text = DrawData.CursorMoveUnit.ToInteger().ToString();

						TextBoxExStyle(CursorUnit, iasm.Module.GetAppResource("", "간격", "", "", ""),
							Style_SettingTextboxHeadWidth, InputMode.NumberPositiveInteger, Style_SettingTextboxWidth);

						// The interval is limited to 1 to 10 and stored as an integer.
						CursorUnit.NumberArea = new double[] { 1, 10 };
						CursorUnit.EventTextChanged = (TextBoxEx e) =>
						{
							DrawData.CursorUnit = e.Text.ToInteger();
						};
						CursorUnit.Text = DrawData.CursorUnit.ToString();





						#endregion

						#region "글자설정"

						User_BD_CharSetting CharSetting = new User_BD_CharSetting(this, drawEditor, drawEditor.LastProjectData);
						CharSetting.ShowOthers = false;//해당정보를 보여줄지를 선택

						// The character settings editor edits DrawData.CursorChar and only
						// triggers repaints through its callback.
						CharSetting.LoadData(DrawData.CursorChar);

						CharSetting.EventPropertyChanged = new Action<int>((int ex) => IMGPreview.Refresh());

						menu.Children.Add(CharSetting);


						#endregion



						cuntrol.Child = CreateScrollViwer(menu);
					}


				}
				//공통
				else if (pos == drawEditor.Tab_COMMOM)
				{
					// The common panel uses the Menu_SCRIPT host and edits the item's
					// GraphicLayer.Common together with the item itself.
					var cuntrol = Menu_SCRIPT;
					IsShowUserControl(cuntrol, ref ShowUserControl);
					if (cuntrol.Child == null)
					{
						StackPanel menu = new StackPanel();

						UserControlSET(menu);

						menu.Orientation = System.Windows.Controls.Orientation.Vertical;

						// User_BD_Common gets no change callback here, so its edits do not repaint
						// the preview from this file.
						User_BD_Common CommonData = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);

						menu.Children.Add(CommonData);

						cuntrol.Child = CreateScrollViwer(menu);
					}
				}

				// The key is saved on every selection, including repeated ones, and is read back
				// below on the next load.
				DrawData.SetTag("itemPos", pos);
			};

			//마지막 데이터가 있으면 읽어서 데이터를 보이게 만듬

			string LastPos = drawEditor.Tab_BASE;
			string itemPos = DrawData.GetTagString("itemPos");
			// An empty or missing tag keeps the base tab as the starting point.
			if (itemPos.IsNullOrEmpty() == false) LastPos = itemPos;

			// The select handler is assigned before Load is called, so any selection Load makes
			// for LastPos already goes through it.
			TabTreeItems.Load(Listitem, LastPos);

			#endregion

			#endregion
		}
		#endregion

		#region "확인버튼일때 해야할 작업"
		/// <summary>
		/// No validation is done, and the result is always false.
		/// </summary>
		private bool BD_PointBar_Check()
		{
			bool Result = false;



			return Result;
		}
		#endregion

		#region "미리보기"
		private void BD_PointBar_Preview()
		{
			// The renderer is bound to the last draw panel and to the same Data object the panels
			// edit, so no data copy has to be kept in step.
			BD_PointBarEx DrawDataExPreview = new BD_PointBarEx();
			DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
			DrawDataExPreview.DrawData = Data as BD_PointBar;

			IMGPreview.Margin = new Thickness(3);
			IMGPreview.ClipToBounds = true;

			// Half the margin is taken from each side. For example, a 200 by 100 canvas draws into
			// Rect(5, 5, 190, 90).
			double PreviewMargin = 10;
			// Size is read from ActualWidth and ActualHeight at paint time, so the drawing follows
			// any resize of the preview.
			IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler((ImageCanvas.DrawOnRender e) =>
			{
				// The Preview view type is passed so the renderer draws in preview mode and not as
				// a full panel.
				DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Preview);
			});

			// The tree is given IMGPreview as its single preview target.
			TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
		}
		#endregion


		#endregion
	}
}
