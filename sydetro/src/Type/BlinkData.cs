using sydetro;
using System;

using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// 깜박임 타이머 Data 
    /// </summary>
    public class BlinkData
    {
        /// <summary>
        /// 본 객체의 KEY
        /// </summary>
        public string Key = "";
        /// <summary>
        /// 깜박임 간격 밀리세컨드
        /// </summary>
        public int BlinkInteval = 1000;
        /// <summary>
        /// 적용될 Control -> UseVisualStyleBackColor 활성
        /// </summary>
        public System.Windows.Forms.Control tControl = null;
        /// <summary>
        /// 인터벌 타이머 Handler
        /// </summary>
        public System.Timers.Timer tTimer = null;
        /// <summary>
        /// 현재 카운트 Handler
        /// </summary>
        public int CurCount = 0;
        /// <summary>
        /// 타겟 카운트 Handler
        /// </summary>
        public int TargetCount = 0;
        /// <summary>
        /// UseVisualStyleBackColor기능 교체여부
        /// </summary>
        public bool UseVisualStyleBackColor = false;
        /// <summary>
        /// 전경색
        /// </summary>
        public System.Drawing.Color ForeColor = System.Drawing.Color.White;
        /// <summary>
        /// 배경색
        /// </summary>
        public System.Drawing.Color BackColor = System.Drawing.Color.White;
        /// <summary>
        /// 툴팁 Handler
        /// </summary>
        public System.Windows.Forms.ToolTip ToolTip = null;
        /// <summary>
        /// 본 기능이 활성화시 전단계의 툴팁 문자열
        /// </summary>
        public string pToolTipText = "";
        /// <summary>
        /// 본 기능이 활성화시 이후 단계의 툴팁 문자열
        /// </summary>
        public string tToolTipText = "";
        /// <summary>
        /// 기본생성자
        /// </summary>
        public BlinkData() { }
    }
}
