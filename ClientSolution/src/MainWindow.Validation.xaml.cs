/*
 * Validation helpers for the main window. Check_TagItem walks every tag of a tag list and records
 * a warning for each missing name or bad address. CreateNumberTransErrorMeg and
 * GraphicMultiSwitchInVaildCheck_FunctionObjectSetting check one setting and return a message
 * instead of logging it. The ValidateTag and ValidateCurrentProject entry points each call
 * ClearError first, then run ManualValidation on a project, tag list or single object, and report
 * through MainMessage, a message box or the output window. ScreenDirectChange resizes screens to
 * the target resolution and orientation, then refreshes open drawing panels, and MenuLinkFunction
 * routes menu clicks to the check or plain handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Media;
using DevExpress.Xpf.Docking;

using Microsoft.Win32;
using System.Timers;
using System.Windows.Controls;

using System.Windows.Interop;
using System.Windows.Media.Animation;

using GarphicDrawingPannelLibrary;

using sydetro;
using sydetro.Type;
using sydetro.Wpf;


using LibrarySolution;
using System.Windows.Shapes;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Windows.Controls.Primitives;
using System.Runtime.Remoting.Contexts;
using System.Xml.Schema;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Core;
using System.Windows.Media.Media3D;
using System.CodeDom.Compiler;
using System.Runtime.Remoting.Messaging;
using System.Reflection.Emit;


using Csv;
using System.Windows.Data;
using System.Windows.Markup;

using Image = System.Windows.Controls.Image;
using SharpLua;
using static ClientSolution.MainWindow;
using System.Windows.Resources;
using System.Drawing.Imaging;
using Color = System.Windows.Media.Color;
using Bitmap = System.Drawing.Bitmap;


using System.Runtime.Remoting.Lifetime;

using DevExpress.Xpf.Bars;
using DevExpress.Xpf.NavBar;
using Size = System.Windows.Size;
using Point = System.Windows.Point;

using Matrix = System.Windows.Media.Matrix;
using System.Windows.Media.Effects;
using Microsoft.CSharp.RuntimeBinder;
using binding = System.Windows.Data.Binding;
using sydetro.Wpf.Extension;
using Xceed.Wpf.Toolkit;
using TextBox = System.Windows.Controls.TextBox;
using Binding = System.Windows.Data.Binding;
using System.CodeDom;
using Rectangle = System.Windows.Shapes.Rectangle;

using Window = System.Windows.Window;


using DataGridColumn = System.Windows.Controls.DataGridColumn;
using GraphicDrawingPannelLibrary;


namespace ClientSolution
{
	/// <summary>
	/// MainWindow.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MainWindow : DXRibbonWindow,INotifyPropertyChanged
	{
        /// <summary>
        /// Casts Target to TagDataList, so any other HwCommStruct throws InvalidCastException.
        /// Every sub-item of every group gets two independent checks. Each failure sets
        /// e.ValidateError to true and adds a Warning-level entry. e.ValidateError is only ever set
        /// here, never cleared, so an earlier failure stays recorded.
        /// </summary>
        void Check_TagItem(ProjectData project, HwCommStruct Target, ref COMMDEFINE.ManualValidatingArgs e)
		{
			TagDataList tagDataList = (TagDataList)Target;
			string TagType = "tag";
			if (tagDataList.AllTagList.Count != 0)
			{

				foreach (TagData td in tagDataList.AllTagList)
				{
					
					foreach(TagDataSubItem t in td.TagItem)
					{
						// Empty-name check. The message still appends t.TagName, which is empty
						// here, so the text ends in " :  - " followed by the resource text.
						if (t.TagName.Length == 0)
						{
							e.ValidateError = true;
							StringBuilder Meg = new StringBuilder();
							Meg.Append(sydetro.iasm.Module.GetAppResource("__SYS_0377")); //태그
							Meg.Append(" ");
							Meg.Append(td.GroupName);
							Meg.Append(" ");
							Meg.Append(" : ");
							Meg.Append(t.TagName);
							Meg.Append(" - ");
							Meg.Append(sydetro.iasm.Module.GetAppResource("__SYS_1002")); //이름이 입력 되지 않았습니다.
							// Warning level, not Error. The tags carry the tag type string, the
							// project, the group and the sub-item, so the entry holds the objects
							// it refers to as well as its text.
							ErrorItem error = AddError(ErrorType.Warning, "", "", Meg.ToString(), "Validate");
							error.SetTag("Type", TagType);
							error.SetTag("project", project);
							error.SetTag("TagGroup", td);
							error.SetTag("TagItem", t);
						}
						// Runs whether or not the name check failed, so an unnamed item with a bad
						// address produces two separate warnings.
						if (AddressFunc.CheckAddressDataOnlyAddress(project, t.DevCode, t.ChannelNo, t.DeviceAddress) == false)
						{
							e.ValidateError = true;
							StringBuilder Meg = new StringBuilder();
							Meg.Append(sydetro.iasm.Module.GetAppResource("__SYS_0377")); //태그
							Meg.Append(" ");
							Meg.Append(td.GroupName);
							Meg.Append(" ");
							Meg.Append(" : ");
							Meg.Append(t.TagName);
							Meg.Append(" - ");
							Meg.Append(sydetro.iasm.Module.GetAppResource("__SYS_1003")); //주소값이 입력 되지 않았습니다.
							ErrorItem error = AddError(ErrorType.Warning, "", "", Meg.ToString(), "Validate");
							error.SetTag("Type", TagType);
							error.SetTag("project", project);
							error.SetTag("TagGroup", td);
							error.SetTag("TagItem", t);
						}
					}
				}
			}
		}

        /// <summary>
        /// Checks the middle value, then the start value, then the end value of the number area.
        /// IsError is reset first. Each failing check overwrites returnValue, so only the last
        /// failure's message is returned. Example: a bad middle device and a bad end device return
        /// the __SYS_0685 text, not __SYS_0683.
        /// </summary>
        private string CreateNumberTransErrorMeg(ProjectData project, NumberTranser Checkitem, ref bool IsError)
        {
            string returnValue = "";
            IsError = false;
            bool IsDevice = false;
            string temp = "";


            // A null item returns the missing-condition text at once and skips all other checks.
            if (Checkitem == null)
            {
                returnValue = sydetro.iasm.Module.GetAppResource("__SYS_1038"); //조건이 입력 되지 않았습니다.
                IsError = true;

            }
            else
            {

                if (Checkitem.MiddleValue != null)
                {
                    // Only values of type Device are address-checked. Other value types pass. The
                    // check fills temp with text that is appended after the operand label.
                    if (Checkitem.MiddleValue.ValueType == NumberValueType.Device)
                    {
                        temp = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.MiddleValue.ValueAddress, ref IsDevice);
                        if (IsDevice == false)
                        {
                            IsError = true;
                            returnValue = sydetro.iasm.Module.GetAppResource("__SYS_0683") + " " + temp; //피연산자B
                        }
                    }
                }
                else
                {
                    IsError = true;
                    returnValue = sydetro.iasm.Module.GetAppResource("__SYS_1038"); //조건이 입력 되지 않았습니다.
                }

                // Without a NumberArea the result is the missing-condition text, replacing any
                // earlier operand message.
                if (Checkitem.NumberArea != null)
                {

                    if (Checkitem.NumberArea.StartValue != null)
                    {
                        if (Checkitem.NumberArea.StartValue.ValueType == NumberValueType.Device)
                        {
                            temp = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.NumberArea.StartValue.ValueAddress, ref IsDevice);
                            if (IsDevice == false)
                            {
                                IsError = true;
                                returnValue = sydetro.iasm.Module.GetAppResource("__SYS_0684") + " " + temp; //피연산자A
                            }
                        }
                    }
                    if (Checkitem.NumberArea.EndValue != null)
                    {
                        if (Checkitem.NumberArea.EndValue.ValueType == NumberValueType.Device)
                        {
                            temp = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.NumberArea.EndValue.ValueAddress, ref IsDevice);
                            if (IsDevice == false)
                            {
                                IsError = true;
                                returnValue = sydetro.iasm.Module.GetAppResource("__SYS_0685") + " " + temp; //피연산자C
                            }
                        }

                    }
                }
                else
                {
                    IsError = true;
                    returnValue = sydetro.iasm.Module.GetAppResource("__SYS_1038"); //조건이 입력 되지 않았습니다.
                }

            }


            return returnValue;
        }
        
       
        /// <summary>
        /// Builds "Type(Name) - [Area] - message". For example ("Lamp", "L1", "Basic", "no
        /// address") gives "Lamp(L1) - [Basic] - no address".
        /// </summary>
        string CreateErrorMeg(string ObjectTypeName, string ObejctName, string AreaTitle, string meg, ScreenData CheckData = null)
        {
            StringBuilder Sb = new StringBuilder();
            Sb.Append(ObjectTypeName + "(" + ObejctName + ")");
            Sb.Append(" - ");
            Sb.Append("[" + AreaTitle + "]");
            Sb.Append(" - ");
            Sb.Append(meg);
            return Sb.ToString();
        }

        /// <summary>
        /// Maps a Korean tab title to its localized resource string. Any title not listed,
        /// including null, returns an empty string.
        /// </summary>
        string GetTabName(string str)
        {
            switch (str)
            {
                case "기본":
                    return sydetro.iasm.Module.GetAppResource("__SYS_0038"); //기본
                case "인터락":
                    return sydetro.iasm.Module.GetAppResource("__SYS_0602"); //인터락
                case "옵셋":
                    return sydetro.iasm.Module.GetAppResource("__SYS_0603"); //옵셋
                case "참조선":
                    return sydetro.iasm.Module.GetAppResource("__SYS_0711"); //참조선
                case "서식":
                    return sydetro.iasm.Module.GetAppResource("__SYS_0708"); //서식
                case "커서":
                    return sydetro.iasm.Module.GetAppResource("__SYS_0721"); //커서
                case "램프조건":
                    return sydetro.iasm.Module.GetAppResource("__SYS_0693"); //램프조건
                case "스케일 사용":
                    return sydetro.iasm.Module.GetAppResource("__SYS_2646"); //스케일 사용
            }
            return "";
        }

        /// <summary>
        /// 태그 검사
        /// </summary>
        public bool ValidateTag(ProjectData project)
        {
            // The guard tests LastProjectData, not the project argument. With no project loaded
            // the method returns false without validating. Otherwise the given project's tag list
            // is validated against LastProjectData and LastScreenData.
            bool returnValue = false;
            if (LastProjectData == null) return returnValue;

            // The error list is cleared first, so the output afterwards holds only this run's
            // entries.
            ClearError();
            DateTime BeforeDt = DateTime.Now;
            ClearMainMessage();
            MainMessage = "[" + BeforeDt.ToStringFull() + "] Data Validation Start..";
            var result = project.AllTag.ManualValidation(true, false, 0, LastProjectData, LastScreenData);
            // Elapsed time is shown with two decimals. A run of 1.234 seconds shows as "1.23초".
            MainMessage = "[" + DateTime.Now.ToStringFull() + "]Data Validation Complte.. (" + (DateTime.Now - BeforeDt).TotalSeconds.ToString("0.00") + "초)";

            // On failure the dialog only points the user to the output window. The details are the
            // error entries added during validation.
            if (result.isSuccess == false)
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1093"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error); //태그에서 오류가 발생하였습니다. 출력창을 확인 하시기 바랍니다

            returnValue = result.isSuccess;
            return returnValue;
        }
        /// <summary>
        /// 모든 객체에 대한 문법을 검토한다.
        /// </summary>
        public bool ValidateCurrentProject(ProjectData Pdata, bool ShowMessage = true)
        {
            // Validates the whole project, passing Pdata both as the object to check and as the
            // project context. A null project returns false. ShowMessage = false suppresses only
            // the dialog.
            bool returnValue = false;
            if (Pdata == null) return returnValue;

            ClearError();
            var result = Pdata.ManualValidation(true, false, 0, Pdata, LastScreenData);
            if (result.isSuccess == false)
            {
                if (ShowMessage)
                {
                    string ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1094"); //문법체크 오류가 발생하였습니다. 출력창을 확인 하시기 바랍니다
                    this.InvokeEx(() => {
                        MessageBoxEx.Show(ErrorMeg, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    });
                }
            }
            // The output-window line is posted whether validation succeeded or failed.
            this.BeginInvokeEx(() => {
                OutputMessage(sydetro.iasm.Module.GetAppResource("__SYS_1095"), ""); //데이터 오류 검사
            });
            returnValue = result.isSuccess;
            return returnValue;
        }

        /// <summary>
        /// Validates a single object against an explicit project and screen. It shows no dialog and
        /// reports only through MainMessage with timing. The second ManualValidation flag is true
        /// here, unlike the project-wide overload. A null Target throws at GetType.
        /// </summary>
        bool ValidateCurrentProject(HwCommStruct Target, ProjectData project, ScreenData screen)
        {
            bool returnValue = false;
            if (project == null) return returnValue;

            ClearError();
            DateTime BeforeDt = DateTime.Now;
            ClearMainMessage();
            MainMessage = "[" + BeforeDt.ToStringFull() + "] " + Target.GetType().Name + " Data Validation Start..";
            var result = Target.ManualValidation(true, true, 0, project, screen);
            MainMessage = "[" + DateTime.Now.ToStringFull() + "]Data Validation Complte.. (" + (DateTime.Now - BeforeDt).TotalSeconds.ToString("0.00") + "초)";
            returnValue = result.isSuccess;
            return returnValue;
        }

        /// <summary>
        /// Returns the full HwValidationResult instead of a bool, with no screen context and no
        /// status messages.
        /// </summary>
        HwValidationResult ValidateCurrentProject(HwCommStruct Target, ProjectData project)
        {
            ClearError();
            return Target.ManualValidation(true, true, 0, project);

        }

        /// <summary>
        /// 그래픽드로우 버튼에 대한 오류를 검사합니다.
        /// </summary>
        public InVaildResult GraphicMultiSwitchInVaildCheck_FunctionObjectSetting(ProjectData Pdata, FunctionObjectSetting Data, ScreenData ScData)
        {

            // Result starts from its default. Each failing branch sets isSuccess to false and
            // writes ErrorMeg. A later failure in the same call overwrites an earlier message.
            // Function types with no branch return the default result untouched.
            InVaildResult Result = new InVaildResult();
            switch (Data.FunctionType)
            {
                case FunctionObjectType.Bit:
                    // Bit functions fail when no bit setting exists or its address does not pass
                    // InvaildCheckAddressData.
                    bool BitAddressInVaild = false;
                    if (Data.Bit == null)
                    {
                        BitAddressInVaild = true;
                    }
                    else
                    {
                        bool isDevice = false;
                        
                        if (AddressFunc.InvaildCheckAddressData(Pdata, Data.Bit.Address, ref isDevice) == false)
                            BitAddressInVaild = true;
                    }

                    if (BitAddressInVaild)
                    {
                        Result.ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1100"); //디바이스값이 올바르지 않습니다.
                        Result.isSuccess = false;
                    }

                    break;
                case FunctionObjectType.Word:
                    // Word functions first need a NumberAddress that passes the address check.
                    bool WordAddressInVaild = false;
                    if (Data.Word == null)
                    {
                        WordAddressInVaild = true;
                    }
                    else
                    {
                        if (Data.Word.NumberAddress == null)
                            WordAddressInVaild = true;
                        else
                        {
                            bool isDevice = false;
                            if (AddressFunc.InvaildCheckAddressData(Pdata, Data.Word.NumberAddress.Address, ref isDevice) == false)
                                WordAddressInVaild = true;
                        }

                    }
                    if (WordAddressInVaild)
                    {
                        Result.ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1100"); //디바이스값이 올바르지 않습니다.
                        Result.isSuccess = false;
                    }

                    // WordAddressInVaild is not reset before the value check. If the number
                    // address already failed, a Device value also reaches the message below, and
                    // ErrorMeg becomes the __SYS_1101 write-operand text even when the value
                    // address itself is valid.
                    if (Data.Word != null)
                    {
                        switch (Data.Word.FuntionType)
                        {
                            case WordFunctionType.Add:
                            case WordFunctionType.Button:
                            case WordFunctionType.Read_Only:
                                switch (Data.Word.NumberValue.ValueType)
                                {
                                    case NumberValueType.Device:
                                        bool isDevice = false;
                                        if (AddressFunc.InvaildCheckAddressData(Pdata, Data.Word.NumberValue.ValueAddress, ref isDevice) == false)
                                            WordAddressInVaild = true;
                                        if (WordAddressInVaild)
                                        {
                                            Result.ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1101"); //값쓰기 피연산자 주소값이 올바르지 않습니다.
                                            Result.isSuccess = false;
                                        }
                                        break;
                                    // Entered constants need no address check.
                                    case NumberValueType.Enter:
                                        break;
                                }

                                break;
                            case WordFunctionType.Script:
                                // A Script function must reference a script ID that exists in the
                                // project's script list.
                                if (Pdata.AllScript.Items.Exists(Check => Check.ScriptID == Data.Word.ScriptID) == false)
                                {
                                    Result.ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1062"); //스크립트가 번호가 올바르지 않습니다.
                                    Result.isSuccess = false;
                                }

                                break;

                            // Previous and next number functions carry nothing to check.
                            case WordFunctionType.Previous_Number:
                            case WordFunctionType.Next_Number:
                                break;
                        }
                    }

                    break;
                case FunctionObjectType.ScreenChange:
                    // Fix checks the screen-change address. Up and Down need nothing. Base
                    // requires FixedScreen to exist as a Base-type screen.
                    switch (Data.ScreenChange.ScreenFunction)
                    {
                        case ScreenFunctionType.Fix:
                            bool AddressInVaild = false;
                            bool isDevice = false;
                            if (AddressFunc.InvaildCheckAddressData(Pdata, Data.ScreenChange.Address, ref isDevice) == false)
                                AddressInVaild = true;
                            if (AddressInVaild)
                            {
                                Result.ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1100"); //디바이스값이 올바르지 않습니다.
                                Result.isSuccess = false;
                            }
                            break;
                        case ScreenFunctionType.Up:
                        case ScreenFunctionType.Down:
                            break;
                        case ScreenFunctionType.Base:
                            if (ScreenFunc.ScreenNoExist(Pdata, Data.ScreenChange.FixedScreen, ScreenType.Base) == false)
                            {
                                Result.ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1102"); //베이스 화면 번호가 존재 하지 않습니다.
                                Result.isSuccess = false;
                            }
                            break;
                    }
                    break;
                case FunctionObjectType.Special:
                    switch (Data.Special.FunctionType)
                    {
                        case SpecialFunctionType.TargetLoad:
                            // The first byte of the special function ID selects the large button
                            // type. Special_002 buttons skip the target lookup. All others need
                            // TargetObjectID to resolve to an object on ScData.
                            byte[] temp = SpeicalButtonFunc.GETSpecialFunctionIDByte(Data.Special.Button.SpecialFunctionID);
                            SpButtonLargeType largetype = (SpButtonLargeType)temp[0];
                            if (largetype == SpButtonLargeType.Special_002)
                                break;

                            GraphicsCommStruct FindObject = ScreenFunc.GetGraphicsCommStruct(ScData, Data.Special.TargetObjectID);
                            if (FindObject == null)
                            {
                                Result.ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1103"); //대상 오브젝트 아이디가 존재 하지 않습니다.
                                Result.isSuccess = false;
                            }

                            break;

                        case SpecialFunctionType.ScreenLock:
                            break;

                        case SpecialFunctionType.GeneralTextInput:
                            // Text input buttons fail when UniCode is null or empty.
                            if (Data.Special.Button.UniCode == null || Data.Special.Button.UniCode.Length == 0)
                            {
                                Result.ErrorMeg = sydetro.iasm.Module.GetAppResource("__SYS_1104"); //문자를 입력 하세요.
                                Result.isSuccess = false;
                            }
                            break;
                    }
                    break;
                // Scrolling constant text and link functions are never rejected here.
                case FunctionObjectType.ConstantTextScrool:
                    break;
                case FunctionObjectType.LinkFunction:
                    break;
            }
            return Result;
        }

        private void DisplayValidateError(HwCommStruct target, ProjectData project, string ErrorMessage)
        {

            // Logged at Error level with only the message. Target and project are not attached as
            // tags, unlike the entries from Check_TagItem.
            ErrorItem error = AddError(ErrorType.Error, "", "", ErrorMessage, "Validate");
        }

        public void ScreenDirectChange(ProjectData Pdata)
        {
            // Base and Alarm screens take the target machine resolution, swapped when the
            // direction is Vertical. An 800x480 target gives a 480-wide, 800-high vertical screen.
            // ScreenPreviewUpdate then runs for each of them.
            ScreenDirect sDirect = Pdata.CommonSetting.AssistanceSetting.ScreenDirect;
            for (int i = 0; i < Pdata.AllScreens.Count;i++)
            {
                ScreenData xD = Pdata.AllScreens[i];
                // Height and Width are read crosswise from the current size, so Bar screens swap
                // their sides before clamping.
                int Height = xD.ScreenWidth;
                int Width = xD.ScreenHeight;
                switch (xD.Type)
                {
                    case ScreenType.Base:
                    case ScreenType.Alarm:
                        switch (sDirect)
                        {
                            case ScreenDirect.Horizontal:
                                xD.ScreenWidth = Pdata.TargetMachine.ResolutionsWidth;
                                xD.ScreenHeight = Pdata.TargetMachine.ResolutionsHeight;
                                break;
                            case ScreenDirect.Vertical:
                                xD.ScreenWidth = Pdata.TargetMachine.ResolutionsHeight;
                                xD.ScreenHeight = Pdata.TargetMachine.ResolutionsWidth;
                                break;

                        }
                        ScreenPreviewUpdate(xD);
                        break;
                    // Bar example on an 800x480 target: an 800x60 bar becomes Width 60 and Height
                    // 800. Height is clamped to 480, giving 60x480. Screen types other than Base,
                    // Alarm and Bar keep their size.
                    case ScreenType.Bar:
                        if (Width >= Pdata.TargetMachine.ResolutionsWidth)
                            Width = Pdata.TargetMachine.ResolutionsWidth;
                        xD.ScreenWidth = Width;
                        if (Height >= Pdata.TargetMachine.ResolutionsHeight)
                            Height = Pdata.TargetMachine.ResolutionsHeight;
                        xD.ScreenHeight = Height;
                        break;

                }
            }

            // Then every open document panel whose content is exactly MainDraw gets
            // ScreenSizeChange with its screen's new size. The exact type comparison excludes
            // subclasses, and panels with other or null content are skipped.
            for (int i = 0; i < main.MainArea.Items.Count; i++)
            {
                DocumentPanel temp = main.MainArea.Items[i] as DocumentPanel;

                if (temp != null)
                {
                    object contentobj = temp.Content;

                    if (contentobj != null)
                    {
                        System.Type strObjecttype = contentobj.GetType();
                        if (strObjecttype == typeof(MainDraw))
                        {
                            MainDraw draw = (MainDraw)contentobj;
                            ProjectPathData xpath = Pdata.GetProjectPath();
                            draw.ScreenSizeChange(new System.Windows.Size() { Width= draw.Screen.ScreenWidth,Height = draw.Screen.ScreenHeight});
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The menu key comes from GetMenuKey. Check items pass their checked state to
        /// MenuLinkCheck. A null parameter throws at GetType.
        /// </summary>
        public void MenuLinkFunction(object parameter)
        {
            System.Type type = parameter.GetType();

            string tag = GetMenuKey(parameter);

            if (type == typeof(BarCheckItem))
            {
                BarCheckItem tempbutton = (BarCheckItem)parameter;
                MenuLinkCheck(parameter, tag, tempbutton.IsChecked);
                return;
            }
            // The RB6_1 and RB6_2 keys are treated as check menu items too. The cast to MenuItemEx
            // throws if the parameter is another type.
            if (RB6_1 == tag || RB6_2 == tag)
            {
                MenuItemEx tempbutton = (MenuItemEx)parameter;
                MenuLinkCheck(parameter, tag, tempbutton.IsChecked);
                return;
            }

 
            // Any exception from MenuLink is caught and discarded, so a failing menu action
            // returns silently with no message.
            try
            {
                MenuLink(parameter, tag);
            }
            catch (Exception)
            {

            }




        }
    }
}
