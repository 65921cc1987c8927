/*
 * Builds the settings window for a number-display drawing item. It fetches the item by UID and
 * sizes the window with FormInit. When the editor's last panel has a selection, it loads two tree
 * entries. Their selection handler builds the base panel in Menu1 or the format panel in Menu2 the
 * first time each is shown, and reuses it after that. Every editor control writes directly into
 * the BD_NumberDisplay object and calls IMGPreview.Refresh, so the preview follows each change.
 * The handler also records the chosen tree key on the item.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using sydetro.Wpf.Tool.UI;
using System.Windows.Interop;
using sydetro.Type;
using TabControl = System.Windows.Controls.TabControl;
using TabItem = System.Windows.Controls.TabItem;
using Path = System.Windows.Shapes.Path;
using System.Windows.Media.Effects;
using static sydetro.iasm;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        #region 번호

        /// <summary>
        /// Returns silently when the UID finds nothing or finds another kind of item. FormInit runs
        /// before the tree is loaded because it creates the layout that holds TabTreeItems and the
        /// Menu borders.
        /// </summary>
        public void Open_BD_NumberDisplayEdit(int ItemUID, System.Action<BD_NumberDisplay> CustomSettingDataMake)
        {
            var DrawData = drawEditor.GetData(ItemUID);
            if (DrawData == null)
            {
                return;
            }

            // The check compares exact types, so an object of a class derived from
            // BD_NumberDisplay is rejected too.
            if (DrawData.GetType() != typeof(BD_NumberDisplay))
            {
                return;
            }

            BD_NumberDisplay DrawNun = DrawData as BD_NumberDisplay;
            // Fixed 500 by 300 window, titled with the graphic layer's object name.
            this.FormInit(DrawNun.GraphicLayer.ObjectName, new System.Windows.Size(500, 300));
            FrmSet _FrmSet = this as FrmSet;

            // With an empty selection, the window keeps the frame built by FormInit but gets no
            // tree entries and no panels.
            if (this.drawEditor.LastDrawPanel.SelectedItem.Count != 0)
            {
                // The handler receives the key of the chosen tree entry. That key is compared with
                // drawEditor.Tab_BASE and with the literal "format", which must match the keys
                // passed to CreateTabTreeItem below.
                _FrmSet.TabTreeItems.TabItemSelectEvent = (string pos) =>
                {
                    if (pos == drawEditor.Tab_BASE)
                    {
                        Border b = Menu1;
                        // Hides whichever border ShowUserControl currently points at, then shows
                        // this one and stores it there.
                        IsShowUserControl(b, ref ShowUserControl);
                        // Builds the panel only once; later visits find a child and just switch
                        // visibility.
                        if (b.Child == null)
                        {
                            StackPanel sp = new StackPanel();
                            UserControlSET(sp);
                            sp.Orientation = System.Windows.Controls.Orientation.Vertical;
                            var user_BD_DataType = new User_BD_DataType();
                            user_BD_DataType.Margin = new Thickness(0, 0, 0, 5);
                            user_BD_DataType.LoadData_Title(DrawNun.GraphicLayer);
                            sp.Children.Add(user_BD_DataType);
                            var _user_KeySelected = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData) { Margin = new Thickness(0, 0, 0, 3) };
                            // Key selection here is limited to the single PointDataClassify in the
                            // list.
                            _user_KeySelected.LoadData(DrawNun.KeyInfo, new List<PointDataClassify>() { PointDataClassify.DSU_OBJ_BD_TEXT_TRANSFORM });
                            sp.Children.Add(_user_KeySelected);

                            var User_BD_DataTrans = new User_BD_DataTrans();
                            User_BD_DataTrans.LoadData(DrawNun.GraphicLayer, drawEditor, DrawData);
                            sp.Children.Add(User_BD_DataTrans);

                            // Any property change in this editor redraws the preview.
                            var User_BD_NumberDisplay = new User_BD_NumberDisplay(this, drawEditor, DrawNun) { EventPropertyChanged = (item) => { IMGPreview.Refresh(); } };
                            sp.Children.Add(User_BD_NumberDisplay);

                            // Wrapped in a ScrollViewer that shows a vertical bar only when the
                            // stack is taller than the panel.
                            b.Child = CreateScrollViwer(sp);
                        }
                    }
                    else if (pos == "format")
                    {
                        Border b = Menu2;
                        IsShowUserControl(b, ref ShowUserControl);
                        if (b.Child == null)
                        {
                            StackPanel sp = new StackPanel();
                            UserControlSET(sp);
                            sp.Orientation = System.Windows.Controls.Orientation.Vertical;

                            // Edits DisplayStyle through a list of names and values built from the
                            // BD_NumberInputStyle codes.
                            TextBoxEx guidType = new Tool.UI.TextBoxEx();
                            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "스타일"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), guidType));
                            DrawEditorStyle.TextBoxExStyle(guidType, Module.GetAppResource("", "종류"), 120, InputMode.WithDataList, DrawEditorStyle.Style_SettingTextboxWidth);
                            guidType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_NumberInputStyle));
                            // The text is parsed as an integer and cast to the enum; for example,
                            // the text "2" becomes (BD_NumberInputStyle)2.
                            guidType.EventTextChanged = (TextBoxEx e) =>
                            {
                                DrawNun.DisplayStyle = (BD_NumberInputStyle)ExtensionString.ToInteger(e.Text);
                                IMGPreview.Refresh();
                            };
                            // The current value is written as the enum's integer, the same form
                            // the handler parses back.
                            guidType.Text = ExtensionObject.ToInteger(DrawNun.DisplayStyle).ToString();


                            //세로 정렬 
                            TextBoxEx AlignVertical = new Tool.UI.TextBoxEx();
                            // Both boxes are created before their group so they can be passed to
                            // GroupitemCreate, horizontal first, and styled afterwards.
                            TextBoxEx AlignHorizon = new Tool.UI.TextBoxEx();

                            //////////////
                            //기준
                            //////////////
                            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "정렬"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), AlignHorizon, AlignVertical));

                            //수직정렬 
                            DrawEditorStyle.TextBoxExStyle(AlignVertical, Module.GetAppResource("", "수직정렬"), 120, InputMode.WithDataList, DrawEditorStyle.Style_SettingTextboxWidth);
                            // Same integer-to-enum scheme as the style box, applied to AlignVerti.
                            AlignVertical.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_VAlign));
                            AlignVertical.EventTextChanged = (TextBoxEx e) =>
                            {
                                DrawNun.AlignVerti = (BD_VAlign)ExtensionString.ToInteger(e.Text);
                                IMGPreview.Refresh();
                            };
                            AlignVertical.Text = ExtensionObject.ToInteger(DrawNun.AlignVerti).ToString();

                            //수평정렬 
                            DrawEditorStyle.TextBoxExStyle(AlignHorizon, Module.GetAppResource("", "수평정렬"), 120, InputMode.WithDataList, DrawEditorStyle.Style_SettingTextboxWidth);
                            // Same scheme again, applied to AlignHori.
                            AlignHorizon.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_HAlign));
                            AlignHorizon.EventTextChanged = (TextBoxEx e) =>
                            {
                                DrawNun.AlignHori = (BD_HAlign)ExtensionString.ToInteger(e.Text);
                                IMGPreview.Refresh();
                            };
                            AlignHorizon.Text = ExtensionObject.ToInteger(DrawNun.AlignHori).ToString();

                            /////////////////////////
                            //숫자
                            /////////////////////////
                            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "문자"), DrawEditorStyle.Style_SettingTitleSize + 1, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

                            // Two tabs, one for the number's character settings and one for the
                            // unit's.
                            TabControl tabctr = new TabControl();
                            var tab1 = new TabItem() { Header = Module.GetAppResource("", "숫자") };
                            var tab2 = new TabItem() { Header = Module.GetAppResource("", "단위") };

                            // 선택 변경 이벤트 핸들러 추가
                            tabctr.SelectionChanged += (sender, exx) =>
                            {
                                // Nothing was selected, so there is no tab to fill.
                                if (exx.AddedItems.Count == 0) return;

                                // Each tab's editor is created on the first selection of that tab
                                // and kept as its Content afterwards.
                                if (exx.AddedItems[0] == tab1)
                                {
                                    if (tab1.Content == null)
                                    {
                                        var _User_BD_CharSetting1 = new User_BD_CharSetting(this, drawEditor, drawEditor.LastProjectData);
                                        _User_BD_CharSetting1.ShowAlign = false;
                                        _User_BD_CharSetting1.ShowMarginGroup = false;
                                        _User_BD_CharSetting1.LoadData(DrawNun.NumberChar);
                                        _User_BD_CharSetting1.EventPropertyChanged = delegate (int ex) 
                                        {
                                            IMGPreview.Refresh();
                                            // After each change in the number settings, the unit's
                                            // isFull is overwritten with the number's value, so
                                            // the number side drives it for both.
                                            DrawNun.UnitChar.isFull = DrawNun.NumberChar.isFull;
                                        };
                                        tab1.Content = _User_BD_CharSetting1;
                                    }
                                }
                                else
                                {
                                    // Any selection other than tab1 is treated as tab2.
                                    if (tab2.Content == null)
                                    {
                                        var _User_BD_CharSetting2 = new User_BD_CharSetting(this, drawEditor, drawEditor.LastProjectData);
                                        _User_BD_CharSetting2.ShowAlign = false;
                                        _User_BD_CharSetting2.ShowMarginGroup = false;
                                        // Unlike the number editor, the unit editor also hides its
                                        // "others" section.
                                        _User_BD_CharSetting2.ShowOthers = false;
                                        _User_BD_CharSetting2.LoadData(DrawNun.UnitChar);
                                        _User_BD_CharSetting2.EventPropertyChanged = delegate (int ex) { IMGPreview.Refresh(); };
                                        tab2.Content = _User_BD_CharSetting2;
                                    }
                                }
                            };

                            tabctr.Items.Add(tab1);
                            tabctr.Items.Add(tab2);
                            sp.Children.Add(tabctr);

                            //==========================================
                            //외곽선 
                            //==========================================
                            var User_BD_LineSetting_Outline = new User_BD_LineSetting(this, drawEditor, DrawNun.GraphicLayer.OutLine, Module.GetAppResource("", "테두리"))
                            { Margin = new Thickness(0, 5, 0, 5), EventPropertyChanged = (item) => { IMGPreview.Refresh(); } };
                            // Edits GraphicLayer.OutLine directly and refreshes the preview on
                            // each change.
                            sp.Children.Add(User_BD_LineSetting_Outline);


                            b.Child = CreateScrollViwer(sp);
                        }
                    }
                    // Stores the last chosen key under "itemPos". This happens for every key,
                    // including ones neither branch handles.
                    DrawData.SetTag("itemPos", pos);
                };
                // The base entry uses Tab_BASE as its key. The format entry uses "format" as its
                // key and is shown with Tab_CHAR.
                _FrmSet.TabTreeItems.Load(new List<TabTreeItem>() { CreateTabTreeItem(drawEditor.Tab_BASE, "설정"), CreateTabTreeItem("format", drawEditor.Tab_CHAR, Module.GetAppResource("", "서식")) });
            }

        }
        #endregion

    }
}
