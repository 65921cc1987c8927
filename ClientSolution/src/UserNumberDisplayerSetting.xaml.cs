/*
 * Binds a NumberDisplayer object to the editor controls, so that each control edit is written back
 * into that object. Load keeps the object in Data, attaches a change handler to each control and
 * then shows the current value. Enum fields pass through the controls as their integer codes in
 * text form. Nested number-expression and range objects are created when missing, before their
 * sub-editors receive them.
 */
using sydetro;
using sydetro.Wpf.Tool;
using LibrarySolution;

namespace ClientSolution
{
    public partial class UserNumberDisplayerSetting
    {
        /// <summary>
        /// Set by Load and written by every change handler attached there.
        /// </summary>
        LibrarySolution.NumberDisplayer Data;

        public UserNumberDisplayerSetting()
        {
            InitializeComponent();
        }

        public void Load(LibrarySolution.ProjectData Pdata, LibrarySolution.NumberDisplayer _Data)
        {
            Data = _Data;

            #region 숫자값 저장 타입
            // The control text holds the enum's integer code; for example "1" is cast back to the
            // enum member whose value is 1.
            txtexnumberMemory.EventTextChanged = (e) =>
            {
                Data.NumberMemory = (LibrarySolution.TranslateNumberType)txtexnumberMemory.Text.ToInteger();
            };
            txtexnumberMemory.ListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.TranslateNumberType));
            txtexnumberMemory.Text = Data.NumberMemory.ToInteger().ToString();
            #endregion

            #region Endian
            txtexEndian.EventTextChanged = (e) =>
            {
                Data.Endian = (LibrarySolution.EndianType)txtexEndian.Text.ToInteger();
            };
            txtexEndian.ListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.EndianType));
            txtexEndian.Text = Data.Endian.ToInteger().ToString();
            #endregion

            #region 숫자값의 의미
            txtexNumberMean.EventTextChanged = (e) =>
            {
                Data.NumberMean = (LibrarySolution.NumberValueUse)txtexNumberMean.Text.ToInteger();
            };
            txtexNumberMean.ListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.NumberValueUse));
            txtexNumberMean.Text = Data.NumberMean.ToInteger().ToString();
            #endregion

            #region 숫자 표시 방법
            // Created here when missing, so the nested editor never receives null.
            if (Data.NumberExpression == null) Data.NumberExpression = new LibrarySolution.NumberExpressionType();
            txtexNumberExpression.Load(Data.NumberExpression);
            #endregion

            #region 최대최소값 범위 제한 사용
            // Turning the option on creates any missing range objects and loads both range
            // editors. Turning it off only disables the editors and leaves any existing ranges in
            // Data.
            txtexuseminmaxscale.EventTextChanged = (e) =>
            {
                bool Temp = txtexuseminmaxscale.Text.ToBool();

                if (Temp== true) 
                {
                    if (Data.NumberScaleMinMax == null) Data.NumberScaleMinMax = new LibrarySolution.NumberAreaValue();
                    txtexNumberScaleMinMax.Load(Pdata, Data.NumberScaleMinMax, null, null);

                    if (Data.NumberWarningMinMax == null) Data.NumberWarningMinMax = new LibrarySolution.NumberAreaValue();
                    txtexNumberWarningMinMax.Load(Pdata, Data.NumberWarningMinMax, null, null);

                    txtexNumberScaleMinMax.IsEnabled = true;
                    txtexNumberWarningMinMax.IsEnabled = true;
                }
                else
                {
                    txtexNumberScaleMinMax.IsEnabled = false;
                    txtexNumberWarningMinMax.IsEnabled = false;
                }

                Data.UseMinMaxScale = Temp;
            };
            // bool.ToString gives "True" or "False", which the handler reads back through ToBool.
            txtexuseminmaxscale.Text = Data.UseMinMaxScale.ToString();
            #endregion
        }
    }
}
