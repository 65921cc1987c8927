/*
 * A dialog that shows one key's stored settings as a painted two-column table and takes a single
 * value for it. The constructor picks the value box's input mode from flags on the setting and
 * preloads any existing record's text. The CellPaint handler draws the labels and read-only values
 * around the embedded value box. OK or Enter copies the typed text into InputdValueText and closes
 * with DialogResult.OK. LoadComplete, set in Load, keeps text assigned during construction from
 * setting anyChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

// FrmBDDataInput : 대량데이터 서비스 : 데이터 강제 입력

namespace sydetro.Base.BigData
{
    public partial class FrmBDDataInput : Form
    {
        /// <summary>
        /// info comes from setting.info, and both are read by the cell painter for rows 0 to 7.
        /// </summary>
        KeyInfo info = null;
        KeySetting setting = null;
        /// <summary>
        /// The existing record, or null when there is none; null greys the labels of rows 9 and 10
        /// and leaves their values blank.
        /// </summary>
        BD_DATA data = null;

        /// <summary>
        /// Stays false until Load, so TextChange events raised while the constructor fills bdvalue
        /// are ignored; Load returns early without setting it when setting is null.
        /// </summary>
        bool LoadComplete = false;

        /// <summary>
        /// 12-point bold for column 0 labels and 10-point regular for column 1 values.
        /// </summary>
        System.Drawing.Font fntHeader = new System.Drawing.Font("나눔고딕", 12.0f, FontStyle.Bold);
        System.Drawing.Font fntData = new System.Drawing.Font("나눔고딕", 10.0f, FontStyle.Regular);

        /// <summary>
        /// The caller reads this after an OK result; it stays empty if the dialog is closed any
        /// other way.
        /// </summary>
        public string InputdValueText = "";

        #region [화면 초기화]
        bool anyChanged = false;

        /// <summary>
        /// The mode chain is checked in order, so the first true flag of isCanBool, isCanDateTime
        /// or isCanNumber wins; for example, a setting with both isCanBool and isCanNumber set gets
        /// the checkbox.
        /// </summary>
        public FrmBDDataInput(KeySetting _setting, BD_DATA _data)
        {
            InitializeComponent();

            setting = _setting;
            if (setting != null)
            {
                info = setting.info;
                bdvalue.Unit = setting.OutputUnit;
            }
            data = _data;

            if (setting.isCanBool)
            {
                bdvalue.TextInputMode = InputMode.CheckBox;
                // The bool and number modes narrow the box to 100 and 200 pixels; the date-time
                // and normal modes keep the 331-pixel designer width.
                bdvalue.Width = 100;
            }
            else if (setting.isCanDateTime)
            {
                bdvalue.TextInputMode = InputMode.DateTime_FULLS;
            }
            else if (setting.isCanNumber)
            {
                bdvalue.TextInputMode = InputMode.NumberInputMode;
                bdvalue.Width = 200;
            }
            else
            {
                bdvalue.TextInputMode = InputMode.Normal;
            }

            if (data != null)
            {
                
                // Every branch assigns data.ValueText unchanged, so the mode chosen above is what
                // decides how the control treats the text.
                if (setting.isCanBool)
                {
                    bdvalue.Text = data.ValueText;
                }
                else if (setting.isCanDateTime)
                {
                    bdvalue.Text = data.ValueText;
                }
                else if (setting.isCanNumber)
                {
                    bdvalue.Text = data.ValueText;
                }
                else
                {
                    bdvalue.Text = data.ValueText;
                }
            }
        }
        #endregion

        #region [폼 로드 - LoadItem]
        private void FrmBDDataInput_Load(object sender, EventArgs e)
        {
            if (setting == null) return;

            #region lv1config
            LoadComplete = true;
            #endregion
        }

        private void FrmBDDataInput_Shown(object sender, EventArgs e)
        {
            // Focus is given in Shown rather than Load, once the form is visible, so the user can
            // type the value straight away.
            bdvalue.DoFocus();
        }

        private void tableLayoutPanelEx1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Both columns start from the cell bounds reduced by Compact(2); value cells are
            // reduced again by 3 after their border is drawn, so text sits inside the border.
            RectangleF rectf = e.CellBounds.Compact(2);
            var para_c = e.Column;
            var para_r = e.Row;

            if (para_c == 0)
            {
                //글로벌 명칭 영역
                e.Graphics.DrawImage(Properties.Resources.itembg_long10, rectf);
                e.Graphics.DrawRectangle(Pens.Silver, rectf);
            }
            else
            {
                //설정 내용 영역
                e.Graphics.DrawRectangle(Pens.Gainsboro, rectf);
                rectf = rectf.Compact(3);
            }

            // brh is used only for the row 9 and 10 labels, which turn silver when there is no
            // record to show.
            Brush brh = Brushes.Black;
            if (data == null) brh = Brushes.Silver;

            switch (para_r)
            {
                case 0:
                    if(para_c==0)
                    {
                        e.Graphics.DrawString("키(UKey)", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(info.UKey, fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                case 1:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("표시명(단축)", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(setting.SimpleName, fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                case 2:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("표시명(전체)", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(setting.FullName, fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                case 3:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("설명", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(setting.DescriptionAdmin + " " + setting.DescriptionDev, fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                case 4:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("사용처", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(info.KeyUsage, fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                case 5:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("데이터형식", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(BD_DEFINE.ToText(setting.DataType, false), fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                case 6:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("알람 설정", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(BD_DEFINE.ToText(setting.Alarm, "", true), fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                case 7:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("최대최소 설정", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(BD_DEFINE.ToText(setting.MinMax, "", true), fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                // The value cell of row 8 is left unpainted because the designer places bdvalue at
                // column 1, row 8.
                case 8:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("데이터값", fntHeader, Brushes.Black, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                    }
                    break;
                // Rows 9 and 10 describe the existing record, so their values are drawn only when
                // data is not null; rows 11 to 13 of the 14-row table get no text.
                case 9:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("알람 여부", fntHeader, brh, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        if(data != null) e.Graphics.DrawString(BD_DEFINE.ToTextAlarm(data.Alarm), fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                    }
                    break;
                case 10:
                    if (para_c == 0)
                    {
                        e.Graphics.DrawString("수신시간", fntHeader, brh, rectf, iasm.AllCenterFormat);
                    }
                    else
                    {
                        if (data != null)
                        {
                            e.Graphics.DrawString(data.TimeData.SystemTime.ToStringDBMIL(true, DataBaseType.MsSql), fntData, Brushes.Black, rectf, iasm.AllLeftFormat);
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Closing without setting DialogResult makes a ShowDialog caller receive Cancel, with
        /// InputdValueText left empty.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region [화면 상호작용]
        /// <summary>
        /// Only edits made after Load set anyChanged.
        /// </summary>
        private void bdvalue_TextChange(object sender, EventArgs e)
        {
            if (!LoadComplete) return;
            anyChanged = true;
        }
        /// <summary>
        /// The text must be copied before Close so that the caller can read it once ShowDialog
        /// returns OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.InputdValueText = bdvalue.Text;

            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Pressing Enter in the value box acts like OK; null is passed for the event arguments
        /// because btnOK_Click does not use them.
        /// </summary>
        private void bdvalue_EnterKeyUp(object sender, KeyEventArgs e)
        {
            btnOK_Click(btnOK, null);
        }
        #endregion
    }
}
