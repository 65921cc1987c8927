/*
 * Two WPF setting panels for a drawing editor. The line panel builds four TextBoxEx fields (use
 * flag, color, thickness, dash) into the stack panel sp. Each field writes its value straight into
 * the shared BD_LineSetting and then hands that same object to EventPropertyChanged; turning the
 * use flag off dims and locks the other three fields. The mapping panel keeps two lists in step:
 * items holds the BD_MappingData entries, and ALLDataInfos holds one grid row per entry whose Tag
 * points back to it. LoadData must run before the add and delete buttons, because their handlers
 * read the fields it stores.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System.Printing;
using static sydetro.iasm;
using System.ComponentModel;
using MessageBox = System.Windows.MessageBox;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// 일반 선 속성 창
    /// </summary>
    public partial class User_BD_LineSetting : UserControl
    {
        #region 클래스 전역변수

        private FrmSet FrmMain;
        private DrawEditor drawEditor;
        /// <summary>
        /// The line data being edited, held by reference. Every edit handler changes this object in
        /// place, and it is the argument given to EventPropertyChanged.
        /// </summary>
        private BD_LineSetting DrawData;

        #endregion


        #region 이벤트


        //Property Change 이벤트(탕비아이템)
        private void FireEventPropertyChanged()
        {
            // Called after each handler below has already written its field, so with no subscriber
            // the change still lives in DrawData and is simply not announced.
            if (EventPropertyChanged != null)
                EventPropertyChanged(DrawData);
        }
        /// <summary>
        /// Plain public delegate field, so assigning a new handler with = replaces any earlier one.
        /// </summary>
        public Action<BD_LineSetting> EventPropertyChanged = null;

        #endregion

        ////컨트롤 텍스트 박스들
        TextBoxEx txtexLineUse = new TextBoxEx();
        /// <summary>
        /// These field initializers run before the constructor body, so the LineUse handler can
        /// safely touch txtexcolor, txtexthickness and txtexdashkinds before they are styled.
        /// </summary>
        TextBoxEx txtexcolor = new TextBoxEx();
        TextBoxEx txtexthickness = new TextBoxEx();
        TextBoxEx txtexdashkinds = new TextBoxEx();
        /// <summary>
        /// Title becomes the group header, and passing IsUseLineShow as false collapses the row
        /// holding the use flag after all rows are built.
        /// </summary>
        public User_BD_LineSetting(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_LineSetting m_DrawData, string Title, bool IsUseLineShow = true)
        {
            // Must come first, because sp, which the rows are added to at the end, comes from the
            // XAML.
            InitializeComponent();

            // 클래스 생성자에서 부터 사용되는 변수 초기 설정(이벤트 설치전에함)
            this.FrmMain = m_FrmMain;
            this.drawEditor = m_drawEditor;

            this.DrawData = m_DrawData;

            //===========================================================
            DrawEditorStyle.TextBoxExStyle(txtexLineUse, Module.GetAppResource("", "사용 여부"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.YN, DrawEditorStyle.Style_SettingTextboxWidth);

            // VISIBILITY사용시 아래 항상 표출 속성으로
            txtexLineUse.CheckBoxTitle = "";
            // Turning the flag off sets hit testing off and opacity to 0.5 on the dash, thickness
            // and color fields, so they stay visible but ignore the mouse; turning it on restores
            // hit testing and full opacity.
            txtexLineUse.EventTextChanged = (e) =>
            {
                DrawData.LineUse = e.Text.ToBool();
                if (DrawData.LineUse)
                {
                    txtexdashkinds.IsHitTestVisible = txtexthickness.IsHitTestVisible = txtexcolor.IsHitTestVisible = true;
                    txtexdashkinds.Opacity = txtexthickness.Opacity = txtexcolor.Opacity = 1;
                }
                else
                {
                    txtexdashkinds.IsHitTestVisible = txtexthickness.IsHitTestVisible = txtexcolor.IsHitTestVisible = false;
                    txtexdashkinds.Opacity = txtexthickness.Opacity = txtexcolor.Opacity = 0.5;
                }

                FireEventPropertyChanged();
            };
            // Loads the stored flag as text, using bool.ToString() so the field receives "True" or
            // "False".
            txtexLineUse.Text = DrawData.LineUse.ToString();


            //=====================================================================================
            DrawEditorStyle.TextBoxExStyle(txtexcolor, Module.GetAppResource("", "색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.BackgroundColor, DrawEditorStyle.Style_SettingTextboxWidth);

            txtexcolor.EventTextChanged = (e) =>
            {
                DrawData.LineColor = ExtensionDrawing.ToStringARGBToColor(txtexcolor.Text);
                FireEventPropertyChanged();
            };
            txtexcolor.Text = ExtensionDrawing.ToSystemColorTransMediaColor(DrawData.LineColor);



            //=====================================================================================
            txtexthickness.NumberArea = new double[] { 0.1, 20 };
            // NumberArea (0.1 to 20) is assigned on the field before TextBoxExStyle is applied to
            // it.
            DrawEditorStyle.TextBoxExStyle(txtexthickness, Module.GetAppResource("", "두께"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Numeric, DrawEditorStyle.Style_SettingTextboxWidth);
            txtexthickness.EventTextChanged = (e) =>
            {
                DrawData.LineThickness = ExtensionString.ToDouble(txtexthickness.Text);
                FireEventPropertyChanged();
            };
            txtexthickness.Text = DrawData.LineThickness.ToString();


            //대쉬 
            DrawEditorStyle.TextBoxExStyle(txtexdashkinds, Module.GetAppResource("", "대시"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Designator, DrawEditorStyle.Style_SettingTextboxWidth);
            // In custom mode the combo items are Image previews rather than text, and each image
            // carries its dash type in Tag.
            txtexdashkinds.IsComboxCustomMode = true;
            //콤보박스 생성(2차원 Item 설정)
            txtexdashkinds.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as System.Windows.Style;

            // Dash choices come from the common code list for BD_LineDashTypes; each entry's Value
            // text is parsed as an integer and cast to the enum.
            List<NameValue> List = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_LineDashTypes));
            // One ItemPaintArgs instance is reused to create the pen for every dash type.
            ItemPaintArgs e1 = new ItemPaintArgs();
            for (int i = 0; i < List.Count; i++)
            {
                BD_LineDashTypes RedlineType = (BD_LineDashTypes)ExtensionString.ToInteger(List[i].Value);

                // Each preview draws a black, 1-thick line from x 0 to x 30 with that type's dash
                // pen, then wraps the drawing in a DrawingImage for the combo.
                DrawingVisual DView = new DrawingVisual();
                using (DrawingContext drawingContext = DView.RenderOpen())
                {
                    Pen pent = e1.GetWPFLineDashStyle(System.Drawing.Color.Black, 1, RedlineType);
                    drawingContext.DrawLine(pent, new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
                }
                DrawingImage dView = new DrawingImage(DView.Drawing);
                Image img = new Image();
                img.Stretch = System.Windows.Media.Stretch.Uniform;
                img.Source = dView;
                // A horizontal line has almost no height of its own, so 5 is added to give each
                // preview row some room.
                img.Height = dView.Height + 5;
                // Storing the enum in Tag lets the selection handler and the initial search map an
                // item back to its dash type without another lookup.
                img.Tag = RedlineType;
                txtexdashkinds.Control_ComboBox.Items.Add(img);
            }
            //텍스트 변경시 다른 컨트롤 처리
            txtexdashkinds.EventTextChanged = (e) =>
            {
                // The handler can run with nothing selected, so it only writes and raises the
                // event when there is a selection.
                if (e.Control_ComboBox.SelectedItem != null)
                {
                    // The cast relies on every combo item being an Image with a BD_LineDashTypes
                    // Tag, which holds because the loop above is the only code here that adds
                    // items.
                    DrawData.LineDashStyle = (BD_LineDashTypes)(e.Control_ComboBox.SelectedItem as Image).Tag;

                    FireEventPropertyChanged();
                }
            };

            //현재 설정된 Data값에 동일한 값을 찾아 Select 시킴.
            for (int i = 0; i < txtexdashkinds.Control_ComboBox.Items.Count; i++)
            {
                // Walks the previews in order and selects the first whose dash type equals the
                // stored LineDashStyle.
                BD_LineDashTypes RedlineType = (BD_LineDashTypes)(txtexdashkinds.Control_ComboBox.Items[i] as Image).Tag; ;
                if (RedlineType == DrawData.LineDashStyle)
                {
                    txtexdashkinds.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }
            //DB값을 찾지 못했으면 일단 첫번째 선택
            if (txtexdashkinds.Control_ComboBox.SelectedIndex == -1)
            {
                if (txtexdashkinds.Control_ComboBox.Items.Count != 0)
                    txtexdashkinds.Control_ComboBox.SelectedIndex = 0;
            }




            //==========================================================

            sp.Children.Add(DrawEditorStyle.GroupCreate(Title, DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

            // Each GroupitemCreate call makes one bordered row: the use flag alone, then color
            // with thickness, then the dash field.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false,
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { txtexLineUse }));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false,
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { txtexcolor, txtexthickness }));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true,  //0번라인에 세로줄 공간을 차지하도록
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { txtexdashkinds }));

            // Searches up from the use field for the nearest Grid, which is the row holding it,
            // and collapses the whole row; if no Grid is found nothing is hidden. DrawData.LineUse
            // keeps whatever value it already had.
            if (!IsUseLineShow)
            {
                Grid parent = ixsaFen.Visual.FindParent<Grid>(txtexLineUse);
                if (parent != null)
                    parent.Visibility = System.Windows.Visibility.Collapsed;
            }

        }
    }

    /// <summary>
	/// 매핑 설정
	/// </summary>
	public partial class User_BD_MappingData : UserControl
    {
        /// <summary>
        /// Pointer, RangeBar의 DataType별 스위칭
        /// </summary>
        public enum DataTypes
        {
            /// <summary>
            /// Decides which object types LoadData offers as mapping keys. PointBar accepts twelve
            /// graph and display types, RangeBar accepts five, and BD_XYGraph appears in both.
            /// </summary>
            PointBar,
            RangeBar
        }


        #region 전역 변수

        //데이터 보관용
        HwCommList<BD_MappingData> items;
        /// <summary>
        /// Screen data whose AllObjects supplies the candidate keys and resolves the keys of
        /// existing rows.
        /// </summary>
        BD_ScreenData ScData;
        DrawEditor drawEditor;
        DataTypes DataType;

        //데이터 그리드 표출용 목록
        ObservableCollection<DatagridViewInfo> ALLDataInfos = new ObservableCollection<DatagridViewInfo>();

        #endregion

        #region DatagridView를 위한 편의 class

        /// <summary>
        /// Row model for the grid. Each setter raises PropertyChanged, so renumbering an existing
        /// row in Refresh updates its cell without rebuilding the grid.
        /// </summary>
        private class DatagridViewInfo : INotifyPropertyChanged
        {
            private string _Number = "";
            public string Number
            {
                get { return _Number; }
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
            }

            private string _KeyType = "";
            public string KeyType
            {
                get { return _KeyType; }
                set
                {
                    _KeyType = value;
                    OnPropertyChanged("KeyType");
                }
            }

            private string _Display = "";
            public string Display
            {
                get { return _Display; }
                set
                {
                    _Display = value;
                    OnPropertyChanged("Display");
                }
            }

            private string _Desc = "";
            public string Desc
            {
                get { return _Desc; }
                set
                {
                    _Desc = value;
                    OnPropertyChanged("Desc");
                }
            }

            //클래스의 인스턴스 포인터 등을 이곳에 저장해주자
            public object Tag = null;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises PropertyChanged with the property's name, which is what the cell bindings
            /// created by CreateDefault listen for.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        #endregion

        /// <summary>
        /// Only sets the button captions; the grid and key list stay empty until LoadData is
        /// called.
        /// </summary>
        public User_BD_MappingData()
        {
            InitializeComponent();

            btnadd.Text = Module.GetAppResource("", "추가");
            btndelete.Text = Module.GetAppResource("", "삭제");
        }
        
        /// <summary>
        /// Stores all four arguments first. If ScData is null it returns at that point, leaving the
        /// key list, columns and rows unbuilt.
        /// </summary>
        public void LoadData(DrawEditor m_drawEditor, HwCommList<BD_MappingData> m_items, BD_ScreenData m_ScData, double DatagridHeight, User_BD_MappingData.DataTypes m_DataType)
        {
            items = m_items;
            ScData = m_ScData;
            drawEditor = m_drawEditor;
            DataType = m_DataType;
            if (ScData is null) return;

            //===================================================================================
            // 좌-우 텍스트가 있는 타입으로 만들기
            //===================================================================================
            DrawEditorStyle.TextBoxExStyle(txtDatas, Module.GetAppResource("", "매핑키"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Designator);

            List<NameValue> edit_List = new List<NameValue>();
            // Matching uses ==, so only the exact runtime types listed qualify; a subclass of a
            // listed type is not offered.
            for (int i = 0; i < ScData.AllObjects.Count; i++)
            {
                EditorCommStruct SObj = ScData.AllObjects[i];
                System.Type type = SObj.GetType();
                switch (DataType)
                {
                    case DataTypes.PointBar:
                        if (type == typeof(BD_RectBarGraph) || type == typeof(BD_LineGraph) || type == typeof(BD_OrbitGraph)
                            || type == typeof(BD_TimebaseXYGraph) || type == typeof(BD_XYGraph) || type == typeof(BD_RadarGraph)
                             || type == typeof(BD_PieGraph) || type == typeof(BD_PannelGraph) || type == typeof(BD_TimeBaseGraph)
                             || type == typeof(BD_SpectrumGraph) || type == typeof(BD_NumberDisplay) || type == typeof(BD_DateTime))

                        {
                            // Each candidate shows as object name plus key text in parentheses,
                            // for example name A with key text B gives "A(B)". Its value is the
                            // ObjectKey that the add button stores, and TAG keeps the layer.
                            BD_GraphicsLayer SLayer = drawEditor.GetGraphicsLayerItem(SObj);
                            string KeyTypeText = drawEditor.GetKeyText(type);
                            edit_List.Add(new NameValue(SLayer.ObjectName + "(" + KeyTypeText + ")", SLayer.ObjectKey) { TAG = SLayer });
                        }
                        break;
                    case DataTypes.RangeBar:
                        if (type == typeof(BD_3DGraph) || type == typeof(BD_PolarGraph) || type == typeof(BD_TrendGraph)                           
                            || type == typeof(BD_ShaftCenterLine) || type == typeof(BD_XYGraph))
                        {
                            BD_GraphicsLayer SLayer = drawEditor.GetGraphicsLayerItem(SObj);
                            string KeyTypeText = drawEditor.GetKeyText(type);
                            edit_List.Add(new NameValue(SLayer.ObjectName + "(" + KeyTypeText + ")", SLayer.ObjectKey) { TAG = SLayer });
                        }
                        break;
                }
            }
            // The combo filled here is the source the add button reads its selected NameValue
            // from.
            txtDatas.ListData = edit_List;

            //======================================================================================
            // LIB- MappingKeyEditor의 UI디자인 Load
            // 
            //======================================================================================

            //1. 서식 설정 및 초기화

            //데이터 그리드의 Header Title라인 Height 설정
            txtexaddresslist.Height = DatagridHeight;

            //데이터 그리드의 테두리 색상 변경
            txtexaddresslist.BorderBrush = new SolidColorBrush(DrawEditorStyle.Style_SettingMainBorder);

            //리스트 목록을 초기화
            if (ALLDataInfos.Count != 0) ALLDataInfos.Clear();

            //=====================
            // 번호
            //=====================

            DataGridTemplateColumn htc1 = new DataGridTemplateColumn()
            {
                HeaderTemplate = CreateHeader(Module.GetAppResource("", "번호")),
                CellTemplate = CreateDefault("Number"),
                Width = new DataGridLength(50, DataGridLengthUnitType.Pixel),
            };

            //=====================
            // 종류
            //=====================
            DataGridTemplateColumn htc2 = new DataGridTemplateColumn()
            {
                HeaderTemplate = CreateHeader(Module.GetAppResource("", "종류")),
                CellTemplate = CreateDefault("KeyType"),
                Width = new DataGridLength(1, DataGridLengthUnitType.Auto),
            };

            //=====================
            //이름
            //=====================
            DataGridTemplateColumn htc3 = new DataGridTemplateColumn()
            {
                HeaderTemplate = CreateHeader(Module.GetAppResource("", "명칭")),
                CellTemplate = CreateDefault("Display"),
                Width = new DataGridLength(1, DataGridLengthUnitType.Auto),
            };

            //=====================
            //설명
            //=====================
            DataGridTemplateColumn htc4 = new DataGridTemplateColumn()
            {
                HeaderTemplate = CreateHeader(Module.GetAppResource("", "설명")),
                CellTemplate = CreateDefault("Desc"),
                Width = new DataGridLength(1, DataGridLengthUnitType.Auto),
            };


            // The four columns bind by property name to Number, KeyType, Display and Desc on each
            // DatagridViewInfo row.
            txtexaddresslist.Columns.Add(htc1);
            txtexaddresslist.Columns.Add(htc2);
            txtexaddresslist.Columns.Add(htc3);
            txtexaddresslist.Columns.Add(htc4);
            // One row is built per mapping entry in list order, so row order matches items when
            // loading.
            for (int i = 0; i < items.Count; i++)
            {
                BD_MappingData info = items[i];
                ALLDataInfos.Add(ConvertDatagridViewInfo(info));
            }

            // Numbers the freshly built rows 1 to n.
            Refresh();

            //5. 데이터 그리드 표출 및  설정
            //해딩 표출
            //무슨 데이터를 표출할지 결정
            txtexaddresslist.SelectionMode = DataGridSelectionMode.Extended;
            // Extended selection of full rows lets the delete button remove several entries at
            // once.
            txtexaddresslist.SelectionUnit = DataGridSelectionUnit.FullRow;
            txtexaddresslist.HeadersVisibility = DataGridHeadersVisibility.Column;
            // Binding to the ObservableCollection means every later Add or Remove on ALLDataInfos
            // appears in the grid without resetting ItemsSource.
            txtexaddresslist.ItemsSource = ALLDataInfos;
            //이벤트 연결
            txtexaddresslist.SelectionChanged += Txtexaddresslist_SelectionChanged;

            //포커싱
            txtexaddresslist.Focus();
            // The grid starts with the delete button disabled when there are no rows;
            // Txtexaddresslist_SelectionChanged enables it later.
            txtexaddresslist.Focusable = true;

            //항목이 없으면 삭제 버튼 비활성화
            if (ALLDataInfos.Count == 0)
                btndelete.IsEnabled = false;
        }

        //번호 자동 갱신용
        private void Refresh()
        {
            // Numbers are display positions, not stored data. For example, after the middle row of
            // three is deleted, the two remaining rows become "1" and "2".
            int i = 1;
            foreach (var item in ALLDataInfos)
            {
                item.Number = (i).ToString();
                i++;
            }
        }

        #region Template 생성

        //타이틀 템플릿 생성
        private DataTemplate CreateHeader(string Name)
        {
            //헤더 템플릿 테이블 생성
            DataTemplate header = new DataTemplate();

            //헤더의 컨텐츠 출력
            var factory = new FrameworkElementFactory(typeof(TextBlock));
            // The header is a fixed, centered TextBlock showing the localized column title, with
            // no binding.
            factory.SetValue(TextBlock.TextProperty, Name);
            factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            factory.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
            factory.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);

            //생성된 타이블 테이블에 대입
            header.VisualTree = factory;

            return header;
        }

        //기본 셀 컨텐츠 템플릿 생성
        private DataTemplate CreateDefault(string BindingName)
        {
            //셀 템플릿 테이블 생성
            DataTemplate cell = new DataTemplate();

            //셀의 컨텐츠 출력
            var factory = new FrameworkElementFactory(typeof(TextBlock));

            //바인딩 및 속성 설정
            Binding bsw = new Binding(BindingName);
            // The binding path is resolved against each row's DataContext, which is a
            // DatagridViewInfo.
            factory.SetBinding(TextBlock.TextProperty, bsw);
            // Clearing FocusVisualStyle removes the dashed focus rectangle from the cell text.
            factory.SetValue(TextBlock.FocusVisualStyleProperty, null);
            factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Left);
            factory.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            factory.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            factory.SetValue(TextBlock.MarginProperty, new Thickness(2));

            //생성된 타이블 테이블에 대입
            cell.VisualTree = factory;

            return cell;
        }

        //Struct의 Color를 표시하기 위한 템플릿 생성
        private DataTemplate CreateColorBox(string BindingName)
        {
            //셀 템플릿 테이블 생성
            DataTemplate cell = new DataTemplate();

            //셀의 컨텐츠 출력
            var factory = new FrameworkElementFactory(typeof(TextBlock));

            //바인딩 및 속성 설정
            Binding bsw = new Binding(BindingName);
            // Binds the Background instead of the text, so the cell shows the bound value as a
            // color fill with no text.
            factory.SetBinding(TextBlock.BackgroundProperty, bsw);
            factory.SetValue(TextBlock.FocusVisualStyleProperty, null);
            factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            factory.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            factory.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            factory.SetValue(TextBlock.MarginProperty, new Thickness(2));

            //생성된 타이블 테이블에 대입
            cell.VisualTree = factory;

            return cell;
        }



        #endregion

        #region 버튼 이벤트

        /// <summary>
        /// Adds the selected candidate key. It does nothing without a NameValue selection and shows
        /// a warning if an entry with the same ObjectKey already exists, so keys in items stay
        /// unique.
        /// </summary>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            if (txtDatas.Control_ComboBox.SelectedItem == null) return;
            NameValue NV = txtDatas.Control_ComboBox.SelectedItem as NameValue;
            if (NV == null) return;

            if (items.Exists(Check => Check.ObjectKey == NV.Value))
            {
                MessageBoxEx.Show(Module.GetAppResource("", "같은 키가 존재 합니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // The new entry carries only its ObjectKey. It is appended to items and to the grid
            // rows together, so the two lists keep the same membership.
            BD_MappingData addItem = new BD_MappingData() { ObjectKey = NV.Value };
            items.Add(addItem);
            ALLDataInfos.Add(ConvertDatagridViewInfo(addItem));

            Refresh();
        }

        /// <summary>
        /// Asks for confirmation with the selected row count, then removes each selected row
        /// together with the mapping entry referenced by its Tag.
        /// </summary>
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            if (txtexaddresslist.SelectedItem != null)
            {
                var ss = txtexaddresslist.SelectedItems.Count;
                if (ss > 0)
                {
                    if (MessageBoxEx.Show(ss.ToString() + Module.GetAppResource("", "개") + " " + Module.GetAppResource("", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The selection is copied first, because removing rows from ALLDataInfos
                        // changes SelectedItems, and changing a collection while enumerating it
                        // would throw.
                        List<DatagridViewInfo> Removelist = new List<DatagridViewInfo>();
                        foreach (DatagridViewInfo d in txtexaddresslist.SelectedItems)
                            Removelist.Add(d);
                        for (int i = 0; i < Removelist.Count; i++)
                        {
                            var ss1 = Removelist[i];
                            // Removal goes through Tag, which is the same BD_MappingData instance
                            // that was placed in the row, so the right entry in items is removed
                            // even when keys look alike.
                            items.Remove(ss1.Tag as BD_MappingData);
                            ALLDataInfos.Remove(ss1);
                        }
                        Refresh();
                    }
                }
            }
        }
        #endregion

        #region 리스트 표출 작업 외 이벤트

        /// <summary>
        /// Builds a grid row for one mapping entry and keeps the entry in Tag. If the key no longer
        /// matches any object in ScData, KeyType, Display and Desc stay empty and the row shows
        /// only its number.
        /// </summary>
        private DatagridViewInfo ConvertDatagridViewInfo(object ValueData)
        {
            DatagridViewInfo info = new DatagridViewInfo();
            info.Tag = ValueData;

            BD_MappingData MappingData = ValueData as BD_MappingData;

            EditorCommStruct obj = drawEditor.FindKeyItem(ScData.AllObjects, MappingData.ObjectKey);

            if (obj != null)
            {
                // The name and description come from the object's graphics layer, and the type
                // label comes from the editor's key text for the object's runtime type.
                BD_GraphicsLayer SLayer = drawEditor.GetGraphicsLayerItem(obj);

                System.Type type = obj.GetType();
                string KeyTypeText = drawEditor.GetKeyText(type);

                info.KeyType = KeyTypeText;
                info.Display = SLayer.ObjectName;
                info.Desc = SLayer.Description;
            }

            return info;
        }
        #endregion

        #region DataGrid 이벤트

        /// <summary>
        /// Returns false at once when the click starts on a TextBlock. Otherwise it walks up the
        /// visual tree to the nearest DataGridCell and returns true only when no cell is found,
        /// meaning the click landed outside the cell area.
        /// </summary>
        private bool CheckHeaderClick(MouseButtonEventArgs e, ref DependencyObject dep)
        {
            //헤더만 선택 가능하도록
            if (dep is TextBlock) return false;

            while (dep != null && !((dep as DataGridCell) != null))
                dep = VisualTreeHelper.GetParent(dep);

            if ((dep as DataGridCell) is null)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Uses only the rows newly added by this change, so a change that only deselects rows
        /// disables the button even when other rows remain selected.
        /// </summary>
        private void Txtexaddresslist_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            //삭제기능 활성화 비황 설정
            if (e.AddedItems.Count >= 1)
                btndelete.IsEnabled = true;
            else
                btndelete.IsEnabled = false;
        }

        private void Txtexaddresslist_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
        }

        private void Txtexaddresslist_PreparingCellForEdit(object sender, System.Windows.Controls.DataGridPreparingCellForEditEventArgs e)
        {
        }

        #endregion
    }
}
