/*
 * Redraws both preview images whenever the fill, line or char setting lists signal a refresh, and
 * handles the window buttons. OK closes the dialog with a true result. Cancel first calls
 * SaveTempRestore on DrawData, then closes with false.
 */
using sydetro;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Progressbar;
using sydetro.Wpf.Tool.UI;
using sydetro.Type;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Drawing.Imaging;
using System.Windows.Threading;
using ClientSolution;
using LibrarySolution;
using Image = System.Windows.Controls.Image;
using System.Linq.Expressions;
using System.Windows.Markup;

namespace ClientSolution
{
    public partial class FrmGraphicSpecialSetting : CustomWindows
    {
        /// <summary>
        /// The list argument is not read; any change to a setting list just redraws both previews,
        /// so the on and off images stay in step.
        /// </summary>
        void DrawData_FillSettingList_RefefreshObject(List<FillSetting> e)
        {
            this.IMGPreviewON.Refresh();
            this.IMGPreviewOFF.Refresh();
        }

        void DrawData_LineSettingList_RefefreshObject(List<LineSetting> exx)
        {
            this.IMGPreviewON.Refresh();
            this.IMGPreviewOFF.Refresh();
        }

        void DrawData_CharSettingList_RefefreshObject(List<CharSetting> exx)
        {
            this.IMGPreviewON.Refresh();
            this.IMGPreviewOFF.Refresh();
        }

        private void WindowButton_Click(int btnindex)
        {
            if (btnindex == 0)//okay
            {
                this.DialogResult = true;
                this.Close();
            }
            else if (btnindex == 1)//cancel
            {
                // Only the cancel path calls SaveTempRestore before closing, so DrawData can fall
                // back to its kept state; OK closes without it and keeps the current settings.
                this.DrawData.SaveTempRestore();
                this.DialogResult = false;
                this.Close();
            }
            else if (btnindex == 2)//apply
            {

            }
        }
    }
}
