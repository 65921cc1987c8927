/*
 * Drives a project print dialog: the user checks project sections in a tree, orders the chosen
 * top-level sections in PrintList, sets paper, margins and header/footer text, then exports them
 * to an Excel workbook. btnok_Click turns the list into KeyInfos. Once the progress window
 * renders, ProgressBar_ContentRendered draws every screen to a PNG when a screen section is
 * chosen, then starts a BackgroundWorker. Thread_DoWork writes sheets through WorksheetManager,
 * applies the page setup and saves, and Thread_RunWorkerCompleted opens the saved file. Page and
 * header fields, KeyInfos and PreviewIMGs are the state these steps share.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using sydetro.Wpf.Progressbar;
using DevExpress.Xpf.Core;
using LibrarySolution;
using Csv;
using sydetro;
using static sydetro.ixsaFen;
using GraphicDrawingPannelLibrary;
using System;
using System.IO;
using System.Windows.Resources;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Font = System.Drawing.Font;
using Color = System.Drawing.Color;
using System.Windows.Threading;

namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for FrmProjectPrint.xaml
    /// </summary>
    public partial class FrmProjectPrint : DXWindow
    {
        /// <summary>
        /// Pairs a screen with the PNG rendered for it in ProgressBar_ContentRendered.
        /// CreatePreviewScreen and CreateDetailScreen look entries up by screen type plus screen
        /// number, so two screens of the same type and number would resolve to the first one added.
        /// </summary>
        private class PreviewImageInfo
        {
            public ScreenData SCData;
            public String FilePath = "";
        }

        /// <summary>
        /// One entry per top-level item of PrintList. Largekey is the tree key that Thread_DoWork
        /// switches on, and LargeName is the displayed name used as a sheet or block title.
        /// Smallkey and SmallName are parallel lists of the checked children, filled only for
        /// SProject1 to SProject4 and stored in reverse tree order.
        /// </summary>
        private class KeyInfo
        {
            public String Largekey = "";
            public String LargeName = "";
            public List<String> Smallkey = new List<string>();
            public List<String> SmallName = new List<string>();
        }

        /// <summary>
        /// Used only for ScreenInit, which fills an off-screen drawing panel with a screen's
        /// content before it is captured to an image.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        private LibrarySolution.ProjectData project;
        private ProgressBar_Single ProgressBar;
        private Treelistview SelectTree = null;
        /// <summary>
        /// Mirrors the header switch box; when false, SetPageSetup receives null instead of a
        /// header builder, and lstField_MouseDoubleClick refuses to insert into the header boxes.
        /// </summary>
        private bool isTop = false;
        /// <summary>
        /// Raw header texts as typed; they may hold &amp;-codes that HeaderPassing resolves per
        /// sheet when the page setup is applied.
        /// </summary>
        private string TopLeft = "";
        private string TopRight = "";
        private string TopCenter = "";
        /// <summary>
        /// Footer counterparts of the header fields, following the same rules through isBottom.
        /// </summary>
        private bool isBottom = false;
        private string BottomLeft = "";
        private string BottomRight = "";
        private string BottomCenter = "";

        /// <summary>
        /// The header or footer box that last took focus, plus its caret position captured when it
        /// lost focus. Double-clicking lstField moves focus away from the box, so the insert relies
        /// on the index saved by LostFocus rather than the live caret.
        /// </summary>
        private TextBoxEx LastFocus = null;
        private int LastIndex = -1;

        /// <summary>
        /// Page options start at A4 portrait and are overwritten by the combo and margin handlers
        /// in PageSetting; Thread_DoWork passes them unchanged to SetPageSetup.
        /// </summary>
        private XlPaperSize PageSize = XlPaperSize.xlPaperA4;
        private XlPageOrientation PageOrientation = XlPageOrientation.xlPortrait;
        /// <summary>
        /// Thickness takes left, top, right, bottom, so the default is 1 on the sides and 1.5 at
        /// top and bottom.
        /// </summary>
        private Thickness PageMargin = new Thickness(1, 1.5, 1, 1.5);
        private double Headermargin = 0;
        private double Footermargin = 0;

        /// <summary>
        /// FIlePath is the name picked in the save dialog; tempRealFilePath receives what SaveFile
        /// returns, and that is the path opened after the worker completes.
        /// </summary>
        private String FIlePath = "";
        private string tempRealFilePath = "";

        /// <summary>
        /// Both lists are cleared and rebuilt on every export, so a second export from the same
        /// dialog does not reuse images or keys from the first.
        /// </summary>
        private List<PreviewImageInfo> PreviewIMGs = new List<PreviewImageInfo>();
        private List<KeyInfo> KeyInfos = new List<KeyInfo>();

        /// <summary>
        /// Texts written for true and false property values by CreateCellBool.
        /// </summary>
        private string ComomTextTrue = iasm.Module.GetAppResource("__SYS_2206", "적용", "", "", "");
        private string ComomTextFalse = iasm.Module.GetAppResource("__SYS_2207", "미적용", "", "", "");


        /// <summary>
        /// InitializeComponent must run before the init methods, because they attach handlers to
        /// and fill the named XAML controls.
        /// </summary>
        public FrmProjectPrint(LibrarySolution.ProjectData m_project)
        {
            project = m_project;
            InitializeComponent();
            InitTreeView();
            initTopBottom();
            PageSetting();
        }

        /// <summary>
        /// Wires the header and footer switch boxes, the six position boxes, the focus tracking
        /// used for code insertion, and the list of insertable field codes.
        /// </summary>
        private void initTopBottom()
        {
            // The switch text is parsed with ToBool; the three header boxes become editable with a
            // white background when on, and are disabled and grey when off.
            txtexTop.EventTextChanged = (ex) =>
            {
                isTop = ex.Text.ToBool();
                if (isTop)
                {
                    txtTopCenter.IsEnabled = true;
                    txtTopCenter.ControlBackGround = Brushes.White;
                    txtTopleft.IsEnabled = true;
                    txtTopleft.ControlBackGround = Brushes.White;
                    txtTopRight.IsEnabled = true;
                    txtTopRight.ControlBackGround = Brushes.White;
                }
                else
                {
                    txtTopCenter.IsEnabled = false;
                    txtTopCenter.ControlBackGround = Brushes.LightGray;
                    txtTopleft.IsEnabled = false;
                    txtTopleft.ControlBackGround = Brushes.LightGray;
                    txtTopRight.IsEnabled = false;
                    txtTopRight.ControlBackGround = Brushes.LightGray;
                }
            };

            txtexTop.Title = "0";

            txtexBottom.EventTextChanged = (ex) =>
            {
                isBottom = ex.Text.ToBool();
                if (isBottom)
                {
                    txtBottomCenter.IsEnabled = true;
                    txtBottomCenter.ControlBackGround = Brushes.White;
                    txtBottomleft.IsEnabled = true;
                    txtBottomleft.ControlBackGround = Brushes.White;
                    txtBottomRight.IsEnabled = true;
                    txtBottomRight.ControlBackGround = Brushes.White;
                }
                else
                {
                    txtBottomCenter.IsEnabled = false;
                    txtBottomCenter.ControlBackGround = Brushes.LightGray;
                    txtBottomleft.IsEnabled = false;
                    txtBottomleft.ControlBackGround = Brushes.LightGray;
                    txtBottomRight.IsEnabled = false;
                    txtBottomRight.ControlBackGround = Brushes.LightGray;
                }
            };

            txtexBottom.Title = "0";

            // Each position box copies its text into the matching field on every change, so the
            // fields always hold what Thread_DoWork will use.
            txtTopCenter.EventTextChanged = (ex) =>
            {
                TopCenter = ex.Text;
            };

            txtTopleft.EventTextChanged = (ex) =>
            {
                TopLeft = ex.Text;
            };

            txtTopRight.EventTextChanged = (ex) =>
            {
                TopRight = ex.Text;
            };

            txtBottomCenter.EventTextChanged = (ex) =>
            {
                BottomCenter = ex.Text;
            };

            txtBottomleft.EventTextChanged = (ex) =>
            {
                BottomLeft = ex.Text;
            };

            txtBottomRight.EventTextChanged = (ex) =>
            {
                BottomRight = ex.Text;
            };

            // GotFocus records which box is the insertion target and LostFocus records where its
            // caret was; the same pair is repeated for all six boxes.
            txtTopCenter.Control_TextBox.GotFocus += (sender, e) =>
            {
                LastFocus = null;
                LastFocus = txtTopCenter;
            };

            txtTopCenter.Control_TextBox.LostFocus += (sender, e) =>
            {
                LastIndex = txtTopCenter.Control_TextBox.SelectionStart;
            };

            txtTopleft.Control_TextBox.GotFocus += (sender, e) =>
            {
                LastFocus = null;
                LastFocus = txtTopleft;
            };

            txtTopleft.Control_TextBox.LostFocus += (sender, e) =>
            {
                LastIndex = txtTopleft.Control_TextBox.SelectionStart;
            };

            txtTopRight.Control_TextBox.GotFocus += (sender, e) =>
            {
                LastFocus = null;
                LastFocus = txtTopRight;
            };

            txtTopRight.Control_TextBox.LostFocus += (sender, e) =>
            {
                LastIndex = txtTopRight.Control_TextBox.SelectionStart;
            };

            txtBottomCenter.Control_TextBox.GotFocus += (sender, e) =>
            {
                LastFocus = null;
                LastFocus = txtBottomCenter;
            };

            txtBottomCenter.Control_TextBox.LostFocus += (sender, e) =>
            {
                LastIndex = txtBottomCenter.Control_TextBox.SelectionStart;
            };

            txtBottomleft.Control_TextBox.GotFocus += (sender, e) =>
            {
                LastFocus = null;
                LastFocus = txtBottomleft;
            };

            txtBottomleft.Control_TextBox.LostFocus += (sender, e) =>
            {
                LastIndex = txtBottomleft.Control_TextBox.SelectionStart;
            };

            txtBottomRight.Control_TextBox.GotFocus += (sender, e) =>
            {
                LastFocus = null;
                LastFocus = txtBottomRight;
            };

            txtBottomRight.Control_TextBox.LostFocus += (sender, e) =>
            {
                LastIndex = txtBottomRight.Control_TextBox.SelectionStart;
            };

            List<String> Datas = new List<string>()
            {
                iasm.Module.GetAppResource("__SYS_0018", "날짜", "", "", "") + " &D",
                iasm.Module.GetAppResource("__SYS_1996", "시각", "", "", "") + " &T",
                iasm.Module.GetAppResource("__SYS_1997", "전체페이지", "", "", "") + " &N",
                iasm.Module.GetAppResource("__SYS_1998", "현재페이지", "", "", "") + " &P",
                iasm.Module.GetAppResource("__SYS_1999", "프로젝트이름", "", "", "") + " &F",
                iasm.Module.GetAppResource("__SYS_2000", "프로젝트경로", "", "", "") + " &H",
                iasm.Module.GetAppResource("__SYS_2001", "프로젝트항목", "", "", "") + " &I"
            };

            // The part after '&' becomes the item's Tag: a label plus " &P" splits into the label
            // and "P", so Tag is "P". This relies on the label text itself containing no '&'.
            foreach (string value in Datas)
            {
                ListBoxItem item = new ListBoxItem();
                item.Content = value;
                string[] splitStr = value.Split('&');
                item.Tag = splitStr[1];
                lstField.Items.Add(item);
            }
        }

        /// <summary>
        /// Inserts the code of the double-clicked field into the last focused header or footer box
        /// at the saved caret index. Example: a box holding "Page " with caret 5 and the page item
        /// chosen becomes "Page &amp;P".
        /// </summary>
        private void lstField_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A box in a disabled section is dropped as the target, so nothing is inserted into a
            // header or footer that is switched off.
            if (LastFocus == txtTopCenter || LastFocus == txtTopleft || LastFocus == txtTopRight)
            {
                if (!isTop)
                    LastFocus = null;
            }

            if (LastFocus == txtBottomCenter || LastFocus == txtBottomleft || LastFocus == txtBottomRight)
            {
                if (!isBottom)
                    LastFocus = null;
            }

            if (lstField.SelectedIndex == -1)
                return;

            ListBoxItem selectItem = (ListBoxItem)lstField.SelectedItem;

            if (LastFocus == null)
                return;

            String insertStr = "";

            // Each known tag maps to '&' plus the tag; any other tag leaves insertStr empty, and
            // the Insert below then adds nothing.
            switch (selectItem.Tag.ToString())
            {
                case "D":
                    insertStr = "&D";
                    break;
                case "T":
                    insertStr = "&T";
                    break;
                case "P":
                    insertStr = "&P";
                    break;
                case "N":
                    insertStr = "&N";
                    break;
                case "F":
                    insertStr = "&F";
                    break;
                case "H":
                    insertStr = "&H";
                    break;
                case "I":
                    insertStr = "&I";
                    break;
            }

            String OldValue = LastFocus.Text;
            // Insert throws if LastIndex is negative or past the end of the current text, so it
            // depends on LostFocus having stored an index for this box.
            LastFocus.Text = OldValue.Insert(LastIndex, insertStr);
        }

        /// <summary>
        /// Fills the paper size and orientation boxes with NameValue pairs whose value is the
        /// Interop enum as an integer; the handlers cast the box text back to the enum. Each box is
        /// then given the current field value as its starting text.
        /// </summary>
        public void PageSetting()
        {
            List<NameValue> SizeDatas = new List<NameValue>()
            {
                new NameValue("A4", XlPaperSize.xlPaperA4.ToInteger()),
                new NameValue("A5", XlPaperSize.xlPaperA5.ToInteger()),
                new NameValue("B5", XlPaperSize.xlPaperB5.ToInteger()),
                new NameValue("Envelope B5", XlPaperSize.xlPaperEnvelopeB5.ToInteger()),
                new NameValue("Envelope C5", XlPaperSize.xlPaperEnvelopeC5.ToInteger()),
                new NameValue("Envelope DL", XlPaperSize.xlPaperEnvelopeDL.ToInteger()),
                new NameValue("Envelope Monarch", XlPaperSize.xlPaperEnvelopeMonarch.ToInteger()),
                new NameValue("Envelope No.10(COM10)", XlPaperSize.xlPaperEnvelope10.ToInteger()),
                new NameValue("Executive", XlPaperSize.xlPaperExecutive.ToInteger()),
                new NameValue("Legal", XlPaperSize.xlPaperLegal.ToInteger()),
                new NameValue("Letter", XlPaperSize.xlPaperLetter.ToInteger()),
                new NameValue("Statement", XlPaperSize.xlPaperStatement.ToInteger()),
                new NameValue(iasm.Module.GetAppResource("__SYS_2002", "사용자 정의[이름고정]", "", "", ""), XlPaperSize.xlPaperUser.ToInteger())
            };

            txtexSize.ListData = SizeDatas;

            txtexSize.EventTextChanged = (ex) =>
            {
                PageSize = (XlPaperSize)ex.Text.ToInteger();
            };

            txtexSize.Text = PageSize.ToInteger().ToString();

            List<NameValue> DirectDatas = new List<NameValue>()
            {
                new NameValue(iasm.Module.GetAppResource("__SYS_0402", "가로", "", "", ""), XlPageOrientation.xlLandscape.ToInteger()),
                new NameValue(iasm.Module.GetAppResource("__SYS_0403", "세로", "", "", ""), XlPageOrientation.xlPortrait.ToInteger())
            };

            txtexDirect.ListData = DirectDatas;

            txtexDirect.EventTextChanged = (ex) =>
            {
                PageOrientation = (XlPageOrientation)ex.Text.ToInteger();
            };

            txtexDirect.Text = PageOrientation.ToInteger().ToString();

            // PageMargin is a Thickness struct held in a field, so setting .Left changes the field
            // in place; this would not compile if PageMargin became a property.
            txtexMarginLeft.EventTextChanged = (ex) =>
            {
                PageMargin.Left = ex.Text.ToDouble();
            };

            txtexMarginLeft.Text = PageMargin.Left.ToString();

            txtexMarginRight.EventTextChanged = (ex) =>
            {
                PageMargin.Right = ex.Text.ToDouble();
            };

            txtexMarginRight.Text = PageMargin.Right.ToString();

            txtexMarginTop.EventTextChanged = (ex) =>
            {
                PageMargin.Top = ex.Text.ToDouble();
            };

            txtexMarginTop.Text = PageMargin.Top.ToString();

            txtexMarginBottom.EventTextChanged = (ex) =>
            {
                PageMargin.Bottom = ex.Text.ToDouble();
            };

            txtexMarginBottom.Text = PageMargin.Bottom.ToString();

            txtexHeaderMargin.EventTextChanged = (ex) =>
            {
                Headermargin = ex.Text.ToDouble();
            };

            txtexHeaderMargin.Text = Headermargin.ToString();

            txtexFooterMargin.EventTextChanged = (ex) =>
            {
                Footermargin = ex.Text.ToDouble();
            };

            txtexFooterMargin.Text = Footermargin.ToString();
        }

        /// <summary>
        /// Builds the selectable tree. SProject1 has children _1 to _11, SProject2 and SProject3
        /// each have _1 to _4, SProject4 has _1 and _2, and SProject5 to SProject13 are childless.
        /// Thread_DoWork matches these exact keys, so renaming one breaks the export.
        /// </summary>
        private void InitTreeView()
        {
            List<HeaderInfo> headers = new List<HeaderInfo>();
            headers.Add(new HeaderInfo(iasm.Module.GetAppResource("__SYS_2003", "인쇄항목", "", "", ""), 370, System.Windows.TextAlignment.Left, new System.Windows.Thickness(5)));

            List<TreeItem> datas = new List<TreeItem>();

            TreeItem parent = new TreeItem(
              "SProject1", iasm.Module.GetAppResource("__SYS_1873", "프로젝트속성", "", "", ""),
               new List<string>() { "프로젝트속성" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            datas.Add(parent);

            TreeItem child1 = new TreeItem(
              "SProject1_1", iasm.Module.GetAppResource("__SYS_0355", "프로젝트 요약", "", "", ""),
               new List<string>() { "프로젝트 요약" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child1);

            TreeItem child2 = new TreeItem(
              "SProject1_2", iasm.Module.GetAppResource("__SYS_2004", "기기설정", "", "", ""),
               new List<string>() { "기기설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child2);

            TreeItem child3 = new TreeItem(
              "SProject1_3", iasm.Module.GetAppResource("__SYS_0357", "화면설정", "", "", ""),
               new List<string>() { "화면설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child3);

            TreeItem child4 = new TreeItem(
              "SProject1_4", iasm.Module.GetAppResource("__SYS_2005", "보안 설정", "", "", ""),
               new List<string>() { "보안 설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child4);

            TreeItem child5 = new TreeItem(
              "SProject1_5", iasm.Module.GetAppResource("__SYS_2006", "키윈도우 설정", "", "", ""),
               new List<string>() { "키윈도우 설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child5);

            TreeItem child6 = new TreeItem(
              "SProject1_6", iasm.Module.GetAppResource("__SYS_0360", "언어설정", "", "", ""),
               new List<string>() { "언어설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child6);

            TreeItem child7 = new TreeItem(
              "SProject1_7", iasm.Module.GetAppResource("__SYS_2007", "저장장치 사용 설정", "", "", ""),
               new List<string>() { "저장장치 사용 설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child7);

            TreeItem child8 = new TreeItem(
              "SProject1_8", iasm.Module.GetAppResource("__SYS_2008", "전역스크립트 설정", "", "", ""),
               new List<string>() { "전역스크립트 설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child8);

            TreeItem child9 = new TreeItem(
              "SProject1_9", iasm.Module.GetAppResource("__SYS_0363", "기타설정", "", "", ""),
               new List<string>() { "기타설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child9);

            TreeItem child10 = new TreeItem(
              "SProject1_10", iasm.Module.GetAppResource("__SYS_2009", "특수기기 설정", "", "", ""),
               new List<string>() { "특수기기 설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child10);

            TreeItem child11 = new TreeItem(
              "SProject1_11", iasm.Module.GetAppResource("__SYS_2010", "보조설정", "", "", ""),
               new List<string>() { "보조설정" }, null, null, null, null, null, null, null, null, Visibility.Visible
              );

            parent.Children.Add(child11);

            TreeItem parent1 = new TreeItem(
                "SProject2", iasm.Module.GetAppResource("__SYS_2011", "화면 미리보기", "", "", ""),
                 new List<string>() { "화면 미리보기" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(parent1);

            TreeItem child12 = new TreeItem(
                "SProject2_1", iasm.Module.GetAppResource("__SYS_0366", "베이스 화면", "", "", ""),
                 new List<string>() { "베이스 화면" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent1.Children.Add(child12);

            TreeItem child13 = new TreeItem(
                "SProject2_2", iasm.Module.GetAppResource("__SYS_0367", "윈도우 화면", "", "", ""),
                 new List<string>() { "윈도우 화면" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent1.Children.Add(child13);

            TreeItem child14 = new TreeItem(
                "SProject2_3", iasm.Module.GetAppResource("__SYS_0369", "오버랩 화면", "", "", ""),
                 new List<string>() { "오버랩 화면" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent1.Children.Add(child14);

            TreeItem child15 = new TreeItem(
                "SProject2_4", iasm.Module.GetAppResource("__SYS_0777", "키윈도우 화면", "", "", ""),
                 new List<string>() { "키윈도우 화면" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent1.Children.Add(child15);

            TreeItem parent2 = new TreeItem(
               "SProject3", iasm.Module.GetAppResource("__SYS_2012", "화면 상세정보", "", "", ""),
                new List<string>() { "화면 상세정보" }, null, null, null, null, null, null, null, null, Visibility.Visible
               );

            datas.Add(parent2);

            TreeItem child16 = new TreeItem(
                "SProject3_1", iasm.Module.GetAppResource("__SYS_0366", "베이스 화면", "", "", ""),
                 new List<string>() { "베이스 화면" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent2.Children.Add(child16);

            TreeItem child17 = new TreeItem(
                "SProject3_2", iasm.Module.GetAppResource("__SYS_0367", "윈도우 화면", "", "", ""),
                 new List<string>() { "윈도우 화면" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent2.Children.Add(child17);

            TreeItem child18 = new TreeItem(
                "SProject3_3", iasm.Module.GetAppResource("__SYS_0369", "오버랩 화면", "", "", ""),
                 new List<string>() { "오버랩 화면" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent2.Children.Add(child18);

            TreeItem child19 = new TreeItem(
                "SProject3_4", iasm.Module.GetAppResource("__SYS_0777", "키윈도우 화면", "", "", ""),
                 new List<string>() { "키윈도우 화면" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent2.Children.Add(child19);

            TreeItem parent3 = new TreeItem(
                "SProject4", iasm.Module.GetAppResource("__SYS_0502", "다국어 테이블", "", "", ""),
                 new List<string>() { "다국어 테이블" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(parent3);

            TreeItem child20 = new TreeItem(
                "SProject4_1", iasm.Module.GetAppResource("__SYS_0106", "벡터폰트", "", "", ""),
                 new List<string>() { "벡터폰트" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent3.Children.Add(child20);

            TreeItem child21 = new TreeItem(
                "SProject4_2", iasm.Module.GetAppResource("__SYS_0284", "비트맵폰트", "", "", ""),
                 new List<string>() { "비트맵폰트" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            parent3.Children.Add(child21);

            // From here on the top-level items have no children; each one maps directly to an
            // entry in Thread_DoWork's PropertyDatas.
            TreeItem child22 = new TreeItem(
                "SProject5", iasm.Module.GetAppResource("__SYS_0372", "흐름알람", "", "", ""),
                 new List<string>() { "흐름알람" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child22);

            TreeItem child23 = new TreeItem(
                "SProject6", iasm.Module.GetAppResource("__SYS_0373", "이력알람", "", "", ""),
                 new List<string>() { "이력알람" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child23);

            TreeItem child24 = new TreeItem(
                "SProject7", iasm.Module.GetAppResource("__SYS_0374", "스케줄러", "", "", ""),
                 new List<string>() { "스케줄러" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child24);

            TreeItem child25 = new TreeItem(
                "SProject8", iasm.Module.GetAppResource("__SYS_0375", "레시피", "", "", ""),
                 new List<string>() { "레시피" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child25);

            TreeItem child26 = new TreeItem(
                "SProject9", iasm.Module.GetAppResource("__SYS_0376", "로깅", "", "", ""),
                 new List<string>() { "로깅" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child26);

            TreeItem child27 = new TreeItem(
                "SProject10", iasm.Module.GetAppResource("__SYS_1035", "시스템로깅", "", "", ""),
                 new List<string>() { "시스템로깅" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child27);

            TreeItem child28 = new TreeItem(
                "SProject11", iasm.Module.GetAppResource("__SYS_0377", "태그", "", "", ""),
                 new List<string>() { "태그" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child28);

            TreeItem child29 = new TreeItem(
                "SProject12", iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""),
                 new List<string>() { "스크립트" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child29);

            TreeItem child30 = new TreeItem(
                "SProject13", iasm.Module.GetAppResource("__SYS_0745", "링크 디바이스", "", "", ""),
                 new List<string>() { "링크 디바이스" }, null, null, null, null, null, null, null, null, Visibility.Visible
                );

            datas.Add(child30);


            // Only the last callback does work: it receives the node whose check state changed and
            // updates PrintList through SelecteditemsRefresh.
            this.SelectTree = new Treelistview(headers, datas, (Data) =>
            {

            }, (rightclick) =>
            {

            }, true, (Datas, ischeck) =>
            {
                SelecteditemsRefresh(Datas, ischeck);
            });

            this.PrintListGrid.Children.Add(SelectTree);
        }

        /// <summary>
        /// Keeps PrintList holding only root nodes. Checking any node adds its root if it is not
        /// already listed. Unchecking a root removes it, and unchecking a child removes its root
        /// only when none of the root's direct children is still checked.
        /// </summary>
        private void SelecteditemsRefresh(TreeListViewItemInfo Datas, bool? ischeck)
        {
            if (ischeck == true)
            {
                TreeListViewItemInfo parent = null;

                if (Datas.Parent == null)
                {
                    parent = Datas;
                }
                else
                {
                    parent = Datas.Parent;
                    // Climbs Parent links until a node with no parent is reached, which is the
                    // root this child belongs to.
                    while (true)
                    {
                        if (parent != null)
                        {
                            if (parent.Parent != null)
                            {
                                parent = parent.Parent;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                }

                bool find = false;
                // Looks for the root among existing entries through Equals on the Tag, so one root
                // is never listed twice.
                for (int i = 0; i < PrintList.Items.Count; ++i)
                {
                    ListBoxItem item = (ListBoxItem)PrintList.Items[i];
                    TreeListViewItemInfo finditem = (TreeListViewItemInfo)item.Tag;
                    if (finditem.Equals(parent))
                    {
                        find = true;
                        break;
                    }
                }

                if (!find)
                {
                    ListBoxItem item = new ListBoxItem();
                    item.Content = parent.TreeNameName;
                    item.Tag = parent;
                    PrintList.Items.Add(item);
                }


            }
            else if (ischeck == false)
            {
                TreeListViewItemInfo parent = null;

                // A root being unchecked is removed at once; the tree's own cascade to its
                // children does not need to be looked at here.
                if (Datas.Parent == null)
                {
                    parent = Datas;
                    for (int i = 0; i < PrintList.Items.Count; ++i)
                    {
                        ListBoxItem item = (ListBoxItem)PrintList.Items[i];
                        TreeListViewItemInfo finditem = (TreeListViewItemInfo)item.Tag;
                        if (finditem.Equals(parent))
                        {
                            PrintList.Items.Remove(item);
                            break;
                        }
                    }
                }
                else
                {
                    parent = Datas.Parent;
                    while (true)
                    {
                        if (parent != null)
                        {
                            if (parent.Parent != null)
                            {
                                parent = parent.Parent;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Only the root's direct children are checked, which is enough for the
                    // two-level tree built in InitTreeView.
                    bool findchild = false;
                    foreach (TreeListViewItemInfo item in parent.Children)
                    {
                        if (item.IsChecked == true)
                        {
                            findchild = true;
                            break;
                        }
                    }

                    if (!findchild)
                    {
                        for (int i = 0; i < PrintList.Items.Count; ++i)
                        {
                            ListBoxItem item = (ListBoxItem)PrintList.Items[i];
                            TreeListViewItemInfo finditem = (TreeListViewItemInfo)item.Tag;
                            if (finditem.Equals(parent))
                            {
                                PrintList.Items.Remove(item);
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void btnallsel_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.SelectTree.AllCheck();
        }

        private void btnalldesel_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.SelectTree.AllDisCheck();
        }

        /// <summary>
        /// Up is disabled on the first row, down on the last row, and both when nothing is
        /// selected; a single-item list hits the index 0 branch, leaving down enabled.
        /// </summary>
        private void PrintList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (PrintList.SelectedIndex == -1)
            {
                btnup.IsEnabled = false;
                btndown.IsEnabled = false;
            }
            else
            {
                if (PrintList.SelectedIndex == 0)
                {
                    btnup.IsEnabled = false;
                    btndown.IsEnabled = true;
                }
                else if(PrintList.SelectedIndex == PrintList.Items.Count - 1)
                {
                    btnup.IsEnabled = true;
                    btndown.IsEnabled = false;
                }
                else
                {
                    btnup.IsEnabled = true;
                    btndown.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Moves the selected entry one place up by removing and reinserting it, then reselects it.
        /// Example: the entry at index 2 moves to index 1. PrintList order decides the order in
        /// which sections are written.
        /// </summary>
        private void btnup_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (PrintList.SelectedIndex < 0)
                return;

            ListBoxItem SelectedItem = (ListBoxItem)PrintList.Items[PrintList.SelectedIndex];

            int nIndex = PrintList.SelectedIndex;

            if (nIndex > 0)
            {
                object obj = PrintList.Items[nIndex];
                PrintList.Items.RemoveAt(nIndex);
                PrintList.Items.Insert((nIndex - 1), obj);
                PrintList.SelectedIndex = nIndex - 1;
                if (PrintList.SelectedIndex == 0)
                    btnup.IsEnabled = false;
                else
                    btnup.IsEnabled = true;

            }
            else
            {
                btnup.IsEnabled = false;
            }
        }

        /// <summary>
        /// Same move one place down. Setting SelectedIndex raises PrintList_SelectionChanged, which
        /// recomputes both buttons for the new position.
        /// </summary>
        private void btndown_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (PrintList.SelectedIndex < 0)
                return;

            ListBoxItem SelectedItem = (ListBoxItem)PrintList.Items[PrintList.SelectedIndex];

            int nIndex = PrintList.SelectedIndex;

            if ((nIndex + 1) < PrintList.Items.Count)
            {
                object obj = PrintList.Items[nIndex];
                PrintList.Items.RemoveAt(nIndex);
                PrintList.Items.Insert((nIndex + 1), obj);
                PrintList.SelectedIndex = nIndex + 1;

            }
            else
            {
                btndown.IsEnabled = false;
            }
        }

        /// <summary>
        /// 인쇄 프로젝트 파일 생성/인쇄 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnok_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // With nothing selected there is nothing to export, so the user is told and no dialog
            // opens.
            if (PrintList.Items.Count == 0)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2013", "선택 되어진 인쇄 항목이 없습니다.", "", "", ""), "", "", "", "", "", "", "");
                return;
            }


            // The chosen name becomes FIlePath, which SaveFile receives later; the filter offers
            // .xls.
            System.Windows.Forms.SaveFileDialog SaveFIle = new System.Windows.Forms.SaveFileDialog();
            SaveFIle.Filter = "(*.xls)|.xls";


            if (SaveFIle.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;


            this.FIlePath = SaveFIle.FileName;

            string o = this.FIlePath;
            // Both the chosen .xls path and the same name ending in .xlsx are checked, so a lock
            // held on either stops the export before any work starts.
            string p = ExtensionString.ReplaceEx(this.FIlePath, ".xls", ".xlsx", false);

            if (CheckFileInUsed(o))
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2014", "파일이 사용중입니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, -1);
            }
            else if (CheckFileInUsed(p))
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2014", "파일이 사용중입니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, -1);
            }
            else
            {
                // A copy of the list is reversed, so KeyInfos is in the opposite order to
                // PrintList. Example: a list of A, B, C gives KeyInfos C, B, A.
                List<ListBoxItem> Datas = new List<ListBoxItem>();
                foreach (ListBoxItem item in PrintList.Items)
                    Datas.Add(item);

                Datas.Reverse();

                // KeyInfos is rebuilt from scratch so entries from an earlier export are not
                // carried over.
                if (KeyInfos.Count != 0)
                    KeyInfos.Clear();

                foreach (ListBoxItem item in Datas)
                {
                    TreeListViewItemInfo info = (TreeListViewItemInfo)item.Tag;

                    KeyInfo future = new KeyInfo();

                    future.Largekey = info.Key;
                    future.LargeName = info.TreeNameName;

                    // Only these four grouped sections collect children, and only checked ones;
                    // the other sections keep empty child lists.
                    if (info.Key == "SProject1" || info.Key == "SProject2" || info.Key == "SProject3" || info.Key == "SProject4")
                    {
                        foreach (TreeListViewItemInfo child in info.Children)
                        {
                            if (child.IsChecked == true)
                            {
                                future.Smallkey.Add(child.Key);
                                future.SmallName.Add(child.TreeNameName);
                            }
                        }

                        // The children are reversed as well. Thread_DoWork walks SProject1 and
                        // SProject2 backwards to restore tree order, while SProject3 and SProject4
                        // are walked forward over the reversed lists.
                        future.Smallkey.Reverse();
                        future.SmallName.Reverse();
                    }

                    KeyInfos.Add(future);
                }

                // The progress range runs from 0 to the number of print entries, matching the one
                // step per KeyInfo made in Thread_DoWork.
                ProgressBar = new ProgressBar_Single(iasm.Module.GetAppResource("__SYS_2015", "프로젝트 인쇄중...", "", "", ""), false, true, 0, PrintList.Items.Count, 0, false);

                ProgressBar.SimepleSetting(Brushes.Gray, Brushes.Black, new Thickness(1), Brushes.White);

                // The export continues in ProgressBar_ContentRendered; btnok_Click itself returns
                // without writing anything.
                ProgressBar.ContentRendered += this.ProgressBar_ContentRendered;
            }
        }

        private void btncancel_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 인쇄시 화면까지 출력할수 있기 때문에 프로그래스 바 보여진 다음 이미지 생성
        /// 백그라운드 워커 시작
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBar_ContentRendered(object sender, EventArgs e)
        {
            // Images from an earlier export are forgotten before new ones are made.
            if (PreviewIMGs.Count != 0)
                PreviewIMGs.Clear();

            bool isScreenIMGCreate = false;

            // Screen images are only needed when the preview section SProject2 or the detail
            // section SProject3 is in the list; otherwise rendering is skipped.
            foreach (KeyInfo findkey in KeyInfos)
            {
                if (findkey.Largekey == "SProject2")
                {
                    isScreenIMGCreate = true;
                    break;
                }
                else if (findkey.Largekey == "SProject3")
                {
                    isScreenIMGCreate = true;
                    break;
                }
            }

            //선택되어진것이 화면이미지나와 화면상세정보만 있을때 실행되게끔
            if (isScreenIMGCreate)
            {
                this.ProgressBar.Text = iasm.Module.GetAppResource("__SYS_2016", "화면 이미지 생성중...", "", "", "");

                // The image folder under the application path is deleted and recreated, so images
                // of screens that no longer exist do not linger.
                string projectPath = iasm.Module.AppPath() + "tempScreenImage\\";

                iasm.File.DeleteDirectory(projectPath,true);

                iasm.File.CreateDirectory(projectPath);

                // Every screen of the project is rendered, not only the types the user checked;
                // the later lookups simply ignore the unused images.
                foreach (ScreenData data in project.AllScreens)
                {
                    GraphicDrawingPannelLibrary.MainDraw drawpanel = new GraphicDrawingPannelLibrary.MainDraw();

                    // The panel is sized to the screen's own width and height, then Measure and
                    // Arrange lay it out without a window so it has a real size to capture.
                    Size size = new Size(data.ScreenWidth, data.ScreenHeight);

                    drawpanel.ScreenPreviewSize(size, size, false);

                    drawpanel.SetTag("project", project);
                    drawpanel.SetTag("screen", data);

                    main.ScreenInit(drawpanel, data);

                    drawpanel.Measure(size);
                    drawpanel.Arrange(new Rect(size));


                    String preText = "";

                    // The file name is a type letter plus the screen number. Example: Window
                    // screen 3 gives W-3, recorded as W-3.PNG under the temp folder.
                    switch (data.Type)
                    {
                        case ScreenType.Base:
                            preText = "B-" + data.ScreenNo.ToString();
                            break;
                        case ScreenType.Window:
                            preText = "W-" + data.ScreenNo.ToString();
                            break;
                        case ScreenType.OVERLAP:
                            preText = "O-" + data.ScreenNo.ToString();
                            break;
                        case ScreenType.Key:
                            preText = "K-" + data.ScreenNo.ToString();
                            break;
                    }

                    string imgPath = projectPath + preText;

                    ExtensionControl.InvokeEx(drawpanel, () =>
                    {
                        drawpanel.ZoomOneHundrePercent();
                    });

                    sydetro.ixsaFen.Picture.ToImageSave(drawpanel.main, imgPath, ImageSaveType.PNG);

                    // The recorded path is imgPath plus .PNG, so it only resolves if ToImageSave
                    // writes the file under that extension.
                    PreviewIMGs.Add(new PreviewImageInfo()
                    {
                        SCData = data,
                        FilePath = imgPath + ".PNG"
                    });
                }
            }

            // DoWork runs on a thread-pool thread; RunWorkerCompleted is raised back on the UI
            // thread, and any exception thrown in DoWork arrives there as e.Error.
            BackgroundWorker SaveData = new BackgroundWorker();

            SaveData.RunWorkerCompleted += Thread_RunWorkerCompleted;

            SaveData.DoWork += Thread_DoWork;

            if (!SaveData.IsBusy)
                SaveData.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes, whether or not it threw. It closes the
        /// progress bar; after a worker error it shows the error, otherwise it opens the result and
        /// closes the dialog.
        /// </summary>
        private void Thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProgressBar.Exit();
            if (e.Error != null)
            {
                MessageBoxEx.Show(e.Error.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }

            // Opens the file recorded in tempRealFilePath.
            iasm.Process.RunFile(tempRealFilePath);

            this.Close();
        }

        /// <summary>
        /// 인쇄 항목별 엑셀 시트 생성 후 페이지 설정, 저장
        /// KeyInfos 는 역순이고 시트는 맨 앞에 추가되므로 시트 탭은 인쇄 목록 순서가 된다
        /// </summary>
        private void Thread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Excel is started late-bound through its ProgID; without Excel installed this throws
            // inside DoWork and is reported by Thread_RunWorkerCompleted.
            Microsoft.Office.Interop.Excel.Application ExcelApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(System.Type.GetTypeFromProgID("Excel.Application"));

            WorkbookManager BookManager = new WorkbookManager(ExcelApp);

            // 화면 종류는 항목 키 끝 번호 순서 (_1 베이스, _2 윈도우, _3 오버랩, _4 키윈도우)
            ScreenType[] ScTypes = new ScreenType[] { ScreenType.Base, ScreenType.Window, ScreenType.OVERLAP, ScreenType.Key };

            // 프로젝트속성 하위 항목과 흐름알람 이하 항목이 인쇄할 프로젝트 데이터
            Dictionary<String, object> PropertyDatas = new Dictionary<string, object>()
            {
                { "SProject1_1", project.CommonSetting.Information },
                { "SProject1_2", project.TargetDevices },
                { "SProject1_3", project.CommonSetting.ScreenSetting },
                { "SProject1_4", project.CommonSetting.AllAuth },
                { "SProject1_5", project.CommonSetting.KeyWindows },
                { "SProject1_6", project.CommonSetting.ResoruceSetting },
                { "SProject1_7", project.CommonSetting.SaveDeviceSetting },
                { "SProject1_8", project.CommonSetting.GlobalScript },
                { "SProject1_9", new object[] { project.CommonSetting.Mail, project.CommonSetting.FTP, project.CommonSetting.Http } },
                { "SProject1_10", project.CommonSetting.BarCodeSetting },
                { "SProject1_11", project.CommonSetting.AssistanceSetting },
                { "SProject5", project.FlowAlarm },
                { "SProject6", project.HistoryAlarm },
                { "SProject7", project.SchedulerSetting },
                { "SProject8", project.Recipe },
                { "SProject9", project.Logging },
                { "SProject10", project.SystemLogging },
                { "SProject11", project.AllTag },
                { "SProject12", project.AllScript },
                { "SProject13", project.LinkDevice }
            };

            int nProgress = 0;

            foreach (KeyInfo info in KeyInfos)
            {
                // The bar advances once per top-level entry, whatever the number of sheets that
                // entry produces.
                ProgressBar.Value = ++nProgress;

                switch (info.Largekey)
                {
                    case "SProject2":
                        {
                            // All checked screen types share one sheet, each in its own
                            // four-column band. Example: with Base and Key checked, Base fills
                            // columns A to E and Key fills G to K, since indexRange only grows for
                            // checked types.
                            WorksheetManager AddDataWorkSheet = new WorksheetManager(BookManager.CreateWorksheet(), info.LargeName);
                            String[] RangePreview = new String[] { "A,E", "G,K", "M,Q", "S,W" };
                            int indexRange = 0;
                            // 한 시트 안에서 왼쪽부터 목록 순서로 놓이도록 하위 항목은 원래 순서로 돈다
                            for (int i = info.Smallkey.Count - 1; i >= 0; --i)
                            {
                                // The key suffix picks the screen type: SProject2_3 splits on '_'
                                // into "3", and 3 minus 1 selects ScTypes[2], the overlap type.
                                CreatePreviewScreen(ScTypes[info.Smallkey[i].Split('_')[1].ToInteger() - 1], RangePreview, AddDataWorkSheet, 10, ref indexRange);
                                indexRange++;
                            }
                            AddDataWorkSheet.AutoFit();
                        }
                        break;
                    case "SProject3":
                        // Each checked screen type produces one sheet per screen of that type
                        // through CreateDetailScreen, using the images rendered earlier.
                        foreach (String key in info.Smallkey)
                            CreateDetailScreen(BookManager, ScTypes[key.Split('_')[1].ToInteger() - 1], PreviewIMGs);
                        break;
                    case "SProject4":
                        // One sheet per checked table, named after the child; SProject4_1 selects
                        // the vector font tables and any other child the bitmap ones.
                        for (int i = 0; i < info.Smallkey.Count; ++i)
                            CreateTable(new WorksheetManager(BookManager.CreateWorksheet(), info.SmallName[i]), info.Smallkey[i] == "SProject4_1");
                        break;
                    default:
                        {
                            WorksheetManager AddDataWorkSheet = new WorksheetManager(BookManager.CreateWorksheet(), info.LargeName);
                            int nRow = 1;
                            // SProject1 writes each checked child as its own titled block on one
                            // shared sheet, with a blank row between blocks; other sections write
                            // a single block titled with the section name.
                            if (info.Largekey == "SProject1")
                            {
                                // 하위 항목은 위에서부터 목록 순서로 쓴다
                                for (int i = info.Smallkey.Count - 1; i >= 0; --i)
                                {
                                    CreateCellProperties(AddDataWorkSheet, "[" + info.SmallName[i] + "]", PropertyDatas[info.Smallkey[i]], ref nRow);
                                    nRow++;
                                }
                            }
                            else
                            {
                                CreateCellProperties(AddDataWorkSheet, "[" + info.LargeName + "]", PropertyDatas[info.Largekey], ref nRow);
                            }
                            AddDataWorkSheet.AutoFit();
                        }
                        break;
                }
            }

            BookManager.SetPageSetup(PageSize, PageOrientation, PageMargin, Headermargin, Footermargin,
                isTop ? (Func<String, String[]>)((SheetName) => new String[] { HeaderPassing(TopLeft, SheetName), HeaderPassing(TopCenter, SheetName), HeaderPassing(TopRight, SheetName) }) : null,
                isBottom ? (Func<String, String[]>)((SheetName) => new String[] { HeaderPassing(BottomLeft, SheetName), HeaderPassing(BottomCenter, SheetName), HeaderPassing(BottomRight, SheetName) }) : null);

            // SaveFile returns the path actually written, which can differ from FIlePath; that
            // returned path is what gets opened afterwards.
            tempRealFilePath = BookManager.SaveFile(FIlePath);

            System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApp);
        }

        /// <summary>
        /// 설정 데이터를 제목(굵게) 다음 "이름 | 값" 행으로 출력 (저장되는 속성[ProtoMember]만)
        /// bool 은 적용/미적용, 색은 RGB 배경, 주소는 주소 표시, 하위 설정과 목록은 같은 방식으로 이어서 출력
        /// </summary>
        private void CreateCellProperties(WorksheetManager WorkData, String Title, object Data, ref int nRow)
        {
            // Writes a bold title in column A and then one row per ProtoMember property, with the
            // name in A and the value in B. nRow is shared by reference, so on return it points
            // just past the last row written. Null data writes nothing and leaves nRow unchanged.
            if (Data == null)
                return;

            WorkData.InsertText("A" + nRow, Title, WorksheetManager.BOLD);
            nRow++;

            // Collections are expanded element by element, each under an indexed title. Example: a
            // two-element list titled X yields blocks X[0] and X[1], one after another.
            if (Data is System.Collections.IEnumerable DataList)
            {
                int nIndex = 0;
                foreach (object item in DataList)
                    CreateCellProperties(WorkData, Title + "[" + nIndex++ + "]", item, ref nRow);
                return;
            }

            foreach (PropertyInfo prop in Data.GetType().GetProperties())
            {
                // Properties without a ProtoMember attribute are skipped, so only serialized
                // settings appear in the sheet.
                if (prop.GetCustomAttribute<ProtoBuf.ProtoMemberAttribute>() == null)
                    continue;

                object Value = prop.GetValue(Data);
                String TitlePos = "A" + nRow;
                String ValuePos = "B" + nRow;

                // Example: a bool property Enabled set to true at row 5 puts Enabled in A5 and the
                // true text in B5, and nRow then becomes 6.
                if (Value is bool)
                    CreateCellBool(WorkData, TitlePos, prop.Name, ValuePos, (bool)Value);
                else if (Value is Color)
                {
                    WorkData.InsertTextFast(TitlePos, prop.Name);
                    CreateCellColor(WorkData, ValuePos, (Color)Value);
                }
                else if (Value is AddressData)
                    CreateCellAddress(WorkData, TitlePos, prop.Name, ValuePos, (AddressData)Value);
                else if (Value is HwCommStruct || (Value is System.Collections.IEnumerable Items && !(Value is String) && Items.OfType<HwCommStruct>().Any()))
                {
                    CreateCellProperties(WorkData, prop.Name, Value, ref nRow);
                    continue;
                }
                else if (Value is System.Collections.IEnumerable Values && !(Value is String))
                    CreateCellNormalText(WorkData, TitlePos, prop.Name, ValuePos, String.Join(",", Values.Cast<object>()));
                else
                    CreateCellNormalText(WorkData, TitlePos, prop.Name, ValuePos, Value == null ? "" : Value.ToString());

                nRow++;
            }
        }

        public string HeaderPassing(String Value, String SheetName)
        {
            string source = Value;

            if (source.Contains("&F"))
                source = source.ReplaceEx("&F", project.CommonSetting.Information.ProjectName, false);
            if (source.Contains("&H"))
                source = source.ReplaceEx("&H", project.CommonSetting.Information.ProjectLocation, false);
            if (source.Contains("&I"))
                source = source.ReplaceEx("&I", SheetName, false);

            return source;
        }

        /// <summary>
        /// Tries to open an existing file for read and write with no sharing. IOException or
        /// UnauthorizedAccessException both count as in use, so a read-only file also blocks the
        /// export. A missing file counts as free.
        /// </summary>
        public bool CheckFileInUsed(String FilePath)
        {
            FileStream FStream = null;

            if (!iasm.File.FileExist(FilePath))
                return false;

            FileInfo FInfo = new System.IO.FileInfo(FilePath);

            try
            {
                FStream = FInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
            finally
            {
                if (FStream != null)
                {
                    FStream.Dispose();
                    FStream.Close();
                    FStream = null;
                }
            }

            return false;
        }

        /// <summary>
        /// Inverts each channel to get a text color that stands out on the given background.
        /// Example: RGB(255,200,0) becomes RGB(0,55,255). FromArgb with three values yields a fully
        /// opaque color.
        /// </summary>
        public System.Drawing.Color ReverseColor(System.Drawing.Color CurrentColor)
        {
            System.Drawing.Color color = CurrentColor;

            byte Red = (byte)(255 - color.R);

            byte Green = (byte)(255 - color.G);

            byte Blue = (byte)(255 - color.B);


            return System.Drawing.Color.FromArgb(Red, Green, Blue);
        }

        /// <summary>
        /// 특정위치에 RGB 정보값 및 배경바탕 선택된 색으로 적용
        /// </summary>
        /// <param name="WorkData">시트</param>
        /// <param name="Pos">특정 위치</param>
        /// <param name="Value">배경 색</param>
        public void CreateCellColor(WorksheetManager WorkData, String Pos, Color Value)
        {
            // The cell shows the RGB numbers in the inverted color, on a background of the color
            // itself, so both the value and a sample appear in one cell.
            WorkData.InsertText(Pos, "RGB(" + Value.R + "," + Value.G + "," + Value.B + ")", 5, ReverseColor(Value));

            WorkData.SetBackgroundColor(Pos, Pos, Value);

            WorkData.SetAlign(Pos, Pos, WorksheetManager.CENTER);
        }

        /// <summary>
        /// 특정위치에 제목 및 특정 상태에 따라 적용과 미적용 텍스트를 표시
        /// </summary>
        /// <param name="WorkData">시트</param>
        /// <param name="TitlePos">특정 위치</param>
        /// <param name="Title">표시할 제목</param>
        /// <param name="Pos">텍스트 출력할 위치</param>
        /// <param name="Value">true : 적용, false: 미적용</param>
        private void CreateCellBool(WorksheetManager WorkData, String TitlePos, String Title, String Pos, bool Value)
        {
            WorkData.InsertTextFast(TitlePos, Title);

            if (Value)
                WorkData.InsertTextFast(Pos, ComomTextTrue);
            else
                WorkData.InsertTextFast(Pos, ComomTextFalse);

            WorkData.SetAlign(Pos, Pos, WorksheetManager.CENTER);
        }

        /// <summary>
        /// 특정 위치에 제목 및 주소 값 텍스트 표시
        /// </summary>
        /// <param name="WorkData">시트</param>
        /// <param name="TitlePos">특정 위치</param>
        /// <param name="Title">제목 표시</param>
        /// <param name="AddrPos">텍스트 출력할 위치</param>
        /// <param name="Addr">주소</param>
        private void CreateCellAddress(WorksheetManager WorkData, String TitlePos, String Title, String AddrPos, AddressData Addr)
        {
            WorkData.InsertTextFast(TitlePos, Title);

            WorkData.InsertTextFast(AddrPos, LibrarySolution.AddressFunc.GetAddressDisplay(project, Addr, true));

            WorkData.SetAlign(AddrPos, AddrPos, WorksheetManager.CENTER);
        }

        /// <summary>
        /// Writes a property name and its text value in the given cells and centers the value; it
        /// does not move the caller's row, so the caller advances it.
        /// </summary>
        private void CreateCellNormalText(WorksheetManager WorkData, String TitlePos, String Title, String ValuePos, String Value)
        {
            WorkData.InsertTextFast(TitlePos, Title);

            WorkData.InsertTextFast(ValuePos, Value);

            WorkData.SetAlign(ValuePos, ValuePos, WorksheetManager.CENTER);
        }

        /// <summary>
        /// Fills one column band with a bold title and then, for each screen of the type, an image
        /// followed by a caption row. Example with band A,E: title in A1, the first image spans A2
        /// to E12 with its caption in A13, and the second image spans A14 to E24.
        /// </summary>
        private void CreatePreviewScreen(ScreenType ScType, String[] RangePreview, WorksheetManager AddDataWorkSheet, int IMAGECellSize, ref int indexRange)
        {
            int nRow = 1;

            String[] Row = RangePreview[indexRange].Split(',');

            String title = "";

            switch (ScType)
            {
                case ScreenType.Base:
                    title = iasm.Module.GetAppResource("__SYS_2208", "[베이스 화면]", "", "", "");
                    break;
                case ScreenType.Window:
                    title = iasm.Module.GetAppResource("__SYS_2209", "[윈도우 화면]", "", "", "");
                    break;
                case ScreenType.OVERLAP:
                    title = iasm.Module.GetAppResource("__SYS_2210", "[오버랩 화면]", "", "", "");
                    break;
                case ScreenType.Key:
                    title = iasm.Module.GetAppResource("__SYS_2211", "[키윈도우 화면]", "", "", "");
                    break;
            }

            AddDataWorkSheet.InsertText(Row[0] + nRow.ToString(), title, WorksheetManager.BOLD);

            List<ScreenData> FindScreenDatas = LibrarySolution.ScreenFunc.ScreenTypeGetData(project, ScType);

            foreach (ScreenData FindSc in FindScreenDatas)
            {
                nRow = nRow + 1;

                // A screen without a rendered image is skipped, but the row already claimed by the
                // increment above stays blank.
                PreviewImageInfo findpreview = PreviewIMGs.Find((CheckData) => (CheckData.SCData.Type == ScType
                && CheckData.SCData.ScreenNo == FindSc.ScreenNo));

                if (findpreview == null)
                {
                    continue;
                }

                AddDataWorkSheet.InsertImage(Row[0] + nRow.ToString(), Row[1] + (nRow + IMAGECellSize).ToString(), findpreview.FilePath);

                nRow += IMAGECellSize;

                nRow = nRow + 1;

                // The caption is the screen number and title, written one row below the image's
                // last row.
                AddDataWorkSheet.InsertText(Row[0] + nRow.ToString(), findpreview.SCData.ScreenNo + " " + findpreview.SCData.ScreenTitle, 5, null);
            }
        }

        /// <summary>
        /// 화면 별 인쇄 타입의 사용하여 배치
        /// </summary>
        /// <param name="BookManager"></param>
        /// <param name="Type">화면 종류</param>
        private void CreateDetailScreen(WorkbookManager BookManager, ScreenType Type, List<PreviewImageInfo> PreviewIMGs)
        {
            // Writes one sheet per screen of the given type that has a rendered image: an info
            // table, the screen image, and a table of its objects. The screen list is reversed
            // before sheets are created, the same reversal btnok_Click applies to the print list.
            List<ScreenData> FindScreenDatas = LibrarySolution.ScreenFunc.ScreenTypeGetData(project, Type);

            FindScreenDatas.Reverse();

            String title = "";

            switch (Type)
            {
                case ScreenType.Base:
                    title = iasm.Module.GetAppResource("__SYS_1874", "베이스화면", "", "", "");
                    break;
                case ScreenType.Window:
                    title = iasm.Module.GetAppResource("__SYS_1875", "윈도우화면", "", "", "");
                    break;
                case ScreenType.OVERLAP:
                    title = iasm.Module.GetAppResource("__SYS_1876", "오버랩화면", "", "", "");
                    break;
                case ScreenType.Key:
                    title = iasm.Module.GetAppResource("__SYS_1877", "키윈도우화면", "", "", "");
                    break;
            }

            foreach (ScreenData FindSc in FindScreenDatas)
            {
                int nIndex = 1;

                PreviewImageInfo findpreview = PreviewIMGs.Find((CheckData) => (CheckData.SCData.Type == Type
                && CheckData.SCData.ScreenNo == FindSc.ScreenNo));

                if(findpreview == null)
                {
                    continue;
                }

                //엑셀 통합문서 하나에 워크시트 하나의 화면 번호 - 화면 이름
                Worksheet AddSheet = BookManager.CreateWorksheet();

                // The sheet name joins the type title, screen number and screen title. Example:
                // base screen 1 titled Main gives the base title followed by "_1 Main".
                WorksheetManager AddDataWorkSheet = new WorksheetManager(AddSheet, title + "_" + FindSc.ScreenNo + " " + FindSc.ScreenTitle);


                // Row 1 is left empty; the section heading goes to row 2, and the info table
                // starts at row 3 with type, number, name, description and size in rows 3 to 7 and
                // fill in row 8.
                nIndex++;
                AddDataWorkSheet.InsertText("A" + nIndex, iasm.Module.GetAppResource("__SYS_2212", "[화면 정보]", "", "", ""), 5);

                nIndex++;

                string TablePos = "A" + nIndex;

                AddDataWorkSheet.InsertTextFast(TablePos, iasm.Module.GetAppResource("__SYS_2213", "화면종류:", "", "", ""));
                AddDataWorkSheet.InsertTextFast("B" + nIndex, title);

                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);

                nIndex++;

                AddDataWorkSheet.InsertTextFast("A" + nIndex, iasm.Module.GetAppResource("__SYS_2214", "화면번호:", "", "", ""));
                AddDataWorkSheet.InsertTextFast("B" + nIndex, FindSc.ScreenNo.ToString());

                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);

                nIndex++;

                AddDataWorkSheet.InsertTextFast("A" + nIndex, iasm.Module.GetAppResource("__SYS_2215", "화면이름:", "", "", ""));
                AddDataWorkSheet.InsertTextFast("B" + nIndex, FindSc.ScreenTitle);

                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);

                nIndex++;

                AddDataWorkSheet.InsertTextFast("A" + nIndex, iasm.Module.GetAppResource("__SYS_2216", "화면설명:", "", "", ""));
                AddDataWorkSheet.InsertTextFast("B" + nIndex, FindSc.Description);

                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);

                nIndex++;

                AddDataWorkSheet.InsertTextFast("A" + nIndex, iasm.Module.GetAppResource("__SYS_2217", "화면크기:", "", "", ""));
                AddDataWorkSheet.InsertTextFast("B" + nIndex, "( " + FindSc.ScreenWidth + " X " + FindSc.ScreenHeight + " ) ");

                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);

                nIndex++;

                AddDataWorkSheet.InsertText("A" + nIndex, iasm.Module.GetAppResource("__SYS_2218", "채우기:", "", "", ""), 5);

                // The fill row shows the fill kind. SOLID, Bitmap, VECTOR and DEFAULTLIB add a
                // second row, either the color with its RGB text in column C or the image layout
                // written as its English mode name.
                switch (FindSc.Fill.FillMode)
                {
                    case FillMode.NOUSE:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_0512", "채우기없음", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        break;
                    case FillMode.SOLID:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_0513", "단색", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        nIndex++;
                        AddDataWorkSheet.InsertTextFast("A" + nIndex, iasm.Module.GetAppResource("__SYS_2219", "색상:", "", "", ""));
                        AddDataWorkSheet.SetBackgroundColor("B" + nIndex, "B" + nIndex, FindSc.Fill.SolidColor);
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        AddDataWorkSheet.InsertTextFast("C" + nIndex, "RGB(" + FindSc.Fill.SolidColor.R + "," + FindSc.Fill.SolidColor.G + "," + FindSc.Fill.SolidColor.B + ")");
                        AddDataWorkSheet.SetAlign("C" + nIndex, "C" + nIndex, WorksheetManager.CENTER);
                        break;
                    case FillMode.Gradient:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_0514", "그라데이션", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        break;
                    case FillMode.Pattern:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_0515", "패턴", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        break;
                    case FillMode.Bitmap:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_0046", "이미지", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        nIndex++;
                        AddDataWorkSheet.InsertTextFast("A" + nIndex, iasm.Module.GetAppResource("__SYS_2220", "이미지배치:", "", "", ""));

                        switch (FindSc.Fill.ImageLayout)
                        {
                            case ImageLayoutMode.None:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "None");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.Fill:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "Fill");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.Uniform:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "Uniform");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.UniformToFill:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "UniformToFill");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                        }
                        break;
                    case FillMode.VECTOR:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_2221", "벡터이미지", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        nIndex++;
                        AddDataWorkSheet.InsertTextFast("A" + nIndex, iasm.Module.GetAppResource("__SYS_2220", "이미지배치:", "", "", ""));

                        switch (FindSc.Fill.VectorLayout)
                        {
                            case ImageLayoutMode.None:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "None");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.Fill:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "Fill");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.Uniform:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "Uniform");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.UniformToFill:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "UniformToFill");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                        }
                        break;
                    case FillMode.ANI:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        break;
                    case FillMode.DEFAULTLIB:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_2222", "기본라이브러리", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        nIndex++;
                        AddDataWorkSheet.InsertTextFast("A" + nIndex, iasm.Module.GetAppResource("__SYS_2220", "이미지배치:", "", "", ""));

                        switch (FindSc.Fill.DefalutLibLayout)
                        {
                            case ImageLayoutMode.None:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "None");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.Fill:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "Fill");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.Uniform:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "Uniform");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                            case ImageLayoutMode.UniformToFill:
                                AddDataWorkSheet.InsertTextFast("B" + nIndex, "UniformToFill");
                                AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                                break;
                        }
                        break;
                    case FillMode.PARTS:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_2223", "파츠라이브러리", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        break;
                    case FillMode.BASEFORM:
                        AddDataWorkSheet.InsertTextFast("B" + nIndex, iasm.Module.GetAppResource("__SYS_0520", "기본모양", "", "", ""));
                        AddDataWorkSheet.SetAlign("B" + nIndex, "B" + nIndex, WorksheetManager.CENTER);
                        break;
                }


                // The info table's border runs from row 3 in column A to column C of the last fill
                // row, so it always spans three columns.
                AddDataWorkSheet.SetTableBorder(TablePos, "C" + nIndex);

                // One blank row is left, then the image spans columns A to E over eleven rows.
                // Example: with fill ending at row 8, the image covers A10 to E20 and the object
                // header lands on row 22.
                nIndex++;

                nIndex++;

                AddDataWorkSheet.InsertImage("A" + nIndex, "E" + (nIndex + 10).ToString(), findpreview.FilePath);

                nIndex += 10;

                nIndex++;
                nIndex++;

                string TablePos1 = "A" + nIndex;

                AddDataWorkSheet.InsertText(TablePos1, iasm.Module.GetAppResource("__SYS_1916", "오브젝트 이름", "", "", ""), WorksheetManager.NORMAL, Color.Black);
                AddDataWorkSheet.InsertText("B" + nIndex, iasm.Module.GetAppResource("__SYS_1419", "오브젝트 ID", "", "", ""), WorksheetManager.NORMAL, Color.Black);
                AddDataWorkSheet.InsertText("C" + nIndex, iasm.Module.GetAppResource("__SYS_0597", "좌표", "", "", ""), WorksheetManager.NORMAL, Color.Black);
                AddDataWorkSheet.InsertText("D" + nIndex, iasm.Module.GetAppResource("__SYS_0032", "설명", "", "", ""), WorksheetManager.NORMAL, Color.Black);
                // The object table header spans columns A to D with a blue background, and the
                // header texts are written in black.
                AddDataWorkSheet.SetBackgroundColor("A" + nIndex, "D" + nIndex, Color.FromArgb(0, 112, 192));
                AddDataWorkSheet.SetAlign("A" + nIndex, "D" + nIndex, WorksheetManager.CENTER);

                // One row per object: name, key, top-left position of its layer rectangle with one
                // decimal, and description.
                foreach (GraphicsCommStruct obj in FindSc.AllObjects)
                {
                    nIndex++;

                    string Name = LibrarySolution.ObjectFunc.GetObjectName(LibrarySolution.ObjectFunc.GetObjectObjectList(obj));

                    String ID = LibrarySolution.ObjectFunc.GetObjectKey(obj).ToString();

                    GraphicsLayer GLayer = LibrarySolution.ObjectFunc.GetGraphicsLayerItem(obj);

                    System.Windows.Rect rect = LibrarySolution.PointFunc.PointTransRect(GLayer.Point);

                    AddDataWorkSheet.InsertTextFast("A" + nIndex, Name);
                    AddDataWorkSheet.InsertTextFast("B" + nIndex, ID);
                    AddDataWorkSheet.InsertTextFast("C" + nIndex, "(" + rect.X.ToString("F1") + "," + rect.Y.ToString("F1") + ")");
                    AddDataWorkSheet.InsertTextFast("D" + nIndex, GLayer.Description);
                    AddDataWorkSheet.SetAlign("A" + nIndex, "D" + nIndex, WorksheetManager.CENTER);
                }

                // Without objects the border encloses only the header row.
                AddDataWorkSheet.SetTableBorder(TablePos1, "D" + nIndex);

                AddDataWorkSheet.AutoFit();
            }
        }

        /// <summary>
        /// Writes every font table of one kind on a single sheet, each as a bold name row, a header
        /// row with an index column and one column per language from B onward, and numbered data
        /// rows. Tables are separated by a blank row, starting from row 2.
        /// </summary>
        private void CreateTable(WorksheetManager AddDataWorkSheet, bool isVectorTable)
        {
            int nRow = 0;

            nRow += 2;

            List<ResouceTable> SelectData = null;

            if (isVectorTable)
                SelectData = project.AllResource.VectorFontTables;
            else
                SelectData = project.AllResource.BitmapFontTables;

            foreach (ResouceTable item in SelectData)
            {
                AddDataWorkSheet.InsertText("A" + nRow, item.DisplayName, WorksheetManager.BOLD);

                nRow++;

                string TablePos = "A" + nRow;

                AddDataWorkSheet.InsertText(TablePos, iasm.Module.GetAppResource("__SYS_1734", "순번", "", "", ""), WorksheetManager.NORMAL, Color.Black);

                String[] charAry = new string[] { "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
                List<LanguageInfo> GetLangs = null;

                // The language columns come from the project's resource settings, not from the
                // table, so every table shares the same header layout.
                if (isVectorTable)
                {
                    GetLangs = project.CommonSetting.ResoruceSetting.VectorFontTableLangInfos;
                }
                else
                {
                    GetLangs = project.CommonSetting.ResoruceSetting.BitmapFontTableLangs;
                }

                for (int i = 0; i < GetLangs.Count; ++i)
                {
                    LanguageInfo lang = GetLangs[i];

                    if (isVectorTable)
                        AddDataWorkSheet.InsertTextFast(charAry[i] + nRow, LanguageFunc.FindLanguageVectorDisplayName(lang.Lang));
                    else
                        AddDataWorkSheet.InsertTextFast(charAry[i] + nRow, LanguageFunc.FindLanguageBitmapDisplayName(lang.Lang));
                }

                int AryCount = GetLangs.Count;

                AddDataWorkSheet.SetBackgroundColor("A" + nRow, charAry[AryCount - 1] + nRow, Color.FromArgb(0, 112, 192));
                AddDataWorkSheet.SetAlign("A" + nRow, charAry[AryCount - 1] + nRow, WorksheetManager.CENTER);

                // A table with no items, or whose items all have no entries, gets only its name
                // and header, and the row skips past it without a border.
                if ((item.Items == null) || (item.Items.Count == 0))
                {
                    nRow++;
                    nRow++;
                    continue;
                }

                // isItemNull becomes true as soon as any language item has sub-items, which is
                // what lets the table body be written.
                bool isItemNull = false;

                foreach (ResourceItem items in item.Items)
                {
                    if (items.Items.Count != 0)
                    {
                        isItemNull = true;
                        break;
                    }
                }

                if (!isItemNull)
                {
                    nRow++;
                    nRow++;
                    continue;
                }

                // Maxindex is the highest RowIndex across all languages and sets how many numbered
                // rows the table gets; numbering runs from 1 to Maxindex.
                int Maxindex = int.MinValue;

                foreach (ResourceItem items in item.Items)
                    if (items.Items.Count != 0)
                        Maxindex = Math.Max(items.Items.Max((Check) => Check.RowIndex), Maxindex);

                int nSRow = nRow;

                for (int i = 0; i < Maxindex; ++i)
                {
                    nSRow++;

                    AddDataWorkSheet.InsertTextFast("A" + nSRow, (i + 1).ToString());

                    AddDataWorkSheet.SetAlign("A" + nSRow, "A" + nSRow, WorksheetManager.CENTER);
                }

                // A sub-item with RowIndex j goes to header row plus j, so RowIndex 1 sits on the
                // row numbered 1. Example: header on row 3, RowIndex 2 in the second language
                // column lands in C5.
                foreach (ResourceItem items in item.Items)
                {
                    int index = nRow;

                    for (int i = 0; i < GetLangs.Count; ++i)
                    {
                        LanguageInfo lang = GetLangs[i];

                        index = nRow;

                        // Languages are matched by trimmed lower-case text, so case or surrounding
                        // spaces do not keep an item out of its column.
                        if (items.Lang.ToTrimLower() == lang.Lang.ToTrimLower())
                        {
                            for (int j = 0; j < Maxindex + 1; ++j)
                            {
                                foreach (ResourceItemSub subitem in items.Items)
                                {
                                    if (j == subitem.RowIndex)
                                    {
                                        String InsertPos = charAry[i] + index;

                                        AddDataWorkSheet.InsertTextFast(InsertPos, subitem.VectorValue);

                                        AddDataWorkSheet.SetAlign(InsertPos, InsertPos, WorksheetManager.CENTER);

                                        break;
                                    }
                                }

                                index++;
                            }
                        }
                    }
                }

                // nRow moves to the last data row so the border closes the table; the two
                // increments then leave a blank row before the next table.
                nRow += Maxindex;

                AddDataWorkSheet.SetTableBorder(TablePos, charAry[AryCount - 1] + nRow);

                nRow++;
                nRow++;
            }

            // Column widths are fitted once, after all tables of the sheet are written.
            AddDataWorkSheet.AutoFit();
        }
    }
}
