/*
 * In this tab strip control, Load turns a list of WindowTabInfo items into RadioButtons in
 * mainstackpanel. Each button holds a ButtonEx with the item's text and image and is tagged with
 * the item's Key, which is reported through TabItemSelectEvent when that button is checked. Four
 * dependency properties style the surrounding mainborder through one shared callback that
 * dispatches on which property changed. WindowTabInfo carries each tab's key, caption, image and
 * initial checked state.
 */
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using Exm = sydetro.ExtensionObject;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LibrarySolution
{
    /// <summary>
    /// WindowTab.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowTab : UserControl
    {
        /// <summary>
        /// This receives the Key of the newly checked tab, and while it is null, selections are not
        /// reported. Assign it before Load if an initially checked item should be reported.
        /// </summary>
        public Action<int> TabItemSelectEvent = null;
        public WindowTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Buttons are appended to mainstackpanel without removing those from an earlier call, and
        /// an empty list adds nothing.
        /// </summary>
        public void Load(List<WindowTabInfo> TabItems, double TabMargin, double Size, double IMGSize)
        {
            if (TabItems.Count == 0) return;

            // TryFindResource returns null when no resource has that key, and a null Style leaves
            // the button with its default look.
            Style resourceStyle = this.TryFindResource("RadioButtonStyle") as Style;

            foreach(WindowTabInfo _item in TabItems)
            {
                RadioButton RB = new RadioButton();
                // The handler is attached before IsChecked is set, so an item with isChecked true
                // raises RB_Checked, and with it TabItemSelectEvent, during Load.
                RB.Checked += RB_Checked;
                RB.Tag = _item.Key;
                RB.Style = resourceStyle;
                RB.IsChecked = _item.isChecked;

                ButtonEx _RButton = new ButtonEx();
                // Half of TabMargin goes above and half below, so neighbouring buttons end up
                // TabMargin apart: TabMargin 10 gives 5 + 5 = 10 between two buttons.
                _RButton.Margin = new Thickness(0,TabMargin / 2,0,TabMargin/2);
                // Each button is a Size by Size square, and IMGSize sets the image size within it.
                _RButton.Width = _RButton.Height = Size;
                _RButton.Text = _item.Text;
                _RButton.IMGSize = IMGSize;
                _RButton.IMG = _item.IMG;
                _RButton.ForegroundEx = Brushes.Gray;
                _RButton.BackgroundEx = Brushes.Transparent;
                _RButton.FontSize = 10;
                _RButton.FontWeight = FontWeights.Bold;
                _RButton.MouseOverThicknessEx = new Thickness(0);
                RB.Content = _RButton;
                
                mainstackpanel.Children.Add(RB);
            }
        }

        /// <summary>
        /// This fires only on checking, not on unchecking, so clicking the tab that is already
        /// checked reports nothing.
        /// </summary>
        private void RB_Checked(object sender, RoutedEventArgs e)
        {
            
            RadioButton RB = sender as RadioButton;

            // Tag holds the int Key set in Load, and Exm.ToInteger converts it back before it is
            // reported.
            if (TabItemSelectEvent != null) TabItemSelectEvent(Exm.ToInteger(RB.Tag));
        }

        [System.ComponentModel.Description("테두리 색상")]
        [System.ComponentModel.Category("탭설정")]
        [System.ComponentModel.Browsable(true)]
        public Brush BorderThicknessColor
        {
            get { return (Brush)GetValue(BorderThicknessColorProperty); }
            set { SetValue(BorderThicknessColorProperty, value); }
        }

        /// <summary>
        /// All four border properties share BorderSettingCallback, which works out from e.Property
        /// which one changed.
        /// </summary>
        public static readonly DependencyProperty BorderThicknessColorProperty = DependencyProperty.Register(
          "BorderThicknessColor", typeof(Brush), typeof(WindowTab),
          new PropertyMetadata(new PropertyChangedCallback(BorderSettingCallback)));

        [System.ComponentModel.Description("테두리 두께")]
        [System.ComponentModel.Category("탭설정")]
        [System.ComponentModel.Browsable(true)]
        public Thickness BorderThicknessEx
        {
            get { return (Thickness)GetValue(BorderThicknessExProperty); }
            set { SetValue(BorderThicknessExProperty, value); }
        }

        public static readonly DependencyProperty BorderThicknessExProperty = DependencyProperty.Register(
          "BorderThicknessEx", typeof(Thickness), typeof(WindowTab),
          new PropertyMetadata(new PropertyChangedCallback(BorderSettingCallback)));


        [System.ComponentModel.Description("테두리 모둥이")]
        [System.ComponentModel.Category("탭설정")]
        [System.ComponentModel.Browsable(true)]
        public CornerRadius BorderCornerRadius
        {
            get { return (CornerRadius)GetValue(BorderCornerRadiusProperty); }
            set { SetValue(BorderCornerRadiusProperty, value); }
        }

        public static readonly DependencyProperty BorderCornerRadiusProperty = DependencyProperty.Register(
          "BorderCornerRadius", typeof(CornerRadius), typeof(WindowTab),
          new PropertyMetadata(new PropertyChangedCallback(BorderSettingCallback)));    
        

        [System.ComponentModel.Description("배경색")]
        [System.ComponentModel.Category("탭설정")]
        [System.ComponentModel.Browsable(true)]
        public Brush BackgroundEx
        {
            get { return (Brush)GetValue(BackgroundExProperty); }
            set { SetValue(BackgroundExProperty, value); }
        }

        public static readonly DependencyProperty BackgroundExProperty = DependencyProperty.Register(
          "BackgroundEx", typeof(Brush), typeof(WindowTab),
          new PropertyMetadata(new PropertyChangedCallback(BorderSettingCallback)));
        

        /// <summary>
        /// This copies the new value onto the matching property of mainborder: colour to
        /// BorderBrush, thickness to BorderThickness, corner radius to CornerRadius and background
        /// to Background.
        /// </summary>
        private static void BorderSettingCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null brush is ignored, so clearing the colour or background leaves the previous
            // one in place.
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;
            WindowTab _serializeclass = d as WindowTab;
            if (e.Property == BorderThicknessColorProperty)
            {
                _serializeclass.mainborder.BorderBrush = (Brush)e.NewValue;
            }
            else if (e.Property == BorderThicknessExProperty)
            {
                _serializeclass.mainborder.BorderThickness = (Thickness)e.NewValue;
            }
            else if (e.Property == BorderCornerRadiusProperty)
            {
                _serializeclass.mainborder.CornerRadius = (CornerRadius)e.NewValue;
            }
            else if (e.Property == BackgroundExProperty)
            {
                _serializeclass.mainborder.Background = (Brush)e.NewValue;
            }
        }
    }

    /// <summary>
    /// This describes one tab for WindowTab.Load. Key is the value later passed to
    /// TabItemSelectEvent, so tabs need distinct keys for their selections to be told apart.
    /// </summary>
    public class WindowTabInfo
    {
        public int Key = -1;
        public string Text = "";
        public BitmapSource IMG = null;
        public bool isChecked = false;
        /// <summary>
        /// This is the only constructor and it sets every field, so the field initializers above
        /// are always replaced; m_isChecked defaults to false.
        /// </summary>
        public WindowTabInfo(int m_Key, string m_Text, BitmapSource m_IMG, bool m_isChecked = false)
        {
            Key = m_Key;
            Text = m_Text;
            IMG = m_IMG;
            isChecked = m_isChecked;
        }

    }
}
