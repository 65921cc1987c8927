/*
 * A bar of WindowButton controls built from NameValue entries. Load creates one 78×23 button per
 * entry, places it in grid gd according to its Value, and relays each button's Click to
 * ButtonClickEvent as that number. FireButtonClickEvent raises the same callback by number, but
 * only when a loaded button carries it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// WindowButtons.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowButtons : UserControl
    {
        #region 대표 색
        Color TabTreeView_Board_Color = new Color() { A = 255, R = 140, G = 140, B = 140 };

        #endregion

        #region 제어 필드

        /// <summary>
        /// Holds every button Load created, for FireButtonClickEvent to search. Load appends
        /// without clearing, so a second call adds another set.
        /// </summary>
        List<WindowButton> ButtonWinBtn = new List<WindowButton>();

        #endregion
        #region 변수/속성
        /// <summary>
        /// Receives the pressed button's number; while null, clicks are ignored.
        /// </summary>
        public Action<int> ButtonClickEvent;
        #endregion

        public WindowButtons()
        {
            InitializeComponent();

            this.BorderBrush = new SolidColorBrush(TabTreeView_Board_Color);
            this.BorderThickness = new System.Windows.Thickness(0, 1, 0, 0);
            this.Background = new SolidColorBrush(Color.FromRgb(173, 173, 173));
        }

        public void Load( List<NameValue> Buttons)
        {            
            foreach (var item in Buttons)
            {
                WindowButton addButton = new WindowButton();
                addButton.Text = item.Name;
                addButton.Tag = item.Value;
                addButton.Width = 78;
                addButton.Height = 23;
                addButton.Click += Additem_Click;
                ButtonWinBtn.Add(addButton);
                AddButtonToGrid(addButton);
            }
        }

        private void AddButtonToGrid(WindowButton btn)
        {
            if (btn == null) return;

            // 0 goes to column 1, 1 to column 2 with an 8-unit left gap, 2 stays in column 0
            // aligned left. Any other number leaves the button in ButtonWinBtn but never shows it.
            switch ( btn.Tag.ToInteger() )
            {
                case 0:
                    Grid.SetColumn(btn, 1);
                    gd.Children.Add(btn);
                    break;
                case 1:
                    btn.Margin = new System.Windows.Thickness(8, 0, 0, 0);
                    Grid.SetColumn(btn, 2);
                    gd.Children.Add(btn);
                    break;
                case 2:
                    btn.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    gd.Children.Add(btn);
                    break;
            }
        }

        private void Additem_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            WindowButton wb = sender as WindowButton;

            // Runs on press, since WindowButton raises Click on mouse down.
            if (ButtonClickEvent != null) ButtonClickEvent.Invoke(wb.Tag.ToInteger());
        }


        public void FireButtonClickEvent( int TagNumber )
        {
            // Takes the first button whose Tag matches; with no match, nothing is raised.
            WindowButton Control = ButtonWinBtn.Find(CheckData => CheckData.Tag.ToInteger() == TagNumber);
            
            if (Control != null)
            {                
                if (ButtonClickEvent != null) ButtonClickEvent.Invoke(TagNumber);
            }
        }



    }
}
