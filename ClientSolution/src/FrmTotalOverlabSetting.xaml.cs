using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Type = sydetro.Type;
using iasm = sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmTotalOverlabSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmTotalOverlabSetting : DevExpress.Xpf.Core.DXWindow
    {
        #region Private Variable
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        #endregion


        #region Public Variables
        ProjectData Pdata;
        ScreenData Data = new ScreenData();
        #endregion


        #region 화면설정 변경관련 변수
        private OverLabEditTypes OverLabEditType = OverLabEditTypes.Setting;
        private enum OverLabEditTypes
        {
            Setting, Add, Change, Delete
        }
        #endregion

        public FrmTotalOverlabSetting()
        {
            InitializeComponent();
            this.Unloaded += FrmTotalOverlabSetting_Unloaded;

            txtexstart.PreviewTextInput += Txtexstart_PreviewTextInput;
            txtexend.PreviewTextInput += Txtexend_PreviewTextInput;
            txtexChangeBeforeNumber.PreviewTextInput += TxtexChangeBeforeNumber_PreviewTextInput;
            txtexChangeAfterNumber.PreviewTextInput += TxtexChangeAfterNumber_PreviewTextInput;
        }

        private void FrmTotalOverlabSetting_Unloaded(object sender, RoutedEventArgs e)
        {
            // Releasing the preview image and forcing a collection frees the preview bitmap when
            // the window unloads.
            IMGbasePreview.Source = null;
            GC.Collect();
        }

        #region Public Function

        public void Load(ProjectData m_Pdata)
        {
            Pdata = m_Pdata;

            txtexOverlabType.ListData = new List<Type.NameValue>()
            {
                new Type.NameValue(iasm.Module.GetAppResource("__SYS_0844", "설정"),"0"),//설정
                new Type.NameValue(iasm.Module.GetAppResource("__SYS_0099", "추가"),"1"),//추가
                new Type.NameValue(iasm.Module.GetAppResource("__SYS_3027", "변경"),"2"),//변경
                new Type.NameValue(iasm.Module.GetAppResource("__SYS_0102", "삭제"),"3")//삭제
            };

            txtexOverlabType.EventTextChanged = (e) =>
            {
                // The text holds the values "0" to "3" from ListData above, in the same order as
                // the OverLabEditTypes members. That order is why the integer can be cast to the
                // enum directly, so the list and the enum must be reordered together.
                OverLabEditType =(OverLabEditTypes)e.Text.ToInteger();
                switch (OverLabEditType)
                {
                    case OverLabEditTypes.Setting:
                    case OverLabEditTypes.Add:
                        useroversetting.Visibility = Visibility.Visible;
                        useroverChange.Visibility = Visibility.Collapsed;
                        break;
                    case OverLabEditTypes.Change:
                        useroversetting.Visibility = Visibility.Collapsed;
                        useroverChange.Visibility = Visibility.Visible;
                        break;
                    case OverLabEditTypes.Delete:
                        useroversetting.Visibility = Visibility.Collapsed;
                        useroverChange.Visibility = Visibility.Collapsed;
                        break;
                }
            };
            // Setting Text here runs EventTextChanged, which sets the panel visibility for the
            // starting mode.
            txtexOverlabType.Text = OverLabEditType.ToInteger().ToString();


            // useroversetting edits the dialog's own ScreenData. Its OverLabScreenNo is the source
            // list that Setting and Add copy from.
            useroversetting.Load(Pdata, Data);
            foreach (ScreenData basesc in ScreenFunc.ScreenTypeGetData(Pdata,ScreenType.Base))
                lstbasescreen.Items.Add(CreateBaseScreen(basesc));

            // NumberArea keeps all four number boxes between 1 and int.MaxValue. Starting at 1..2
            // gives a range that passes the start < end check.
            txtexend.NumberArea = txtexstart.NumberArea = new double[] { 1, int.MaxValue };
            txtexstart.Text = "1";
            txtexend.Text = "2";
            txtexChangeAfterNumber.NumberArea = txtexChangeBeforeNumber.NumberArea = new double[] { 1, int.MaxValue };
            txtexChangeAfterNumber.Text = "1";
            txtexChangeBeforeNumber.Text = "1";

            // The item buttons start disabled because nothing is selected in useroversetting yet.
            useroversetting.btndelete.IsEnabled = false;
            useroversetting.btndown.IsEnabled = false;
            useroversetting.btnup.IsEnabled = false;
        }
        private StackPanel CreateBaseScreen(ScreenData basesc)
        {
            StackPanel stack = new StackPanel();
            stack.Orientation = Orientation.Horizontal;

            CheckBox chk = new CheckBox();
            // Every base screen starts checked, so pressing OK right away applies to all of them.
            chk.IsChecked = true;
            chk.Margin = new Thickness(0, 0, 5, 0);

            TextBlock txt = new TextBlock();
            txt.Text = basesc.ScreenNo.ToString() + " " + basesc.ScreenTitle;

            stack.Children.Add(chk);
            stack.Children.Add(txt);
            // Tag keeps the ScreenData behind each row, and Children[0] is the CheckBox. The other
            // handlers depend on this layout.
            stack.Tag = basesc;

            return stack;
        }
        #endregion


        #region 버튼 클릭 이벤트
        private void lstbasescreen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lstbasescreen.SelectedItem == null) return;

            IMGbasePreview.BeginInit();
            IMGbasePreview.Source = main.GetScreenPreviewImagesource((lstbasescreen.SelectedItem as StackPanel).Tag as ScreenData);
            IMGbasePreview.EndInit();
        }

        private void btnallcheck_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (StackPanel obj in lstbasescreen.Items)
                (obj.Children[0] as CheckBox).IsChecked = true;
        }

        private void btnallunceck_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (StackPanel obj in lstbasescreen.Items)
                (obj.Children[0] as CheckBox).IsChecked = false;
        }

        private void btnreverse_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (StackPanel obj in lstbasescreen.Items)
                (obj.Children[0] as CheckBox).IsChecked = !(obj.Children[0] as CheckBox).IsChecked;
        }

        private void btnrange_Click(object sender, MouseButtonEventArgs e)
        {
            int start = txtexstart.Text.ToInteger();
            int end = txtexend.Text.ToInteger();
            // The range needs start strictly less than end, so a single-screen range such as 5..5
            // is rejected. Both ends are inclusive when matched against ScreenNo.
            if(start >= end)
            {
                Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2229", "시작 값이 끝보다 크거나 같을수 없습니다."),
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);//시작 값이 끝보다 크거나 같을수 없습니다.
                return;
            }

            // All checks are cleared first, so after this only the screens inside the range stay
            // selected, rather than the range being added to the earlier selection.
            foreach (StackPanel obj in lstbasescreen.Items)
                (obj.Children[0] as CheckBox).IsChecked = false;

            foreach (StackPanel obj in lstbasescreen.Items)
            {
                ScreenData scdata = (obj.Tag as ScreenData);
                if (start <= scdata.ScreenNo && end >= scdata.ScreenNo)
                    (obj.Children[0] as CheckBox).IsChecked = true;
            }
        }

        private void btnChangeBeforeNumber_Click(object sender, MouseButtonEventArgs e)
        {
            FrmWindowsSelect frm = new FrmWindowsSelect();
            frm.Owner = Window.GetWindow(this);
            // The picker is restricted to overlay screens, so the chosen ID is a valid overlay
            // number.
            frm.Load(Pdata, 1, new List<ScreenType> { ScreenType.Overlab }, null);
            if (frm.ShowDialog() == true)
                txtexChangeBeforeNumber.Text = frm.ScreenID.ToString();
        }

        private void btnChangeAfterNumber_Click(object sender, MouseButtonEventArgs e)
        {
            FrmWindowsSelect frm = new FrmWindowsSelect();
            frm.Owner = Window.GetWindow(this);
            frm.Load(Pdata, 1, new List<ScreenType> { ScreenType.Overlab }, null);
            if (frm.ShowDialog() == true)
                txtexChangeAfterNumber.Text = frm.ScreenID.ToString();
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            #region 선택된 베이스 화면 유무체크
            // All four edit types need at least one checked base screen. This check runs before
            // the mode switch so that none of them works on an empty selection.
            bool isselected = false;
            foreach (StackPanel obj in lstbasescreen.Items)
            {
                if((obj.Children[0] as CheckBox).IsChecked == true)
                {
                    isselected = true;
                    break;
                }
            }
            if(!isselected)
            {
                Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2230", "선택된 베이스화면이 없습니다."),
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);//선택된 베이스화면이 없습니다.
                return;
            }
            #endregion

            switch (OverLabEditType)
            {
                case OverLabEditTypes.Setting:
                  {
                    #region 오버랩화면 설정 개수 체크
                    // Setting with an empty overlay list is rejected here, because an empty result
                    // would clear the screen. Clearing is what Delete is for.
                    if (Data.OverLabScreenNo.Count == 0)
                    {
                        Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2231", "오버랩 화면 설정 개수를 한개 이상 해야 합니다."),
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);//오버랩 화면 설정 개수를 한개 이상 해야 합니다.
                        return;
                    }
                    #endregion

                    if (Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2232", "오버랩 화면을 적용 하시겠습니까??"),
                        System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes)//오버랩 화면을 적용 하시겠습니까??
                        return;

                    foreach (StackPanel obj in lstbasescreen.Items)
                    {
                        if ((obj.Children[0] as CheckBox).IsChecked == true)
                        {
                            ScreenData source = obj.Tag as ScreenData;
                            // Setting replaces each checked screen's list with a new list built
                            // from Data.OverLabScreenNo. Copying the numbers keeps the base
                            // screens from sharing the dialog's working list, so later edits in
                            // this dialog do not change screens already applied.
                            source.OverLabScreenNo = new Type.HwCommList<int>();
                            foreach (int scno in Data.OverLabScreenNo)
                                source.OverLabScreenNo.Add(scno);
                            
                            source.SetChanged(nameof(source.OverLabScreenNo));
                            main.BaseScreenOverlabRefresh(Pdata, source);
                        }
                    }
                    Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2233", "적용되었습니다."),
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);//적용되었습니다.
                    break;
                  }
                case OverLabEditTypes.Add:
                  {
                    bool isADD = true;
                    foreach (StackPanel obj in lstbasescreen.Items)
                    {
                        if ((obj.Children[0] as CheckBox).IsChecked == true)
                        {
                            ScreenData source = obj.Tag as ScreenData;
                            // Add skips a base screen whose overlay list already holds exactly
                            // BaseWindowsOverLabCount entries, shows a notice for it, and moves on
                            // to the other checked screens. Because isADD turns false, the closing
                            // "applied" message is not shown, even when other screens did receive
                            // overlays.
                            if(source.OverLabScreenNo.Count == Pdata.TargetMachine.ReferenceComm.BaseWindowsOverLabCount)
                            {
                                isADD = false;
                                Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3003", "이미 오버랩 화면이 최대 개수로 설정 되어 있습니다."),
                                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);//이미 오버랩 화면이 최대 개수로 설정 되어 있습니다.
                                continue;
                            }
                            if (source.OverLabScreenNo.Count == 0)
                            {
                                // An empty list gets a fresh instance before it is filled. The
                                // entries are copied in order until the limit is reached, and
                                // SetChanged is raised only if at least one number went in.
                                source.OverLabScreenNo = new Type.HwCommList<int>();
                                bool ischanged = false;
                                foreach (int scno in Data.OverLabScreenNo)
                                {
                                    if (source.OverLabScreenNo.Count == Pdata.TargetMachine.ReferenceComm.BaseWindowsOverLabCount)
                                        break;
                                    ischanged = true;
                                    source.OverLabScreenNo.Add(scno);
                                }
                                if (ischanged)
                                    source.SetChanged(nameof(source.OverLabScreenNo));
                            }
                            else
                            {
                                bool ischanged = false;
                                foreach (int data in Data.OverLabScreenNo)
                                {
                                    if (source.OverLabScreenNo.Count == Pdata.TargetMachine.ReferenceComm.BaseWindowsOverLabCount)
                                        break;
                                    // Overlay numbers the screen already holds are skipped, so Add
                                    // never creates duplicates. With a limit of 4, a screen
                                    // holding [3,5], and Data holding [5,7,8,9], the result is
                                    // [3,5,7,8], since 5 is already present and 9 would go over
                                    // the limit.
                                    if (!source.OverLabScreenNo.Exists(CheckData => CheckData == data))
                                    {
                                        ischanged = true;
                                        source.OverLabScreenNo.Add(data);
                                    }
                                }
                                if (ischanged)
                                    source.SetChanged(nameof(source.OverLabScreenNo));
                            }
                            main.BaseScreenOverlabRefresh(Pdata, source);
                        }
                    }
                    if(isADD)
                        Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2233", "적용되었습니다."),
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);//적용되었습니다.
                    break;
                  }
                case OverLabEditTypes.Change:
                  {
                    int BeforeNumber = txtexChangeBeforeNumber.Text.ToInteger();
                    int afterNumber = txtexChangeAfterNumber.Text.ToInteger();

                    // Changing a number to itself is refused before anything is touched.
                    if (BeforeNumber == afterNumber)
                    {
                        Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2234", "같은 번호는 변경 할 수 없습니다."),
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);//같은 번호는 변경 할 수 없습니다.
                        return;
                    }

                    // Only the target number is checked against the existing overlay screens.
                    // BeforeNumber may name a screen that no longer exists, which lets stale
                    // references be changed to a valid one.
                    if (!ScreenFunc.ScreenNoExist(Pdata, afterNumber, ScreenType.Overlab))
                    {
                        Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2235", "변경 후의 키번호가 존재 하지 않습니다."),
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);//변경 후의 키번호가 존재 하지 않습니다.
                        return;
                    }

                    foreach (StackPanel obj in lstbasescreen.Items)
                    {
                        if ((obj.Children[0] as CheckBox).IsChecked == true)
                        {
                            ScreenData source = obj.Tag as ScreenData;
                            if (source.OverLabScreenNo.Count == 0)
                                continue;

                            // 이미 존재 하는 화면 번호라면
                            if (source.OverLabScreenNo.Exists(CheckData => CheckData == afterNumber))
                                continue;

                            bool ischanged = false;
                            // Every position equal to BeforeNumber is replaced, not only the first
                            // one. The screen is refreshed only when something actually changed.
                            for (int cnt = 0; cnt < source.OverLabScreenNo.Count; cnt++)
                            {
                                if (source.OverLabScreenNo[cnt] == BeforeNumber)
                                {
                                    ischanged = true;
                                    source.OverLabScreenNo[cnt] = afterNumber;
                                }
                            }
                            if (ischanged)
                            {
                                source.SetChanged(nameof(source.OverLabScreenNo));
                                main.BaseScreenOverlabRefresh(Pdata, source);
                            }
                        }
                    }
                    Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2233", "적용되었습니다."),
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);//적용되었습니다.
                    break;
                  }
                case OverLabEditTypes.Delete:
                  {
                    foreach (StackPanel obj in lstbasescreen.Items)
                    {
                        if ((obj.Children[0] as CheckBox).IsChecked == true)
                        {
                            ScreenData source = obj.Tag as ScreenData;
                            // Delete gives every checked screen an empty list, whatever it held
                            // before. It asks for no confirmation and has no limit checks.
                            source.OverLabScreenNo = new Type.HwCommList<int>();
                            source.SetChanged(nameof(source.OverLabScreenNo));
                            main.BaseScreenOverlabRefresh(Pdata, source);
                        }
                    }
                    Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2233", "적용되었습니다."),
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);//적용되었습니다.
                    break;
                  }
            }

        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
        #endregion

        #region Textbox 숫자입력 관련

        private void Txtexstart_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsNumeric(e.Text);
        }

        private void Txtexend_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsNumeric(e.Text);
        }

        private void TxtexChangeBeforeNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsNumeric(e.Text);
        }

        private void TxtexChangeAfterNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsNumeric(e.Text);
        }

        /// <summary>
        /// Any character outside 0 to 9 rejects the input. An empty string counts as numeric.
        /// </summary>
        private bool IsNumeric(string source)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]");
            if (regex.IsMatch(source))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void TxtexChangeBeforeNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // A Ctrl+V paste is let through only when the clipboard text is all digits. The
            // clipboard is cleared only when the paste is refused.
            if(e.Key == Key.V && Keyboard.Modifiers == ModifierKeys.Control)
            {
                string data = Clipboard.GetText();
                e.Handled = !IsNumeric(data);
                if (e.Handled)
                    Clipboard.Clear();
            }
        }

        private void TxtexChangeAfterNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.V && Keyboard.Modifiers == ModifierKeys.Control)
            {
                string data = Clipboard.GetText();
                e.Handled = !IsNumeric(data);
                if (e.Handled)
                    Clipboard.Clear();
            }
        }

        private void Txtexstart_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.V && Keyboard.Modifiers == ModifierKeys.Control)
            {
                string data = Clipboard.GetText();
                e.Handled = !IsNumeric(data);
                if (e.Handled)
                    Clipboard.Clear();
            }
        }

        private void Txtexend_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.V && Keyboard.Modifiers == ModifierKeys.Control)
            {
                string data = Clipboard.GetText();
                e.Handled = !IsNumeric(data);
                if (e.Handled)
                    Clipboard.Clear();
            }
        }
        #endregion
    }
}
