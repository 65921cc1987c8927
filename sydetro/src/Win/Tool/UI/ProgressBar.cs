namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Position / PositionMin / PositionMax 로 다루는 진행 막대
    /// </summary>
    public class ProgressBar : System.Windows.Forms.ProgressBar
    {
        public int Position { get { return Value; } set { Value = value; } }
        public int PositionMin { get { return Minimum; } set { Minimum = value; } }
        public int PositionMax { get { return Maximum; } set { Maximum = value; } }
    }
}
