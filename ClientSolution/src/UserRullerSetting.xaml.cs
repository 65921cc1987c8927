/*
 * Edits a single ruler setting and redraws a live preview of it. Load hides the controls that do
 * not apply to the ruler kind, then binds each control to one field. Every accepted edit writes to
 * the shared RulerSetting, refreshes imgpreview and raises EventPropertyChanged. The two length
 * boxes reject values that would make the small tick length longer than the large one. The SET
 * methods take reference data that can change the choice lists and the [min, max] ranges. Load
 * hands those lists and arrays to the controls, so the SET methods have to run before Load for
 * their values to reach the controls.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace ClientSolution
{
    /// <summary>
    /// UserRullerSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserRullerSetting : UserControl
    {
        /// <summary>
        /// Load stores the caller's object as-is, and the handlers write to it directly.
        /// </summary>
        RulerSetting Data;
        ProjectData PData;
        public Action<RulerSetting> EventPropertyChanged = null;

        List<NameValue> MarkingList = COMMCODEINFO.GetCommCodeListNameValue(typeof(MarkingDirection));
        List<NameValue> StartPositionList = COMMCODEINFO.GetCommCodeListNameValue(typeof(RullerPosition));

        /// <summary>
        /// Each array is a [min, max] pair that Load assigns to a control's NumberArea. The SET
        /// methods can replace these arrays, which only affects controls assigned afterwards.
        /// </summary>
        double[] Range_LineThickness = new double[2] { 1, 10 };
        double[] Range_SpaceRate = new double[2] { 1, 100 };
        double[] Range_LengthRate = new double[2] { 1, 100 };
        double[] Range_LargeNum = new double[2] { 2, 100 };
        double[] Range_SmallNum = new double[2] { 1, 50 };

        public UserRullerSetting()
        {
            InitializeComponent();
        }

        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }

        /// <summary>
        /// Rectangle rulers are drawn over the whole preview, and they are flipped when the
        /// RECTRULER_BASE_FILTERING reference exists and its Default is true. The other kinds are
        /// drawn by Rect_DrawRulerEllipse.
        /// </summary>
        private void imgpreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            if (Data.RulerKinds == RulerType.Rectangle)
            {
                var RefRulerBase = ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.RECTRULER_BASE_FILTERING);
                bool bFlip = false;
                if (RefRulerBase != null)
                {
                    if (RefRulerBase.Default.ToBool()) bFlip = true;
                }
                DrawClass.Rect_DrawRulerRect(new Rect(imgpreview.RenderSize), e.gr, Data, bFlip);
            }
            else
            {
                Rect drawingRect = new Rect(imgpreview.RenderSize);
                if (Data.RulerKinds == RulerType.SemiCircle)
                {
                    // A semicircle uses half the width as its height. For example, a 200-wide
                    // preview draws into a 200 by 100 area.
                    var _width = imgpreview.RenderSize.Width;
                    var _height = _width / 2;
                    drawingRect = new Rect(new Size(_width, _height));
                }

                DrawClass.Rect_DrawRulerEllipse(drawingRect, e.gr, Data.RulerKinds, Data.LineDirection,Data.LineThickness
                    , Data.LineColor.ToSolidColorBrush(), Data.LargeNum, Data.SmallNum, Data.LengthRate, Data.SmallLengthRate, Data.isMiddleLine);
            }
        }
        /// <summary>
        /// Data and PData must be set before the preview paints, because imgpreview_LowPaint reads
        /// both.
        /// </summary>
        public void Load(RulerSetting m_Data, ProjectData m_PData)
        {
            Data = m_Data;
            PData = m_PData;
            #region * 컨트롤숨김 / 기본셋팅*
            // Rectangles have no line direction. Ellipse and semicircle hide spacing and start
            // position, and their start-position box is never wired, since the block below runs
            // only for rectangles.
            if (Data.RulerKinds == RulerType.Rectangle)
            {
                this.txtexLineDirection.Visibility = Visibility.Collapsed;
            }
            else if(Data.RulerKinds == RulerType.Ellipse)
            {
                this.txtexSpaceRate.Visibility = Visibility.Collapsed;
                this.txtexRullerPostion.Visibility = Visibility.Collapsed;
            }
            else if (Data.RulerKinds == RulerType.SemiCircle)
            {
                this.txtexSpaceRate.Visibility = Visibility.Collapsed;
                this.txtexRullerPostion.Visibility = Visibility.Collapsed;
            }

            #endregion

            #region * 사각형 눈금 위치 *
            if (Data.RulerKinds == RulerType.Rectangle)
            {
                txtexRullerPostion.ListData = StartPositionList;
                txtexRullerPostion.EventTextChanged = (e) =>
                {
                    // The box text holds the enum's integer code, and the same form is written
                    // back at the end of this block.
                    Data.StartPosition = (RullerPosition)(e.Text.ToInteger());
                    imgpreview.Refresh();
                    FireEventPropertyChanged();
                };
                txtexRullerPostion.Text = Data.StartPosition.ToInteger().ToString();
            }
            #endregion

            #region * 눈금색상 *
            UIControlFunc.SETColorSelectedMode(this.txtexLineColor, PData);
            this.txtexLineColor.EventTextChanged = (e) =>
            {
                Data.LineColor = e.Text.ToStringARGBToColor();
                imgpreview.Refresh();
                FireEventPropertyChanged();
            };
            this.txtexLineColor.Text = Data.LineColor.ToSystemColorTransMediaColor();
            #endregion

            #region * 눈금두께 *
            this.txtexLineThickness.NumberArea = Range_LineThickness;
            this.txtexLineThickness.EventTextChanged = (e) =>
            {
                // The text is parsed as an unsigned integer within the NumberArea range, which
                // starts at 1 to 10.
                Data.LineThickness = e.Text.ToUInteger();
                imgpreview.Refresh();
                FireEventPropertyChanged();
            };
            this.txtexLineThickness.Text = Data.LineThickness.ToString();
            #endregion

            #region * 눈금선 방향 *
            txtexLineDirection.ListData = MarkingList;
            txtexLineDirection.EventTextChanged = (e) =>
            {
                Data.LineDirection = (MarkingDirection)e.Text.ToInteger();
                imgpreview.Refresh();
                FireEventPropertyChanged();
            };
            txtexLineDirection.Text = Data.LineDirection.ToInteger().ToString();
            #endregion

            #region * 눈금선간 간격 *
            this.txtexSpaceRate.NumberArea = Range_SpaceRate;
            this.txtexSpaceRate.EventTextChanged = (e) =>
            {
                Data.SpaceRate = e.Text.ToUInteger();
                imgpreview.Refresh();
                FireEventPropertyChanged();
            };
            this.txtexSpaceRate.Text = Data.SpaceRate.ToString();
            #endregion

            #region * 눈금길이 *
            // The flag marks the next text-change call as the echo of this handler writing the old
            // value back, so that call is skipped instead of being checked again.
            bool bForceLengthRate = false;
            this.txtexLengthRate.NumberArea = Range_LengthRate;
            this.txtexLengthRate.EventTextChanged = (e) =>
            {
                if (bForceLengthRate)
                {
                    bForceLengthRate = false;
                }
                else
                {
                    uint iTemp = e.Text.ToUInteger();
                    // Keeps LengthRate at or above SmallLengthRate. For example, with
                    // SmallLengthRate 30, typing 20 is rejected and the box shows the stored
                    // LengthRate again.
                    if (Data.SmallLengthRate > iTemp)
                    {
                        bForceLengthRate = true;
                        this.txtexLengthRate.Text = Data.LengthRate.ToString();
                    }
                    else
                    {
                        Data.LengthRate = iTemp;
                        imgpreview.Refresh();
                        FireEventPropertyChanged();
                    }
                }
            };
            this.txtexLengthRate.Text = Data.LengthRate.ToString();
            #endregion

            #region * 대눈금 수 *
            
            this.txtexLargeNum.NumberArea = Range_LargeNum;
            this.txtexLargeNum.EventTextChanged = (e) =>
            {
                Data.LargeNum = e.Text.ToUInteger();
                // A parsed value below 1 is stored as 2, which matches the minimum of
                // Range_LargeNum.
                if (e.Text.ToInteger() < 1)
                    Data.LargeNum = 2;
                else
                    Data.LargeNum = e.Text.ToUInteger();

                imgpreview.Refresh();
                FireEventPropertyChanged();
            };
            this.txtexLargeNum.Text = Data.LargeNum.ToString();
            #endregion

            #region * 소눈금 수 *
            
            this.txtexSmallNum.NumberArea = Range_SmallNum;
            this.txtexSmallNum.EventTextChanged = (e) =>
            {
                Data.SmallNum = e.Text.ToUInteger();

                // The middle-line option is offered only for an odd small-tick count. For example,
                // 5 enables it, while 4 disables it and sets its text to "0".
                if (Data.SmallNum%2 != 0) this.txtexisMiddleLine.IsEnabled = true;
                else
                {
                    this.txtexisMiddleLine.IsEnabled = false;
                    this.txtexisMiddleLine.Text = "0";
                }

                imgpreview.Refresh();
                FireEventPropertyChanged();
            };
            this.txtexSmallNum.Text = Data.SmallNum.ToString();
            #endregion

            #region * 소눈금 길이 *
            bool bForceSmallLengthRate = false;
            this.txtexLengthRateSmall.NumberArea = Range_LengthRate;
            this.txtexLengthRateSmall.EventTextChanged = (e) =>
            {
                uint iTemp = e.Text.ToUInteger();

                if (bForceSmallLengthRate)
                {
                    bForceSmallLengthRate = false;
                }
                else if (iTemp > Data.LengthRate)
                {
                    bForceSmallLengthRate = true;
                    this.txtexLengthRateSmall.Text = Data.SmallLengthRate.ToString();
                }
                else
                {
                    Data.SmallLengthRate = iTemp;
                    imgpreview.Refresh();
                    FireEventPropertyChanged();
                }
            };

            this.txtexLengthRateSmall.Text = Data.SmallLengthRate.ToString();
            #endregion

            #region * 가운데 선 사용여부 *
            // The text is read with ToBool, and the initial text is the bool's own string form.
            this.txtexisMiddleLine.EventTextChanged = (e) =>
            {
                Data.isMiddleLine = e.Text.ToBool();
                imgpreview.Refresh();
                FireEventPropertyChanged();
            };

            this.txtexisMiddleLine.Text = Data.isMiddleLine.ToString();
            #endregion
        }        

        /// <summary>
        /// Null data is ignored, and any exception is swallowed. The list change only matters
        /// before Load, because Load hands StartPositionList to the control.
        /// </summary>
        public void SET_RULER_BASE_STARTPOSITION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref StartPositionList);
                ReferenceFileFunc.LayoutControl(this.txtexRullerPostion, data);
            }
            catch { }
        }
        public void SET_RULER_BASE_DIRECT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref MarkingList);
                ReferenceFileFunc.LayoutControl(this.txtexLineDirection, data);
            }
            catch { }
        }
        public void SET_RULER_BASE_COLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexLineColor, data);
            }
            catch { }
        }
        public void SET_RULER_BASE_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The returned array replaces the field, but a control that was already loaded
                // keeps the array it got from Load.
                Range_LineThickness = ReferenceFileFunc.RefTarns_Range(data, Range_LineThickness);
                ReferenceFileFunc.LayoutControl(this.txtexLineThickness, data);
            }
            catch { }
        }
        public void SET_RULER_BASE_RANGE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Range_SpaceRate = ReferenceFileFunc.RefTarns_Range(data, Range_SpaceRate);
                ReferenceFileFunc.LayoutControl(this.txtexSpaceRate, data);
            }
            catch { }
        }
        public void SET_RULER_BASE_LENGTH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Range_LengthRate = ReferenceFileFunc.RefTarns_Range(data, Range_LengthRate);
                ReferenceFileFunc.LayoutControl(this.txtexLengthRate, data);
            }
            catch { }
        }
        public void SET_RULER_BASE_LARGECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Range_LargeNum = ReferenceFileFunc.RefTarns_Range(data, Range_LargeNum);
                ReferenceFileFunc.LayoutControl(this.txtexLargeNum, data);
            }
            catch { }
        }
        public void SET_RULER_BASE_SMALLCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The returned range is stored in Range_SmallNum, which Load assigns to
                // txtexSmallNum.
                Range_SmallNum = ReferenceFileFunc.RefTarns_Range(data, Range_LargeNum);
                ReferenceFileFunc.LayoutControl(this.txtexSmallNum, data);
            }
            catch { }
        }
        public void SET_RULER_BASE_USEMIDDLE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexisMiddleLine, data);
            }
            catch { }
        }
    }
}
