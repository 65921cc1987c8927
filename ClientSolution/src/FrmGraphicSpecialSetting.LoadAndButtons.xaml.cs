/*
 * Dialog for editing a GraphicSpecial switch, with a live preview of its on and off looks.
 * DrawLoad must run before the window loads: it stores the inputs, snapshots the graphic with
 * SaveTempData and hooks the Loaded handler. That handler builds the display and character tabs,
 * the OK/Cancel buttons and two preview canvases. Both canvases repaint from the shared DrawData
 * and Pdata, so edits show in both. Cancel and reset roll DrawData back to the snapshot, while OK
 * keeps the edits.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using sydetro.Wpf.Graph;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicSpecialSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicSpecialSetting : CustomWindows
    {
        private ProjectData Pdata;
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        private SpButtonLargeType SelectType;

        /// <summary>
        /// Public so the object this dialog edits, including one created here when none was passed,
        /// is reachable from outside.
        /// </summary>
        public GraphicSpecial DrawData = new GraphicSpecial();

        private GraphicSpecialEx DrawDataExPreview;

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private FrameworkElement ShowUserControl = null;

        public FrmGraphicSpecialSetting()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장");

            FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0062", "특수스위치"), new Size(800, 740), main);
            ShowInTaskbar = false;
        }

        //그리기 셋팅
        public void DrawLoad(LibrarySolution.ProjectData m_Pdata, LibrarySolution.GraphicSpecial m_DrawData, SortedList<string, ReferenceStruct> m_DrawDataRefs, SpButtonLargeType m_SelectType)
        {
            Pdata = m_Pdata;
            DrawData = m_DrawData;
            DrawDataRefs = m_DrawDataRefs;
            SelectType = m_SelectType;

            // Replacing a null graphic keeps SaveTempData and the preview painters from
            // dereferencing null, but the caller's own reference is not changed.
            if (DrawData == null)
                DrawData = new GraphicSpecial();

            // Takes the snapshot that cancel and reset restore, so it must come before any edit.
            DrawData.SaveTempData();

            // The tabs and previews are only built through this handler, so DrawLoad has to be
            // called before the window's Loaded event fires.
            this.Loaded += FrmLineSetting_Loaded;
        }

        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> items = new List<TabTreeItem>() {
                
                new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, 
                    sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시"),
                    @"SET_TAB_FILL.png", true),

                new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, 
                    sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"),
                    @"SET_TAB_CHAR.png", true)
                };

            TabTreeItems.TabItemSelectEvent = TabItemSelected;
            TabTreeItems.Load(items, PROJECTDEFINE.ObjectTab_DISPLAY);
            // Position and size fields are all disabled in the tab tree, so this dialog only edits
            // display and character settings.
            TabTreeItems.SetPointXdisable();
            TabTreeItems.SetPointYdisable();
            TabTreeItems.SetWidthdisable();
            TabTreeItems.SeHeightdisable();

            List<sydetro.Type.NameValue> buttonList = new List<sydetro.Type.NameValue>()
            {
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인"), 0),
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소"), 1)
            };

            Buttons.Load(buttonList);
            Buttons.ButtonClickEvent = WindowButton_Click;

            //미리보기 설정
            DrawDataExPreview = new GraphicSpecialEx();

            //on
            IMGPreviewON.Margin = new Thickness(3);
            IMGPreviewON.LowPaint += IMGPreviewON_LowPaint;
            IMGPreviewON.ClipToBounds = true;
            IMGPreviewON.SnapsToDevicePixels = true;
            //off
            IMGPreviewOFF.Margin = new Thickness(3);
            IMGPreviewOFF.LowPaint += IMGPreviewOFF_LowPaint;
            IMGPreviewOFF.ClipToBounds = true;
            IMGPreviewOFF.SnapsToDevicePixels = true;

            // Switch mode gets both canvases, one for the on state and one for the off state.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Switch, IMGPreviewON, IMGPreviewOFF);
        }

        ImageCanvas IMGPreviewON = new ImageCanvas();
        ImageCanvas IMGPreviewOFF = new ImageCanvas();
        /// <summary>
        /// Total inset split across both sides, so each preview draws inside a 5-unit border.
        /// </summary>
        double PreviewMargin = 10;

        private void IMGPreviewON_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // The last-but-one argument is true for the on state. For a 200 by 100 canvas the
            // drawing rectangle is (5, 5, 190, 90).
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewON, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewON.ActualWidth - PreviewMargin, IMGPreviewON.ActualHeight - PreviewMargin), true, true);
        }

        private void IMGPreviewOFF_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Same as the on preview but passes false, so the off state is drawn.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewOFF, DrawData, Pdata, e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewOFF.ActualWidth - PreviewMargin, IMGPreviewOFF.ActualHeight - PreviewMargin), false, true);
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Edits already sit in DrawData, so confirming only sets the result and closes.
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Puts back the snapshot so edits made in the dialog are discarded before returning
            // false.
            DrawData.SaveTempRestore();

            this.DialogResult = false;
            this.Close();
        }

        private void btnReset_Click(object sender, MouseButtonEventArgs e)
        {
            // Restores the snapshot, then takes it again, so a later cancel still returns to the
            // same state.
            DrawData.SaveTempRestore();
            DrawData.SaveTempData();
        }
    }
}
