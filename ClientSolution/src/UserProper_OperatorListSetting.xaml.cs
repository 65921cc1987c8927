/*
 * Lists NumberTranser entries as bordered rows, each showing the text from OperFunc.RefreshOper
 * and a ".." button. Load must come before any click, because the click handler uses the stored
 * project, device areas and list. A click opens FrmOperatorSetting on that row's entry. On OK, the
 * row text, the list element and the row's tag are replaced, and DataChangedEvent receives the
 * pre-edit value and the element's index.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_OperatorListSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_OperatorListSetting : UserControl
    {
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// 값의 변경이 될경우 실행되는 이벤트
        /// </summary>
        public Action<LibrarySolution.NumberTranser, int> DataChangedEvent = null;


        /// <summary>
        /// After Load this is the caller's list, so replacing an element here also changes the
        /// caller's list.
        /// </summary>
        private List<LibrarySolution.NumberTranser> Data = new List<LibrarySolution.NumberTranser>();

        /// <summary>
        /// 이벤트 발생시 실행하는 함수
        /// </summary>
        private void FireDataChangedEvent(LibrarySolution.NumberTranser BeforeData, int Index)
        {
            if (DataChangedEvent != null) DataChangedEvent(BeforeData, Index);
        }

        /// <summary>
        /// Device areas passed on to every FrmOperatorSetting opened from a row.
        /// </summary>
        List<LibrarySolution.DeviceCodeArea> Type;
        LibrarySolution.ProjectData PData;
        /// <summary>
        /// 연산 설정 창에서 제외할 Value Type
        /// </summary>
        public List<LibrarySolution.NumberValueType> RemoveValueType = null;

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public UserProper_OperatorListSetting()
        {
            InitializeComponent();
        }
        private bool _isNumberTranserHide = false;
        /// <summary>
        /// Read at each click, so a change made after Load still applies to the next dialog.
        /// </summary>
        public bool isNumberTranserHide
        {
            set
            {
                _isNumberTranserHide = value;
            }
            get
            {
                return _isNumberTranserHide;
            }
        }
        /// <summary>
        /// 초기화 시키는 함수
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_PData, List<LibrarySolution.NumberTranser> m_Data, List<LibrarySolution.DeviceCodeArea> m_Type)
        {
            this.Data = m_Data;
            Type = m_Type;
            PData = m_PData;
            // A null list returns before the clear, so rows from an earlier Load stay on screen.
            if (Data == null) return;
            if (Spmain.Children.Count != 0) Spmain.Children.Clear();
            // An empty list hides the control but still clears the old rows.
            if (Data.Count == 0) this.Visibility = Visibility.Hidden;
            foreach (LibrarySolution.NumberTranser item in Data)
                Spmain.Children.Add(CreateOperList(item, LibrarySolution.OperFunc.RefreshOper(PData, item)));
        }
        /// <summary>
        /// Links a row's entry to its TextBlock, so the click handler can update both.
        /// </summary>
        class info
        {
            public LibrarySolution.NumberTranser Data;
            public TextBlock tb;
        }
        /// <summary>
        /// List에 행을 생성하는 함수
        /// </summary>
        private Border CreateOperList(LibrarySolution.NumberTranser item, string Text)
        {
            Border OperListPanel = new Border();
            OperListPanel.Margin = new Thickness(0, 0, 0, 1);
            OperListPanel.BorderBrush = Brushes.Black;
            OperListPanel.BorderThickness = new Thickness(1);
            OperListPanel.Padding = new Thickness(1);

            Grid OperRow = new Grid();
            OperRow.Background = Brushes.White;
            // The text fills the remaining width, and the button column takes only the width it
            // needs.
            OperRow.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            OperRow.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

            TextBlock OperRowText = new TextBlock();
            OperRowText.Margin = new Thickness(0);
            OperRowText.Text = Text;
            OperRowText.TextTrimming = TextTrimming.CharacterEllipsis;
            OperRowText.VerticalAlignment = VerticalAlignment.Center;
            OperRowText.HorizontalAlignment = HorizontalAlignment.Center;
            Grid.SetColumn(OperRowText, 0);

            OperRow.Children.Add(OperRowText);

            Button OperRemove = new Button();
            OperRemove.Click += btn_Click;
            Grid.SetColumn(OperRemove, 1);
            OperRemove.Content = "..";
            OperRemove.HorizontalAlignment = HorizontalAlignment.Left;
            OperRemove.Margin = new Thickness(5, 0, 0, 0);
            OperRemove.VerticalAlignment = VerticalAlignment.Top;
            OperRemove.Width = 20;
            OperRemove.Height = 20;
            OperRemove.Tag = new info()
            {
                Data = item,
                tb = OperRowText
            };
            OperRow.Children.Add(OperRemove);

            OperListPanel.Child = OperRow;
            return OperListPanel;
        }

        /// <summary>
        /// 수식 클릭시 연산자를 수정하는 클릭 이벤트
        /// </summary>
        private void btn_Click(object sender, RoutedEventArgs e)
        {
            Button bt = (Button)sender;
            info _info = (info)bt.Tag;
            FrmOperatorSetting Frm = new FrmOperatorSetting();
            Frm.isNumberTranserHide = this._isNumberTranserHide;
            LibrarySolution.NumberTranser newdata = new LibrarySolution.NumberTranser();
            // Taken before the dialog gets the entry, so it reflects the state before editing.
            // Listeners receive it as the previous value.
            newdata = sydetro.iasm.Convert.CopyHwCommStruct(_info.Data);
            Frm.Load(PData, _info.Data, Type, RemoveValueType);
            if (Frm.ShowDialog() == true)
            {
                _info.tb.Text = LibrarySolution.OperFunc.RefreshOper(PData, Frm.Data);
                // Finds the first element that Equals the row's entry. If none matches, for
                // example after a later Load replaced the list, the text still changes but no
                // event is raised.
                for (int i = 0; i < Data.Count; i++)
                {
                    if (_info.Data.Equals(Data[i]))
                    {
                        Data[i] = Frm.Data;

                        // Points the tag at the new entry, so a later click on the same row finds
                        // it in the list.
                        _info.Data = Frm.Data;
                        FireDataChangedEvent(newdata, i);

                        break;
                    }
                }
            }
        }
    }
}
