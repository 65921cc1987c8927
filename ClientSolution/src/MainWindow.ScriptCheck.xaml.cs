/*
 * Validates a project's script data in two ways. Check_ScriptDataInfos walks the screens returned
 * by ScreenFunc.ScreenTypeGetData for the project. For each enabled show or hide script, it
 * records an error through AddError when no script in the target has that ID, and it also flags
 * scripts with empty text. Every error sets e.ValidateError and is tagged with the project, the
 * offending screen or script, and the script collection. ValidateCurrentProjectScript compiles the
 * given scripts with DoCompile mode 1, then optionally mode 2, keeps failure text in ScriptErrmeg,
 * shows message boxes through InvokeEx and writes an output line; it does nothing unless
 * LastProjectData is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Threading;

using DevExpress.Xpf.Ribbon;

using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Base;
using sydetro.Type;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow , INotifyPropertyChanged
    {
        /// <summary>
        /// Only ever sets e.ValidateError to true and never clears it, so failures already flagged
        /// by earlier checks survive. Target must actually be a ScriptDataInfos, or the cast
        /// throws.
        /// </summary>
        private void Check_ScriptDataInfos (LibrarySolution.ProjectData project , HwCommStruct Target , ref COMMDEFINE.ManualValidatingArgs e)
        {
            var scpt = (LibrarySolution.ScriptDataInfos)Target;
            var sc = LibrarySolution.ScreenFunc.ScreenTypeGetData(project , LibrarySolution.ScreenType.베이스);
            foreach ( var scdata in sc )
            {
                if ( scdata.UseShowScript)
                {
                    // A screen whose show script number matches no ScriptID gets one error; for
                    // example, ShowScriptNo 5 with only scripts 1 and 2 present yields an error
                    // naming that screen's ScreenNo.
                    var s = scpt.Items.Where(info => info.ScriptID == scdata.ShowScriptNo);
                    if ( s.Count() == 0 )
                    {
                        e.ValidateError = true;
                        var Err = new StringBuilder();
                        Err.Append("[");
                        Err.Append(Module.GetAppResource("__SYS_0366" , "베이스 화면"));
                        Err.Append("]");
                        Err.Append(" - ");
                        Err.Append(scdata.ScreenNo);
                        Err.Append(" : ");
                        Err.Append(Module.GetAppResource("__SYS_3119" , "화면 표시시 스크립트가 존재 하지 않습니다."));
                        var er = AddError(LibrarySolution.ErrorType.검증오류 , "" , "" , Err.ToString() , "Validate");
                        er.SetTag("Type" , "스크립트");
                        er.SetTag("project" , project);
                        er.SetTag("TagGroup" , scdata);
                        er.SetTag("TagItem" , scpt);
                    }
                }
                // The show and hide checks are independent, so one screen can produce two errors.
                if ( scdata.UseHideScript )
                {
                    var s = scpt.Items.Where(info => info.ScriptID == scdata.HideScirptNo);
                    if ( s.Count() == 0 )
                    {
                        e.ValidateError = true;
                        var Err = new StringBuilder();
                        Err.Append("[");
                        Err.Append(Module.GetAppResource("__SYS_0366" , "베이스 화면" ));
                        Err.Append("]");
                        Err.Append(" - ");
                        Err.Append(scdata.ScreenNo);
                        Err.Append(" : ");
                        Err.Append(Module.GetAppResource("__SYS_3120" , "화면 사라질시 스크립트가 존재 하지 않습니다."));
                        var er = AddError(LibrarySolution.ErrorType.검증오류 , "" , "" , Err.ToString() , "Validate");
                        er.SetTag("Type" , "스크립트");
                        er.SetTag("project" , project);
                        er.SetTag("TagGroup" , scdata);
                        er.SetTag("TagItem" , scpt);
                        continue;
                    }
                }
            }

            // This second pass does not depend on screens: each script with zero-length ScriptText
            // is reported by its ScriptName, and the script itself, not a screen, becomes the
            // TagGroup.
            foreach ( var s in scpt.Items )
            {
                if ( s.ScriptText.Length == 0 )
                {
                    e.ValidateError = true;
                    var Err = new StringBuilder();
                    Err.Append("[");
                    Err.Append(Module.GetAppResource("__SYS_0183" , "스크립트"));
                    Err.Append("]");
                    Err.Append(" - ");
                    Err.Append(s.ScriptName);
                    Err.Append(" : ");
                    Err.Append(Module.GetAppResource("__SYS_3094" , "스크립트에 내용 입력 되지 않았습니다."));
                    var er = AddError(LibrarySolution.ErrorType.검증오류 , "" , "" , Err.ToString() , "Validate");
                    er.SetTag("Type" , "스크립트");
                    er.SetTag("project" , project);
                    er.SetTag("TagGroup" , s);
                    er.SetTag("TagItem" , scpt);
                }
            }
        }

     

        /// <summary>
        /// Returns true only when the compile of the given scripts succeeds and, if
        /// includeUserCondition is set, the second compile succeeds as well.
        /// </summary>
        public Boolean ValidateCurrentProjectScript( List<LibrarySolution.ScriptData> scripts ,  bool ShowSuccessMessage , bool OnlyErrorMessage ,
           bool includeUserCondition)
        {
            var rv = false;
            // The previous error text is cleared first so a stale message never outlives a new
            // run; a missing project returns false with the text left empty.
            this.ScriptErrmeg = "";
            if(  LastProjectData == null)
                return rv;

            // Mode 1 compiles the supplied scripts, and its result carries isSuccess and Message.
            var data = DoCompile(scripts.ToArray(), 1);
            rv = data.isSuccess;

            if (!rv) { 
                // A non-blank compiler message is embedded in the error text; otherwise a generic
                // text pointing to the output window is used. Error boxes appear only when
                // ShowSuccessMessage is set, and the early return skips the final output line.
                if ( data.Message.ToTrim() != "" )
                {
                    this.ScriptErrmeg = Module.GetAppResource("__SYS_1096", "Script 문법체크 오류가 발생하였습니다.{a}", data.Message.ToTrim());
                    if ( ShowSuccessMessage )
                        this.InvokeEx(() =>
                        {
                            MessageBoxEx.Show(this.ScriptErrmeg , MessageBoxButton.OK , MessageBoxImage.Error);
                        });
                    return rv;
                }
                this.ScriptErrmeg = Module.GetAppResource("__SYS_1097", "Script 문법체크 오류가 발생하였습니다. 출력창을 확인 하시기 바랍니다");
                if ( ShowSuccessMessage )
                    this.InvokeEx(() =>
                    {
                        MessageBoxEx.Show(this.ScriptErrmeg , MessageBoxButton.OK , MessageBoxImage.Error);
                    });
                return rv;
            }

            if (includeUserCondition)
            {
                // Mode 2 runs with no script list, and from here its result alone decides rv.
                data = DoCompile(null, 2);
                rv = data.isSuccess;
                // Failure text and boxes for this stage are produced only when ShowSuccessMessage
                // is set, so otherwise ScriptErrmeg stays empty even though rv is false.
                if (ShowSuccessMessage)
                {
                    if ( !data.isSuccess )
                    {
                        if (data.Message.ToTrim() != "")
                        {
                            this.ScriptErrmeg = 
                                Module.GetAppResource("__SYS_1096", "Script 문법체크 오류가 발생하였습니다.{a}", data.Message.ToTrim());

                            if (ShowSuccessMessage)
                                this.InvokeEx(() =>
                                {
                                    MessageBoxEx.Show(this.ScriptErrmeg, MessageBoxButton.OK, MessageBoxImage.Error);
                                });
                        }
                        else
                        {
                            this.ScriptErrmeg = 
                                Module.GetAppResource("__SYS_1097", "Script 문법체크 오류가 발생하였습니다. 출력창을 확인 하시기 바랍니다");

                            if (ShowSuccessMessage)
                                this.InvokeEx(() =>
                                {
                                    MessageBoxEx.Show(this.ScriptErrmeg, MessageBoxButton.OK, MessageBoxImage.Error);
                                });
                        }
                    }
                }
            }


            if ( rv )
            {
                if ( ShowSuccessMessage )
                {
                    // OnlyErrorMessage suppresses only this success box; the error boxes above
                    // ignore it.
                    if ( !OnlyErrorMessage )
                    {
                        this.InvokeEx(() =>
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1098", "스크립트 문법체크가 성공적으로 완료되었습니다."), MessageBoxButton.OK, MessageBoxImage.Information);
                        });
                    }
                }
            }

            // Reached on success or after a second-stage failure, never after a first-stage
            // failure.
            this.InvokeEx(() =>
            {
                OutputMessage(Module.GetAppResource("__SYS_1099", "스크립트 오류 검사"));
            });

            return rv;
        }

        

    }
}
