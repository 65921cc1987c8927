/*
 * Sets up a dialog for auto-creating ruler numbers. Load takes the project data and builds a ruler
 * text character setting from it. For vector or bitmap fonts it forces a fixed data type and
 * disables the matching static-text and char-type controls. It then binds the character control to
 * the target machine's reference keys, hands it the setting, and fills default size and range
 * values. OK and Cancel only set DialogResult and close, leaving the public RullerTextSetting as
 * the dialog's result state.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using sydetro;
using sydetro.Wpf.Tool.UI;

using LibrarySolution;
using DevExpress.Xpf.Core;

namespace ClientSolution
{
    /// <summary>
    /// FrmRullerNumberAutoCreate.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmRullerNumberAutoCreate : DXWindow
    {
        private ProjectData PData;
        /// <summary>
        /// The cast runs when the window is constructed, so construction throws if ClientMain holds
        /// an object that is not a MainWindow.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// This initial instance only lasts until Load replaces it with one derived from the
        /// project data.
        /// </summary>
        public CharSetting RullerTextSetting = new CharSetting();

        public FrmRullerNumberAutoCreate()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData) {
            PData = m_PData;
            RullerTextSetting = PropertySetFunc.CoreCharSettingFontType(PData, false, ModelFontKinds.Value);

            // Text use is forced on whatever the derived setting carried, since a ruler number
            // always needs its characters.
            RullerTextSetting.UseChar = true;

            userChar.isCharGroupVisble = false;

            // Only vector and bitmap font types are handled here; any other font type keeps its
            // data type and leaves all four controls enabled.
            switch (RullerTextSetting.Display.FontType)
            {
                case FontTypes.PF_Vector:

                    // Paired with disabling the static-text and char-type controls below, the
                    // fixed data type cannot be switched through those controls.
                    RullerTextSetting.Data.Vector.DataType = CharDataType.Fixed;

                    this.userChar.userchar.Vector_StaticText.IsEnabled = false;
                    this.userChar.userchar.Vector_CharType.IsEnabled = false;

                    break;
                case FontTypes.PF_Bitmap:
                    
                    RullerTextSetting.Data.Bitmap.DataType = CharDataType.Fixed;

                    this.userChar.userchar.Bitmap_StaticText.IsEnabled = false;
                    this.userChar.userchar.Bitmap_CharType.IsEnabled = false;

                    break;
            }

            userChar.isCharGroupVisble = false;

            // Hands the character control the text-object key list for the target machine together
            // with the reference key constants for the base, vector, bitmap and blink options.
            RefControlSetting.CharSetting(ReferenceFileFunc.GetKeyList(PData.TargetMachine, ObjectList.Text),
            PData.TargetMachine, userChar,
            ReferenceFileFunc.TEXT_BASE_USEED,
            ReferenceFileFunc.TEXT_BASE_FONTTYPE,
            ReferenceFileFunc.TEXT_BASE_VETOR_DATATYPE,
            ReferenceFileFunc.TEXT_BASE_VETOR_FONTNAME,
            ReferenceFileFunc.TEXT_BASE_VETOR_FONTSIZE,
            ReferenceFileFunc.TEXT_BASE_VETOR_FONTHSTRECH,
            ReferenceFileFunc.TEXT_BASE_VETOR_FONTFORECOLOR,
            ReferenceFileFunc.TEXT_BASE_VETOR_FONTBACKCOLOR,
            ReferenceFileFunc.TEXT_BASE_VETOR_HORI,
            ReferenceFileFunc.TEXT_BASE_VETOR_VERTI,
            ReferenceFileFunc.TEXT_BASE_VETOR_BOLD,
            ReferenceFileFunc.TEXT_BASE_VETOR_FONTITALIC,
            ReferenceFileFunc.TEXT_BASE_VETOR_STRIKETHOUGHT,
            ReferenceFileFunc.TEXT_BASE_VETOR_UNDERLINE,
            ReferenceFileFunc.TEXT_BASE_VETOR_MARGIN,
            ReferenceFileFunc.TEXT_BASE_BITMAP_DATATYPE,
            ReferenceFileFunc.TEXT_BASE_BITMAP_FONTNAME,
            ReferenceFileFunc.TEXT_BASE_BITMAP_FONTSIZEX,
            ReferenceFileFunc.TEXT_BASE_BITMAP_FONTSIZEY,
            ReferenceFileFunc.TEXT_BASE_BITMAP_FONTFORECOLOR,
            ReferenceFileFunc.TEXT_BASE_BITMAP_FONTBACKCOLOR,
            ReferenceFileFunc.TEXT_BASE_BITMAP_HORI,
            ReferenceFileFunc.TEXT_BASE_BITMAP_VERTI,
            ReferenceFileFunc.TEXT_BASE_BITMAP_SAMLLFONTSIZE,
            ReferenceFileFunc.TEXT_BASE_BITMAP_LARGEFONTSIZE,
            ReferenceFileFunc.TEXT_BASE_BITMAP_MARGIN,
            ReferenceFileFunc.TEXT_BASE_BLINK_GROUPBOX,
            ReferenceFileFunc.TEXT_BASE_BLINK_USEED,
            ReferenceFileFunc.TEXT_BASE_BLINK_SPEED
            );

            // This runs after the reference settings are bound. The control is given a one-item
            // list holding RullerTextSetting, so edits made through it target this setting.
            userChar.SETClockCharList(PData, new List<CharSetting>() { RullerTextSetting });

            // Defaults are strings: width 60 and height 25, then a number range of 0 to 100.
            txtexWidth.Default = "60";
            txtexHeight.Default = "25";

            txtexMin.Default = "0";
            txtexMax.Default = "100";
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
