/*
 * Builds a property panel for editing a pie-panel ruler. LoadData fills the sp panel with titled
 * groups and editor boxes, and the runtime type of ValueType decides which rows appear. Each
 * editor box is styled and given its choices or numeric range. It then gets a callback that parses
 * its text into the matching DrawData property and raises EventPropertyChanged, and finally it is
 * seeded with the current value. The Type box drives the Direction box: picking a shape rebuilds
 * Direction's choice list and handler, then keeps or replaces the chosen direction. Embedded
 * number-format and character-setting editors forward their change events to the same
 * EventPropertyChanged, so a host subscribes once to hear about every edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using sydetro.Type;
using Microsoft.Win32;
using static sydetro.iasm;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_PiePanelRuler.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_PiePanelRuler : UserControl
    {
        /// <summary>
        /// Single host callback for any edit in this panel or in its embedded child editors. This
        /// class always passes 0, so subscribers learn only that something changed, not what.
        /// </summary>
        public Action<int> EventPropertyChanged = null;
        private void FireEventPropertyChanged()
        {
            // When no host has subscribed, the notification is dropped.
            if (EventPropertyChanged != null) EventPropertyChanged(0);
        }

        /// <summary>
        /// The editor boxes are fields so LoadData can place them in layout rows first and
        /// configure them afterwards. Each box edits the DrawData property of the same name.
        /// </summary>
        UI.TextBoxEx Type                                       = new UI.TextBoxEx();
        UI.TextBoxEx Direction                                  = new UI.TextBoxEx();
        UI.TextBoxEx AngleOffset                                = new UI.TextBoxEx();
        UI.TextBoxEx CounterClockWise                           = new UI.TextBoxEx();

        UI.TextBoxEx RulerLargeCount                            = new UI.TextBoxEx();
        UI.TextBoxEx RulerSmallCount                            = new UI.TextBoxEx();
        UI.TextBoxEx RulerLargeLen                              = new UI.TextBoxEx();
        UI.TextBoxEx RulerSmallLen                              = new UI.TextBoxEx();
        UI.TextBoxEx RulerPenColor                              = new UI.TextBoxEx();
        UI.TextBoxEx RulerPenWidth                              = new UI.TextBoxEx();

        UI.TextBoxEx PieBorderColor                             = new UI.TextBoxEx();
        UI.TextBoxEx PieBorderWidth                             = new UI.TextBoxEx();

        public User_BD_PiePanelRuler()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each call appends a full set of rows to sp and reassigns every box callback. DrawData is
        /// edited in place by those callbacks, DrawFormat goes to the number-format child, and
        /// ValueType is used only for its runtime type.
        /// </summary>
        public void LoadData(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_PiePanelRuler DrawData, BD_NumberFormat DrawFormat,EditorCommStruct ValueType)
        {
            // These are exact type comparisons, so a subclass of BD_PolarGraph or BD_RadarGraph
            // gets the default layout rather than the polar or radar one.
            System.Type vType = ValueType.GetType();


            // Polar and radar graphs get no shape-type row; every other host type gets the group
            // title and the Type box.
            if (vType == typeof(BD_PolarGraph) || vType == typeof(BD_RadarGraph))
            {
            }
            else
            {
                sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "종류", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), Type));
            }

            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "방향", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            // Direction and CounterClockWise share one row under the direction group.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), Direction, CounterClockWise));

            // The angle offset row exists only for polar and radar graphs, as an extra row in the
            // direction group.
            if (vType == typeof(BD_PolarGraph) ||
                vType == typeof(BD_RadarGraph))
            {
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(false, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), AngleOffset));
            }

            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "눈금", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), RulerPenColor, RulerPenWidth));

            // Every type except radar gets an embedded number-format editor working on DrawFormat.
            // Its change event is forwarded with its argument discarded.
            if (vType != typeof(BD_RadarGraph))
            {
                User_BD_NumberFormat UserBdNumberFormat = new User_BD_NumberFormat();
                UserBdNumberFormat.ShowUsedSystemSetting = false;
                UserBdNumberFormat.LoadData(DrawFormat);
                UserBdNumberFormat.EventPropertyChanged = (ex) => FireEventPropertyChanged();
                UserBdNumberFormat.Margin = new Thickness(5, 0, 0, 0);
                sp.Children.Add(UserBdNumberFormat);
            }

            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "서식", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(5, 0, 0, 5)));

            // Radar graphs show only the small-tick count; other types show the large and small
            // counts side by side.
            if (vType == typeof(BD_RadarGraph))
            {
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), RulerSmallCount));
            }
            else
            {
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), RulerLargeCount, RulerSmallCount));
            }
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), RulerLargeLen, RulerSmallLen));


            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "테두리", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), PieBorderColor, PieBorderWidth));

            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "문자", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            // The character-setting child is created here so its place in sp follows the text
            // group title. It is configured and loaded only at the end of this method.
            User_BD_CharSetting UserBDCharSetElement = new User_BD_CharSetting(m_FrmMain, m_drawEditor, m_drawEditor.LastProjectData);
            UserBDCharSetElement.Margin = new Thickness(5, 0, 0, 0);
            sp.Children.Add(UserBDCharSetElement);

            // Direction is styled as a code-list box here, but its ListData and handler are filled
            // in only inside Type's handler.
            DrawEditorStyle.TextBoxExStyle(
                Direction, Module.GetAppResource("", "시작위치", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.CommCode, DrawEditorStyle.Style_SettingTextboxWidth);

            DrawEditorStyle.TextBoxExStyle(
                Type, Module.GetAppResource("", "종류", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.CommCode, DrawEditorStyle.Style_SettingTextboxWidth);
            // Type's choices are the comm codes registered for BD_PiePannelShape.
            Type.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_PiePannelShape));

            // Stores the chosen shape, then narrows Direction to the start locations that shape
            // allows. This runs even for polar and radar graphs, whose layout never shows the Type
            // box.
            Type.EventTextChanged = e =>
            {
                DrawData.Type = (BD_PiePannelShape)e.Text.ToInteger();

                List<BD_PiePannelShapeLoaction> LocationList = new List<BD_PiePannelShapeLoaction>();

                // Circle and Donut allow the same four locations, Rect allows eight and Square
                // two. A shape value outside these four cases leaves LocationList empty.
                switch (DrawData.Type)
                {
                    case BD_PiePannelShape.Circle:
                        LocationList.Add(BD_PiePannelShapeLoaction.Circle_8);
                        LocationList.Add(BD_PiePannelShapeLoaction.Circle_9);
                        LocationList.Add(BD_PiePannelShapeLoaction.Circle_2);
                        LocationList.Add(BD_PiePannelShapeLoaction.Circle_11);
                        break;
                    case BD_PiePannelShape.Donut:
                        LocationList.Add(BD_PiePannelShapeLoaction.Circle_8);
                        LocationList.Add(BD_PiePannelShapeLoaction.Circle_9);
                        LocationList.Add(BD_PiePannelShapeLoaction.Circle_2);
                        LocationList.Add(BD_PiePannelShapeLoaction.Circle_11);
                        break;
                    case BD_PiePannelShape.Rect:
                        LocationList.Add(BD_PiePannelShapeLoaction.Rect_8);
                        LocationList.Add(BD_PiePannelShapeLoaction.Rect_12);
                        LocationList.Add(BD_PiePannelShapeLoaction.Rect_4);
                        LocationList.Add(BD_PiePannelShapeLoaction.Rect_9);
                        LocationList.Add(BD_PiePannelShapeLoaction.Rect_10);
                        LocationList.Add(BD_PiePannelShapeLoaction.Rect_6);
                        LocationList.Add(BD_PiePannelShapeLoaction.Rect_2);
                        LocationList.Add(BD_PiePannelShapeLoaction.Rect_11);
                        break;
                    case BD_PiePannelShape.Square:
                        LocationList.Add(BD_PiePannelShapeLoaction.Square_8);
                        LocationList.Add(BD_PiePannelShapeLoaction.Square_9);
                        break;
                }

                // Filters the full location code list instead of using LocationList directly.
                // Entries therefore keep the code list's display names and its order, not the
                // order they were added above.
                List<NameValue> ItemList = new List<NameValue>();

                foreach (NameValue item in SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_PiePannelShapeLoaction)))
                {
                    // Enum values and code-list values are compared as integers, because the code
                    // list carries each value as text.
                    if (LocationList.Exists(data => data.ToInteger() == item.Value.ToInteger()))
                        ItemList.Add(item);
                }

                Direction.ListData = ItemList;
                // Assigning with = replaces the handler set on the previous shape change, so only
                // one Direction handler is active at a time.
                Direction.EventTextChanged = ex =>
                {
                    DrawData.Direction = (BD_PiePannelShapeLoaction)ex.Text.ToInteger();
                    // DrawData is updated even before the control is loaded, but the host is
                    // notified only once it is loaded. The other boxes do not have this guard.
                    if (!IsLoaded) return;
                    FireEventPropertyChanged();
                };

                // Keeps the stored direction when the new shape allows it. Example: Direction is
                // Circle_9 and the shape switches to Rect. Circle_9 is not in the Rect list, so
                // Direction.Text becomes ItemList[0].Value, the first Rect location in code-list
                // order.
                if (ItemList.Exists(data => data.Value.ToInteger() == DrawData.Direction.ToInteger()))
                {
                    Direction.Text = DrawData.Direction.ToInteger().ToString();
                }
                else
                {
                    // With an empty list, as for an unmatched shape, Direction.Text keeps whatever
                    // it held before.
                    if (ItemList.Count > 0)
                        Direction.Text = ItemList[0].Value;
                }



                // Notifies the host of the shape change after Direction has been adjusted, so the
                // host sees both values already updated.
                FireEventPropertyChanged();

            };
            // Seeded after the handler is attached, and written as the enum's integer text because
            // the handler parses it back with ToInteger.
            Type.Text = DrawData.Type.ToInteger().ToString();

            DrawEditorStyle.TextBoxExStyle(
                CounterClockWise, Module.GetAppResource("", "시작방향", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.CommCode, DrawEditorStyle.Style_SettingTextboxWidth);
            // Choices are the BD_GraphStartLocation codes, although they are stored in the
            // property named CounterClockWise.
            CounterClockWise.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_GraphStartLocation));
            CounterClockWise.EventTextChanged = e =>
            {
                DrawData.CounterClockWise = (BD_GraphStartLocation)e.Text.ToInteger();
                FireEventPropertyChanged();
            };

            CounterClockWise.Text = DrawData.CounterClockWise.ToInteger().ToString();


            // Uses the same type test as the layout above, so AngleOffset is configured only when
            // its row was added.
            if (vType == typeof(BD_PolarGraph) ||
                vType == typeof(BD_RadarGraph))
            {
                DrawEditorStyle.TextBoxExStyle(
                      AngleOffset, Module.GetAppResource("", "각도 오프셋", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                      InputMode.Numberic | InputMode.Removable, DrawEditorStyle.Style_SettingTextboxWidth);
                // Offset is limited to -360 to 360 and stored as a float.
                AngleOffset.NumberArea = new double[] { -360, 360 };
                AngleOffset.EventTextChanged = e =>
                {
                    DrawData.AngleOffset = e.Text.ToFloat();
                    FireEventPropertyChanged();
                };

                AngleOffset.Text = DrawData.AngleOffset.ToString();
            }

            DrawEditorStyle.TextBoxExStyle(
                RulerLargeCount, Module.GetAppResource("", "큰눈금 개수", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.Numberic | InputMode.Removable, DrawEditorStyle.Style_SettingTextboxWidth);
            // Tick counts are limited to 0 to 100 and stored as integers.
            RulerLargeCount.NumberArea = new double[] { 0, 100 };
            RulerLargeCount.EventTextChanged = e =>
            {
                DrawData.RulerLargeCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };

            RulerLargeCount.Text = DrawData.RulerLargeCount.ToString();

            DrawEditorStyle.TextBoxExStyle(
                RulerSmallCount, Module.GetAppResource("", "작은 눈금 개수", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.Numberic | InputMode.Removable, DrawEditorStyle.Style_SettingTextboxWidth);
            RulerSmallCount.NumberArea = new double[] { 0, 100 };
            RulerSmallCount.EventTextChanged = e =>
            {
                DrawData.RulerSmallCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };

            RulerSmallCount.Text = DrawData.RulerSmallCount.ToString();


            DrawEditorStyle.TextBoxExStyle(
                RulerLargeLen, Module.GetAppResource("", "큰 눈금 길이", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.Numberic | InputMode.Removable, DrawEditorStyle.Style_SettingTextboxWidth);
            // Tick lengths are limited to 0 to 100, shown with a % unit and stored as doubles.
            RulerLargeLen.NumberArea = new double[] { 0, 100 };
            RulerLargeLen.Unit = "%";
            RulerLargeLen.EventTextChanged = e =>
            {
                DrawData.RulerLargeLen = e.Text.ToDouble();
                FireEventPropertyChanged();
            };

            RulerLargeLen.Text = DrawData.RulerLargeLen.ToString();

            DrawEditorStyle.TextBoxExStyle(
                RulerSmallLen, Module.GetAppResource("", "작은 눈금 길이", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.Numberic | InputMode.Removable, DrawEditorStyle.Style_SettingTextboxWidth);
            RulerSmallLen.NumberArea = new double[] { 0, 100 };
            RulerSmallLen.Unit = "%";
            RulerSmallLen.EventTextChanged = e =>
            {
                DrawData.RulerSmallLen = e.Text.ToDouble();
                FireEventPropertyChanged();
            };

            RulerSmallLen.Text = DrawData.RulerSmallLen.ToString();

            DrawEditorStyle.TextBoxExStyle(
                RulerPenColor, Module.GetAppResource("", "색상", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            RulerPenColor.EventTextChanged = e =>
            {
                // The color box yields ARGB text, which is converted back into the color type
                // DrawData holds.
                DrawData.RulerPenColor = ExtensionDrawing.ToStringARGBToColor(e.Text);
                FireEventPropertyChanged();
            };

            // The stored color is converted into the text form the color box displays.
            RulerPenColor.Text = DrawData.RulerPenColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(
                RulerPenWidth, Module.GetAppResource("", "두께", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.Numberic | InputMode.Removable, DrawEditorStyle.Style_SettingTextboxWidth);
            // Pen and border widths are limited to 0 to 20.
            RulerPenWidth.NumberArea = new double[] { 0, 20 };
            RulerPenWidth.EventTextChanged = e =>
            {
                DrawData.RulerPenWidth = e.Text.ToDouble();
                FireEventPropertyChanged();
            };

            RulerPenWidth.Text = DrawData.RulerPenWidth.ToString();


            DrawEditorStyle.TextBoxExStyle(
                PieBorderColor, Module.GetAppResource("", "색상", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            PieBorderColor.EventTextChanged = e =>
            {
                DrawData.PieBorderColor = ExtensionDrawing.ToStringARGBToColor(e.Text);
                FireEventPropertyChanged();
            };

            PieBorderColor.Text = DrawData.PieBorderColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(
                PieBorderWidth, Module.GetAppResource("", "두께", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth,
                InputMode.Numberic | InputMode.Removable, DrawEditorStyle.Style_SettingTextboxWidth);
            PieBorderWidth.NumberArea = new double[] { 0, 20 };
            PieBorderWidth.EventTextChanged = e =>
            {
                DrawData.PieBorderWidth = e.Text.ToDouble();
                FireEventPropertyChanged();
            };

            PieBorderWidth.Text = DrawData.PieBorderWidth.ToString();



            // Margin, alignment, other options and the background color box are hidden before
            // LoadData binds the child to DrawData.RulerChar.
            UserBDCharSetElement.ShowMarginGroup = false;
            UserBDCharSetElement.ShowOthers = false;
            UserBDCharSetElement.ShowAlign = false;
            UserBDCharSetElement.BackColor.Visibility = Visibility.Collapsed;
            UserBDCharSetElement.LoadData(DrawData.RulerChar);
            // Character-setting changes reach the host through the same single notification.
            UserBDCharSetElement.EventPropertyChanged = (ee) =>
            {
                FireEventPropertyChanged();
            };
        }
    }
}
