/*
 * A modal formula-calculator window whose button handlers insert text fragments into resultBox at
 * the caret through showText. The fragments are digits, operators and function templates such as
 * sinD() or Sqrt(4). The trig-mode and angle-unit buttons cycle state that decides which function
 * names and suffixes are inserted. LoadData must run first: it supplies the script object whose
 * Calculatorinfo seeds the text, and the draw data passed to ScriptEngine.RunCalcul. Equals
 * evaluates the text as C# and shows the outcome in lblResult; okay evaluates again and, only on
 * success, writes the text back to Calculatorinfo and closes with DialogResult true.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// FrmCalculator.xaml에 대한 상호 작용 논리
    /// </summary>
    [SuppressMessage("Style", "IDE1006:명명 스타일", Justification = "<보류 중>")]
    public partial class FrmCalculator : Window
    {
        /// <summary>
        /// Caption shown on trig_mode_button for each mode; the indexer throws KeyNotFoundException
        /// for a mode that isn't a key.
        /// </summary>
        Dictionary<Calculator_trigModes, string> trigModeSymbols = new Dictionary<Calculator_trigModes, string>()
        {
            {Calculator_trigModes.Standard, "STD" },
            {Calculator_trigModes.ArcFunctions, "ARC" },
            {Calculator_trigModes.HypFunctions, "HYP" }
        };
        Dictionary<Calculator_units, string> angleUnitSymbols = new Dictionary<Calculator_units, string>()
        {
            {Calculator_units.Radian, "RAD" },
            {Calculator_units.Degree, "DEG" },
            {Calculator_units.Grad, "GRAD" }
        };

        /// <summary>
        /// Both start at their enum's default value, which the constructor looks up in the symbol
        /// tables, and only the two cycling handlers change them.
        /// </summary>
        Calculator_trigModes currentTrigMode;
        Calculator_units angleUnit;
        /// <summary>
        /// Set by LoadData; Data is the object okay writes the expression into, and DrawData is
        /// passed unchanged to both RunCalcul calls.
        /// </summary>
        BD_ScriptCommon Data;
        EditorCommStruct DrawData;

        public FrmCalculator()
        {
            InitializeComponent();

            angle_unit_button.Content = angleUnitSymbols[angleUnit];

            trig_mode_button.Content = trigModeSymbols[currentTrigMode];


            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.WindowStyle = WindowStyle.SingleBorderWindow;
            this.ResizeMode = ResizeMode.NoResize;

            btnokay.Text = iasm.Module.GetAppResource("", "확인");
            btncancel.Text = iasm.Module.GetAppResource("", "취소");
            this.Title = iasm.Module.GetAppResource("", "수식 계산기");
        }

        public void LoadData(BD_ScriptCommon m_Data, EditorCommStruct m_DrawData)
        {
            this.Data = m_Data;
            this.DrawData = m_DrawData;

            // A null or empty stored expression is replaced with "Value" in the caller's object
            // itself, so the box opens with that text.
            if (this.Data.Calculatorinfo.IsNullOrEmpty()) this.Data.Calculatorinfo = "Value";

            this.resultBox.Text = this.Data.Calculatorinfo;
        }

        //Numeric operations
        private void numberClick(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            showText(button.Content.ToString());
        }

        private void decimal_button_Click(object sender, RoutedEventArgs e)
        {
            showText(".");
        }

        private void back_button_Click(object sender, RoutedEventArgs e)
        {
            string text = "";
            // Removes the last character whatever the caret position; the Length checks keep an
            // empty box empty instead of calling Substring with length -1.
            if (this.resultBox.Text.Length == 1)
                text = "";
            else if (this.resultBox.Text.Length != 0)
                text = this.resultBox.Text.Substring(0, this.resultBox.Text.Length - 1);
            this.resultBox.Text = text;
        }

        private void clear_button_Click(object sender, RoutedEventArgs e)
        {
            this.resultBox.Text = "";
        }


        private void trig_mode_button_Click(object sender, RoutedEventArgs e)
        {
            List<Calculator_trigModes> cycle = new List<Calculator_trigModes> { Calculator_trigModes.Standard, Calculator_trigModes.ArcFunctions, Calculator_trigModes.HypFunctions };
            Button btn = (Button)sender;
            // Advances to the next entry in cycle, so Standard (index 0) becomes ArcFunctions
            // (index 1); past the last entry ElementAtOrDefault returns the enum's default value,
            // and a mode not in the list (IndexOf -1) maps to the first entry.
            currentTrigMode = cycle.ElementAtOrDefault(cycle.IndexOf(currentTrigMode) + 1);
            btn.Content = trigModeSymbols[currentTrigMode];

            // Relabels the three function buttons, and trigFunction builds its inserted text from
            // these captions.
            if (currentTrigMode == Calculator_trigModes.Standard)
            {
                this.sin_button.Content = "sin";
                this.cos_button.Content = "cos";
                this.tan_button.Content = "tan";
            }
            if (currentTrigMode == Calculator_trigModes.HypFunctions)
            {
                this.sin_button.Content = "sinh";
                this.cos_button.Content = "cosh";
                this.tan_button.Content = "tanh";
            }
            if (currentTrigMode == Calculator_trigModes.ArcFunctions)
            {
                this.sin_button.Content = "asin";
                this.cos_button.Content = "acos";
                this.tan_button.Content = "atan";
            }
        }

        private void angle_unit_button_Click(object sender, RoutedEventArgs e)
        {
            List<Calculator_units> cycle = new List<Calculator_units> { Calculator_units.Radian, Calculator_units.Degree, Calculator_units.Grad };
            Button button = (Button)sender;
            angleUnit = cycle.ElementAtOrDefault(cycle.IndexOf(angleUnit) + 1);
            button.Content = angleUnitSymbols[angleUnit];
        }

        private void trigFunction(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            string head = button.Content.ToString();
            string body = "";
            // The clicked caption gets a unit suffix: with Degree, "sin" becomes "sinD()" and
            // "asin" becomes "asinD()", while Radian adds "R()" and Grad adds "G()". Hyperbolic
            // functions take no unit, so "sinh" becomes "sinh()". An unmatched mode or unit leaves
            // body empty, and showText then inserts nothing.
            switch (currentTrigMode)
            {
                case Calculator_trigModes.Standard:
                    switch (angleUnit)
                    {
                        case Calculator_units.Radian:
                            body = head + "R()";
                            break;
                        case Calculator_units.Degree:
                            body = head + "D()";
                            break;
                        case Calculator_units.Grad:
                            body = head + "G()";
                            break;
                    }
                    break;
                case Calculator_trigModes.ArcFunctions:
                    switch (angleUnit)
                    {
                        case Calculator_units.Radian:
                            body = head + "R()";
                            break;
                        case Calculator_units.Degree:
                            body = head + "D()";
                            break;
                        case Calculator_units.Grad:
                            body = head + "G()";
                            break;
                    }
                    break;
                case Calculator_trigModes.HypFunctions:
                    body = head + "()";
                    break;
            }
            showText(body);
        }

        private void function(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            string input = button.Content.ToString();
            string body = "";
            // Inserts a template call with a sample argument, so "√" gives "Sqrt(4)"; any other
            // caption inserts an empty string.
            switch (input)
            {
                case "ln":
                    body = "ln(10)";
                    break;
                case "log":
                    body = "log(1)";
                    break;
                case "√":
                    body = "Sqrt(4)";
                    break;
                case "^2":
                    body = "Pow(10, 2)";
                    break;
                case "Exp":
                    body = "Exp(0)";
                    break;
            }
            showText(body);
        }

        private void e_button_Click(object sender, RoutedEventArgs e)
        {
            showText(Math.E.ToString());
        }

        private void pi_button_Click(object sender, RoutedEventArgs e)
        {
            showText(Math.PI.ToString());
        }

        private void doubleOperandFunction(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            string input = button.Content.ToString();
            // The caption "x" is turned into the C# operator "*" because the text is evaluated as
            // C# script; other captions are inserted as they are.
            if (input == "x") input = "*";
            showText(input);
        }

        //equals button
        private void equals_button_Click(object sender, RoutedEventArgs e)
        {
            // Evaluates the current text only as a preview; neither Data nor the dialog result
            // changes here.
            Type.Calculator_Result result = ScriptEngine.RunCalcul(true, this.resultBox.Text, ScriptLanguage.CSharp, "", "", this.DrawData);
            if (result.isError)
            {
                this.lblResult.Content = result.Message;
            }
            else
            {
                this.lblResult.Content = iasm.Module.GetAppResource("", "결과값") + " : " + result.Result.ToString();
            }
        }

        private void showText(string text)
        {
            // The caret is saved before Text is reassigned and then moved past the insertion: with
            // the caret at 2 in "1+", inserting "sinD()" (6 characters) leaves it at 8.
            int textPos = resultBox.CaretIndex;
            resultBox.Text = resultBox.Text.Insert(resultBox.CaretIndex, text);
            resultBox.CaretIndex = textPos + text.Length;
        }

        private void btnokay_Click(object sender, RoutedEventArgs e)
        {
            // Same evaluation as equals; on error the window stays open with the message shown
            // both in a box and in lblResult, so Calculatorinfo is only overwritten with an
            // expression that evaluated without error.
            Type.Calculator_Result result = ScriptEngine.RunCalcul(true, this.resultBox.Text, ScriptLanguage.CSharp, "", "", this.DrawData);
            if (result.isError)
            {
                Type.MessageBoxEx.Show(result.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.lblResult.Content = result.Message;
            }
            else
            {
                this.Data.Calculatorinfo = this.resultBox.Text;
                this.DialogResult = true;
                this.Close();
            }
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            // Data is left as LoadData set it.
            this.DialogResult = false;
            this.Close();
        }
    }
}
