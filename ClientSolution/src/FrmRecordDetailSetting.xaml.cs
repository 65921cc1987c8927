namespace ClientSolution {
    using LibrarySolution;
    using System.Collections.Generic;
    using System.Windows.Input;
    using sydetro;

    /// <summary>
    /// 동영상 녹화 상세 설정 (녹화 크기, 프레임 수, 비트레이트, 미리보기/캡처 크기). 값은 Data 에 바로 쓴다
    /// </summary>
    public partial class FrmRecordDetailSetting : CustomWindows {

        LibrarySolution.ProjectData Pdata = null;
        LibrarySolution.GraphicMultimedia Data = null;

        List<sydetro.Type.NameValue> RecordScreenSizeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.RecordScreenSizes));
        List<sydetro.Type.NameValue> RecordFrameCountListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.RecordFrameCounts));
        List<sydetro.Type.NameValue> RecordBitRateListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.RecordBitRates));
        /// <summary>
        /// Preview and capture sizes come from the same enum through two calls, held in two fields
        /// so each SET_ method replaces only its own list.
        /// </summary>
        List<sydetro.Type.NameValue> PreviewScreenSizeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.RecordMovieScreenSizes));
        List<sydetro.Type.NameValue> MovieCaptureScreenSizeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.RecordMovieScreenSizes));

        public FrmRecordDetailSetting() {
            InitializeComponent();
        }

        /// <summary>
        /// SET_ 참조 항목을 먼저 넘긴 뒤 호출한다 (목록이 참조 항목으로 바뀐 다음 컨트롤에 넣는다)
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.GraphicMultimedia m_Data) {
            Pdata = m_Pdata;
            Data = m_Data;
            // A missing RecordInfo is created and attached to Data here, before any control is
            // touched, so the handlers below always have a target.
            if (Data.VideoInfo.RecordInfo == null) Data.VideoInfo.RecordInfo = new LibrarySolution.MultimediaRecordInfo();
            // The handlers capture this object; if RecordInfo were replaced after Load, later
            // edits would still go to this one.
            MultimediaRecordInfo Info = Data.VideoInfo.RecordInfo;

            RecordScreenSize.ListData = RecordScreenSizeListData;
            // The integer is cast to the enum without a range check, so any number the control
            // reports is stored as is.
            RecordScreenSize.EventTextChanged = (e) => { Info.RecordScreenSize = (RecordScreenSizes)e.Text.ToInteger(); };
            // Text carries the enum's numeric value, the same form the handler parses back.
            RecordScreenSize.Text = ((int)Info.RecordScreenSize).ToString();

            RecordFrameCount.ListData = RecordFrameCountListData;
            RecordFrameCount.EventTextChanged = (e) => { Info.RecordFrameCount = (RecordFrameCounts)e.Text.ToInteger(); };
            RecordFrameCount.Text = ((int)Info.RecordFrameCount).ToString();

            RecordBitRate.ListData = RecordBitRateListData;
            RecordBitRate.EventTextChanged = (e) => { Info.RecordBitRate = (RecordBitRates)e.Text.ToInteger(); };
            RecordBitRate.Text = ((int)Info.RecordBitRate).ToString();

            PreviewScreenSize.ListData = PreviewScreenSizeListData;
            PreviewScreenSize.EventTextChanged = (e) => { Info.PreviewScreenSize = (RecordMovieScreenSizes)e.Text.ToInteger(); };
            PreviewScreenSize.Text = ((int)Info.PreviewScreenSize).ToString();

            MovieCaptureScreenSize.ListData = MovieCaptureScreenSizeListData;
            MovieCaptureScreenSize.EventTextChanged = (e) => { Info.MovieCaptureScreenSize = (RecordMovieScreenSizes)e.Text.ToInteger(); };
            MovieCaptureScreenSize.Text = ((int)Info.MovieCaptureScreenSize).ToString();
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_RECORDSCREENSIZE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                // The list is passed by ref, so RefTrans_Enum may replace the field itself; null
                // data leaves both the list and the layout unchanged.
                ReferenceFileFunc.RefTrans_Enum(data, ref RecordScreenSizeListData);
                ReferenceFileFunc.LayoutControl(RecordScreenSize, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_RECORDFRAMECOUNT(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref RecordFrameCountListData);
                ReferenceFileFunc.LayoutControl(RecordFrameCount, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_RECORDBITRATE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref RecordBitRateListData);
                ReferenceFileFunc.LayoutControl(RecordBitRate, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_PREVIEWSCREENSIZE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref PreviewScreenSizeListData);
                ReferenceFileFunc.LayoutControl(PreviewScreenSize, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_MOVIECAPTURESCREENSIZE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref MovieCaptureScreenSizeListData);
                ReferenceFileFunc.LayoutControl(MovieCaptureScreenSize, data);
            }
            catch {
            }
        }

        /// <summary>
        /// There is no cancel path: every handler has already written into Info, so OK only closes
        /// the window.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }
    }
}
