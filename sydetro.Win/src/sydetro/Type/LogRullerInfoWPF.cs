namespace sydetro.Type
{
    /// <summary>
    /// 로그 눈금 정보 (WPF): LogRullerInfo with WPF pens and text, for GraphExDrawWPF.
    /// </summary>
    public class LogRullerInfoWPF
    {
        /// <summary>
        /// 메인 눈금 눈금선 X방향 정렬
        /// </summary>
        public GraphRullerXAlignments XRullerDirect = GraphRullerXAlignments.Top;
        /// <summary>
        /// 메인 눈금 눈금선 Y방향 정렬
        /// </summary>
        public GraphRullerYAlignments YRullerDirect = GraphRullerYAlignments.Right;
        /// <summary>
        /// 메인 눈금 펜스타일
        /// </summary>
        public System.Windows.Media.Pen RulerPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 1d);
        /// <summary>
        /// 메인 눈금 길이
        /// </summary>
        public float RulerLen = 5f;
        /// <summary>
        /// 메인 눈금 종류
        /// </summary>
        public LogSmallRulerTypes RulerType = LogSmallRulerTypes.Ruler;
        /// <summary>
        /// 추가눈금 표시 여부
        /// </summary>
        public bool isSmallRuler = true;
        /// <summary>
        /// 추가눈금 눈금 종류
        /// </summary>
        public LogSmallRulerTypes SmallRulerType = LogSmallRulerTypes.Ruler;
        /// <summary>
        /// 추가눈금 펜스타일
        /// </summary>
        public System.Windows.Media.Pen SmallRulerPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 1d);
        /// <summary>
        /// 눈금 첫숫자만 표시여부
        /// </summary>
        public bool FirstNumberTextDraw = true;
        /// <summary>
        /// 글씨표시여부
        /// </summary>
        public bool isTextShow = true;
        /// <summary>
        /// 텍스트 String Format
        /// </summary>
        public string Format = "";
        /// <summary>
        /// 눈금옆에 표시되는 글씨 정보
        /// </summary>
        public GraphTextWPF Textinfo = new GraphTextWPF();
        /// <summary>
        /// 글씨 오프셋
        /// </summary>
        public float TextOffset = 0f;
    }
}
