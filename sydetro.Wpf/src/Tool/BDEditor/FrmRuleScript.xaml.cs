/*
 * A resizable dialog that hosts a Windows Forms script editor control and lets the user test the
 * script it edits. The caller first passes project context to LoadData. SETControl then puts the
 * editor control into Main, binds the dialog to a BD_ScriptCommon, and sets up buttons and result
 * grids according to the script type. The compile button either runs the rule engine check and
 * refreshes the hosted RuleEngineEditor, or runs the math calculator. ScriptResultProcess then
 * turns the result into rows in two ObservableCollections bound to the grids and forwards the
 * errors to an optional callback. Title edits are written directly into the bound data, and the OK
 * and cancel buttons only set DialogResult.
 */
using sydetro.Base;
using sydetro.Base.Forms;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// FrmRuleScript.xaml
    /// </summary>
    public partial class FrmRuleScript : Window
    {
        private FrmSet FrmMain;
        private DrawEditor drawEditor;
        private BD_Project Pdata;
        /// <summary>
        /// Data is the script being edited. Every button handler reads Data.Type, so SETControl
        /// must run before the window takes any clicks.
        /// </summary>
        private BD_ScriptCommon Data;
        /// <summary>
        /// Eitem is passed as context to both the rule engine and the math calculator during a
        /// compile check.
        /// </summary>
        private EditorCommStruct Eitem;
       
        /// <summary>
        /// An optional callback that receives the error list after each math compile; null means
        /// nobody is notified.
        /// </summary>
        private Action<List<ScriptCompileError>> ErrorAction = null;

        /// <summary>
        /// DataTitle is public so a caller can set its Visibility before SETControl; the title row
        /// is built only while it is Visible.
        /// </summary>
        public TextBoxEx DataTitle = new TextBoxEx();

        public FrmRuleScript()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.WindowStyle = WindowStyle.SingleBorderWindow;
            this.ResizeMode = ResizeMode.CanResize;
            this.MinWidth = 1024;
            this.MinHeight = 768;
            btnokay.Text = Module.GetAppResource("", "확인");
            btncancel.Text = Module.GetAppResource("", "취소");
            btnCheck.Text = Module.GetAppResource("", "컴파일");
        }

        #region ▶ Begin LoadData
        /// <summary>
        /// This only stores the project context; it neither builds UI nor touches Data.
        /// </summary>
        public void LoadData(FrmSet m_FrmMain, DrawEditor m_drawEditor,BD_Project m_Pdata)
        {
            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            Pdata = m_Pdata;
        }

        /// <summary>
        /// Binds the dialog to one script and its editor control, and configures the visible
        /// controls by script type. For Rule scripts the control must be a RuleEngineEditor,
        /// because btnCheck casts Main.Child to that type.
        /// </summary>
        public void SETControl(System.Windows.Forms.Control ValueControl, 
                                BD_ScriptCommon m_Data, 
                                EditorCommStruct m_Eitem,
                                Action<List<ScriptCompileError>> m_ErrorAction)
        {
            Main.Child = ValueControl;
            Data = m_Data;
            Eitem = m_Eitem;
            ErrorAction = m_ErrorAction;

            if (DataTitle.Visibility == Visibility.Visible)
            {
                sp.Children.Add(sydetro.Wpf.Tool.DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 5), new FrameworkElement[] { DataTitle }));

                DrawEditorStyle.TextBoxExStyle(DataTitle, Module.GetAppResource("", "타이틀"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.String_All, 300);
                // Edits go straight into Data.Title rather than into a copy, so pressing cancel
                // does not undo them.
                DataTitle.EventTextChanged = (e) =>
                {
                    Data.Title = e.Text;
                };
                DataTitle.Text = Data.Title;
            }

            // The window title comes from the script type's declared name rather than from a
            // resource string.
            this.Title = Data.Type.ToDeclaredName();

            // Rule scripts get only the compile button. All three math types also get the result
            // view and two info buttons, and only the Javascript type gets a third. Any other type
            // leaves the XAML defaults untouched and builds no grids.
            switch (Data.Type)
            {
                case BD_ScriptLanguage.Rule:
                    btnCheck.Visibility = Visibility.Visible;
                    ReusltView.Visibility = Visibility.Collapsed;

                    btninfo1.Visibility = Visibility.Collapsed;
                    btninfo2.Visibility = Visibility.Collapsed;
                    btninfo3.Visibility = Visibility.Collapsed;
                    break;
                case BD_ScriptLanguage.MathCalculator_CSharpNet:
                case BD_ScriptLanguage.MathCalculator_Javascript:
                case BD_ScriptLanguage.MathCalculator_Csharp_NLua:
                    btnCheck.Visibility = Visibility.Visible;
                    ReusltView.Visibility = Visibility.Visible;
                    

                    btninfo1.Visibility = Visibility.Visible;
                    btninfo2.Visibility = Visibility.Visible;
                    if (Data.Type == BD_ScriptLanguage.MathCalculator_Javascript)
                        btninfo3.Visibility = Visibility.Visible;
                    else
                        btninfo3.Visibility = Visibility.Collapsed;

                    switch (Data.Type)
                    {
                        case BD_ScriptLanguage.MathCalculator_CSharpNet:                        
                        case BD_ScriptLanguage.MathCalculator_Csharp_NLua:
                            btninfo1.Text = Module.GetAppResource("", "기초 구문");
                            btninfo2.Text = Module.GetAppResource("", "Math 함수");
                            break;
                        case BD_ScriptLanguage.MathCalculator_Javascript :
                            btninfo1.Text = Module.GetAppResource("", "기초 구문");
                            btninfo2.Text = Module.GetAppResource("", "Math 함수(MSDN)");
                            btninfo3.Text = Module.GetAppResource("", "Math 함수(Java)");
                            break;
                    }

                

                    // The error grid binds its five columns to the Scriptinfo properties NO,
                    // Number, Line, Col and Desc, and each header is built by
                    // CreateGridViewColumnHeader.
                    GridView gridView = new GridView();

                    gridView.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("NO"),
                        Width = 50,
                        Header = CreateGridViewColumnHeader("No", "NO"),
                    });

                    gridView.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("Number"),
                        Width = 60,
                        Header = CreateGridViewColumnHeader(Module.GetAppResource("", "오류번호"), "Number"),
                    });
                    gridView.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("Line"),
                        Width = 50,
                        Header = CreateGridViewColumnHeader(Module.GetAppResource("", "줄"), "Line"),
                    });
                    gridView.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("Col"),
                        Width = 50,
                        Header = CreateGridViewColumnHeader(Module.GetAppResource("", "열"), "Col"),
                    });
                    gridView.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("Desc"),
                        Width = 500,
                        Header = CreateGridViewColumnHeader(Module.GetAppResource("", "오류내용"), "Desc"),
                    });

                    LvView.View = gridView;
                    LvView.ItemsSource = Scriptinfos;


                    // The value grid reuses Scriptinfo under different headers: Number holds the
                    // variable key, Line holds the input value and Col holds the changed value.
                    GridView gridView2 = new GridView();
                    gridView2.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("NO"),
                        Width = 50,
                        Header = CreateGridViewColumnHeader("No", "NO"),
                    });
                    gridView2.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("Number"),
                        Width = 200,
                        Header = CreateGridViewColumnHeader(Module.GetAppResource("", "변수"), "Number"),
                    });
                    gridView2.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("Line"),
                        Width = 60,
                        Header = CreateGridViewColumnHeader(Module.GetAppResource("", "입력값"), "Line"),
                    });
                    gridView2.Columns.Add(new GridViewColumn
                    {
                        DisplayMemberBinding = new Binding("Col"),
                        Width = 60,
                        Header = CreateGridViewColumnHeader(Module.GetAppResource("", "변경된값"), "Col"),
                    });
                    LvViewValue.View = gridView2;
                    LvViewValue.ItemsSource = Resultinfos;
                    break;
            }
        }

        #endregion

       

        #region ▶ Begin FrmRuleScript Event
        /// <summary>
        /// Both collections are observable, so Clear and Add in ScriptResultProcess refresh the
        /// bound list views without any rebinding.
        /// </summary>
        private ObservableCollection<Scriptinfo> Scriptinfos = new ObservableCollection<Scriptinfo>();
        private ObservableCollection<Scriptinfo> Resultinfos = new ObservableCollection<Scriptinfo>();

        /// <summary>
        /// A plain row holder of string properties with no change notification, so rows are
        /// replaced rather than edited. Fields start as "", so a property left unset shows as
        /// blank, as Desc does in the value grid.
        /// </summary>
        private class Scriptinfo
        {
            public string NO
            {
                get
                {
                    return _NO;
                }
                set
                {
                    _NO = value;
                }
            }
            public string Number
            {
                get
                {
                    return _Number;
                }
                set
                {
                    _Number = value;
                }
            }
            public string Desc
            {
                get
                {
                    return _Desc;
                }
                set
                {
                    _Desc = value;
                }
            }

            public string Line
            {
                get
                {
                    return _Line;
                }
                set
                {
                    _Line = value;
                }
            }

            public string Col
            {
                get
                {
                    return _Col;
                }
                set
                {
                    _Col = value;
                }
            }

            private string _NO = "";
            private string _Number = "";
            private string _Desc = "";
            private string _Line = "";
            private string _Col = "";
        }



        /// <summary>
        /// Disables the window and shows the busy cursor while the check runs synchronously on the
        /// UI thread, then restores both afterwards.
        /// </summary>
        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {           
            IsEnabled = false;
            Cursor = System.Windows.Input.Cursors.AppStarting;

            if (Data.Type == BD_ScriptLanguage.Rule)
            {
                // The rule engine receives a context array holding the "BD_Editor" tag and Eitem
                // before CheckRuleEngine runs. Its result is shown in lblResult and handed to the
                // hosted editor in simulator mode.
                Data.RuleInfo.CalculData = new object[] { "BD_Editor", Eitem };
                RuleEngineResult r = ScriptEngine.CheckRuleEngine(Data.RuleInfo, BD_DEFINE.ReadRuleEngineData, 1, 1);
                lblResult.Content = Module.GetAppResource("", "결과") + " : " + r.Result;

                (Main.Child as RuleEngineEditor).RefreshEditor("TestPGM", RuleEditorMode.Simulator, r, BD_DEFINE.AllNV_ListKeyNames);

            }
            else
            {
                // Maps the BD script type to the engine's ScriptLanguage and picks a matching user
                // rule name. If no case matches, the type stays MathCalculator_CSharpNet and the
                // name stays "".
                ScriptLanguage type = ScriptLanguage.MathCalculator_CSharpNet;
                string userRuleName = "";

                switch (Data.Type)
                {
                    case BD_ScriptLanguage.MathCalculator_CSharpNet: type = ScriptLanguage.MathCalculator_CSharpNet; userRuleName = "BD_Editor_MathSharpN"; break;
                    case BD_ScriptLanguage.MathCalculator_Javascript: type = ScriptLanguage.MathCalculator_Javascript; userRuleName = "BD_Editor_MathJs"; break;
                    case BD_ScriptLanguage.MathCalculator_Csharp_NLua: type = ScriptLanguage.MathCalculator_Csharp_NLua; userRuleName = "BD_Editor_MathLua"; break;
                }

                // The calculator result, whether it succeeded or failed, always goes through
                // ScriptResultProcess, which fills the grids and the result label.
                ScriptResultProcess(ScriptEngine.MathCalculator(true, type, Data.ScriptInfo, userRuleName, new object[] { Eitem }, BD_DEFINE.ScriptDataType, BD_DEFINE.DataFunctions, BD_DEFINE.UpdateScriptData));
            }

            Cursor = System.Windows.Input.Cursors.Arrow;
            IsEnabled = true;
        }

        /// <summary>
        /// Rebuilds both grids from a ScriptResult: error rows first, then the error callback, then
        /// one row per script data value, and finally either the result text or an error box.
        /// </summary>
        private void ScriptResultProcess(ScriptResult result)
        {
            if (Scriptinfos.Count != 0)
                Scriptinfos.Clear();

            if (Resultinfos.Count != 0)
                Resultinfos.Clear();

            for (int i = 0; i < result.ErrorLines.Count; i++)
            {
                var des = result.ErrorLines[i];

                var info = new Scriptinfo();
                // Row numbers come from the collection's count, which was cleared above, so the
                // rows read 1, 2, 3 and so on.
                info.NO = (Scriptinfos.Count + 1).FormatNumber();
                info.Number = des.ErrorNumber;
                info.Desc = des.ErrorText;
                info.Line = des.Line == 0 ? "" : des.Line.FormatNumber();
                info.Col = des.Column == 0 ? "" : des.Column.FormatNumber();

                Scriptinfos.Add(info);
            }

            // 오류 전달로직
            if (ErrorAction != null)
                ErrorAction(result.ErrorLines);

           
            // Data values are read by index through Values[i], one row per entry, with the key in
            // Number and trimmed input and output values in Line and Col.
            for (int i = 0; i < result.ScriptBDdata.Count; i++)
            {
                var nv = result.ScriptBDdata.Values[i];


                var info = new Scriptinfo();
                info.NO = (Resultinfos.Count + 1).FormatNumber();
                info.Number = nv.UKey;
                info.Line = (nv.inputValue).ToTrim();
                info.Col = (nv.ouputValue).ToTrim();
              

                Resultinfos.Add(info);
            }

            // On success the label changes only when the result is a MathCalculatorResult. On
            // failure a message box shows Message and FunctionFullText, and the label keeps its
            // previous text.
            if (result.isSuccess == true)
            {
                var mathResult = result as MathCalculatorResult;
                if (mathResult != null)
                    lblResult.Content = Module.GetAppResource("", "결과") + " : " + mathResult.MathResult;
            }
            else
            {
                MessageBoxEx.Show(result.Message + "\r\n" + result.FunctionFullText,MessageBoxButton.OK,MessageBoxImage.Error,-1);
            }
        }


        /// <summary>
        /// Only DialogResult is set, because the title and script edits were already applied to
        /// Data as they happened.
        /// </summary>
        private void btnokay_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// The header's Name is set to the bind name, which must therefore be a valid WPF element
        /// name; NO, Number, Line, Col and Desc all qualify.
        /// </summary>
        private GridViewColumnHeader CreateGridViewColumnHeader(string Name,string BindName)
        {
            var result = new GridViewColumnHeader();

            result.Content = Name;
            result.Name = BindName;
            
            return result;
        }
        #endregion

        /// <summary>
        /// Each info button opens a fixed reference page for the current language through
        /// Process.RunChrome, and types without a case do nothing.
        /// </summary>
        private void btninfo1_Click(object sender, RoutedEventArgs e)
        {
            switch (Data.Type)
            {
                case BD_ScriptLanguage.MathCalculator_CSharpNet:
                    Process.RunChrome(@"https://www.tutorialspoint.com/csharp/index.htm");
                    break;
                case BD_ScriptLanguage.MathCalculator_Javascript:
                    Process.RunChrome(@"https://www.tutorialspoint.com/javascript/index.htm");
                    break;
                case BD_ScriptLanguage.MathCalculator_Csharp_NLua:
                    Process.RunChrome(@"https://www.tutorialspoint.com/lua/index.htm");
                    break;
            }
        }

        private void btninfo2_Click(object sender, RoutedEventArgs e)
        {
            switch (Data.Type)
            {
                case BD_ScriptLanguage.MathCalculator_CSharpNet:
                    Process.RunChrome(@"https://msdn.microsoft.com/ko-kr/library/system.math(v=vs.110).aspx");
                    break;
                case BD_ScriptLanguage.MathCalculator_Javascript:
                    Process.RunChrome(@"https://msdn.microsoft.com/ko-kr/library/b272f386(v=vs.94).aspx");
                    break;
                case BD_ScriptLanguage.MathCalculator_Csharp_NLua:
                    Process.RunChrome(@"https://docs.coronalabs.com/api/library/math/index.html");
                    break;
            }
        }

        /// <summary>
        /// Only the Javascript type has a third reference page, which matches SETControl showing
        /// btninfo3 only for that type.
        /// </summary>
        private void btninfo3_Click(object sender, RoutedEventArgs e)
        {
            switch (Data.Type)
            {
                case BD_ScriptLanguage.MathCalculator_Javascript:
                     Process.RunChrome(@"https://developer.mozilla.org/en-US/docs/Web/JavaScript/Reference/Global_Objects/Math");

                    break;
            }
        }
    }
}
