/*
 * Edits one PatternSetting. Load stores the setting and the project data, fills the pattern combo
 * box with a swatch rectangle for each hatch type and binds the foreground and background color
 * editors. Each editor writes into the setting and raises EventPropertyChanged with it, and color
 * changes also repaint every swatch through PatternColorChange. SET_Pattern and the two color
 * methods apply limits from a ReferenceStruct, and SET_Pattern's hatch list only affects swatches
 * built by a later Load.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Image = System.Windows.Controls.Image;
using LibrarySolution;
using System.Drawing.Imaging;
using sydetro.Wpf.Tool.UI;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// 패턴 설정에 관련된 컨트롤 입니다
    /// 
    /// </summary>
    public partial class UserPatternSetting : UserControl
    {
        /// <summary>
        /// The setting last passed to Load. The handlers assign to its members, and
        /// EventPropertyChanged passes it on.
        /// </summary>
        private LibrarySolution.PatternSetting Data;
        private LibrarySolution.ProjectData Pdata;

        public Action<LibrarySolution.PatternSetting> EventPropertyChanged = null;
        void FireEventPropertyChanged()
        {
            EventPropertyChanged?.Invoke(Data);
        }

        /// <summary>
        /// Code list for HatchType. Each Value is cast to HatchType for a swatch, and SET_Pattern
        /// can replace the list by ref.
        /// </summary>
        List<NameValue> DrawHatchTypes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(
LibrarySolution.HatchType));

        public UserPatternSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each item is cast to Rectangle, and its Tag gives the HatchType needed to rebuild the
        /// hatch brush with the new colors.
        /// </summary>
        private void PatternColorChange(System.Windows.Media.Color Fore, System.Windows.Media.Color back)
        {
            for (int i = 0; i < this.txtexMaskPattern.Control_ComboBox.Items.Count; i++)
            {
                Rectangle item = (Rectangle)this.txtexMaskPattern.Control_ComboBox.Items[i];
                item.Fill = LibrarySolution.DrawClass.GetHatchBrush((LibrarySolution.HatchType)item.Tag.ToInteger(), Fore, back);
            }
        }
        public void Load(LibrarySolution.PatternSetting m_Data, LibrarySolution.ProjectData m_Pdata)
        {
            this.Data = m_Data;
            this.Pdata = m_Pdata;

            {
                this.txtexMaskPattern.IsComboxCustomMode = true;
                for (int i = 0; i < this.DrawHatchTypes.Count; i++)
                {
                    // Each swatch is 60 by 20 with a black border and is first filled black on
                    // white, not with the stored colors. The hatch type is kept in Tag.
                    var value = (LibrarySolution.HatchType)DrawHatchTypes[i].Value.ToInteger();
                    Rectangle rectangle = new Rectangle();
                    rectangle.Stroke = Brushes.Black;
                    rectangle.StrokeThickness = 1;
                    rectangle.Fill = LibrarySolution.DrawClass.GetHatchBrush(value, System.Drawing.Color.Black.ToMediaColor(),
                        System.Drawing.Color.White.ToMediaColor());
                    rectangle.Width = 60;
                    rectangle.Height = 20;
                    rectangle.Tag = value;
                    this.txtexMaskPattern.Control_ComboBox.Items.Add(rectangle);
                }
                // The hatch type is read back from the selected rectangle's Tag, and a null
                // selection is ignored.
                this.txtexMaskPattern.EventTextChanged = (e) =>
                {
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        this.Data.HatchType = (LibrarySolution.HatchType)(e.Control_ComboBox.SelectedItem as Rectangle).Tag;
                        FireEventPropertyChanged();
                    }

                };

                // Selects the swatch whose type equals the stored HatchType. If none matches,
                // there is no fallback.
                for (int i = 0; i < this.txtexMaskPattern.Control_ComboBox.Items.Count; i++)
                {
                    var type = (LibrarySolution.HatchType)(this.txtexMaskPattern.Control_ComboBox.Items[i] as Rectangle).Tag;
                    if (type == this.Data.HatchType)
                    {
                        this.txtexMaskPattern.Control_ComboBox.SelectedIndex = i;
                        break;
                    }
                }

            }
            {
                LibrarySolution.UIControlFunc.SETColorSelectedMode(this.txtforecolor, Pdata);
                this.txtforecolor.EventTextChanged = (e) =>
                {
                    // Both color handlers pass the current foreground and background, so the
                    // swatches show the pair stored in the setting.
                    this.Data.ForeColor = this.txtforecolor.Text.ToStringARGBToColor();
                    this.PatternColorChange(this.Data.ForeColor.ToMediaColor(), this.Data.BackColor.ToMediaColor());
                    FireEventPropertyChanged();
                };
                // Pushing the stored color into the editor also repaints the swatches if the
                // editor raises EventTextChanged.
                this.txtforecolor.Text = this.Data.ForeColor.ToSystemColorTransMediaColor();
            }
            {
                LibrarySolution.UIControlFunc.SETColorSelectedMode(this.txtbackcolor,Pdata);
                this.txtbackcolor.EventTextChanged = (e) =>
                {
                    this.Data.BackColor = this.txtbackcolor.Text.ToStringARGBToColor();
                    this.PatternColorChange(this.Data.ForeColor.ToMediaColor(), this.Data.BackColor.ToMediaColor());
                    FireEventPropertyChanged();
                };
                this.txtbackcolor.Text = this.Data.BackColor.ToSystemColorTransMediaColor();
            }
        }



        /// <summary>
        /// Returns on null data and swallows exceptions from the reference helpers. The hatch list
        /// may be replaced by ref, and new swatches are built from it on the next Load.
        /// </summary>
        public void SET_Pattern(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DrawHatchTypes);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexMaskPattern, data);
            }
            catch
            {
                return;
            }

        }

        /// <summary>
        /// Applies the reference layout to the foreground color editor. It returns on null data and
        /// swallows any exception.
        /// </summary>
        public void SET_PatternForeColor(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtforecolor, data);
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Does the same for the background color editor.
        /// </summary>
        public void SET_PatternBackColor(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtbackcolor, data);
            }
            catch
            {
                return;
            }
        }



    }
}
