using System;
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.UI
{
    public partial class TextBoxEx : UserControl
    {
        //숫자 타입 변수에 대한 enum 정리
        public enum NumberTypes
        {
            /// <summary>
            /// Numeric value kinds a TextBoxEx can be set to hold.
            /// </summary>
            Short, Int, Long, Double, Float
        }
    }
}
