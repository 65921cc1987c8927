/*
 * Layout fields Left, Top, Width and Height, plus colors and alignment, are strings; only FontSize
 * is numeric, and targetControl holds a live control reference.
 */
namespace sydetro.Type
{
    // Login화면에 나온느 Image에 Event를 발생시키기 위한 설정 Stuct
    public struct LoginItem
    {
        public string imageName;
        public bool Show;
        public string Left;
        public string Top;
        public string Width;
        public string Height;
        public string FontColor;
        public string FontFace;
        public int FontSize;
        public string TextAlign;
        public string BackColor;
        public System.Windows.Forms.Control targetControl;
    }
}
