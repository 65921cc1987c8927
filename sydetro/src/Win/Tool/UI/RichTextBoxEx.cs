using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// 한줄씩 색상/글꼴을 지정하여 추가하는 RichTextBox 입니다. (로그, 공지 표시용)
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        /// <summary>
        /// 색상을 지정하지 않고 추가한 줄의 글자 색상
        /// </summary>
        [Category("VELRANIA-RichTextBoxEx")]
        public Color TextColor { get; set; } = Color.Black;

        /// <summary>
        /// 추가한 줄의 바탕 색상
        /// </summary>
        [Category("VELRANIA-RichTextBoxEx")]
        public Color HiglightColor { get; set; } = Color.White;

        /// <summary>
        /// 추가한 줄의 왼쪽 들여쓰기 (pixel)
        /// </summary>
        [Category("VELRANIA-RichTextBoxEx")]
        public int LeftMargin { get; set; } = 0;

        /// <summary>
        /// 줄 높이 (디자이너 설정값만 보관; 줄 간격은 글꼴의 기본 높이를 사용)
        /// </summary>
        [Category("VELRANIA-RichTextBoxEx")]
        public int LineHeight { get; set; } = 0;

        /// <summary>
        /// 색상을 지정하여 글자를 끝에 추가합니다. (줄바꿈 없음)
        /// </summary>
        public void AppendText(string text, Color color)
        {
            this.SelectionStart = this.TextLength;
            this.SelectionLength = 0;
            this.SelectionColor = color;
            this.AppendText(text);
            this.SelectionColor = this.ForeColor;
        }

        public void AppendLine(string text)
        {
            AppendLine(text, this.Font, TextColor);
        }

        public void AppendLine(string text, Color color)
        {
            AppendLine(text, this.Font, color);
        }

        /// <summary>
        /// 글꼴과 색상을 지정하여 한줄을 끝에 추가합니다.
        /// </summary>
        public void AppendLine(string text, Font font, Color color)
        {
            this.SelectionStart = this.TextLength;
            this.SelectionLength = 0;
            this.SelectionFont = font;
            this.SelectionColor = color;
            this.SelectionBackColor = HiglightColor;
            this.SelectionIndent = LeftMargin;
            this.AppendText(text + Environment.NewLine);
        }

        /// <summary>
        /// 마지막 줄이 보이도록 스크롤 합니다.
        /// </summary>
        public void ScollPageEnd()
        {
            this.SelectionStart = this.TextLength;
            this.SelectionLength = 0;
            this.ScrollToCaret();
        }
    }
}
