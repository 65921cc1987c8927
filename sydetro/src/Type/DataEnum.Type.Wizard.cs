/*
 * Data for setup wizard steps: a custom step's form, image, panel and title, a built-in step's
 * panel and screen, and a step's success flag and result text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    public struct WizardCustom
    {
        public string KeyName;
        public Form TargetForm;
        public Image TargetImageStep;
        public Panel PanData;
        public string StepTitle;
    }

    public struct WizardData
    {
        public Panel PanData;
        public Image TargetImageStep;
        public WizardScreen Screen;
    }

    public struct WizardResult
    {
        public bool Success;
        public string StepResultText;
    }

    /// <summary>
    /// Screens are numbered 1 to 9, so a default WizardScreen value of 0 names none of them.
    /// </summary>
    public enum WizardScreen
    {
        Language = 1,
        SerialNo = 2,
        DB = 3,
        PWD = 4,
        SetupManager = 5,
        Location = 6,
        DBLogin = 7,
        MapSetup = 8,
        SvrPWD = 9
    }
}
