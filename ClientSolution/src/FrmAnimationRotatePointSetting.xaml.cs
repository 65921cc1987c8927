/*
 * A dialog that edits a rotation animation setting (name, angle, direction) for one graphic object
 * and previews it in an embedded simulation panel. Load has to run before the window's Loaded
 * event, because the Loaded handler reads ObjectData and Area and searches simpannel, which Load
 * fills. Load snapshots Data and binds three text boxes so that every edit is written straight
 * into Data. Start runs the animation with the current angle and direction and locks editing and
 * OK until Stop unlocks them. OK keeps the edited Data, while cancel restores the snapshot.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace ClientSolution
{
    public partial class FrmAnimationRotatePointSetting
    {
        ProjectData PData;
        //編輯的資料
        public AnimationRotateAngleinfo Data;
        //範圍
        Rect Area;
        //物件資訊
        GraphicsCommStruct ObjectData;
        //起始旋轉次數
        int BeginMoveTimes;
        //螢幕資訊
        ScreenData ScData;
        //實際使用的物件
        private ShapeEx PreviewData;

        /// <summary>
        /// The main window is taken from PROJECTDEFINE.ClientMain when the form is constructed, and
        /// it is used to load and draw objects into simpannel.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        //建構子
        public FrmAnimationRotatePointSetting()
        {
            InitializeComponent();
            Loaded += FrmAnimationMovePointSetting_Loaded;
        }

        /// <summary>
        /// 原始資料載入
        /// </summary>
        /// <param name="m_PData">專案資訊</param>
        /// <param name="m_ScData">螢幕資訊</param>
        /// <param name="m_Data">編輯的資料</param>
        /// <param name="m_Area">範圍</param>
        /// <param name="m_ObjectData">物件資訊</param>
        /// <param name="m_BeginMoveTimes">起始旋轉次數</param>
        public void Load(ProjectData m_PData, ScreenData m_ScData, AnimationRotateAngleinfo m_Data, Rect m_Area, GraphicsCommStruct m_ObjectData, int m_BeginMoveTimes)
        {
            //載入
            //取得資料
            Area = m_Area;
            PData = m_PData;
            Data = m_Data;
            ScData = m_ScData;
            ObjectData = m_ObjectData;
            BeginMoveTimes = m_BeginMoveTimes;
            //建立暫存
            Data.SaveTempData();

            //繪製畫面
            ScreenData Project = new ScreenData();
            // Project is replaced by the result of CopyHwCommStruct on ScData, so the ScreenData
            // constructed just above is never used.
            Project = ScData.CopyHwCommStruct<ScreenData>();

            //載入專案
            simpannel.SetTag("project", PData);
            //設定參數
            simpannel.SETViewOption(PROJECTDEFINE.ObjectCONFIG.VIewOption);
            //模擬模式
            simpannel.SimulationMode = SimulationModes.MultiAnimationRotate;
            //畫面尺寸
            simpannel.ScreenSizeChange(new Size(Project.ScreenWidth, Project.ScreenHeight));

            //載入物件
            main.GraphicDrawingPannelSimulation(simpannel, Project);//物件載入

            //運轉圖示文字
            txtexName.EventTextChanged = e => { Data.Name = e.Text; };//文字框原始資料設定
            // Each keystroke updates Data.Name at once. Only cancel's SaveTempRestore undoes these
            // edits.
            txtexName.Text = Data.Name;

            //旋轉角度
            //文字框參數設定
            txtexRotate.NumberArea = new double[] { 1, 360 };
            // The box accepts 1 to 360. For example, typing "90" sets AngleValue to 90.
            txtexRotate.EventTextChanged = e => { Data.AngleValue = e.Text.ToInteger(); };//文字框原始資料設定
            txtexRotate.Text = Data.AngleValue.ToString();

            //旋轉方向
            //文字框參數設定
            txtexDirect.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ClockDirection));//文字框參數設定取得常用清單資料(設定到下拉流水號顯示樣式要用的)
            txtexDirect.EventTextChanged = e => { Data.RotateDirect = (ClockDirection)e.Text.ToInteger(); };//文字框原始資料設定
            txtexDirect.Text = Data.RotateDirect.ToInteger().ToString();
        }

        /// <summary>
        /// 使用預覽按鈕設定
        /// </summary>
        /// <param name="UseButton"></param>
        private void UsePreviewbtn(bool UseButton)
        {
            // Both preview buttons are always enabled or disabled together.
            if (UseButton)
            {
                btnPointPreviewStart.IsEnabled = true;
                btnPointPreviewStop.IsEnabled = true;
            }
            else
            {
                btnPointPreviewStart.IsEnabled = false;
                btnPointPreviewStop.IsEnabled = false;
            }
        }

        //開啟表單
        private void FrmAnimationMovePointSetting_Loaded(object sender, RoutedEventArgs e)
        {
            // The panel is searched by the object's key. If the shape is already there, that shape
            // is animated.
            int objectkey = ObjectFunc.GetObjectKey(ObjectData);
            ShapeEx orgdata = simpannel.FindItem(objectkey);//繪畫面板內的資料

            if (orgdata != null)
            {
                PreviewData = orgdata;
            }
            else
            {
                GraphicsLayer GraphicsLayerData = ObjectData.GetGraphicsLayerItem();//物件資料
                // Otherwise the object's layer is positioned at Area's top-left and bottom-right
                // corners, and a copy is drawn into the panel for the preview.
                GraphicsLayerData.Point = new HwCommList<Point>() { Area.TopLeft, Area.BottomRight }.PointTrans();//繪畫面積
                PreviewData = main.DrawItemTrans(simpannel, ObjectData, true);//創建副本物件
            }

            //調整顯示100%
            simpannel.ZoomOneHundrePercent();
        }

        /// <summary>
        /// 確定設定
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Edits are already in Data, so OK only closes with a true result.
            DialogResult = true;//返回是否修改資訊
            Close();//關閉
        }

        /// <summary>
        /// 取消設定
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Data is reset to the snapshot taken by SaveTempData in Load before the window
            // closes.
            Data.SaveTempRestore();//還原
            DialogResult = false;//返回是否修改資訊
            Close();//關閉
        }

        /// <summary>
        /// 旋轉動畫啟動
        /// </summary>
        private void btnPointPreviewStart_Click(object sender, MouseButtonEventArgs e)
        {
            //旋轉方向
            bool IsClockwise = false;
            // Any direction other than these two cases leaves IsClockwise false, so the preview
            // rotates counterclockwise.
            switch (Data.RotateDirect)
            {
                case ClockDirection.CounterClockwise:
                    IsClockwise = false;
                    break;

                case ClockDirection.Clockwise:
                    IsClockwise = true;
                    break;
            }

            //旋轉角度動畫啟動
            PreviewData.AnimationAngleStart(true, BeginMoveTimes, new List<double>() { Data.AngleValue }, new List<bool>() { IsClockwise }, ShapeEx.AnmationClass.AnimationMode.ScanModeClockwiseMovingTop);

            //按鈕控制
            txtexRotate.IsEnabled = false;
            // While the preview runs, the angle box above, the direction box and OK are disabled,
            // so Data cannot change under the animation and the dialog cannot be confirmed
            // mid-preview.
            txtexDirect.IsEnabled = false;
            btnokay.IsEnabled = false;
        }

        /// <summary>
        /// 旋轉動畫停止
        /// </summary>
        private void btnPointPreviewStop_Click(object sender, MouseButtonEventArgs e)
        {
            //旋轉動畫停止
            PreviewData.AnimationRotationStop();

            //按鈕控制
            txtexRotate.IsEnabled = true;
            // These lines re-enable exactly the controls that Start disabled, once the rotation is
            // stopped.
            txtexDirect.IsEnabled = true;
            btnokay.IsEnabled = true;
        }
    }
}
