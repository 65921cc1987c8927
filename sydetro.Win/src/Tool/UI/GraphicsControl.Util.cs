/*
 * Starts and cancels two wide-check utility modes on the graphics control. Each start method
 * stores the source bitmap and up to three optional panel/chart pairs (histogram, gray,
 * difference) in shared members, makes visible the ones that were passed, sets BlockingUndoRedo,
 * and then enters its mode through ModeStart. The cancel methods make the same ModeEnd call with
 * the Cancel flag and the None mode.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using sydetro.Type;
using Math = System.Math;
using System.Drawing.Drawing2D;
using AForge.Imaging.Filters;

namespace sydetro.Win.Tool.UI {
    public partial class GraphicsControl : PanelD {

        public void Util_WideChecker(
            Bitmap _Source,
            PanelEx m_PanHist=null,
            System.Windows.Forms.DataVisualization.Charting.Chart m_ChartHist = null,
            PanelEx m_PanGray = null,
            System.Windows.Forms.DataVisualization.Charting.Chart m_ChartGray = null,
            PanelEx m_PanDiff = null,
            System.Windows.Forms.DataVisualization.Charting.Chart m_ChartDiff = null) {


            // All six optional members are overwritten even when the argument is null, so a
            // control kept from an earlier call is dropped.
            ImageSource = _Source;
            PanHist = m_PanHist;
            ChartDiff = m_ChartDiff;
            PanDiff = m_PanDiff;
            ChartGray = m_ChartGray;
            PanGray = m_PanGray;
            ChartHist = m_ChartHist;


            // Only the non-null controls are shown.
            if (PanHist != null) PanHist.Visible = true;
            if (ChartHist != null) ChartHist.Visible = true;
            if (PanDiff != null) PanDiff.Visible = true;
            if (ChartDiff != null) ChartDiff.Visible = true;
            if (PanGray != null) PanGray.Visible = true;
            if (ChartGray != null) ChartGray.Visible = true;
            // This flag is set before ModeStart, so it is already in place when the mode begins.
            BlockingUndoRedo = true;
            ModeStart(sydetro.Type.GraphicsUtilMode.WideChecker);
        }

        /// <summary>
        /// Ends the mode with the Cancel flag and sets the mode to None.
        /// </summary>
        public void Util_WideChecker_Cancel() {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }

        /// <summary>
        /// Same setup as Util_WideChecker; only the mode passed to ModeStart differs.
        /// </summary>
        public void Util_WideCheckerDiff(
            Bitmap _Source,
            PanelEx m_PanHist = null,
            System.Windows.Forms.DataVisualization.Charting.Chart m_ChartHist = null,
            PanelEx m_PanGray = null,
            System.Windows.Forms.DataVisualization.Charting.Chart m_ChartGray = null,
            PanelEx m_PanDiff = null,
            System.Windows.Forms.DataVisualization.Charting.Chart m_ChartDiff = null) {
            ImageSource = _Source;
            PanHist = m_PanHist;
            ChartDiff = m_ChartDiff;
            PanDiff = m_PanDiff;
            ChartGray = m_ChartGray;
            PanGray = m_PanGray;
            ChartHist = m_ChartHist;


            if (PanHist != null) PanHist.Visible = true;
            if (ChartHist != null) ChartHist.Visible = true;
            if (PanDiff != null) PanDiff.Visible = true;
            if (ChartDiff != null) ChartDiff.Visible = true;
            if (PanGray != null) PanGray.Visible = true;
            if (ChartGray != null) ChartGray.Visible = true;
            BlockingUndoRedo = true;
            ModeStart(sydetro.Type.GraphicsUtilMode.WideCheckerDiff);
        }


        /// <summary>
        /// Identical to Util_WideChecker_Cancel.
        /// </summary>
        public void Util_WideCheckerDiff_Cancel() {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
    }
}
