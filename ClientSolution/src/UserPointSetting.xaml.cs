/*
 * Edits the start and end points of a line held in a two-element list of point settings, where
 * index 0 is the start and index 1 is the end. Each point has a shape, picked from a combo box of
 * rendered images, and a color, picked from a color text box. Every handler writes the new value
 * straight into the shared list and then raises EventPropertyChanged with the whole list. The SET
 * methods apply reference layout data to single controls, and the shape ones can change the style
 * lists that Load later reads to fill the combo boxes.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// UserPointSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserPointSetting : UserControl
    {
        /// <summary>
        /// Load stores the caller's list as-is, so every handler's write is visible to the caller
        /// even without the event.
        /// </summary>
        List<PointSetting> Data;
        ProjectData Pdata;
        void FireEventPropertyChanged()
        {
            // Passes the whole list, not just the entry that changed, so the listener cannot tell
            // which point was edited.
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }
        public Action<List<PointSetting>> EventPropertyChanged = null;

        /// <summary>
        /// Start and end use separate lists so that reference filtering of one shape box does not
        /// affect the other. Both begin with every PointStyleFlag code.
        /// </summary>
        List<NameValue> StartPointStyle = COMMCODEINFO.GetCommCodeListNameValue(typeof(PointStyleFlag));
        List<NameValue> EndPointStyle = COMMCODEINFO.GetCommCodeListNameValue(typeof(PointStyleFlag));

        public UserPointSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only and only sets the title of grmain.
        /// </summary>
        public string HeaderName
        {
            set
            {
                grmain.Title = value;
            }
        }

        /// <summary>
        /// m_Data must hold at least two entries, because Data[0] and Data[1] are read here and in
        /// the handlers.
        /// </summary>
        public void Load(List<PointSetting> m_Data, ProjectData m_Pdata)
        {
            Data = m_Data;
            Pdata = m_Pdata;
            #region * 시작점 *
            {
                // Custom mode and NormalCreateComboBox come before CreatePointStyle adds the image
                // items to Control_ComboBox.
                txtexStart_Shape.IsComboxCustomMode = true;
                txtexStart_Shape.NormalCreateComboBox();
                CreatePointStyle(StartPointStyle, this.txtexStart_Shape);
                txtexStart_Shape.EventTextChanged = (e) =>
                {
                    // A cleared selection is ignored, so the stored style keeps its last value.
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        // The Tag was set to the PointStyleFlag in CreatePointStyle, so it unboxes
                        // back to the style.
                        Data[0].PointStyle = (PointStyleFlag)(e.Control_ComboBox.SelectedItem as System.Windows.Controls.Image).Tag;
                        FireEventPropertyChanged();
                    }
                };

                // Selects the item whose tag equals the stored style. If the style was filtered
                // out of StartPointStyle, nothing matches and the selection is left unchanged.
                for (int i = 0; i < txtexStart_Shape.Control_ComboBox.Items.Count; i++)
                {
                    var StyleCode = (PointStyleFlag)(txtexStart_Shape.Control_ComboBox.Items[i] as System.Windows.Controls.Image).Tag;
                    if (StyleCode == Data[0].PointStyle)
                    {
                        txtexStart_Shape.Control_ComboBox.SelectedIndex =i;
                        break;
                    }
                }

                // Puts the box into color-selection mode for this project before the handler and
                // the initial text are set.
                UIControlFunc.SETColorSelectedMode(this.txtexStart_Color, Pdata);
                this.txtexStart_Color.EventTextChanged = (e) =>
                {
                    Data[0].PointColor = e.Text.ToStringARGBToColor();
                    FireEventPropertyChanged();
                };

                // The box shows the color as text, and the handler turns that text back into a
                // color with ToStringARGBToColor.
                this.txtexStart_Color.Text = Data[0].PointColor.ToSystemColorTransMediaColor();
            }
            #endregion

            #region * 끝점 *
            {
                // Same steps as the start point, but bound to Data[1], EndPointStyle and the end
                // controls.
                txtexEnd_Shape.IsComboxCustomMode = true;
                txtexEnd_Shape.NormalCreateComboBox();
                CreatePointStyle(EndPointStyle, this.txtexEnd_Shape);
                txtexEnd_Shape.EventTextChanged = (e) =>
                {
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        Data[1].PointStyle = (PointStyleFlag)(e.Control_ComboBox.SelectedItem as System.Windows.Controls.Image).Tag;
                        FireEventPropertyChanged();
                    }
                };

                for (int i = 0; i < txtexEnd_Shape.Control_ComboBox.Items.Count; i++)
                {
                    var StyleCode = (PointStyleFlag)(txtexEnd_Shape.Control_ComboBox.Items[i] as System.Windows.Controls.Image).Tag;
                    if (StyleCode == Data[1].PointStyle)
                    {
                        txtexEnd_Shape.Control_ComboBox.SelectedIndex = i;
                        break;
                    }
                }

                UIControlFunc.SETColorSelectedMode(this.txtexEnd_Color, Pdata);
                this.txtexEnd_Color.EventTextChanged = (e) =>
                {
                    Data[1].PointColor = e.Text.ToStringARGBToColor();
                    FireEventPropertyChanged();
                };

                this.txtexEnd_Color.Text = Data[1].PointColor.ToSystemColorTransMediaColor();
            }
            #endregion
        }

        /// <summary>
        /// Here Data is the target box, not the field. For each code, one Image tagged with its
        /// PointStyleFlag is added to the combo box. None is shown as the text "None", and every
        /// other style is drawn by DrawClass into a 10 by 10 area.
        /// </summary>
        void CreatePointStyle(List<NameValue> Values, TextBoxEx Data)
        {
            foreach (var item in Values)
            {
                var StyleCode = (PointStyleFlag)item.Value.ToInteger();

                DrawingGroup group = new DrawingGroup();
                using (var dc = group.Open())
                {
                    if (StyleCode == PointStyleFlag.None)
                    {
                        var formatText = new FormattedText("None", System.Globalization.CultureInfo.GetCultureInfo("en-us"),
                            System.Windows.FlowDirection.LeftToRight, new Typeface("NanumGothic"), 8, System.Windows.Media.Brushes.Black);
                        dc.DrawText(formatText, new Point(0, 0));
                    }
                    else
                    {
                        DrawClass.DrawPointStyle(dc, new Rect(new Size(10, 10)), StyleCode, 10, new Point(0, 0), System.Windows.Media.Brushes.Black);
                    }
                }
                var imagesource = new DrawingImage(group);
                var image = new System.Windows.Controls.Image();
                image.Stretch = System.Windows.Media.Stretch.Uniform;
                image.Source = imagesource;
                // Two units are added above the drawing's own height so the item is not cut off.
                image.Height = imagesource.Height + 2;
                image.Tag = StyleCode;
                Data.Control_ComboBox.Items.Add(image);
            }
        }

        /// <summary>
        /// Null data is ignored, and any exception from the layout call is swallowed, so a bad
        /// reference entry leaves the control as it was.
        /// </summary>
        public void SETPOINT_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(ptMain, data);
            }
            catch { }
        }
        public void SETPOINT_STARTCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexStart_Color, data);
            }
            catch { }
        }
        public void SETPOINT_STARTSHAPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // RefTrans_Enum takes the list by ref and may replace or trim it. Load reads
                // StartPointStyle when it fills the combo box, so this call only changes the
                // offered shapes if it runs before Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref StartPointStyle);
                ReferenceFileFunc.LayoutControl(this.txtexStart_Shape, data);
            }
            catch { }
        }

        public void SETPOINT_ENDCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexEnd_Color, data);
            }
            catch { }
        }
        public void SETPOINT_ENDSHAPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref EndPointStyle);
                ReferenceFileFunc.LayoutControl(this.txtexEnd_Shape, data);
            }
            catch { }
        }
    }
}
