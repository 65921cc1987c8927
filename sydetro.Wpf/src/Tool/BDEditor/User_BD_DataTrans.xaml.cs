/*
 * Builds the settings panel for a graphics layer's formula-conversion script, reading and writing
 * the layer's Value.Common directly. LoadData gives the layer a default script entry if it has
 * none, then adds a titled group with two rows: a Boolean use box, and a script-type box next to a
 * modify button. The modify button opens either a calculator dialog or a rule-script dialog for
 * the first entry. It snapshots that entry first and restores the snapshot unless the dialog
 * returns true. Each LoadData call adds another full set of controls to sp.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using sydetro.Type;
using sydetro.Win;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_DataTrans.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_DataTrans : UserControl
    {
        /// <summary>
        /// Set only by LoadData so the modify-button handler can raise the rule-script event and
        /// hand the editor data to both dialogs.
        /// </summary>
        DrawEditor drawe = null;
        EditorCommStruct DrawData = null;

        public User_BD_DataTrans()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Value.Common.Datas is read without a null check, and only its first entry, Datas[0], is
        /// ever edited by this panel.
        /// </summary>
        public void LoadData(BD_GraphicsLayer Value, DrawEditor m_drawe, EditorCommStruct m_DrawData)
        {
            drawe = m_drawe;
            DrawData = m_DrawData;

            //데이터 입력 창 그려 주기
            if (Value.Common.Datas.Count == 0)
            {
                // Seed text is comment lines showing the [Value] placeholder syntax. The entry it
                // goes into uses CodeDOM and a root rule group joined by AND, so Datas[0] always
                // exists after this block.
                StringBuilder sbTest = new StringBuilder();
                sbTest.AppendLine("// [Value] : Key Value Data ");
                sbTest.AppendLine("// Example)");
                sbTest.AppendLine("// [Value] = ([Value] * 100) / 2;");
                sbTest.AppendLine("// ");

                Value.Common.Datas.Add(new BD_ScriptCommon()
                {
                    Type = BD_ScriptLanguage.CodeDOM,
                    ScriptInfo = sbTest.ToString(),
                    RuleInfo = new RuleEngineGroup() { DisplayName = "root", ConditionAndOr = ConditionOperation.AND }
                });
            }

            UI.TextBoxEx tbEditor = new UI.TextBoxEx();
            UI.TextBoxEx ScriptType = new UI.TextBoxEx();

            WindowButton btnModify = new WindowButton();
            btnModify.Width = 60;
            btnModify.Height = 25;
            btnModify.Text = iasm.Module.GetAppResource("", "수정", "", "", "");
            btnModify.Click += new WindowButton.ClickEventArgsEventHandler((sender, e) =>
            {
                // Rechecked at click time because the list on the shared layer object can change
                // after the panel was built.
                if (Value.Common.Datas == null || Value.Common.Datas.Count == 0)
                {
                    MessageBox.Show("데이터가 존재 하지 않습니다.");
                    return;
                }

                //Script 편집기 호출 
                switch (Value.Common.Datas[0].Type)
                {
                    case BD_ScriptLanguage.Excel:

                        FrmCalculator frm = new FrmCalculator();
                        // Snapshot taken before the dialog opens, so that closing it without a
                        // true result rolls back any edits made to the entry.
                        Value.Common.Datas[0].SaveTempData();
                        frm.LoadData(Value.Common.Datas[0], DrawData);
                        if (frm.ShowDialog() == true)
                        {
                        }
                        else
                        {
                            Value.Common.Datas[0].SaveTempRestore();
                        }
                        break;

                    default:

                        // Relies on the enum's numeric order: any type whose value is greater than
                        // Excel opens no editor at all.
                        if (Value.Common.Datas[0].Type > BD_ScriptLanguage.Excel)
                            break;

                        RuleScriptControlArgs Data = new RuleScriptControlArgs(Value.Common.Datas[0].Type, RuleScriptControlTypes.RuleEngine);
                        Data.Data = Value.Common.Datas[0];
                        // Overwritten on every click, so the rule info always carries this
                        // editor's name and the current editor data.
                        Data.Data.RuleInfo.CalculData = new object[] { "BD_Editor", DrawData }; //자기 이름과 데이터를 넘긴다.
                        // The event is raised before the dialog is built; Data.ValueControl and
                        // Data.ErrorInfo are only read afterwards, when they are passed to
                        // SETControl.
                        drawe.FireRuleScriptControlEvent(Data);

                        FrmRuleScript frmX = new FrmRuleScript();
                        Data.Data.SaveTempData();


                        frmX.DataTitle.Visibility = System.Windows.Visibility.Collapsed;
                        frmX.SETControl(Data.ValueControl, Data.Data, DrawData, Data.ErrorInfo);
                        if (frmX.ShowDialog() == true)
                        {
                        }
                        else
                        {
                            Data.Data.SaveTempRestore();
                        }
                        break;
                }
            });



            // The group header comes first, followed by the use row and then the type row, which
            // also holds the modify button and adds a 5-unit bottom margin.
            this.sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "수식 변환", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1.0
                , new Thickness(0, 0, 0, 5)));


            this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false,
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1.0, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), tbEditor));
            this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true,
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1.0, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 5), ScriptType, btnModify));



            DrawEditorStyle.TextBoxExStyle(tbEditor, iasm.Module.GetAppResource("", "사용 여부", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Boolean, DrawEditorStyle.Style_SettingTextboxWidth);
            // Writes the parsed Boolean back to the layer and dims or restores the type box and
            // the modify button together.
            tbEditor.EventTextChanged = new Action<UI.TextBoxEx>((e) =>
            {
                Value.Common.UsedCondition = e.Text.ToBool();
                if (Value.Common.UsedCondition)
                    ixsaFen.Visual.OpacityEnable(ScriptType, btnModify);
                else
                    ixsaFen.Visual.OpacityDisable(ScriptType, btnModify);
            });
            tbEditor.Text = Value.Common.UsedCondition.ToString();


            DrawEditorStyle.TextBoxExStyle(ScriptType, iasm.Module.GetAppResource("", "종류", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.CommCode, DrawEditorStyle.Style_SettingTextboxWidth);
            var r = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_ScriptLanguage));
            // Removes only the first entry whose value equals None's integer string, so None is
            // not offered. The break also ends the loop, avoiding index shifts after RemoveAt.
            for (int i = 0; i < r.Count; i++)
            {
                if (r[i].Value == BD_ScriptLanguage.None.ToInteger().ToString())
                {
                    r.RemoveAt(i);
                    break;
                }
            }
            ScriptType.ListData = r;
            ScriptType.EventTextChanged = new Action<UI.TextBoxEx>((e) =>
            {
                // Changing the type keeps the existing ScriptInfo; the modify button then picks
                // its dialog from the new type.
                Value.Common.Datas[0].Type = (BD_ScriptLanguage)e.Text.ToInteger();
            });
            // Shown as the integer code so it matches the Value strings in the list.
            ScriptType.Text = Value.Common.Datas[0].Type.ToInteger().ToString();
        }
    }
}
