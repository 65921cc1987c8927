using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// The result of a focus search.
    /// </summary>
    public class FocusResult
    {
        /// <summary>
        /// 현재 가지고있는 포커스
        /// </summary>
        public bool Finded = false;
        /// <summary>
        /// 추천찾은 컨트롤
        /// </summary>
        public Control FucusedControl = null;
        /// <summary>
        /// 다른 윈도우에서 이동시 포커스를 재지정필요한경우
        /// </summary>
        public bool NeedOutScreenFocus = false;
    }
}
