using System.Windows.Forms;

namespace sydetro
{
    /// <summary>
    /// These are thin wrappers that forward to talroRo.Forms, so any Control can call them as
    /// extension methods. The colour and size rules live in Forms.
    /// </summary>
    public static class ExtensionControlPaints
    {
        /// <summary>
        /// 지정된컨트롤에 기본테두리 추가
        /// </summary>
        /// <param name="Target">대상컨트롤</param>
        /// <param name="spColor"> 색상지정 (지정하지않으면 COLOR.BLACK, COLOR.LIGHTSKYBLUE인 경우 흐림현상있음)</param>
        /// <param name="BorderSize">굵기px단위 (지정하지않으면 1)</param>
        public static void Attach_B_Paint(this Control Target, System.Drawing.Color spColor = default, int BorderSize = 1)
        {
            talroRo.Forms.Attach_B_Paint(Target, spColor, BorderSize);
        }

        /// <summary>
        /// 지정된 컨트롤에 Border추가
        /// </summary>
        /// <param name="Target">대상컨트롤</param>
        /// <param name="spColor">색상지정 (지정하지않으면 COLOR.BLACK)</param>
        /// <param name="BorderSize">굵기px (지정하지않으면 1 , 0이하는 동등하처리)</param>
        /// <param name="borderStyle"> Border선 스타일설정 (지정하지않으면 Solid)</param>
        public static void Attach_Border_Paint(this Control Target, System.Drawing.Color spColor = default, int BorderSize = 1, ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid)
        {
            // BorderSize and borderStyle are passed on unchanged; values of 0 or less are handled
            // inside Forms.
            talroRo.Forms.Attach_Border_Paint(Target, spColor, BorderSize, borderStyle);
        }

        /// <summary>
        /// 지정된 컨트롤에 Border추가
        /// </summary>
        /// <param name="Target">대상컨트롤</param>
        /// <param name="spColor">색상지정 (지정하지않으면 COLOR.BLACK)</param>
        public static void Attach_Border_Paint(this Control Target, System.Drawing.Color spColor = default)
        {
            // A call with a colour alone resolves to this overload, because it needs no default
            // filled in. Size and style are then left to Forms.
            talroRo.Forms.Attach_Border_Paint(Target, spColor);
        }

        
    }
}
