/*
 * Binds each column of a loaded DataTable row to the WinForms control named after the column
 * Caption, and reads those controls back into name/value collections for a database write.
 * CheckAutoLoad fills and styles the controls for a DBWriteMode, applies multilanguage titles,
 * covers inputs with read-only labels in VIEW mode, and stores its AutoLoadData in pControl.Tag.
 * The key, enter and leave handlers it attaches find that object again through GetAutoLoadData,
 * which walks up the parent chain, and use it for the length counter, enter colors and Return-key
 * focus movement. CheckAutoValidate runs the reverse direction: it checks required columns and
 * builds InputDataColection, while LostDataCheck compares current control text with the snapshot
 * CheckAutoLoad took. Smaller helpers look up definition records and columns by trimmed,
 * lowercased name, size a grid filler column, add grid button columns, build search filters and
 * render an HTML debug report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using sydetro.Base.Debug;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.DBControls
{
    /// <summary>
    /// The only instance field is strMsgInputValue; all per-form state is kept in AutoLoadData and
    /// CheckAutoValidateResult objects, with AutoLoadData stored in control Tags.
    /// </summary>
    public class DBControlMain
    {
        #region Field Detail Information Get data functions
        /// <summary>
        /// Returns the first DefDataField whose Field equals the given name after both sides are
        /// trimmed and lowercased, so " UserName" and "username" find the same entry; a null list
        /// or no match gives null.
        /// </summary>
        public DefDataField GetDefFieldData(List<DefDataField> DefFields, string Field)
        {
            Field = ExtensionString.ToTrimLower(Field);

            // The name is normalized before this check, so a null list is only detected after that
            // call.
            if (DefFields == null) return null;

            for (int i = 0; i < DefFields.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DefFields[i].Field) == Field)
                {
                    return DefFields[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match, case-insensitive lookup over DefaultDataField entries; CheckAutoLoad
        /// gives a match here priority over DefDataField and DefProgramField defaults.
        /// </summary>
        public DefaultDataField GetDefaultFieldData(List<DefaultDataField> DefFields, string Field)
        {
            Field = ExtensionString.ToTrimLower(Field);

            if (DefFields == null) return null;

            for (int i = 0; i < DefFields.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DefFields[i].Field) == Field)
                {
                    return DefFields[i];
                }
            }
            return null;
        }

        /// <summary>
        /// DefProgramField lookup; CheckAutoLoad uses its result only when the column has neither a
        /// DefaultDataField nor a DefDataField.
        /// </summary>
        public DefProgramField GetDefPromFieldData(List<DefProgramField> DefPromFields, string Field)
        {
            Field = ExtensionString.ToTrimLower(Field);

            if (DefPromFields == null) return null;

            for (int i = 0; i < DefPromFields.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DefPromFields[i].Field) == Field)
                {
                    return DefPromFields[i];
                }
            }
            return null;
        }

        /// <summary>
        /// FieldData lookup that supplies the display name in validation messages and the text
        /// color of VIEW labels.
        /// </summary>
        public FieldData GetFieldData(List<FieldData> Fields, string Field)
        {
            if (Fields == null) return null;
            // Here the null list is rejected before the name is normalized.
            Field = ExtensionString.ToTrimLower(Field);

            for (int i = 0; i < Fields.Count; i++)
            {
                if (ExtensionString.ToTrimLower(Fields[i].Field) == Field)
                {
                    return Fields[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the Transer for a field; CheckAutoLoad uses it in VIEW mode to turn stored codes
        /// into display text for the read-only label.
        /// </summary>
        public Transer GetTransfer(List<Transer> Transers, string Field)
        {
            Field = ExtensionString.ToTrimLower(Field);

            if (Transers == null) return null;

            for (int i = 0; i < Transers.Count; i++)
            {
                if (ExtensionString.ToTrimLower(Transers[i].Field) == Field)
                {
                    return Transers[i];
                }
            }
            return null;
        }
        #endregion

        #region Loaded Table, Row Get data functions
        /// <summary>
        /// Unlike the lookups above, this compares DataColumn.ColumnName, not Caption, which is
        /// what CheckAutoLoad and CheckAutoValidate use as the field name; a null table or no match
        /// gives null.
        /// </summary>
        public DataColumn GetDataColumn(DataTable dt, string field)
        {
            DataColumn returncol = null;
            if (dt == null) return returncol;

            field = ExtensionString.ToTrimLower(field);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (ExtensionString.ToTrimLower(dt.Columns[i].ColumnName) == field)
                {
                    // The first matching column is kept and the search stops.
                    returncol = dt.Columns[i];
                    break;
                }
            }
            return returncol;
        }
        #endregion

        #region Control Validation Function
        /// <summary>
        /// 컨트롤을 유효성 체크전의 순수한 상태로 Clear
        /// Panel.Controls[i].Controls.Count 을 가진 모든 컨테이너 컨트롤 포함
        /// </summary>
        /// <param name="pControl"></param>
        /// <param name="errProv"></param>
        public void ClearValidateError(Control pControl, ErrorProvider errProv = null)
        {
            // Without an ErrorProvider there is nothing to clear; only the descendants of pControl
            // are cleared, never pControl itself.
            if (errProv == null) return;
            for (int i = 0; i < pControl.Controls.Count; i++)
            {
                // An empty message removes the error icon for that control.
                errProv.SetError(pControl.Controls[i], "");
                if (pControl.Controls[i].Controls.Count > 0)
                {
                    // Containers are walked recursively, so controls inside panels and group boxes
                    // at any depth are cleared too.
                    ClearValidateError(pControl.Controls[i], errProv);
                }
            }
        }

        public void SetErrTooltip(Control pControl, ToolTip tipObj, Control ctl, string message = "")
        {
            if (tipObj == null) return;
            if (ctl == null) return;
            // SetToolTip also stores the message as hover text, so passing an empty message clears
            // the hover text as well as hiding the balloon.
            tipObj.SetToolTip(ctl, message);
            if (message == "")
            {
                // Does nothing when tipObj or ctl is null; otherwise an empty message hides any
                // balloon still shown for ctl.
                tipObj.Hide(ctl);
            }
            else
            {
                // The balloon is shown for 1500 ms on pControl at ctl's Left, 2 px below ctl's
                // bottom edge.
                tipObj.Show(message, pControl, ctl.Left, ctl.Top + ctl.Height + 2, 1500);
            }
        }

        /// <summary>
        /// 컨트롤을 DB 입력시 유효성 체크 및 값 할당
        /// Panel.Controls[i].Controls.Count 을 가진 모든 컨테이너 컨트롤 포함
        /// </summary>
        /// <remarks>
        /// DB 스키마에 없는 필드는 자동 처리 CheckAutoValidate() 안됨 따로 처리 해줘야 한다.
        /// CheckedComboBox.ListItemID 구분자로 가져옴
        /// CheckBox.Tag 이 있을 경우 Y=1|N=2 등으로 컨트롤 태그를 잡아주면 된다 = 구분자 | 레코드 분할자로 파싱
        /// CheckBox.Tag 이 없을 경우 DB필드 형식 으로 자동 알아서 필드값을 만들어줌
        /// </remarks>
        /// <param name="pControl"></param>
        /// <param name="Fields">스키마에 없이 전체를 매핑하고 싶은 경우 사용</param>
        /// <returns></returns>
        public CheckAutoValidateResult CheckAutoValidate(
            DataBaseType dType,
            DataTable LoadedTable,
            DataRow LoadedRow,
            Control pControl, DBWriteMode Mode,
            List<FieldData> Fields = null,
            ErrorProvider errProv = null,
            ToolTip tipObj = null,
            List<Control> Hash = null, NameValueCollection hashNames = null)
        {
            // Reads every column of LoadedTable back from the control named after its Caption and
            // returns the values to write in InputDataColection, with isSuccess false when any
            // required value is missing or invalid. In MODIFY the collection starts as a copy of
            // LoadedRow, so a column whose control is hidden keeps its loaded value; in other
            // modes such a column has no entry. When showOne is true, each break below leaves the
            // column loop after the first error reported through ValidateResult, skipping the
            // remaining columns.
            bool showOne = false;

            // All collections are created before any early return, so a caller can read them even
            // when pControl is null.
            CheckAutoValidateResult returnValue = new CheckAutoValidateResult();
            returnValue.isSuccess = false;
            returnValue.InputDataColection = new NameValueCollection();
            returnValue.EditReadColection = new NameValueCollection();
            returnValue.NoContolColection = new NameValueCollection();
            returnValue.Uploaders = new List<Win.Tool.UI.Uploader>();
            returnValue.AllControls = new ControlHash();

            // isErrorUsedProvider tells the caller that messages went to an ErrorProvider rather
            // than to message boxes.
            if (errProv != null) returnValue.isErrorUsedProvider = true;

            // Passed on as true, so ValidateResult focuses each control it reports an error for.
            bool isFormValidating = true;
            // Collects failures from every control type; isSuccess becomes true only if it stays
            // false.
            bool IsAnyError = false;

            // The shared required-value message is reloaded from resource key __IAS_0068 on each
            // call, so the field's initial text only matters before the first validation.
            strMsgInputValue = iasm.Module.GetIasmResource("__IAS_0068", "값을 입력해 주시기 바랍니다.");

            string objName;

            // In MODIFY both collections are seeded from LoadedRow before any control is read;
            // EditReadColection keeps the values as loaded, while InputDataColection entries are
            // then overwritten, cleared or removed per control.
            if (Mode == DBWriteMode.MODIFY)
            {
                for (int i = 0; i < LoadedTable.Columns.Count; i++)
                {
                    DataColumn colInfo = LoadedTable.Columns[i];
                    string field = colInfo.Caption;

                    string CurrData = "";
                    // With no LoadedRow every column is seeded as an empty string.
                    if (LoadedRow != null)
                    {
                        CurrData = LoadedRow[i].ToString();
                    }

                    // Date columns are converted with ToDateTime and ToStringDB, so the seeded
                    // text is in ToStringDB form rather than the culture-dependent ToString of the
                    // row value.
                    bool isDate = ixlaVel.Base.isDateTimeField(colInfo.DataType);
                    if (isDate)
                    {
                        returnValue.EditReadColection.Set(field, CurrData.ToDateTime().ToStringDB());
                    }
                    else
                    {
                        returnValue.EditReadColection.Set(field, CurrData);
                    }

                    // Auto-increment columns go into EditReadColection but are not seeded into
                    // InputDataColection.
                    if (colInfo.AutoIncrement)
                    {

                    }
                    else
                    {
                        if (isDate)
                        {
                            returnValue.InputDataColection.Set(field, CurrData.ToDateTime().ToStringDB());
                        }
                        else
                        {
                            returnValue.InputDataColection.Set(field, CurrData);
                        }

                    }
                }
            }

            // Without a container there are no controls to read; the result keeps isSuccess false
            // and holds only the MODIFY seed.
            if (pControl == null) return returnValue;

            // Editor 컨트롤
            DataListEditor EditorCtl = null;
            // pControl counts as an editor only when its runtime type derives directly from
            // DataListEditor; errors are then reported through EditorCtl.ValidateResult instead of
            // the ErrorProvider path.
            if (pControl.GetType().BaseType == typeof(DataListEditor)) EditorCtl = (DataListEditor)pControl;

            NameValueCollection NotNullDefaultValue = null;
            // Editor-supplied defaults let a NOT NULL column pass the required check while empty,
            // and the default text is written in its place.
            if (EditorCtl != null && EditorCtl.NotNullDefaultValue.Count > 0) NotNullDefaultValue = EditorCtl.NotNullDefaultValue;

            returnValue.NoContolColection.Clear();
            // Layout stays suspended while controls are touched; the matching ResumeLayout comes
            // after the column loop, and each break below only leaves that loop, so it is still
            // reached.
            pControl.SuspendLayout();

            // 모든 하위 컨트롤을 해시로 만든다.
            int allcontrolcnt = 0;
            // A caller may pass a prebuilt control list and name collection so the control tree is
            // not walked again; when Hash is null the hash is built here and hashNames is replaced
            // as well.
            returnValue.AllControls.ControlData = Hash;
            returnValue.AllControls.NameCollection = hashNames;
            if (returnValue.AllControls.ControlData == null)
            {
                returnValue.AllControls.ControlData = new List<Control>();
                returnValue.AllControls.NameCollection = new NameValueCollection();
                talroRo.Forms.MakeControlHash(pControl, returnValue.AllControls.ControlData, returnValue.AllControls.NameCollection, true, ref allcontrolcnt);
            }

            // 모든 하위 컨트롤에서 업로드 컨트롤을 목록화 한다.
            int cntMaster = 0;
            // Collects every control whose exact type is Uploader into the result; subclasses are
            // not matched because the comparison is on GetType.
            while (true)
            {
                if (cntMaster >= returnValue.AllControls.ControlData.Count) break;

                Control uCtl = null;
                try
                {
                    uCtl = returnValue.AllControls.ControlData[cntMaster];
                }
                catch
                {

                }

                if (uCtl == null)
                {
                    cntMaster++;
                    continue;
                }

                System.Type tUp = uCtl.GetType();
                if (tUp == typeof(Uploader))
                {
                    Uploader ctl = (Uploader)uCtl;
                    returnValue.Uploaders.Add(ctl);
                }
                cntMaster++;
            }

            // 로딩된 스키마 수 만큼 루프 돌면서 체크함.
            for (int i = 0; i < LoadedTable.Columns.Count; i++)
            {
                DataColumn colInfo = LoadedTable.Columns[i];
                // The column Caption is the field name; the control is found by its trimmed,
                // lowercased form, and FieldData only supplies the display name used in messages.
                string field = colInfo.Caption;
                string fieldLower = ExtensionString.ToTrimLower(field);
                FieldData ffData = GetFieldData(Fields, field);

                objName = field;
                if (ffData != null) objName = ffData.DisplayName;

                // Editor에서 초기 값이 존재할 경우
                bool isNotNullDefaultValue = false;
                string NotNullDefaultValue_value = "";
                // A field listed in NotNullDefaultValue counts as having a default even when its
                // value is empty after trimming.
                if (NotNullDefaultValue != null)
                {
                    if (NotNullDefaultValue.Get(field) != null)
                    {
                        isNotNullDefaultValue = true;
                        NotNullDefaultValue_value = NotNullDefaultValue.Get(field).ToTrim();
                    }
                }


                // isNumericField only decides, for a CheckBox without a usable Tag, whether
                // "1"/"0" or "Y"/"N" is written.
                bool isNumericField = ixlaVel.Base.isNumbericField(colInfo.DataType);

                Control ctl = null;
                try
                {
                    // A missing control leaves ctl null, which sends the column to the
                    // ignored-field handling after the type branches.
                    ctl = returnValue.AllControls.GetControl(fieldLower);
                }
                catch
                {

                }

                bool bIgnoreField = false;

                if (ctl != null)
                {
                    // Most type branches skip a control hidden by VisibleREAL, leaving the MODIFY
                    // seed or no entry; the DateTimePicker and Label branches act even on hidden
                    // controls.
                    bool controlVisible = ctl.VisibleREAL();
                    // ctlTEXT is only read by the MaskedTextBox branch.
                    string ctlTEXT = ExtensionString.ToTrim(ctl.Text);
                    if (ctlTEXT == null) ctlTEXT = "";

                    System.Type tControl = ctl.GetType();
                    // Dispatch is on the exact runtime type, so a subclass of TextBox or ComboBox
                    // matches none of these branches and its column keeps only the MODIFY seed,
                    // with no error.
                    if (tControl == typeof(TextBox))
                    {
                        TextBox td = (TextBox)ctl;

                        if (!controlVisible)
                        {
                            // 사용자 숨김 상태 무시
                        }
                        else if (isNotNullDefaultValue == false && colInfo.AllowDBNull == false && !(td.Text.ToTrim().Length > 0))
                        {
                            // A required column (AllowDBNull false and no editor default) with
                            // blank text is an error; the message goes to the tooltip and then to
                            // the editor or ValidateResult.
                            IsAnyError = true;
                            SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + strMsgInputValue);
                            if (EditorCtl != null) { EditorCtl.ValidateResult(isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue); }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue);
                                // Only the non-editor path can stop early on showOne.
                                if (showOne == true) break;
                            }
                        }
                        else if (colInfo.AllowDBNull == true && !(td.Text.ToTrim().Length > 0))
                        {
                            // A nullable column left blank is written as an empty string in
                            // MODIFY, replacing the seeded loaded value; in other modes the entry
                            // is removed.
                            if (Mode == DBWriteMode.MODIFY)
                            {
                                returnValue.InputDataColection.Set(field, "");
                            }
                            else
                            {
                                returnValue.InputDataColection.Remove(field);
                            }
                        }
                        else
                        {
                            // Reached for non-blank text, or for a blank NOT NULL column with an
                            // editor default, which is then written; a nullable column never gets
                            // the default because the previous branch catches it first.
                            if (isNotNullDefaultValue && !(td.Text.ToTrim().Length > 0))
                            {
                                returnValue.InputDataColection.Set(field, NotNullDefaultValue_value);
                            }
                            else
                            {
                                returnValue.InputDataColection.Set(field, td.Text.ToTrim());
                            }

                            // A valid value clears any earlier error mark and tooltip on the
                            // control.
                            if (EditorCtl != null)
                            {
                                EditorCtl.ValidateResult(isFormValidating, ctl);
                            }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl);
                            }
                            SetErrTooltip(pControl, tipObj, ctl);

                        }
                    }
                    else if (tControl == typeof(TextBoxEx))
                    {
                        // A TextBoxEx follows the TextBox rules and adds the control's own input
                        // validation and mode-specific value extraction.
                        TextBoxEx td = (TextBoxEx)ctl;

                        // 미취득 데이타를 보는 모드에서 읽어들인 데이타가 없다면 미리 표기했던 데이타로서 초기화한다.
                        if (td.TextInputMode == InputMode.TEXTHTML ||
                            td.TextInputMode == InputMode.TEXTHTMLFILE ||
                            td.TextInputMode == InputMode.DATETIMETEXT ||
                            td.TextInputMode == InputMode.DateTime ||
                            td.TextInputMode == InputMode.DATEMONTH ||
                            td.TextInputMode == InputMode.DATETIMERESERVATION ||
                            td.TextInputMode == InputMode.KEYWORD_SEARCH_CONST)
                        {
                            // For date, HTML and keyword modes an empty Text is first refreshed
                            // through dateTimePickerChanged(false), so the checks below see that
                            // text.
                            if (td.Text == "") td.dateTimePickerChanged(false);
                        }

                        if (!controlVisible)
                        {
                            // 사용자 숨김 상태 무시
                        }
                        else if (isNotNullDefaultValue == false && colInfo.AllowDBNull == false && !(td.Text.ToTrim().Length > 0))
                        {
                            // The required check uses Text, not the extracted value computed
                            // further down.
                            IsAnyError = true;
                            SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + strMsgInputValue);
                            if (EditorCtl != null) { EditorCtl.ValidateResult(isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue); }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue);
                                if (showOne == true) break;
                            }
                        }
                        else if (colInfo.AllowDBNull == true && !(td.Text.ToTrim().Length > 0))
                        {
                            if (Mode == DBWriteMode.MODIFY)
                            {
                                returnValue.InputDataColection.Set(field, "");
                            }
                            else
                            {
                                returnValue.InputDataColection.Remove(field);
                            }
                        }
                        else
                        {
                            // Non-blank input is also checked by isValidInput and its ValidErr
                            // text is shown; when an editor default exists for the column, invalid
                            // input is not reported and is written as it is.
                            TextBoxExValidateResult rtd = td.isValidInput();
                            if (isNotNullDefaultValue == false && rtd.isValid == false)
                            {
                                IsAnyError = true;
                                SetErrTooltip(pControl, tipObj, td, "[" + objName + "] " + rtd.ValidErr);
                                if (EditorCtl != null)
                                {
                                    EditorCtl.ValidateResult(isFormValidating, td, "[" + objName + "] " + rtd.ValidErr);
                                }
                                else
                                {
                                    ValidateResult(errProv, isFormValidating, td, "[" + objName + "] " + rtd.ValidErr);
                                    if (showOne == true) break;
                                }
                            }
                            else
                            {
                                string tdctl_val = "";
                                // PASSWORD mode takes SelValue instead of Text; both PASSWORD and
                                // NUMBERCOMMA remove commas, so "1,234,500" is written as
                                // "1234500".
                                if (td.TextInputMode == InputMode.PASSWORD)
                                {
                                    tdctl_val = ExtensionString.ToTrim(td.SelValue).Replace(",", "");
                                }
                                else if (td.TextInputMode == InputMode.NUMBERCOMMA)
                                {
                                    tdctl_val = ExtensionString.ToTrim(td.Text).Replace(",", "");
                                }
                                else
                                {
                                    tdctl_val = ExtensionString.ToTrim(td.Text);
                                }


                                if (isNotNullDefaultValue && tdctl_val == "")
                                {
                                    returnValue.InputDataColection.Set(field, NotNullDefaultValue_value);
                                }
                                else
                                {
                                    // An empty extracted value writes nothing, leaving the MODIFY
                                    // seed or no entry; this happens in PASSWORD mode when
                                    // SelValue is empty although Text is not.
                                    if (tdctl_val != "")
                                    {
                                        returnValue.InputDataColection.Set(field, tdctl_val);
                                    }
                                }

                                if (EditorCtl != null)
                                {
                                    EditorCtl.ValidateResult(isFormValidating, ctl);
                                }
                                else
                                {
                                    ValidateResult(errProv, isFormValidating, ctl);
                                }
                                SetErrTooltip(pControl, tipObj, ctl);
                            }
                        }
                    }
                    else if (tControl == typeof(HtmlComponent))
                    {
                        // The HTML component follows the same required, nullable and default rules
                        // as TextBox, applied to its Text.
                        HtmlComponent td = (HtmlComponent)ctl;

                        if (!controlVisible)
                        {
                            // 사용자 숨김 상태 무시
                        }
                        else if (isNotNullDefaultValue == false && colInfo.AllowDBNull == false && !(td.Text.ToTrim().Length > 0))
                        {
                            IsAnyError = true;
                            SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + strMsgInputValue);
                            if (EditorCtl != null) { EditorCtl.ValidateResult(isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue); }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue);
                                if (showOne == true) break;
                            }
                        }
                        else if (colInfo.AllowDBNull == true && !(td.Text.ToTrim().Length > 0))
                        {
                            if (Mode == DBWriteMode.MODIFY)
                            {
                                returnValue.InputDataColection.Set(field, "");
                            }
                            else
                            {
                                returnValue.InputDataColection.Remove(field);
                            }
                        }
                        else
                        {
                            if (isNotNullDefaultValue && td.Text.ToTrim() == "")
                            {
                                returnValue.InputDataColection.Set(field, NotNullDefaultValue_value);
                            }
                            else
                            {
                                returnValue.InputDataColection.Set(field, td.Text.ToTrim());
                            }

                            if (EditorCtl != null)
                            {
                                EditorCtl.ValidateResult(isFormValidating, ctl);
                            }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl);
                            }
                            SetErrTooltip(pControl, tipObj, ctl);
                        }
                    }
                    else if (tControl == typeof(MaskedTextBoxEx))
                    {
                        // A MaskedTextBoxEx is handled like TextBox; unlike the MaskedTextBox
                        // branch, no mask literals are stripped before the required check.
                        MaskedTextBoxEx td = (MaskedTextBoxEx)ctl;

                        if (!controlVisible)
                        {
                            // 반드시 사용자 숨김 상태는 무시
                        }
                        else if (isNotNullDefaultValue == false && colInfo.AllowDBNull == false && !(td.Text.ToTrim().Length > 0))
                        {
                            IsAnyError = true;
                            SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + strMsgInputValue);
                            if (EditorCtl != null) { EditorCtl.ValidateResult(isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue); }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue);
                                if (showOne == true) break;
                            }
                        }
                        else if (colInfo.AllowDBNull == true && !(td.Text.ToTrim().Length > 0))
                        {
                            if (Mode == DBWriteMode.MODIFY)
                            {
                                returnValue.InputDataColection.Set(field, "");
                            }
                            else
                            {
                                returnValue.InputDataColection.Remove(field);
                            }
                        }
                        else
                        {
                            if (isNotNullDefaultValue && td.Text.ToTrim() == "")
                            {
                                returnValue.InputDataColection.Set(field, NotNullDefaultValue_value);
                            }
                            else
                            {
                                returnValue.InputDataColection.Set(field, td.Text.ToTrim());
                            }

                            if (EditorCtl != null)
                            {
                                EditorCtl.ValidateResult(isFormValidating, ctl);
                            }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl);
                            }
                            SetErrTooltip(pControl, tipObj, ctl);
                        }
                    }
                    else if (tControl == typeof(Label))
                    {
                        // A Label shows a value but never supplies one. regdate and updatedate are
                        // routed to the ignored-field handling so they can be stamped with the
                        // current time, reguserid and updateuserid end up in NoContolColection
                        // there, and any other label column is removed from the input.
                        if (fieldLower == "regdate" || fieldLower == "updatedate" || fieldLower == "reguserid" || fieldLower == "updateuserid")
                        {
                            bIgnoreField = true;
                        }
                        else
                        {
                            returnValue.InputDataColection.Remove(field);
                        }
                    }
                    else if (tControl == typeof(DateTimePicker))
                    {
                        DateTimePicker td = (DateTimePicker)ctl;
                        // sDate stays empty for a hidden picker and is still written, so a hidden
                        // picker sets its column to an empty string in every mode.
                        string sDate = "";
                        if (controlVisible)
                        {
                            // A DateTime column gets ToStringDB text for the database type passed
                            // in dType.
                            if (colInfo.DataType == typeof(DateTime))
                            {
                                sDate = td.Value.ToStringDB(false, dType);
                            }
                            else
                            {
                                // For a text column, time-only pickers write hours and minutes:
                                // 9:05 becomes "0905" when the column holds 4 characters and
                                // "09:05" otherwise, with the 24-hour Hour value in both formats.
                                if (td.Format == DateTimePickerFormat.Custom &&
                                    (td.CustomFormat == "HH:mm" || td.CustomFormat == "tt hh:mm"))
                                {
                                    if (colInfo.MaxLength == 4)
                                    {
                                        sDate = td.Value.Hour.ToString("00") + td.Value.Minute.ToString("00");
                                    }
                                    else
                                    {
                                        sDate = td.Value.Hour.ToString("00") + ":" + td.Value.Minute.ToString("00");
                                    }

                                }
                                else
                                {
                                    // Other text columns get short date, a space and long time,
                                    // cut to MaxLength; when MaxLength exceeds the string length
                                    // Substring throws and the full string is kept.
                                    sDate = td.Value.ToShortDateString() + " " + td.Value.ToLongTimeString();
                                    try
                                    {
                                        if (colInfo.MaxLength > 0) sDate = sDate.Substring(0, colInfo.MaxLength);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }

                        returnValue.InputDataColection.Set(field, sDate);
                    }
                    else if (tControl == typeof(MaskedTextBox))
                    {
                        MaskedTextBox td = (MaskedTextBox)ctl;

                        // The literals '-', '(' and ')' are removed only for the required check,
                        // so a mask such as (000) 000-0000 with nothing typed counts as blank; the
                        // value written is still ctl.Text with its literals.
                        ctlTEXT = ExtensionString.ToTrim(ctlTEXT.Replace("-", "").Replace("(", "").Replace(")", ""));

                        if (!controlVisible)
                        {
                            // 사용자 숨김 상태 무시
                        }
                        else if (isNotNullDefaultValue == false && colInfo.AllowDBNull == false && !(ctlTEXT.Length > 0))
                        {
                            IsAnyError = true;
                            SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + strMsgInputValue);
                            if (EditorCtl != null) { EditorCtl.ValidateResult(isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue); }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue);
                                if (showOne == true) break;
                            }
                        }
                        else
                        {
                            // This branch has no nullable-blank case, so a blank nullable masked
                            // value is written as its trimmed Text instead of being removed.
                            if (isNotNullDefaultValue && ctlTEXT == "")
                            {
                                returnValue.InputDataColection.Set(field, NotNullDefaultValue_value);
                            }
                            else
                            {
                                returnValue.InputDataColection.Set(field, ctl.Text.ToTrim());
                            }

                            if (EditorCtl != null)
                            {
                                EditorCtl.ValidateResult(isFormValidating, ctl);
                            }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl);
                            }
                            SetErrTooltip(pControl, tipObj, ctl);
                        }
                    }
                    else if (tControl == typeof(CheckBox))
                    {
                        // A visible CheckBox always writes a value and never raises a required
                        // error.
                        CheckBox td = (CheckBox)ctl;
                        if (!controlVisible)
                        {
                            // 사용자 숨김 상태 무시
                        }
                        else
                        {
                            bool bTagDataOK = false;

                            // A string Tag holds two records split by Var.spRecord, each split by
                            // Var.spField into display text and stored value; checked writes the
                            // first record's value, unchecked the second's. With records that
                            // split into ["Yes","1"] and ["No","0"], checking writes "1".
                            if (td.Tag != null)
                            {
                                if (td.Tag.GetType() == typeof(string))
                                {
                                    string sTag = (string)td.Tag;
                                    try
                                    {
                                        string[] RTag = ExtensionString.Split(sTag, Var.spRecord);
                                        if (td.Checked)
                                        {
                                            returnValue.InputDataColection.Set(field, ExtensionString.Split(RTag[0], Var.spField)[1]);
                                        }
                                        else
                                        {
                                            returnValue.InputDataColection.Set(field, ExtensionString.Split(RTag[1], Var.spField)[1]);
                                        }
                                        // A tag with fewer than two records, or a record without a
                                        // second part, throws inside the try, leaving bTagDataOK
                                        // false so the defaults below apply.
                                        bTagDataOK = true;
                                    }
                                    catch
                                    {

                                    }
                                }
                            }

                            if (bTagDataOK == false)
                            {
                                // Without a usable tag the column type picks the encoding: numeric
                                // columns get "1" or "0", all others "Y" or "N".
                                if (isNumericField)
                                {
                                    if (td.Checked)
                                    {
                                        returnValue.InputDataColection.Set(field, "1");
                                    }
                                    else
                                    {
                                        returnValue.InputDataColection.Set(field, "0");
                                    }
                                }
                                else
                                {
                                    if (td.Checked)
                                    {
                                        returnValue.InputDataColection.Set(field, "Y");
                                    }
                                    else
                                    {
                                        returnValue.InputDataColection.Set(field, "N");
                                    }
                                }
                            }
                        }
                    }
                    else if (tControl == typeof(ComboBox))
                    {
                        ComboBox td = (ComboBox)ctl;

                        if (!controlVisible)
                        {
                            // 사용자 숨김 상태 무시
                        }
                        else if (isNotNullDefaultValue == false && colInfo.AllowDBNull == false && td.SelectedIndex < 0)
                        {
                            // A required combo with no selected item is an error even if text was
                            // typed, because the check uses SelectedIndex.
                            IsAnyError = true;
                            SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + strMsgInputValue);
                            if (EditorCtl != null) { EditorCtl.ValidateResult(isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue); }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue);
                                if (showOne == true) break;
                            }
                        }
                        else
                        {
                            string tdctl_val = "";
                            // With a Tag the value comes from ExtensionComboBox.GetData; without
                            // one it is taken from the selected item itself.
                            if (td.Tag != null)
                            {
                                tdctl_val = ExtensionComboBox.GetData(td);
                            }
                            else
                            {
                                if (td.SelectedIndex >= 0)
                                {
                                    object curItem = td.Items[td.SelectedIndex];
                                    // The three CCBox item types expose Value; any other item
                                    // falls back to ToString.
                                    if (curItem.GetType() == typeof(CCBoxItem))
                                    {
                                        tdctl_val = ((CCBoxItem)curItem).Value.ToString();
                                    }
                                    else if (curItem.GetType() == typeof(CCBoxObjectItem))
                                    {
                                        tdctl_val = ((CCBoxObjectItem)curItem).Value.ToString();
                                    }
                                    else if (curItem.GetType() == typeof(CCBoxStringItem))
                                    {
                                        tdctl_val = ((CCBoxStringItem)curItem).Value.ToString();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            tdctl_val = curItem.ToString();
                                        }
                                        catch
                                        {

                                        }
                                    }

                                }
                            }

                            // An empty value writes nothing unless an editor default exists, so a
                            // nullable combo with no selection keeps the MODIFY seed.
                            if (isNotNullDefaultValue && tdctl_val == "")
                            {
                                returnValue.InputDataColection.Set(field, NotNullDefaultValue_value);
                            }
                            else
                            {
                                if (tdctl_val != "")
                                {
                                    returnValue.InputDataColection.Set(field, tdctl_val);
                                }
                            }

                            if (EditorCtl != null)
                            {
                                EditorCtl.ValidateResult(isFormValidating, ctl);
                            }
                            else
                            {
                                ValidateResult(errProv, isFormValidating, ctl);
                            }
                            SetErrTooltip(pControl, tipObj, ctl);
                        }
                    }
                    else if (tControl == typeof(CheckedComboBox))
                    {
                        CheckedComboBox td = (CheckedComboBox)ctl;
                        if (!controlVisible)
                        {
                            // 사용자 숨김 상태 무시
                        }
                        else
                        {
                            // The checked items are read once as a single string; an empty string
                            // means nothing is checked.
                            string tdctl_val = ExtensionCheckedComboBox.GetCheckedData(td);

                            if (isNotNullDefaultValue == false && colInfo.AllowDBNull == false && tdctl_val == "")
                            {
                                IsAnyError = true;
                                SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + strMsgInputValue);
                                if (EditorCtl != null) { EditorCtl.ValidateResult(isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue); }
                                else
                                {
                                    ValidateResult(errProv, isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue);
                                    if (showOne == true) break;
                                }
                            }
                            else if (colInfo.AllowDBNull == true && tdctl_val == "")
                            {
                                if (Mode == DBWriteMode.MODIFY)
                                {
                                    returnValue.InputDataColection.Set(field, "");
                                }
                                else
                                {
                                    returnValue.InputDataColection.Remove(field);
                                }
                            }
                            else
                            {
                                // A disabled CheckedComboBox in MODIFY is removed from
                                // InputDataColection even though it was seeded from the row.
                                if (td.Enabled == false && Mode == DBWriteMode.MODIFY)
                                {
                                    returnValue.InputDataColection.Remove(field);
                                }
                                else
                                {
                                    if (isNotNullDefaultValue && tdctl_val.ToTrim() == "")
                                    {
                                        returnValue.InputDataColection.Set(field, NotNullDefaultValue_value);
                                    }
                                    else
                                    {
                                        returnValue.InputDataColection.Set(field, tdctl_val.ToTrim());
                                    }
                                }

                                if (EditorCtl != null)
                                {
                                    EditorCtl.ValidateResult(isFormValidating, ctl);
                                }
                                else
                                {
                                    ValidateResult(errProv, isFormValidating, ctl);
                                }
                                SetErrTooltip(pControl, tipObj, ctl);
                            }
                        }
                    }
                    else if (tControl == typeof(CheckBoxList))
                    {
                        CheckBoxList td = (CheckBoxList)ctl;
                        if (!controlVisible)
                        {
                            // 사용자 숨김 상태 무시
                        }
                        else
                        {
                            // GetData returns the checked values as one string, which follows the
                            // same required, nullable and default rules as CheckedComboBox,
                            // without the disabled-control case.
                            string tdctl_val = td.GetData();

                            if (isNotNullDefaultValue == false && colInfo.AllowDBNull == false && tdctl_val == "")
                            {
                                IsAnyError = true;
                                SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + strMsgInputValue);
                                if (EditorCtl != null) { EditorCtl.ValidateResult(isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue); }
                                else
                                {
                                    ValidateResult(errProv, isFormValidating, ctl, "[" + objName + "] " + strMsgInputValue);
                                    if (showOne == true) break;
                                }
                            }
                            else if (colInfo.AllowDBNull == true && tdctl_val == "")
                            {
                                if (Mode == DBWriteMode.MODIFY)
                                {
                                    returnValue.InputDataColection.Set(field, "");
                                }
                                else
                                {
                                    returnValue.InputDataColection.Remove(field);
                                }
                            }
                            else
                            {
                                if (isNotNullDefaultValue && tdctl_val.ToTrim() == "")
                                {
                                    returnValue.InputDataColection.Set(field, NotNullDefaultValue_value);
                                }
                                else
                                {
                                    returnValue.InputDataColection.Set(field, tdctl_val.ToTrim());
                                }

                                if (EditorCtl != null)
                                {
                                    EditorCtl.ValidateResult(isFormValidating, ctl);
                                }
                                else
                                {
                                    ValidateResult(errProv, isFormValidating, ctl);
                                }
                                SetErrTooltip(pControl, tipObj, ctl);
                            }
                        }
                    }
                }
                else
                {
                    // A column without a matching control is handled as ignored.
                    bIgnoreField = true;
                }

                if (bIgnoreField)
                {
                    // regdate is stamped with the current time only in NEW and RECOPY, updatedate
                    // only in MODIFY; both use ToStringDB for DateTime columns and
                    // MaxLength-trimmed text otherwise, as the DateTimePicker branch does. regdate
                    // in MODIFY falls through to the branch below.
                    if (fieldLower == "regdate" && (Mode == DBWriteMode.NEW || Mode == DBWriteMode.RECOPY))
                    {
                        string sDate = "";
                        if (colInfo.DataType == typeof(DateTime))
                        {
                            sDate = DateTime.Now.ToStringDB(false, dType);
                        }
                        else
                        {
                            sDate = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
                            try
                            {
                                if (colInfo.MaxLength > 0) sDate = sDate.Substring(0, colInfo.MaxLength);
                            }
                            catch
                            {

                            }
                        }

                        returnValue.InputDataColection.Set(field, sDate);
                    }
                    else if (fieldLower == "updatedate" && Mode == DBWriteMode.MODIFY)
                    {
                        string sDate = "";
                        if (colInfo.DataType == typeof(DateTime))
                        {
                            sDate = DateTime.Now.ToStringDB(false, dType);
                        }
                        else
                        {
                            sDate = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
                            try
                            {
                                if (colInfo.MaxLength > 0) sDate = sDate.Substring(0, colInfo.MaxLength);
                            }
                            catch
                            {

                            }
                        }

                        returnValue.InputDataColection.Set(field, sDate);
                    }
                    else
                    {
                        // Every other ignored column is listed in NoContolColection and removed
                        // from the input, so only columns with a reading control, or a stamped
                        // audit date, are returned; in MODIFY this also drops the seeded copy.
                        returnValue.NoContolColection.Set(field, field);
                        returnValue.InputDataColection.Remove(field);
                    }
                }


            }

            pControl.ResumeLayout();
            // isSuccess is true only when no branch raised an error; the collected values are
            // returned on failure as well.
            if (IsAnyError == false) returnValue.isSuccess = true;

            // The final pass removes the NoContolColection keys again in MODIFY; each was already
            // removed when listed, so InputDataColection ends with no entry for any of them.
            if (Mode == DBWriteMode.MODIFY)
            {
                for (int i = 0; i < returnValue.NoContolColection.Count; i++)
                {
                    returnValue.InputDataColection.Remove(returnValue.NoContolColection.GetKey(i));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 해당 컨트롤에 유효성체크 이벤트 부여
        /// </summary>
        public void CheckValidating(string field, Control pControl, Control ctl, System.Data.DataColumn cl, ErrorProvider er = null, ToolTip tipObj = null)
        {
            // Checks one control against column cl for a missing required value; a null cl skips
            // the check.
            if (cl == null) return;
            string objName = field;
            DataListEditor EditorCtl = null;
            // Here pControl counts as an editor only when its type is exactly DataListEditor.
            if (pControl.GetType() == typeof(DataListEditor)) EditorCtl = (DataListEditor)pControl;

            bool isNumericField = ixlaVel.Base.isNumbericField(cl.DataType);
            // The value starts as the trimmed Text; masked boxes drop '-', '(' and ')', an
            // unselected ComboBox counts as blank whatever its text, and a CheckedComboBox with
            // nothing checked counts as blank.
            string tdctl_val = ExtensionString.ToTrim(ctl.Text);
            if (tdctl_val == null) tdctl_val = "";

            System.Type ctl_type = ctl.GetType();
            if (ctl_type == typeof(MaskedTextBox))
            {
                MaskedTextBox td = (MaskedTextBox)ctl;
                tdctl_val = ExtensionString.ToTrim(tdctl_val.Replace("-", "").Replace("(", "").Replace(")", ""));
            }

            if (ctl_type == typeof(ComboBox))
            {
                ComboBox td = (ComboBox)ctl;
                if (td.SelectedIndex < 0)
                {
                    tdctl_val = "";
                }
            }

            if (ctl_type == typeof(CheckedComboBox))
            {
                CheckedComboBox td = (CheckedComboBox)ctl;
                if (ExtensionCheckedComboBox.GetCheckedData(td) == "")
                {
                    tdctl_val = "";
                }
            }


            // Only the required rule is applied here, without editor defaults, length or format
            // checks; the message text and the ErrorProvider path go through talroRo.DBControl,
            // and isFormValidating is true so a failing control receives focus.
            if (cl.AllowDBNull == false && !(tdctl_val.Length > 0))
            {
                SetErrTooltip(pControl, tipObj, ctl, "[" + objName + "] " + talroRo.DBControl.strMsgInputValue);
                if (EditorCtl != null) { EditorCtl.ValidateResult(true, ctl, "[" + objName + "] " + talroRo.DBControl.strMsgInputValue); }
                else
                {
                    talroRo.DBControl.ValidateResult(er, true, ctl, "[" + objName + "] " + talroRo.DBControl.strMsgInputValue);
                }
            }
            else
            {
                // A non-empty value clears the tooltip and the error mark.
                SetErrTooltip(pControl, tipObj, ctl);
                if (EditorCtl != null) { EditorCtl.ValidateResult(true, ctl); }
                else
                {
                    talroRo.DBControl.ValidateResult(er, true, ctl);
                }
            }
        }
        #endregion

        #region Hash Control Function
        /// <summary>
        /// Looks up a control in a Hashtable keyed by trimmed, lowercased field name; a missing key
        /// gives null, and a stored value that is not a Control throws in the cast, is caught and
        /// also gives null.
        /// </summary>
        public Control GetHashControl(Hashtable hh, string Field)
        {
            Control returnControl = null;
            if (hh == null) return returnControl;
            Field = ExtensionString.ToTrimLower(Field);
            try
            {
                returnControl = (Control)hh[Field];
            }
            catch
            {

            }
            return returnControl;
        }
        #endregion

        #region Auto Load Section Functions
        /// <summary>
        /// 갖고 있는 테이블 스키마로 화면 초기화함.
        /// </summary>
        /// <param name="pControl"></param>
        /// <param name="DefFields"></param>
        /// <param name="Fields"></param>
        public AutoLoadData CheckAutoLoad(DataTable LoadedTable, DataRow LoadedRow,
            Control pControl, DBWriteMode Mode, bool isLoaded, List<FieldData> Fields = null, List<DefDataField> DefFields = null, List<DefProgramField> DefPromFields = null, List<Transer> Transers = null, CancelEventHandler validatehand = null,
            Image TitleBG = null, Image TitleBGAllowDBNull = null, Image TitleBGNoneInput = null,
            bool WritePageTitleEffect = false, Label TextLenLabel = null, bool isSuperUser = false, ToolTip tp = null, NameValueCollection NotNullDefaultValue = null, string ProgramAppID = null, string MenuID = null, NameValueCollection DataisFromDBFields = null, NameValueCollection VisibleObject = null,
            LabelMode _ItemTitleMode = LabelMode.Label, LabelMode _ItemTitleViewMode = LabelMode.Label,
            List<DefaultDataField> DefDataFields = null,
            List<Control> Hash = null, NameValueCollection hashNames = null,
            Func<string, DataColumn> GetSchemaField = null
            )
        {
            // Loads LoadedRow into the controls named after each column Caption and prepares them
            // for Mode; the returned AutoLoadData is also stored in pControl.Tag, where the event
            // handlers and LostDataCheck find it. isLoaded true marks a repeat call on the same
            // form: handlers are not attached again and the visibility recorded on the first call
            // is reused. The debug entries at start and end bracket the whole run under one
            // process label.
            string CheckAutoLoad = "CheckAutoLoad(" + Mode.ToString() + ")";
            iasm.Debug.AddProcess("CheckAutoLoad", CheckAutoLoad, "자동화 데이타를 시작.", ProcessTypeFlag.Start);

            // 화면에 나타낼 Display 콘텐츠를 그리드 언어 파일로 저장 => 별도 프로그램으로 읽어들인 후 다국어화 시킨다.
            GridLangData rEditor = null;
            // An empty cLang skips every resource lookup below and gives the language file name no
            // language suffix.
            string cLang = iasm.Module.GetLanguage();
            string Prj = "Fenbemex";
            string Prg = "Program";
            // ProgramAppID is split on spaces as "project program". Missing parts keep the
            // defaults "Fenbemex" and "Program".
            if (ProgramAppID != null && ProgramAppID != "")
            {
                string[] AAAA = ExtensionString.Split(ProgramAppID, " ");
                if (AAAA.Length > 0) Prj = AAAA[0];
                if (AAAA.Length > 1) Prg = AAAA[1];
            }

            // The editor language file lives under GridLanguage\<project>\<program>\ in the folder
            // from iasm.ComputerInfo.GetVELRANIAPath; for MenuID "M100" and cLang "EN" the file
            // name is "M100_EditorEN.xml".
            string path_gridLanguage = iasm.ComputerInfo.GetVELRANIAPath() + "GridLanguage\\" + Prj + "\\" + Prg + "\\";
            string xml_gridLanguage = MenuID + "_Editor.xml";
            if (cLang != "") xml_gridLanguage = MenuID + "_Editor" + cLang + ".xml";
            // rEditor exists only when that file is missing; it then collects the current title,
            // unit, check and item texts of every field and is saved at the end, so an existing
            // file is not overwritten here.
            if (iasm.File.FileExist(path_gridLanguage + xml_gridLanguage, true) == false) rEditor = new GridLangData();
            string dotReplace = "__dot__"; // 파일 xml 로 저장할 때는 xml 코딩 방식이 요소에 .을 허용하지 않으므로 __dot__ 으로 저장시킨다. 이걸 다시 .으로 바꿔줘야 한다.

            bool isSuperEditor = false;
            string sCase = "";
            // The developer tooltip on titles needs both the super-user flag and a ToolTip to
            // attach it to.
            if (isSuperUser == true && tp != null) isSuperEditor = true;

            // AutoLoadData carries what the event handlers need later, such as Mode, TextLenLabel,
            // pControl and tp.
            AutoLoadData returnValue = new AutoLoadData();
            returnValue.Mode = Mode;
            returnValue.Fields = Fields;
            returnValue.Transers = Transers;
            returnValue.TitleBG = TitleBG;
            returnValue.TitleBGAllowDBNull = TitleBGAllowDBNull;
            returnValue.TitleBGNoneInput = TitleBGNoneInput;
            returnValue.WritePageTitleEffect = WritePageTitleEffect;
            returnValue.TextLenLabel = TextLenLabel;
            returnValue.isSuperUser = isSuperUser;
            returnValue.pControl = pControl;
            returnValue.tp = tp;

            returnValue.nvControlInitVisible = new NameValueCollection();
            // On a repeat call the initial visibility recorded by the previous AutoLoadData is
            // carried over instead of being re-read, because VIEW mode hides inputs behind labels
            // and the current Visible values would no longer reflect the design.
            if (pControl.Tag != null && pControl.Tag.GetType() == typeof(AutoLoadData)) returnValue.nvControlInitVisible = ((AutoLoadData)pControl.Tag).nvControlInitVisible;

            returnValue.AllControls = new ControlHash();
            int allcontrolcnt = 0;
            returnValue.AllControls.ControlData = Hash;
            returnValue.AllControls.NameCollection = hashNames;
            // Same optional prebuilt control hash as in CheckAutoValidate.
            if (returnValue.AllControls.ControlData == null)
            {
                returnValue.AllControls.ControlData = new List<Control>();
                returnValue.AllControls.NameCollection = new NameValueCollection();
                talroRo.Forms.MakeControlHash(pControl, returnValue.AllControls.ControlData, returnValue.AllControls.NameCollection, true, ref allcontrolcnt);
            }

            // BackClrs records every control's starting BackColor by Name so ctl_Leave can restore
            // it after ctl_Enter recolors the control.
            returnValue.BackClrs = new NameValueCollection();
            iasm.Debug.AddProcess("CheckAutoLoad", CheckAutoLoad, "자동화 데이타 사전작업 완료1(" + allcontrolcnt.ToString() + ").", ProcessTypeFlag.Process);

            int cntMaster = 0;
            while (true)
            {
                if (cntMaster >= returnValue.AllControls.ControlData.Count) break;

                Control uCtl = null;
                try
                {
                    uCtl = returnValue.AllControls.ControlData[cntMaster];
                }
                catch
                {

                }

                if (uCtl == null)
                {
                    cntMaster++;
                    continue;
                }

                returnValue.BackClrs.Add(uCtl.Name, uCtl.BackColor.ToColor());

                System.Type tUp = uCtl.GetType();
                // Uploader controls are reset for the mode: NEW and RECOPY switch them to NEW and
                // clear them, MODIFY and VIEW reload them with LoadData(0, ""); other modes leave
                // them as they are.
                if (tUp == typeof(Uploader))
                {
                    Uploader ctl = (Uploader)uCtl;

                    if (Mode == DBWriteMode.NEW || Mode == DBWriteMode.RECOPY)
                    {
                        ctl.Mode = DBWriteMode.NEW;
                        ctl.ClearData();
                    }
                    else if (Mode == DBWriteMode.MODIFY)
                    {
                        ctl.Mode = DBWriteMode.MODIFY;
                        ctl.LoadData(0, "");
                    }
                    else if (Mode == DBWriteMode.VIEW)
                    {
                        ctl.Mode = DBWriteMode.VIEW;
                        ctl.LoadData(0, "");
                    }
                }
                cntMaster++;
            }

            iasm.Debug.AddProcess("CheckAutoLoad", CheckAutoLoad, "자동화 데이타 사전작업 완료2 (" + LoadedTable.Columns.Count.ToString() + ").", ProcessTypeFlag.Process);

            #region Loop Loaded Columns
            // 로딩된 오브젝트 수 만큼 루프 돌면서 로딩함.
            string TestPrintData = "";
            // RecordNo is read only for the developer tooltip; a row without that column throws
            // and leaves the text empty.
            if (LoadedRow != null)
            {
                try
                {
                    TestPrintData = "ㆍRecordNo : " + ExtensionObject.ToTrim(LoadedRow["RecordNo"]);
                }
                catch
                {
                }
            }

            StringWriter test0 = new StringWriter();
            for (int i = 0; i < returnValue.AllControls.ControlData.Count; i++)
            {
                System.Type xtt1 = returnValue.AllControls.ControlData[i].GetType();
                test0.WriteLine(returnValue.AllControls.ControlData[i].Name + "  " + xtt1.Name);
            }
            string debugstem = ExtensionObject.ToTrim(test0);

            for (int i = 0; i < LoadedTable.Columns.Count; i++)
            {
                DataColumn colInfo = LoadedTable.Columns[i];
                // GetSchemaField may replace the column with schema information looked up by
                // Caption; a null result skips the column entirely, so it gets no
                // AutoLoadItemData. The data is still read from LoadedRow by index i.
                if (GetSchemaField != null) colInfo = GetSchemaField(LoadedTable.Columns[i].Caption);
                if (colInfo == null) continue;

                string field = colInfo.Caption;
                FieldData ffData = GetFieldData(Fields, field);
                DefDataField defData = GetDefFieldData(DefFields, field);
                DefaultDataField defMaskValue = GetDefaultFieldData(DefDataFields, field);
                DefProgramField defProgramData = GetDefPromFieldData(DefPromFields, field);

                // 데이타
                string CurrData = "";
                // Without a row every field starts empty, so new records show blank controls until
                // defaults are applied below.
                if (LoadedRow != null) CurrData = LoadedRow[i].ToString();

                bool isNumericField = ixlaVel.Base.isNumbericField(colInfo.DataType);


                bool isReadDataField = false;
                // A field with a non-empty entry in DataisFromDBFields keeps its value texts as
                // loaded: translation and language-file steps for units, check texts and list
                // items are skipped, though its title is still translated.
                if (DataisFromDBFields != null && ExtensionString.ToTrim(DataisFromDBFields.Get(field)) != "")isReadDataField = true;


                // 추가 처리할 변수와 Control
                string CurrValue = CurrData.ToTrimLower();
                string DisplayValue = CurrData;

                string varKey = "";
                
                object varDefault = colInfo.DefaultValue;
                bool isNotNullDefaultValue = false;
                string NotNullDefaultValue_value = "";
                if (NotNullDefaultValue != null)
                {
                    if (NotNullDefaultValue.Get(field) != null)
                    {
                        isNotNullDefaultValue = true;
                        NotNullDefaultValue_value = NotNullDefaultValue.Get(field).ToTrim();
                    }
                }

                // Besides the input control, a field may have a view_ label used in VIEW mode and
                // a title_ label that receives caption styling, translation and the developer
                // tooltip.
                Control ctl = returnValue.AllControls.GetControl(field);
                Control ctlView = returnValue.AllControls.GetControl("view_" + field);
                Control ctlTitle = returnValue.AllControls.GetControl("title_" + field);

                if (ctlView != null) ctlView.Click += new EventHandler(ctlView_Click);

                // rData is added to items even when no control exists, which lets
                // MakeAutoLoadDebugData list unbound columns and CheckLen find the column of a
                // focused control.
                AutoLoadItemData rData = new AutoLoadItemData();
                rData.field = field;
                rData.data = CurrData;
                rData.colInfo = colInfo;
                rData.ffData = ffData;
                rData.defData = defData;
                rData.defProgramData = defProgramData;
                rData.isNumbericField = isNumericField;
                rData.ctl = ctl;
                rData.ctlView = ctlView;
                rData.ctlTitle = ctlTitle;

                #region Field Default Value Process
                // Defaults apply only in editing modes. A DefaultDataField wins and applies
                // outside MODIFY; otherwise a DefDataField, then a DefProgramField, is used. An
                // editable default fills only new records, while a non-editable one also overrides
                // the data in MODIFY and disables the control: a non-editable DefDataField with
                // Value "HQ" shows "HQ" whatever the row held.
                if (Mode == DBWriteMode.NEW || Mode == DBWriteMode.RECOPY || Mode == DBWriteMode.MODIFY)
                {
                    // Default Value
                    if (defMaskValue != null)
                    {
                        if (Mode != DBWriteMode.MODIFY) CurrData = defMaskValue.Value;
                    }
                    else if (defData != null)
                    {
                        if (defData.CanEdit)
                        {
                            if (Mode != DBWriteMode.MODIFY) CurrData = defData.Value;
                        }
                        else
                        {
                            CurrData = defData.Value;
                            if (ctl != null) ctl.Enabled = false;
                        }
                    }
                    else if (defProgramData != null)
                    {
                        if (defProgramData.CanEdit)
                        {
                            if (Mode != DBWriteMode.MODIFY) CurrData = defProgramData.Value;
                        }
                        else
                        {
                            CurrData = defProgramData.Value;
                            if (ctl != null) ctl.Enabled = false;
                        }
                    }
                }
                #endregion

                string varTag = "";

                if (ctl != null)
                {
                    StringWriter debugToolTip = new StringWriter();
                    bool isLabelContent = false;
                    bool isMultiLine = false;
                    bool isCheckBox = false;

                    System.Type xt = ctl.GetType();

                    string curVisible = "";
                    // VisibleObject can force a field hidden with the value "false", which also
                    // hides its title and view label; "true" does not show a hidden control.
                    if (VisibleObject != null) curVisible = ExtensionString.ToTrimLower(VisibleObject.Get(field));
                    if (curVisible == "false")
                    {
                        ctl.Visible = false;
                        if (ctlTitle != null) ctlTitle.Visible = false;
                        if (ctlView != null) ctlView.Visible = false;
                    }
                    else if (curVisible == "true")
                    {
                    }

                    // With isLoaded true, controlVisible is the visibility recorded on the first
                    // load when one exists; on the first load the current visibility is taken and
                    // recorded for later calls.
                    bool controlVisible = ctl.VisibleREAL();
                    if (isLoaded)
                    {
                        if (returnValue.nvControlInitVisible.Get(field) != null && returnValue.nvControlInitVisible.Get(field) != "") controlVisible = (returnValue.nvControlInitVisible.Get(field)).ToBool();
                    }
                    else
                    {
                        returnValue.nvControlInitVisible.Set(field, controlVisible.ToString());
                    }

                    #region Make MultiLanguage
                    // Make MultiLanguage
                    if (iasm.Module.HaveGridResource() == true && cLang != "" && ctlTitle != null)
                    {

                        // Title
                        string ResKey = MenuID + ".Editor." + field;
                        // Title translation needs grid resources, a language and a title label.
                        // Dots in the key become __dot__, so "M100.Editor.Name" is looked up as
                        // "M100__dot__Editor__dot__Name"; a value starting with "@" names another
                        // key whose value is used instead, and an empty result keeps the designer
                        // text.
                        string curLangValue = iasm.Module.GetGridResource(ResKey.Replace(".", dotReplace));

                        if (isSuperEditor && ctlTitle != null) debugToolTip.WriteLine("ㆍ제목 다국어키 : " + ResKey.Replace(".", dotReplace));
                        if (ExtensionString.Left(curLangValue, 1) == "@") curLangValue = iasm.Module.GetGridResource(curLangValue.Substring(1));
                        if (curLangValue != "")
                        {
                            if (curLangValue != ctlTitle.Text) ctlTitle.Text = curLangValue;
                        }
                    }

                    if (rEditor != null && ctlTitle != null)
                    {
                        string ResKey = MenuID + ".Editor." + field;
                        string newLangValue = ctlTitle.Text;
                        // The language file records the title as it reads after translation, under
                        // the key with its dots.
                        rEditor.Set(ResKey, newLangValue);
                    }

                    bool bVirtual = false;
                    Label titleVirtual = null;
                    LabelEx titleVirtualEx = null;
                    bool bUseBG = false;
                    bool bUseBGNoneInput = false;
                    // A LabelEx title takes the view display style in VIEW and the input style in
                    // all other modes.
                    if (ctlTitle != null && ctlTitle.GetType() == typeof(LabelEx))
                    {
                        titleVirtualEx = (LabelEx)ctlTitle;
                        if (Mode == DBWriteMode.VIEW)
                        {
                            if (titleVirtualEx.Mode != _ItemTitleViewMode) titleVirtualEx.Mode = _ItemTitleViewMode;
                        }
                        else
                        {
                            if (titleVirtualEx.Mode != _ItemTitleMode) titleVirtualEx.Mode = _ItemTitleMode;
                        }
                    }

                    // Nullable or defaulted fields get the optional colors, TitleBGAllowDBNull and
                    // bullet 0; required fields get bold titles, TitleBG and bullet 1. A Label
                    // input is read-only, so with WritePageTitleEffect it is only marked here for
                    // the TitleBGNoneInput style applied below.
                    if (colInfo.AllowDBNull || isNotNullDefaultValue == true)
                    {
                        if (xt != typeof(Label)) ctl.ForeColor = Var.AllowDBNullColor;
                        if (WritePageTitleEffect && ctlTitle != null)
                        {
                            if (xt == typeof(Label))
                            {
                                bVirtual = true;
                            }
                            else
                            {
                                // Rebuilding the Font from name and size only removes bold from
                                // optional titles.
                                if (ctlTitle.Font.Bold) { ctlTitle.Font = new Font(ctlTitle.Font.Name, ctlTitle.Font.Size); }
                                ctlTitle.ForeColor = Color.White;


                                if (ctlTitle.GetType() == typeof(Label))
                                {
                                    titleVirtual = (Label)ctlTitle;
                                    if (titleVirtual.Image != TitleBGAllowDBNull)
                                    {
                                        titleVirtual.Image = TitleBGAllowDBNull;
                                        bUseBG = true;
                                    }

                                }
                                else if (ctlTitle.GetType() == typeof(LabelEx))
                                {
                                    titleVirtualEx = (LabelEx)ctlTitle;
                                    // A LabelEx in Label mode shows the background image; in any
                                    // other mode its bullet number carries the state instead.
                                    if (titleVirtualEx.Mode == LabelMode.Label)
                                    {
                                        if (titleVirtualEx.ImageBack != TitleBGAllowDBNull)
                                        {
                                            titleVirtualEx.ImageBack = TitleBGAllowDBNull;
                                            bUseBG = true;
                                        }
                                    }
                                    else
                                    {
                                        titleVirtualEx.BulletNo = 0;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (xt != typeof(Label)) ctl.ForeColor = Var.MustInputColor;
                        if (WritePageTitleEffect && ctlTitle != null)
                        {
                            ctlTitle.ForeColor = Color.Gray;
                            if (xt == typeof(Label))
                            {
                                bVirtual = true;
                            }
                            else
                            {
                                ctlTitle.ForeColor = Var.MustInputTitleColor;
                                if (ctlTitle.Font.Bold == false) { ctlTitle.Font = new Font(ctlTitle.Font.Name, ctlTitle.Font.Size, FontStyle.Bold); }

                                if (ctlTitle.GetType() == typeof(Label))
                                {
                                    titleVirtual = (Label)ctlTitle;
                                    if (titleVirtual.Image != TitleBG)
                                    {
                                        titleVirtual.Image = TitleBG;
                                        bUseBG = true;
                                    }
                                }
                                else if (ctlTitle.GetType() == typeof(LabelEx))
                                {
                                    titleVirtualEx = (LabelEx)ctlTitle;
                                    if (titleVirtualEx.Mode == LabelMode.Label)
                                    {
                                        if (titleVirtualEx.ImageBack != TitleBG)
                                        {
                                            titleVirtualEx.ImageBack = TitleBG;
                                            bUseBG = true;
                                        }
                                    }
                                    else
                                    {
                                        titleVirtualEx.BulletNo = 1;
                                    }
                                }
                            }
                        }
                    }


                    // Read-only fields get a gray title, TitleBGNoneInput and bullet 2;
                    // bUseBGNoneInput then selects the 3D border below.
                    if (bVirtual && ctlTitle != null)
                    {
                        ctlTitle.ForeColor = Color.Gray;
                        if (ctlTitle.GetType() == typeof(Label))
                        {
                            titleVirtual = (Label)ctlTitle;
                            if (titleVirtual.Image != TitleBGNoneInput)
                            {
                                titleVirtual.Image = TitleBGNoneInput;
                                bUseBG = true;
                            }
                        }
                        else if (ctlTitle.GetType() == typeof(LabelEx))
                        {
                            titleVirtualEx = (LabelEx)ctlTitle;
                            if (titleVirtualEx.Mode == LabelMode.Label)
                            {
                                if (titleVirtualEx.ImageBack != TitleBGNoneInput)
                                {
                                    titleVirtualEx.ImageBack = TitleBGNoneInput;
                                    bUseBG = true;
                                }
                            }
                            else
                            {
                                titleVirtualEx.BulletNo = 2;
                            }

                        }
                        bUseBGNoneInput = true;
                    }
                    // Border choice for plain Label titles that have an image: 3D for read-only
                    // fields, none when the label is exactly as wide as the image, a single line
                    // otherwise.
                    if (titleVirtual != null && titleVirtual.Image != null)
                    {
                        if (bUseBGNoneInput == true)
                        {
                            if (titleVirtual.BorderStyle != BorderStyle.Fixed3D) titleVirtual.BorderStyle = BorderStyle.Fixed3D;
                        }
                        else
                        {
                            if (titleVirtual.Width == titleVirtual.Image.Width)
                            {
                                if (titleVirtual.BorderStyle != BorderStyle.None) titleVirtual.BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                if (titleVirtual.BorderStyle != BorderStyle.FixedSingle) titleVirtual.BorderStyle = BorderStyle.FixedSingle;
                            }
                        }

                        // bUseBG is set only when an image was assigned in this call, so centering
                        // and trimming the title run only then and not on a reload that finds the
                        // same image.
                        if (bUseBG)
                        {
                            titleVirtual.ImageAlign = ContentAlignment.MiddleCenter;
                            titleVirtual.AutoEllipsis = true;
                            titleVirtual.Text = ExtensionString.ToTrim(titleVirtual.Text);
                            titleVirtual.TextAlign = ContentAlignment.MiddleCenter;

                        }
                    }

                    if (isSuperEditor && ctlTitle != null)
                    {

                    }
                    #endregion

                    // Handlers are attached only on the first load; subscribing again on a call
                    // with isLoaded true would run each one twice per event.
                    if (isLoaded == false)
                    {
                        ctl.KeyUp += new KeyEventHandler(ctl_KeyUp);
                        ctl.KeyDown += new KeyEventHandler(ctl_KeyDown);
                        ctl.Enter += new EventHandler(ctl_Enter);
                        ctl.Leave += new EventHandler(ctl_Leave);
                        if (ctlTitle != null) ctlTitle.MouseDoubleClick += new MouseEventHandler(ctlTitle_MouseDoubleClick);
                    }

                    #region Make Control to DataBinding
                    // A plain TextBox gets the data, the column MaxLength when one is defined,
                    // right alignment for numeric columns and the caller's Validating handler.
                    if (xt == typeof(TextBox))
                    {
                        TextBox td = (TextBox)ctl;
                        td.Text = CurrData;
                        isMultiLine = td.Multiline;

                        if (colInfo.MaxLength > 0) td.MaxLength = colInfo.MaxLength;
                        if (isNumericField) td.TextAlign = HorizontalAlignment.Right;

                        if (isLoaded == false)
                        {
                            if (validatehand != null) td.Validating += new CancelEventHandler(validatehand);
                        }
                    }
                    else if (xt == typeof(TextBoxEx))
                    {
                        TextBoxEx td = (TextBoxEx)ctl;

                        // BlockingChange, EnterColor and AutoFocus are set before any text is
                        // assigned below.
                        td.BlockingChange = true;
                        td.EnterColor = Var.EnterColor;
                        td.AutoFocus = true;

                        isMultiLine = td.Multiline;

                        if (colInfo.MaxLength > 0) td.MaxLength = colInfo.MaxLength;

                        // MustInput mirrors the rule CheckAutoValidate applies: nullable or
                        // defaulted columns are optional.
                        if (colInfo.AllowDBNull || isNotNullDefaultValue == true)
                        {
                            td.MustInput = false;
                        }
                        else
                        {
                            td.MustInput = true;
                        }

                        // Numeric columns shown in NUMBERMONEY or UNSIGNEDNUMBER mode switch to
                        // NUMBERCOMMA; password modes are left unchanged.
                        if (isNumericField)
                        {
                            if (td.TextInputMode != InputMode.PASSWORD && td.TextInputMode != InputMode.PASSWORD_PDB) 
                            {
                                if (td.TextInputMode == InputMode.NUMBERMONEY || td.TextInputMode == InputMode.UNSIGNEDNUMBER)td.TextInputMode = InputMode.NUMBERCOMMA;
                            }
                            
                        }


                        // In NUMBERCOMMA mode the control's DataType is set only for the integer,
                        // Single and Double column types listed, so a Decimal column leaves
                        // DataType as it was; in other modes the column type is always assigned.
                        if (td.TextInputMode == InputMode.NUMBERCOMMA)
                        {
                            if (colInfo.DataType == typeof(System.Int16) || colInfo.DataType == typeof(System.Int32) || colInfo.DataType == typeof(System.Int64)
                                || colInfo.DataType == typeof(System.UInt16) || colInfo.DataType == typeof(System.UInt32) || colInfo.DataType == typeof(System.UInt64)
                                || colInfo.DataType == typeof(System.Single) || colInfo.DataType == typeof(System.Double))
                            {
                                td.DataType = colInfo.DataType;
                            }
                        }
                        else
                        {
                            td.DataType = colInfo.DataType;
                        }

                        if (isLoaded == false)
                        {
                            if (validatehand != null) td.Validating += new CancelEventHandler(validatehand);
                        }

                        // VIEW makes the box read-only and every other mode makes it editable,
                        // which restores editing when a form goes from VIEW back to an editing
                        // mode.
                        if (Mode == DBWriteMode.VIEW)
                        {
                            td.ReadOnly = ReadOnlyMode.ReadOnly;
                        }
                        else
                        {
                            td.ReadOnly = ReadOnlyMode.Editable;
                        }

                        // PASSWORD mode reads settings from the string array in btnLocation.Tag,
                        // which needs at least 8 entries: entry 5 names a second LoadedRow column
                        // whose value goes with CurrData to SetOneBtnValue, entry 6 names a
                        // control that receives that second value, and entry 7 a control that
                        // receives CurrData. Both named controls are disabled.
                        if (td.TextInputMode == InputMode.PASSWORD)
                        {
                            string[] attrTag = (string[])td.btnLocation.Tag;
                            if (attrTag.Length >= 8)
                            {
                                string Value1 = "";
                                // Without LoadedRow, or with an unknown column name, the row
                                // lookup throws; the exception is swallowed, SetOneBtnValue is
                                // skipped and Value1 stays empty.
                                try
                                {
                                    Value1 = ExtensionObject.ToTrim(LoadedRow[attrTag[5]]);

                                    td.SetOneBtnValue(CurrData, Value1);
                                }
                                catch
                                {

                                }


                                string OppTextBox = "";
                                string ColseTextBox = "";

                                if (attrTag.Length >= 7) OppTextBox = attrTag[6];
                                if (attrTag.Length >= 8) ColseTextBox = attrTag[7];

                                if (OppTextBox != "")
                                {
                                    // The linked controls are searched from pControl by name and
                                    // filled with SetText for a TextBoxEx or Text for a TextBox;
                                    // controls of other types are only disabled.
                                    Control oTxt = talroRo.Forms.FindControl(pControl, OppTextBox);
                                    if (oTxt != null)
                                    {
                                        oTxt.Enabled = false;

                                        if (oTxt.GetType() == typeof(TextBoxEx))
                                        {
                                            TextBoxEx cTD = (TextBoxEx)oTxt;
                                            cTD.SetText(Value1);
                                        }
                                        else if (oTxt.GetType() == typeof(TextBox))
                                        {
                                            oTxt.Text = Value1;
                                        }
                                    }
                                }

                                if (ColseTextBox != "")
                                {
                                    Control cTxt = talroRo.Forms.FindControl(pControl, ColseTextBox);
                                    if (cTxt != null)
                                    {
                                        cTxt.Enabled = false;

                                        if (cTxt.GetType() == typeof(TextBoxEx))
                                        {
                                            TextBoxEx cTD = (TextBoxEx)cTxt;
                                            cTD.SetText(CurrData);
                                        }
                                        else if (cTxt.GetType() == typeof(TextBox))
                                        {
                                            cTxt.Text = CurrData;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Text priority: an email-location box with no data takes
                            // ComboBoxInitValue, a KEYWORD_SEARCH_CONST box takes the data even
                            // when empty, and otherwise empty data falls back to the control's
                            // Default.
                            if (td.TextInputMode == InputMode.EMAILLOCATION && CurrData == "" && td.ComboBoxInitValue != "")
                            {
                                ctl.Text = td.ComboBoxInitValue;
                            }
                            else if (td.TextInputMode == InputMode.KEYWORD_SEARCH_CONST)
                            {
                                ctl.Text = CurrData;
                            }
                            else if (CurrData == "" && td.Default != "")
                            {
                                ctl.Text = td.Default;
                            }
                            else
                            {
                                ctl.Text = CurrData;
                            }
                        }

                        // The unit text is translated under MenuID.EditorItem.<field>_Unit and
                        // recorded in the language file.
                        if (isReadDataField == false)
                        {
                            if (td.Unit != "")
                            {
                                sCase = "Unit";
                                if (iasm.Module.HaveGridResource() == true && cLang != "")
                                {
                                    string ResKey = MenuID + ".EditorItem." + field + "_" + sCase;
                                    string curLangValue = iasm.Module.GetGridResource(ResKey.Replace(".", dotReplace));

                                    if (ExtensionString.Left(curLangValue, 1) == "@") curLangValue = iasm.Module.GetGridResource(curLangValue.Substring(1));
                                    if (isSuperEditor && ctlTitle != null) debugToolTip.WriteLine("ㆍ값 TextBoxEx Unit 다국어키 : " + ResKey.Replace(".", dotReplace) + "  " + curLangValue);
                                    if (curLangValue != "")
                                    {
                                        if (curLangValue != td.Unit) td.Unit = curLangValue;
                                    }
                                }

                                if (rEditor != null)
                                {
                                    string ResKey = MenuID + ".EditorItem." + field + "_" + sCase;
                                    string newLangValue = td.Unit;
                                    rEditor.Set(ResKey, newLangValue);
                                }
                            }
                        }

                        // varTag keeps the unit so the VIEW label can show it after the value, as
                        // in "120 kg".
                        if (td.Unit != "") varTag = " " + td.Unit;

                        td.RefreshAll();

                        // RefreshAll runs before GetDisplay so DisplayValue is the formatted text
                        // the box shows, which the VIEW label reuses.
                        DisplayValue = td.GetDisplay();
                    }
                    else if (xt == typeof(HtmlComponent))
                    {
                        HtmlComponent td = (HtmlComponent)ctl;
                        // The HTML component becomes a viewer in VIEW and a WYSIWYG editor
                        // otherwise; it is not covered by a label in VIEW.
                        if (Mode == DBWriteMode.VIEW)
                        {
                            td.InputMode = HtmlEditMode.ViewerOnly;
                        }
                        else
                        {
                            td.InputMode = HtmlEditMode.WysiwygEditing;
                        }

                        td.Text = CurrData;
                        if (isLoaded == false)
                        {
                            if (validatehand != null) td.Validating += new CancelEventHandler(validatehand);
                        }

                    }
                    else if (xt == typeof(MaskedTextBoxEx))
                    {
                        // A MaskedTextBoxEx gets the data, MaxLength, numeric alignment and the
                        // Validating handler just as a plain TextBox does.
                        MaskedTextBoxEx td = (MaskedTextBoxEx)ctl;
                        td.Text = CurrData;
                        isMultiLine = td.Multiline;

                        if (colInfo.MaxLength > 0) td.MaxLength = colInfo.MaxLength;
                        if (isNumericField) td.TextAlign = HorizontalAlignment.Right;

                        if (isLoaded == false)
                        {
                            if (validatehand != null) td.Validating += new CancelEventHandler(validatehand);
                        }
                    }
                    else if (xt == typeof(Label))
                    {
                        // A Label input only displays its data; its colors mark it as read-only,
                        // and in VIEW it keeps its place instead of getting a view label.
                        Label td = (Label)ctl;
                        td.Text = CurrData;

                        if (Mode == DBWriteMode.NEW || Mode == DBWriteMode.RECOPY)
                        {
                            td.BackColor = Color.FromName("Control");
                            td.ForeColor = Color.Gray;
                        }
                        else if (Mode == DBWriteMode.MODIFY)
                        {
                            td.BackColor = Color.Ivory;
                            td.ForeColor = Color.Gray;
                        }

                        isLabelContent = true;
                    }
                    else if (xt == typeof(DateTimePicker))
                    {
                        DateTimePicker td = (DateTimePicker)ctl;
                        // Time-only pickers read four digits, so "0930" becomes today at 09:30 and
                        // any other length shows the current time. Other pickers parse the data as
                        // a date, and a conversion that throws shows the current time.
                        if (td.Format == DateTimePickerFormat.Custom && (td.CustomFormat == "HH:mm" || td.CustomFormat == "tt hh:mm"))
                        {
                            string curTmm = CurrData.Replace(":", "");
                            if (curTmm.Length == 4)
                            {
                                td.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                    CurrData.Substring(0, 2).ToInteger(), CurrData.Substring(2).ToInteger(), 0);
                            }
                            else
                            {
                                td.Value = DateTime.Now;
                            }
                        }
                        else
                        {
                            try
                            {
                                td.Value = CurrData.ToDateTime();
                            }
                            catch
                            {
                                td.Value = DateTime.Now;
                            }
                        }
                    }
                    else if (xt == typeof(CheckBox))
                    {
                        // isCheckBox later makes the VIEW label 4 px taller than the box.
                        isCheckBox = true;
                        CheckBox td = (CheckBox)ctl;

                        bool isComplate = false;
                        if (td.Tag != null)
                        {
                            if (td.Tag.GetType() == typeof(string))
                            {
                                string sTag = (string)td.Tag;
                                try
                                {
                                    string[] RTag = ExtensionString.Split(sTag, Var.spRecord); // 2개로 구성
                                    // Each record splits into display text and stored value:
                                    // Prefix is the text and Field the value, both trimmed and
                                    // lowercased. The first record describes the checked state,
                                    // the second the unchecked one.
                                    string Field1 = ExtensionString.Split(RTag[0], Var.spField)[1].ToTrimLower();
                                    string Prefix1 = ExtensionString.Split(RTag[0], Var.spField)[0].ToTrimLower();
                                    string Field2 = ExtensionString.Split(RTag[1], Var.spField)[1].ToTrimLower();
                                    string Prefix2 = ExtensionString.Split(RTag[1], Var.spField)[0].ToTrimLower();

                                    if (isReadDataField == false)
                                    {
                                        // The check and uncheck texts are translated under the
                                        // keys <field>_Chk_Disp and <field>_NotChk_Disp and
                                        // recorded in the language file.
                                        varKey = "Chk_Disp";
                                        if (iasm.Module.HaveGridResource() == true && cLang != "")
                                        {
                                            string ResKey = MenuID + ".EditorItem." + field + "_" + varKey;
                                            string curLangValue = iasm.Module.GetGridResource(ResKey.Replace(".", dotReplace));

                                            if (ExtensionString.Left(curLangValue, 1) == "@") curLangValue = iasm.Module.GetGridResource(curLangValue.Substring(1));
                                            if (isSuperEditor && ctlTitle != null) debugToolTip.WriteLine("ㆍ값 CheckBox 체크시Text 다국어키 : " + ResKey.Replace(".", dotReplace) + "  " + curLangValue);

                                            if (curLangValue != "")
                                            {
                                                if (curLangValue != Prefix1) Prefix1 = curLangValue;
                                            }
                                        }

                                        if (rEditor != null)
                                        {
                                            string ResKey = MenuID + ".EditorItem." + field + "_" + varKey;
                                            string newLangValue = Prefix1;
                                            rEditor.Set(ResKey, newLangValue);
                                        }

                                        varKey = "NotChk_Disp";
                                        if (iasm.Module.HaveGridResource() == true && cLang != "")
                                        {
                                            string ResKey = MenuID + ".EditorItem." + field + "_" + varKey;
                                            string curLangValue = iasm.Module.GetGridResource(ResKey.Replace(".", dotReplace));

                                            if (ExtensionString.Left(curLangValue, 1) == "@") curLangValue = iasm.Module.GetGridResource(curLangValue.Substring(1));
                                            if (isSuperEditor && ctlTitle != null) debugToolTip.WriteLine("ㆍ값 CheckBox 미체크시Text 다국어키 : " + ResKey.Replace(".", dotReplace) + "  " + curLangValue);
                                            if (curLangValue != "")
                                            {
                                                if (curLangValue != Prefix2) Prefix2 = curLangValue;
                                            }
                                        }

                                        if (rEditor != null)
                                        {
                                            string ResKey = MenuID + ".EditorItem." + field + "_" + varKey;
                                            string newLangValue = Prefix2;
                                            rEditor.Set(ResKey, newLangValue);
                                        }
                                    }

                                    // The box always shows the checked-state text; data equal to
                                    // Field1 checks it with Prefix1 as DisplayValue, data equal to
                                    // Field2 unchecks it with Prefix2, and with no match the
                                    // fallback below runs.
                                    td.Text = Prefix1;
                                    if (CurrData == Field1)
                                    {
                                        td.Checked = true;
                                        DisplayValue = Prefix1;
                                        isComplate = true;
                                    }
                                    else if (CurrData == Field2)
                                    {
                                        td.Checked = false;
                                        DisplayValue = Prefix2;
                                        isComplate = true;
                                    }

                                }
                                catch
                                {

                                }
                            }
                        }

                        if (isComplate == false)
                        {
                            // Without a usable tag, "1" or "Y" checks the box and takes its
                            // possibly translated text as DisplayValue; any other data shows the
                            // Tag when it is a string, and "-" when the result is empty.
                            if (CurrData == "1" || CurrData == "Y")
                            {
                                td.Checked = true;

                                if (isReadDataField == false)
                                {
                                    varKey = "Chk_Disp";
                                    if (iasm.Module.HaveGridResource() == true && cLang != "")
                                    {
                                        string ResKey = MenuID + ".EditorItem." + field + "_" + varKey;
                                        string curLangValue = iasm.Module.GetGridResource(ResKey.Replace(".", dotReplace));

                                        if (ExtensionString.Left(curLangValue, 1) == "@") curLangValue = iasm.Module.GetGridResource(curLangValue.Substring(1));
                                        if (isSuperEditor && ctlTitle != null) debugToolTip.WriteLine("ㆍ값 CheckBox 체크시Text 다국어키 : " + ResKey.Replace(".", dotReplace) + "  " + curLangValue);

                                        if (curLangValue != "")
                                        {
                                            if (curLangValue != td.Text) td.Text = curLangValue;
                                        }
                                    }

                                    if (rEditor != null)
                                    {
                                        string ResKey = MenuID + ".EditorItem." + field + "_" + varKey;
                                        string newLangValue = td.Text;
                                        rEditor.Set(ResKey, newLangValue);
                                    }

                                    DisplayValue = td.Text;
                                }
                            }
                            else
                            {
                                try
                                {
                                    DisplayValue = (string)td.Tag;
                                }
                                catch
                                {

                                }
                                if (DisplayValue == "") DisplayValue = "-";
                            }
                        }

                        try
                        {
                            // OnCheckedChanged is protected, so it is called through reflection to
                            // raise CheckedChanged even when loading left Checked unchanged;
                            // handlers then run with the loaded state.
                            typeof(CheckBox).GetMethod("OnCheckedChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(td, new object[] { EventArgs.Empty });
                        }
                        catch
                        {

                        }
                    }

                    else if (xt == typeof(MaskedTextBox))
                    {
                        // DisplayValue is read back after assignment, so it holds the text as the
                        // mask formats it.
                        MaskedTextBox td = (MaskedTextBox)ctl;
                        td.Text = CurrData;
                        DisplayValue = td.Text;

                        if (colInfo.MaxLength > 0) td.MaxLength = colInfo.MaxLength;

                        if (isLoaded == false)
                        {
                            if (validatehand != null) td.Validating += new CancelEventHandler(validatehand);
                        }
                    }
                    else if (xt == typeof(ComboBox))
                    {
                        ComboBox td = (ComboBox)ctl;
                        if (isReadDataField == false)
                        {
                            // RESX ComboBox 다국어 처리
                            if (iasm.Module.HaveGridResource() == true && cLang != "")
                            {
                                // Each item is translated under MenuID.EditorItem.<field>_N with N
                                // its index, so translations follow item order; CCBox items get a
                                // new Name and plain string items are replaced in Items.
                                for (int i2 = 0; i2 < td.Items.Count; i2++)
                                {
                                    object curItem = td.Items[i2];
                                    string ResKey = MenuID + ".EditorItem." + field + "_" + i2.ToString();
                                    string curLangValue = iasm.Module.GetGridResource(ResKey.Replace(".", dotReplace));

                                    if (ExtensionString.Left(curLangValue, 1) == "@") curLangValue = iasm.Module.GetGridResource(curLangValue.Substring(1));
                                    if (isSuperEditor && ctlTitle != null) debugToolTip.Write("ㆍ값 ComboBox 다국어키 : " + ResKey.Replace(".", dotReplace) + "  ");

                                    string RawData = "";
                                    if (curItem.GetType() == typeof(CCBoxItem))
                                    {
                                        CCBoxItem tt = (CCBoxItem)curItem;
                                        RawData = tt.Name;
                                        if (curLangValue != "") tt.Name = curLangValue;
                                    }
                                    else if (curItem.GetType() == typeof(CCBoxObjectItem))
                                    {
                                        CCBoxObjectItem tt = (CCBoxObjectItem)curItem;
                                        RawData = tt.Name;
                                        if (curLangValue != "") tt.Name = curLangValue;
                                    }
                                    else if (curItem.GetType() == typeof(CCBoxStringItem))
                                    {
                                        CCBoxStringItem tt = (CCBoxStringItem)curItem;
                                        RawData = tt.Name;
                                        if (curLangValue != "") tt.Name = curLangValue;
                                    }
                                    else if (curItem.GetType() == typeof(string))
                                    {
                                        RawData = td.Items[i2].ToString();
                                        if (curLangValue != "") td.Items[i2] = curLangValue;
                                    }
                                    else
                                    {

                                    }

                                    if (isSuperEditor && ctlTitle != null) debugToolTip.WriteLine(RawData + " => " + curLangValue);
                                }
                            }

                            // The language file records each item's name as it reads after
                            // translation, one key per index.
                            if (rEditor != null)
                            {
                                for (int i2 = 0; i2 < td.Items.Count; i2++)
                                {
                                    object curItem = td.Items[i2];
                                    string ResKey = MenuID + ".EditorItem." + field + "_" + i2.ToString();
                                    string newLangValue = "";
                                    if (curItem.GetType() == typeof(CCBoxItem))
                                    {
                                        CCBoxItem tt = (CCBoxItem)curItem;
                                        newLangValue = tt.Name;
                                    }
                                    else if (curItem.GetType() == typeof(CCBoxObjectItem))
                                    {
                                        CCBoxObjectItem tt = (CCBoxObjectItem)curItem;
                                        newLangValue = tt.Name;
                                    }
                                    else if (curItem.GetType() == typeof(CCBoxStringItem))
                                    {
                                        CCBoxStringItem tt = (CCBoxStringItem)curItem;
                                        newLangValue = tt.Name;
                                    }
                                    else if (curItem.GetType() == typeof(string))
                                    {
                                        newLangValue = curItem.ToString();
                                    }
                                    else
                                    {

                                    }

                                    rEditor.Set(ResKey, newLangValue);
                                }
                            }
                        }

                        // A Tag holds the item values in item order as a string array, a
                        // NameValueCollection of keys or a DataTable whose first column is the
                        // value, and the index of the matching entry is selected. With Tag
                        // {"a","b","c"} and data "B", CurrValue "b" selects index 1.
                        if (td.Tag != null)
                        {
                            bool isFindValue = false;
                            if (td.Tag.GetType() == typeof(string[]))
                            {
                                string[] cntList = (string[])td.Tag;
                                for (int ki = 0; ki < cntList.Length; ki++)
                                {
                                    if (cntList[ki].ToTrimLower() == CurrValue)
                                    {
                                        try
                                        {
                                            td.SelectedIndex = ki;
                                            DisplayValue = td.Text;
                                            isFindValue = true;
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    }
                                }
                            }

                            else if (td.Tag.GetType() == typeof(NameValueCollection))
                            {
                                NameValueCollection cntList = (NameValueCollection)td.Tag;
                                for (int ki = 0; ki < cntList.Count; ki++)
                                {
                                    if (cntList.GetKey(ki).ToTrimLower() == CurrValue)
                                    {
                                        try
                                        {
                                            td.SelectedIndex = ki;
                                            DisplayValue = td.Text;
                                            isFindValue = true;
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    }
                                }
                            }

                            else if (td.Tag.GetType() == typeof(DataTable))
                            {
                                DataTable cntList = (DataTable)td.Tag;
                                for (int ki = 0; ki < cntList.Rows.Count; ki++)
                                {
                                    if (cntList.Rows[ki][0].ToTrimLower() == CurrValue)
                                    {
                                        try
                                        {
                                            td.SelectedIndex = ki;
                                            DisplayValue = td.Text;
                                            isFindValue = true;
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    }
                                }
                            }

                            // An unmatched value, or a Tag of any other type, selects the first
                            // item; an empty list throws and is ignored.
                            if (isFindValue == false)
                            {
                                try
                                {
                                    td.SelectedIndex = 0;
                                }
                                catch
                                {

                                }
                            }
                        }
                        else
                        {
                            // Without a Tag each item's Value, or its ToString, is compared with
                            // CurrValue; no match leaves the selection as it was.
                            for (int ki = 0; ki < td.Items.Count; ki++)
                            {
                                object curItem = td.Items[ki];

                                string cntList = "";
                                if (curItem.GetType() == typeof(CCBoxItem))
                                {
                                    CCBoxItem tt = (CCBoxItem)curItem;
                                    cntList = tt.Value.ToString();
                                }
                                else if (curItem.GetType() == typeof(CCBoxObjectItem))
                                {
                                    CCBoxObjectItem tt = (CCBoxObjectItem)curItem;
                                    cntList = tt.Value.ToString();
                                }
                                else if (curItem.GetType() == typeof(CCBoxStringItem))
                                {
                                    CCBoxStringItem tt = (CCBoxStringItem)curItem;
                                    cntList = tt.Value.ToString();
                                }
                                else
                                {
                                    try
                                    {
                                        cntList = curItem.ToString();
                                    }
                                    catch
                                    {

                                    }
                                }

                                if (cntList.ToTrimLower() == CurrValue)
                                {
                                    try
                                    {
                                        td.SelectedIndex = ki;
                                        DisplayValue = td.Text;
                                    }
                                    catch
                                    {

                                    }
                                    break;
                                }
                            }
                        }

                        // A new record with no selection starts on the first item, so a required
                        // combo already has a selected item when CheckAutoValidate checks
                        // SelectedIndex.
                        if (Mode == DBWriteMode.NEW)
                        {
                            if (td.Items.Count > 0 && td.SelectedIndex == -1) td.SelectedIndex = 0;
                        }

                        if (isLoaded == false)
                        {
                            if (validatehand != null) td.Validating += new CancelEventHandler(validatehand);
                        }
                    }
                    else if (xt == typeof(CheckedComboBox))
                    {
                        CheckedComboBox td = (CheckedComboBox)ctl;

                        if (isReadDataField == false)
                        {
                            // RESX ComboBox 다국어 처리
                            if (iasm.Module.HaveGridResource() == true && cLang != "")
                            {
                                for (int i2 = 0; i2 < td.Items.Count; i2++)
                                {
                                    object curItem = td.Items[i2];
                                    string ResKey = MenuID + ".EditorItem." + field + "_" + i2.ToString();
                                    string curLangValue = iasm.Module.GetGridResource(ResKey.Replace(".", dotReplace));

                                    if (ExtensionString.Left(curLangValue, 1) == "@") curLangValue = iasm.Module.GetGridResource(curLangValue.Substring(1));
                                    if (isSuperEditor && ctlTitle != null) debugToolTip.Write("ㆍ값 ComboBoxEx 다국어키 : " + ResKey.Replace(".", dotReplace) + "  ");

                                    string RawData = "";

                                    if (curLangValue != "")
                                    {
                                        if (curItem.GetType() == typeof(CCBoxItem))
                                        {
                                            CCBoxItem tt = (CCBoxItem)curItem;
                                            RawData = tt.Name;
                                            tt.Name = curLangValue;
                                        }
                                        else if (curItem.GetType() == typeof(CCBoxObjectItem))
                                        {
                                            CCBoxObjectItem tt = (CCBoxObjectItem)curItem;
                                            RawData = tt.Name;
                                            tt.Name = curLangValue;
                                        }
                                        else if (curItem.GetType() == typeof(CCBoxStringItem))
                                        {
                                            CCBoxStringItem tt = (CCBoxStringItem)curItem;
                                            RawData = tt.Name;
                                            tt.Name = curLangValue;
                                        }
                                        else if (curItem.GetType() == typeof(string))
                                        {
                                            RawData = td.Items[i2].ToString();
                                            td.Items[i2] = curLangValue;
                                        }
                                        else
                                        {

                                        }

                                        if (isSuperEditor && ctlTitle != null) debugToolTip.Write(RawData + " => " + curLangValue);
                                    }

                                    if (isSuperEditor && ctlTitle != null) debugToolTip.WriteLine("");
                                }
                            }

                            if (rEditor != null)
                            {
                                for (int i2 = 0; i2 < td.Items.Count; i2++)
                                {
                                    object curItem = td.Items[i2];
                                    string ResKey = MenuID + ".EditorItem." + field + "_" + i2.ToString();
                                    string newLangValue = "";
                                    if (curItem.GetType() == typeof(CCBoxItem))
                                    {
                                        CCBoxItem tt = (CCBoxItem)curItem;
                                        newLangValue = tt.Name;
                                    }
                                    else if (curItem.GetType() == typeof(CCBoxObjectItem))
                                    {
                                        CCBoxObjectItem tt = (CCBoxObjectItem)curItem;
                                        newLangValue = tt.Name;
                                    }
                                    else if (curItem.GetType() == typeof(CCBoxStringItem))
                                    {
                                        CCBoxStringItem tt = (CCBoxStringItem)curItem;
                                        newLangValue = tt.Name;
                                    }
                                    else if (curItem.GetType() == typeof(string))
                                    {
                                        newLangValue = curItem.ToString();
                                    }
                                    else
                                    {

                                    }

                                    rEditor.Set(ResKey, newLangValue);
                                }
                            }
                        }
                        // The checked state is set from CurrValue, the trimmed and lowercased
                        // data, not from CurrData.
                        td.SetCheckedData(CurrValue);
                    }
                    else if (xt == typeof(CheckBoxList))
                    {
                        CheckBoxList td = (CheckBoxList)ctl;

                        if (isReadDataField == false)
                        {
                            // RESX ComboBox 다국어 처리
                            if (iasm.Module.HaveGridResource() == true && cLang != "")
                            {
                                bool use_language = false;
                                // CheckBoxList display texts are translated as one array and
                                // written back only when at least one entry had a translation.
                                string[] al = td.GetAllDisplay();
                                for (int i2 = 0; i2 < al.Length; i2++)
                                {
                                    string ResKey = MenuID + ".EditorItem." + field + "_" + i2.ToString();
                                    string curLangValue = iasm.Module.GetGridResource(ResKey.Replace(".", dotReplace));

                                    if (ExtensionString.Left(curLangValue, 1) == "@") curLangValue = iasm.Module.GetGridResource(curLangValue.Substring(1));
                                    if (isSuperEditor && ctlTitle != null) debugToolTip.WriteLine("ㆍ값 CheckBoxList 다국어키 : " + ResKey.Replace(".", dotReplace) + "  ");
                                    if (curLangValue != "")
                                    {
                                        al[i2] = curLangValue;
                                        use_language = true;
                                    }
                                }

                                if (use_language == true) td.SetAllDisplay(al);
                            }

                            if (rEditor != null)
                            {
                                string[] al = td.GetAllDisplay();
                                for (int i2 = 0; i2 < al.Length; i2++)
                                {
                                    string ResKey = MenuID + ".EditorItem." + field + "_" + i2.ToString();
                                    string newLangValue = al[i2];

                                    rEditor.Set(ResKey, newLangValue);
                                }
                            }
                        }
                        // As with the checked combo, the list is set from the lowercased data.
                        td.SetData(CurrValue);
                    }
                    #endregion

                    // 읽기 전용이면 Label 컨트롤로 변경
                    if (Mode == DBWriteMode.VIEW)
                    {
                        // In VIEW, inputs are covered by a read-only label; a Label input only
                        // gets an ivory background.
                        if (isLabelContent)
                        {
                            ctl.BackColor = Color.Ivory;
                        }
                        else
                        {
                            // A TextBoxEx in PASSWORD_PDB mode or with a HeaderText, an
                            // HtmlComponent, and any control hidden at first load keep their own
                            // display and get no label.
                            bool isTransForm = true;
                            if (xt == typeof(TextBoxEx))
                            {
                                TextBoxEx td = (TextBoxEx)ctl;
                                if (td.TextInputMode == InputMode.PASSWORD_PDB)
                                {
                                    isTransForm = false;
                                }
                                else
                                {
                                    if(td.HeaderText !="")
                                    {
                                        isTransForm = false;
                                    }
                                }
                            }
                            else if (xt == typeof(HtmlComponent) || controlVisible == false)
                            {
                                isTransForm = false;
                            }

                            if (isTransForm)
                            {
                                int maxwidth = ctl.Width;
                                Transer Tran = GetTransfer(Transers, field);
                                // A Transer rewrites DisplayValue for the label; ComboBox and
                                // CheckedComboBox are excluded because their label takes the
                                // combo's shown text instead.
                                if (Tran != null && xt != typeof(ComboBox) && xt != typeof(CheckedComboBox))
                                {
                                    if (Tran.Type == DataTransferType.EnumTransfer)
                                    {
                                        // EnumTransfer entries are code and text pairs split by
                                        // Var.spField; each matching entry replaces DisplayValue,
                                        // and later entries are compared against the already
                                        // replaced text as well as the raw data.
                                        for (int i2 = 0; i2 < Tran.spData.Length; i2++)
                                        {
                                            string data = ExtensionString.ToTrim(Tran.spData[i2]);
                                            if (data == "") continue;
                                            string[] dataE = ExtensionString.Split(data, Var.spField);
                                            if (dataE.Length < 2) continue;
                                            if (DisplayValue == dataE[0] || DisplayValue.ToTrim() == dataE[0] || CurrData.ToTrim() == dataE[0])
                                            {
                                                DisplayValue = dataE[1];
                                            }
                                        }
                                    }
                                    else if (Tran.Type == DataTransferType.CodeTransfer)
                                    {
                                        if (Tran.DataTB != null)
                                        {
                                            DataView dv = new DataView(Tran.DataTB);
                                            // Multi-code data is split by Var.spField into an OR
                                            // filter on the first column of DataTB, numeric or
                                            // quoted with doubled quotes, and the matching
                                            // second-column texts are joined by commas in sorted
                                            // code order. For a numeric first column captioned
                                            // Code, codes "1" and "3" give "Code = 1 or Code = 3"
                                            // and then "A,C" for rows named A and C.
                                            if (Tran.isMulti)
                                            {
                                                StringWriter rFilter = new StringWriter();
                                                string[] MultiCode = ExtensionString.Split(CurrValue, Var.spField);
                                                for (int i2 = 0; i2 < MultiCode.Length; i2++)
                                                {
                                                    string c_Code = MultiCode[i2];
                                                    if (c_Code == "") continue;
                                                    if (ExtensionNumber.isNumberField(Tran.DataTB.Columns[0].DataType))
                                                    {
                                                        rFilter.Write(Tran.DataTB.Columns[0].Caption + " = " + c_Code.ToInteger().ToString() + " or ");
                                                    }
                                                    else
                                                    {
                                                        rFilter.Write(Tran.DataTB.Columns[0].Caption + " = '" + c_Code.Replace("'", "''") + "' or ");
                                                    }
                                                }

                                                dv.RowFilter = rFilter.ToString().RemoveRight(" or ");
                                                dv.Sort = Tran.DataTB.Columns[0].Caption;
                                                StringWriter rNames = new StringWriter();
                                                for (int i3 = 0; i3 < dv.Count; i3++)
                                                {
                                                    rNames.Write(dv[i3][1].ToString() + ",");
                                                }
                                                DisplayValue = rNames.ToString().RemoveRight(",");
                                            }
                                            else
                                            {
                                                // A single code uses the same filter form and takes
                                                // the second column of the first matching row; with
                                                // no match DisplayValue is unchanged.
                                                if (ExtensionNumber.isNumberField(Tran.DataTB.Columns[0].DataType))
                                                {
                                                    dv.RowFilter = Tran.DataTB.Columns[0].Caption + " = " + CurrValue.ToInteger().ToString();
                                                }
                                                else
                                                {
                                                    dv.RowFilter = Tran.DataTB.Columns[0].Caption + " = '" + CurrValue.Replace("'", "''") + "'";
                                                }

                                                if (dv.Count > 0) DisplayValue = ExtensionObject.ToTrim(dv[0][1]);
                                            }
                                        }

                                    }
                                    else if (Tran.Type == DataTransferType.VaildTransfer)
                                    {
                                        // VaildTransfer masks the display text with
                                        // ExtensionString.ToPasswordChar using Tran.Data.
                                        DisplayValue = ExtensionString.ToPasswordChar(DisplayValue, Tran.Data);
                                    }
                                }

                                // Label 컨트롤 생성
                                bool isNewLabel = false;
                                Label td = null;
                                // An existing view_ control is reused and must be a Label;
                                // otherwise a new Label is created and added to ctl's parent
                                // further down.
                                if (ctlView == null)
                                {
                                    isNewLabel = true;
                                    td = new Label();
                                    rData.ctlView = td;
                                }
                                else
                                {
                                    td = (Label)ctlView;
                                }
                                td.Name = "view_" + field;
                                // The label is placed 2 px higher and made 2 px taller than the
                                // input it covers.
                                td.Location = new Point(ctl.Location.X, ctl.Location.Y - 2);
                                td.Size = new Size(ctl.Width, ctl.Height + 2);

                                // AutoSize is on while the text is assigned so the label's Width
                                // becomes the natural text width, which is compared with the input
                                // width before AutoSize is switched off.
                                td.AutoSize = true;
                                td.Text = DisplayValue + varTag;



                                td.Click += new EventHandler(ctlView_Click);

                                bool isC = false;
                                // Multi-line labels show the value without the unit, aligned
                                // top-left with more padding.
                                if (isMultiLine)
                                {
                                    td.Text = DisplayValue;
                                    td.TextAlign = ContentAlignment.TopLeft;
                                    td.Padding = new Padding(5);
                                }
                                else
                                {
                                    td.TextAlign = ContentAlignment.MiddleLeft;
                                    td.Padding = new Padding(3);
                                }

                                if (xt == typeof(TextBox))
                                {
                                    TextBox cu = (TextBox)ctl;
                                    // A TextBox with a PasswordChar shows one asterisk per
                                    // character, so "abc12" appears as "*****".
                                    if (cu.PasswordChar != '\0')
                                    {
                                        string t = "";
                                        for (int i2 = 0; i2 < DisplayValue.Length; i2++)
                                        {
                                            t = t + "*";
                                        }
                                        td.Text = t;
                                    }
                                    if (isNumericField) td.TextAlign = ContentAlignment.MiddleRight;
                                }
                                else if (xt == typeof(DateTimePicker))
                                {
                                    DateTimePicker cu = (DateTimePicker)ctl;
                                    // Picker data containing ":" or "-" is shown through the
                                    // picker's ToFormatString, with false for the two yyyy-MM-dd
                                    // HH:mm formats; other data, such as "0930", is shown raw.
                                    if (CurrData.IndexOf(":") >= 0 || CurrData.IndexOf("-") >= 0)
                                    {
                                        if (cu.Format == DateTimePickerFormat.Custom &&
                                            (cu.CustomFormat == "yyyy-MM-dd HH:mm" || cu.CustomFormat == "yyyy-MM-dd HH:mm:ss"))
                                        {
                                            td.Text = cu.ToFormatString(false);
                                        }
                                        else
                                        {
                                            td.Text = cu.ToFormatString();
                                        }
                                    }
                                    else
                                    {
                                        td.Text = CurrData;
                                    }
                                }
                                else if (xt == typeof(CheckBox))
                                {
                                    // A CheckBox whose view text is empty gets its label hidden
                                    // further down.
                                    if (td.Text == "") isC = true;
                                }
                                else if (xt == typeof(ComboBox))
                                {
                                    ComboBox cu = (ComboBox)ctl;
                                    td.Text = cu.Text;

                                }
                                else if (xt == typeof(CheckedComboBox))
                                {
                                    CheckedComboBox cu = (CheckedComboBox)ctl;
                                    td.Text = cu.Text;
                                }
                                else if (xt == typeof(CheckBoxList))
                                {
                                    CheckBoxList cu = (CheckBoxList)ctl;
                                    td.Text = cu.GetDisplayData(" , ");
                                }

                                // Single-line labels take the wider of the input and their own
                                // text; multi-line labels keep the input width.
                                if (td.Width > maxwidth) maxwidth = td.Width;
                                td.AutoSize = false;

                                if (isMultiLine)
                                {
                                    td.Width = ctl.Width;
                                }
                                else
                                {
                                    td.Width = maxwidth;
                                }
                                if (isCheckBox)
                                {
                                    // Check boxes get a label 4 px taller than the box.
                                    td.Height = ctl.Height + 4;
                                }

                                td.BorderStyle = BorderStyle.Fixed3D;
                                td.BackColor = Color.Ivory;

                                if (rData.ffData == null)
                                {
                                    td.ForeColor = Color.Black;
                                }
                                else
                                {
                                    // The field's FieldData.TextColor is used when FieldData
                                    // exists, black otherwise.
                                    td.ForeColor = rData.ffData.TextColor;
                                }
                                if (isNewLabel)
                                {
                                    ctl.Parent.Controls.Add(td);
                                }

                                if (td.Text != "")
                                {
                                    if (ExtensionString.ToTrimLower(ExtensionString.Left(td.Text, 7)) == "http://" || iasm.File.DirectoryExist(td.Text))
                                    {
                                        td.Cursor = Cursors.Hand;
                                    }
                                    else
                                    {
                                        td.Cursor = Cursors.Default;
                                    }
                                }
                                else
                                {
                                    td.Cursor = Cursors.Default;
                                }

                                td.Click += new EventHandler(lblValue_Click);
                                // Child index 0 brings the label in front of the input it covers;
                                // the input itself is then hidden.
                                ctl.Parent.Controls.SetChildIndex(td, 0);

                                if (isC)
                                {
                                    td.Visible = false;
                                }
                                else
                                {
                                    td.Visible = true;
                                }
                                ctl.Visible = false;
                            }
                        }
                    }
                    else if (Mode == DBWriteMode.NEW || Mode == DBWriteMode.RECOPY)
                    {
                        // In editing modes the input is shown again only if it was visible at
                        // first load, and a view label left from an earlier VIEW pass is hidden.
                        if (controlVisible)
                        {
                            ctl.Visible = true;
                        }

                        if (ctlView != null) ctlView.Visible = false;
                    }
                    else if (Mode == DBWriteMode.MODIFY)
                    {
                        if (controlVisible)
                        {
                            ctl.Visible = true;
                        }

                        if (ctlView != null) ctlView.Visible = false;
                    }

                    Control btnOpen = null;
                    Control btnEditor = null;

                    // Helper buttons named desc<field> or _desc<field> and btnE<field> are hidden
                    // in VIEW and shown in every other mode.
                    btnOpen = returnValue.AllControls.GetControl("desc" + field);
                    if (btnOpen == null) btnOpen = returnValue.AllControls.GetControl("_desc" + field);
                    btnEditor = returnValue.AllControls.GetControl("btnE" + field);
                    if (Mode == DBWriteMode.VIEW)
                    {
                        if (btnEditor != null) btnEditor.Visible = false;
                        if (btnOpen != null) btnOpen.Visible = false;
                    }
                    else
                    {
                        if (btnEditor != null) btnEditor.Visible = true;
                        if (btnOpen != null) btnOpen.Visible = true;
                    }

                    // The developer tooltip lists field name, type, null rule, maximum length,
                    // control type, raw data, position and the resource keys gathered in
                    // debugToolTip; ctlTitle_MouseDoubleClick copies it to the clipboard.
                    if (isSuperEditor && ctlTitle != null)
                    {
                        StringWriter tooltipString = new StringWriter();
                        tooltipString.WriteLine(TestPrintData);
                        tooltipString.WriteLine("ㆍDB필드명 : " + field);
                        tooltipString.WriteLine("ㆍDB필드 형식 : " + colInfo.DataType.FullName);
                        if (colInfo.AllowDBNull)
                        {
                            tooltipString.WriteLine("ㆍDB NULL 허용");
                        }
                        else if (isNotNullDefaultValue)
                        {
                            tooltipString.WriteLine("ㆍDB NULL 허용(Developer 모드)");
                        }
                        else
                        {
                            tooltipString.WriteLine("ㆍDB 필수 입력");
                        }
                        if (colInfo.MaxLength > 0)
                        {
                            tooltipString.WriteLine("ㆍ최대입력 : " + colInfo.MaxLength.ToString() + "자리");
                        }
                        tooltipString.WriteLine("ㆍ컨트롤 형식 : " + xt.FullName);
                        tooltipString.WriteLine("ㆍ원본값 : " + CurrData);
                        tooltipString.WriteLine("ㆍ위치 : " + ctl.Left + "," + ctl.Top);
                        tooltipString.WriteLine(debugToolTip);
                        tp.SetToolTip(ctlTitle, tooltipString.ToString());
                    }


                    // ctlText snapshots the text after loading; LostDataCheck compares the current
                    // text against it to detect edits.
                    if (xt == typeof(HtmlComponent))
                    {
                        HtmlComponent ct = (HtmlComponent)ctl;
                        rData.ctlText = ct.Text;
                    }
                    else
                    {
                        rData.ctlText = ctl.Text;
                    }

                }

                returnValue.items.Add(rData);

            }
            #endregion

            // Storing the result in pControl.Tag lets GetAutoLoadData find it from any child
            // control; it replaces the object stored by a previous call.
            pControl.Tag = returnValue;
            iasm.Debug.AddProcess("CheckAutoLoad", CheckAutoLoad, "자동화 데이타를 로딩완료.", ProcessTypeFlag.End);

            if (rEditor != null)
            {
                // The language file is written last, after every field has added its texts.
                iasm.File.CreateDirectory(path_gridLanguage);
                iasm.Xml.SaveXML(path_gridLanguage + xml_gridLanguage, rEditor);
            }


            return returnValue;
        }

        private void ctlView_Click(object sender, EventArgs e)
        {

        }

        private void lblValue_Click(object sender, EventArgs e)
        {
            Label td = (Label)sender;
            if (td.Text != "")
            {
                if (ExtensionString.ToTrimLower(ExtensionString.Left(td.Text, 7)) == "http://")
                {
                    iasm.Process.RunInternetExplorer(td.Text);
                }
                else if (iasm.File.DirectoryExist(td.Text))
                {
                    iasm.Process.RunExplorer(td.Text);
                }
            }
        }

        /// <summary>
        /// Copies the developer tooltip of a title label to the clipboard, only for super users
        /// with a ToolTip; an empty tooltip is not copied.
        /// </summary>
        private void ctlTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Control txtBox = (Control)sender;

            AutoLoadData rData = GetAutoLoadData(txtBox);
            if (rData != null && rData.isSuperUser && rData.tp != null)
            {
                string toolTipText = rData.tp.GetToolTip(txtBox);
                if (toolTipText != null && toolTipText != "")
                {
                    Clipboard.SetText(toolTipText);
                }
            }
        }

        #region GetAutoLoadData
        /// <summary>
        /// Walks from tCtl through its parents and returns the first AutoLoadData found in a Tag,
        /// starting with tCtl itself; it returns null when none has one. tCtl must not be null.
        /// </summary>
        public AutoLoadData GetAutoLoadData(Control tCtl)
        {
            AutoLoadData returnData = null;
            while (true)
            {
                if (tCtl.Tag != null)
                {
                    if (tCtl.Tag.GetType() == typeof(AutoLoadData))
                    {
                        returnData = (AutoLoadData)tCtl.Tag;
                        break;
                    }
                }
                tCtl = tCtl.Parent;

                if (tCtl == null)
                {
                    break;
                }
            }



            return returnData;
        }
        #endregion

        /// <summary>
        /// KeyDown updates the counter before the key changes the text, and KeyUp updates it again
        /// afterwards.
        /// </summary>
        private void ctl_KeyDown(object sender, KeyEventArgs e)
        {
            Control cur = (Control)sender;
            CheckLen(cur);
        }

        private void ctl_KeyUp(object sender, KeyEventArgs e)
        {
            // Return moves focus with talroRo.Forms.DoFocus, only for forms loaded with a
            // TextLenLabel; when DoFocus reports NeedOutScreenFocus, the form's method of that
            // name is invoked by name and any failure is ignored.
            if (e.KeyCode == Keys.Return)
            {
                if (sender != null)
                {
                    Control cur = (Control)sender;
                    AutoLoadData rData = GetAutoLoadData(cur);
                    if (rData == null || rData.TextLenLabel == null) return;
                    if (rData.pControl != null)
                    {
                        FocusResult ReFocus = talroRo.Forms.DoFocus(rData.pControl, cur);
                        if (ReFocus.NeedOutScreenFocus)
                        {
                            try
                            {
                                rData.pControl.FindForm().InvokeMethod("NeedOutScreenFocus");
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            else
            {
                Control cur = (Control)sender;
                CheckLen(cur);
            }
        }

        /// <summary>
        /// HtmlComponent is skipped entirely; a TextBoxEx gets its length counter but keeps its own
        /// enter color, set through EnterColor at load. Other controls get Var.EnterColor unless
        /// the form is in VIEW.
        /// </summary>
        private void ctl_Enter(object sender, EventArgs e)
        {
            Control cur = (Control)sender;
            if (cur.GetType() == typeof(sydetro.Win.Tool.UI.HtmlComponent)) return;

            string fieldName = ExtensionString.ToTrimLower(cur.Name);
            CheckLen(cur);
            if (cur.GetType() == typeof(sydetro.Win.Tool.UI.TextBoxEx)) return;

            AutoLoadData rData = GetAutoLoadData(cur);
            if (rData == null || rData.TextLenLabel == null) return;

            if (rData.Mode == DBWriteMode.VIEW) return;
            cur.BackColor = Var.EnterColor;
        }

        /// <summary>
        /// Restores the BackColor recorded in BackClrs for the control's name; NameValueCollection
        /// lookups ignore case, so the lowercased name finds the entry. HtmlComponent and TextBoxEx
        /// are skipped as in ctl_Enter.
        /// </summary>
        private void ctl_Leave(object sender, EventArgs e)
        {

            Control cur = (Control)sender;

            if (cur.GetType() == typeof(sydetro.Win.Tool.UI.HtmlComponent)) return;
            if (cur.GetType() == typeof(sydetro.Win.Tool.UI.TextBoxEx)) return;

            string fieldName = ExtensionString.ToTrimLower(cur.Name);

            AutoLoadData rData = GetAutoLoadData(cur);
            if (rData == null || rData.TextLenLabel == null) return;
            if (rData.Mode == DBWriteMode.VIEW) return;

            Color selColor = iasm.Convert.ToColor(rData.BackClrs.Get(fieldName));

            //필드명
            cur.BackColor = selColor;



        }

        /// <summary>
        /// Writes "&lt;name&gt;: &lt;current&gt; / &lt;max&gt;" into the form's TextLenLabel for
        /// the control; nothing happens without AutoLoadData, without a TextLenLabel, or in VIEW.
        /// </summary>
        public void CheckLen(Control cur)
        {
            System.Type t = cur.GetType();
            string fieldName = ExtensionString.ToTrimLower(cur.Name);
            string fieldDName = cur.Name;

            AutoLoadData rData = GetAutoLoadData(cur);
            if (rData == null || rData.TextLenLabel == null) return;
            if (rData.Mode == DBWriteMode.VIEW) return;

            string curTitle = "";
            try
            {
                // A title_ label supplies the display name; a title control that is not a Label
                // throws in the cast and is ignored.
                Control curTitleCtl = rData.AllControls.GetControl("title_" + ExtensionString.ToTrimLower(cur.Name));
                if (curTitleCtl != null) curTitle = ((Label)curTitleCtl).Text;
            }
            catch
            {

            }

            // A TextBoxEx uses its HeaderText unshortened; other controls use the title, cut to 8
            // characters plus ".." when longer than 10, so "Customer Address" becomes
            // "Customer..". A field named contents always uses a fixed name.
            if (t == typeof(TextBoxEx))
            {
                TextBoxEx tt = (TextBoxEx)cur;
                fieldDName = tt.HeaderText;
            }
            else
            {
                if (curTitle != "") fieldDName = curTitle;
                if (fieldDName.Length > 10) fieldDName = fieldDName.Substring(0, 8) + "..";
                if (fieldName == "contents") fieldDName = "내용";
            }
            fieldDName = fieldDName + ": ";
            // With any language set the name prefix is dropped and only the counts are shown.
            if (iasm.Language != "") fieldDName = "";




            AutoLoadItemData cData = new AutoLoadItemData();

            int curLen = 0;
            if (cur.GetType() == typeof(sydetro.Win.Tool.UI.HtmlComponent))
            {
                HtmlComponent tt = (HtmlComponent)cur;
                curLen = tt.Text.Length;
            }
            else
            {
                curLen = cur.Text.Length;
            }

            if (t == typeof(ComboBox))
            {
                ComboBox tt = (ComboBox)cur;
                // A DropDownList combo has no typed text, so the label is cleared.
                if (tt.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    rData.TextLenLabel.Text = "";
                    return;
                }
            }

            // The control's lowercased Name must equal a loaded field name; if none matches, cData
            // keeps its empty field and the method returns without touching the label.
            for (int i = 0; i < rData.items.Count; i++)
            {

                //필드명
                if (ExtensionString.ToTrimLower(rData.items[i].field) == fieldName)
                {
                    cData = rData.items[i];
                    break;
                }
            }
            if (ExtensionObject.ToTrim(cData.field) == "") return;

            // Numeric columns show a numeric-input hint instead of a count.
            if (cData.isNumbericField)
            {
                if (rData.TextLenLabel.Visible == false) rData.TextLenLabel.Visible = true;
                rData.TextLenLabel.Text = fieldDName + iasm.Module.GetIasmResource("__IAS_0069", "숫자입력");
            }
            else
            {
                int maxLen = cData.colInfo.MaxLength;
                // Masked boxes count against their TextLength, and the current length leaves out
                // spaces from unfilled mask positions.
                if (t == typeof(MaskedTextBox))
                {
                    MaskedTextBox tt = (MaskedTextBox)cur;
                    maxLen = tt.TextLength;
                    curLen = tt.Text.Replace(" ", "").Length;
                }
                else if (t == typeof(MaskedTextBoxEx))
                {
                    MaskedTextBoxEx tt = (MaskedTextBoxEx)cur;
                    maxLen = tt.TextLength;
                    curLen = tt.Text.Replace(" ", "").Length;
                }

                // A maximum over 1000000 shows a long-text hint, a positive MaxLength shows a
                // count such as "Name: 5 / 50", and a column without MaxLength clears the label.
                if (maxLen > 1000000)
                {
                    if (rData.TextLenLabel.Visible == false) rData.TextLenLabel.Visible = true;
                    rData.TextLenLabel.Text = fieldDName + iasm.Module.GetIasmResource("__IAS_0070", "긴텍스트입력");
                }
                else if (maxLen > 0)
                {
                    if (rData.TextLenLabel.Visible == false) rData.TextLenLabel.Visible = true;
                    rData.TextLenLabel.Text = fieldDName + curLen.ToString() + " / " + maxLen.ToString();
                }
                else
                {
                    rData.TextLenLabel.Text = "";
                }
            }
        }



        /// <summary>
        /// Marks or clears a control's error. With an ErrorProvider the message goes to the
        /// provider with icon padding 5, and an empty message clears it; without one, only a
        /// non-empty message is shown, in a modal message box. A non-empty message focuses the
        /// control when isFormValidating is true.
        /// </summary>
        public void ValidateResult(ErrorProvider errProv, bool isFormValidating, Control ctl, string ErrorMessage = "")
        {
            if (errProv != null)
            {
                errProv.SetError(ctl, ErrorMessage);
                errProv.SetIconPadding(ctl, 5);

                if (ErrorMessage != "")
                {
                    if (isFormValidating) ctl.Focus();
                }
            }
            else
            {
                if (ErrorMessage != "")
                {
                    MessageBox.Show(ErrorMessage, "유효성에라", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (isFormValidating) ctl.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates an empty gray filler column named LASTCOL whose empty cells show a space;
        /// ResizeLastCol stretches it over the grid width the other columns leave unused.
        /// </summary>
        public DataGridViewTextBoxColumn InitLastCol()
        {
            DataGridViewTextBoxColumn genConBox = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();

            dataGridViewCellStyle3.NullValue = " ";
            dataGridViewCellStyle3.BackColor = Color.Gainsboro;

            genConBox.HeaderText = " ";
            genConBox.Name = "LASTCOL";
            genConBox.ValueType = typeof(string);
            genConBox.DefaultCellStyle = dataGridViewCellStyle3;

            genConBox.DefaultCellStyle.BackColor = Color.Gainsboro;

            return genConBox;
        }

        /// <summary>
        /// Sizes LASTCOL to fill the width left by the other visible columns; with isLastCol it is
        /// also shown or hidden and moved to the last display position.
        /// </summary>
        public void ResizeLastCol(DataGridView GridView, DataGridViewColumn LASTCOL, bool isLastCol = true)
        {
            int border = 0;
            // Both border styles reserve 2 px; any other style reserves none.
            if (GridView.BorderStyle == BorderStyle.Fixed3D)
            {
                border = 2;
            }
            else if (GridView.BorderStyle == BorderStyle.FixedSingle)
            {
                border = 2; // FixedSingle 은 테두리 외부에 선이 만들어 짐
            }

            VScrollBar Vscroll = null;
            try
            {
                // The vertical scroll bar is taken from the grid's child controls; First throws
                // when there is none and Vscroll stays null.
                Vscroll = GridView.Controls.OfType<VScrollBar>().First();
            }
            catch
            {

            }

            if (GridView.Columns.Count > 0)
            {
                int curcol = 0;
                int sumColumnWidth = 0;
                if (LASTCOL != null)
                {
                    for (int i = 0; i < GridView.Columns.Count; i++)
                    {
                        if (GridView.Columns[i] != LASTCOL)
                        {
                            if (GridView.Columns[i].Visible)
                            {
                                curcol++;
                                sumColumnWidth += GridView.Columns[i].Width;
                            }
                        }
                    }

                    if (GridView.RowHeadersVisible) sumColumnWidth += GridView.RowHeadersWidth;

                    sumColumnWidth += border;

                    // Example: width 500, visible columns of 100 and 150, row headers of 41 and a
                    // 2 px border give 293; since 500 - 293 - 4 is positive, LASTCOL becomes 207
                    // px, or 190 px next to a visible 17 px scroll bar. When no room is left the
                    // column is hidden.
                    if (GridView.Width - sumColumnWidth - 4 > 0)
                    {
                        // Width or DisplayIndex assignments that throw are ignored.
                        try
                        {
                            if (isLastCol) LASTCOL.Visible = true;


                            if (Vscroll != null && Vscroll.Visible)
                            {
                                LASTCOL.Width = GridView.Width - sumColumnWidth - Vscroll.Width;
                            }
                            else
                            {
                                LASTCOL.Width = GridView.Width - sumColumnWidth;
                            }

                            if (isLastCol) LASTCOL.DisplayIndex = GridView.Columns.Count - 1;
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        if (isLastCol) LASTCOL.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds an extra WHERE clause from the direct CheckBox children of pControl, where each
        /// non-empty Tag is a column name compared with SearchedText. The result starts with " and
        /// (" so it can be appended to an existing condition; SearchMode false or empty text gives
        /// an empty string.
        /// </summary>
        public string GetSearch(Control pControl, bool SearchMode, string SearchedText, bool isLikeSearch = false, string isTransField = "", string TableKeyHead = "")
        {
            string returnSearch = "";

            isTransField = isTransField.ToTrimLower();
            if (SearchMode == false) return "";

            string StandChar = SearchedText;
            string cmp_symbol = "=";
            string cmd2 = "";
            // Like mode wraps the text in % signs: boxes tagged name and memo with text "Kim" give
            // " and (name Like '%Kim%' or memo Like '%Kim%')".
            if (isLikeSearch)
            {
                cmp_symbol = "Like";
                cmd2 = "%";
            }
            if (StandChar == "") return returnSearch;


            string sSearch = "";
            for (int i = 0; i < pControl.Controls.Count; i++)
            {
                Control c = pControl.Controls[i];
                // Only direct children are examined and their Checked state is not read, so every
                // tagged CheckBox adds a condition.
                if (c.GetType() == typeof(CheckBox))
                {
                    if (ExtensionObject.ToTrim(c.Tag) != "")
                    {
                        // The column named by isTransField is compared only when
                        // iasm.Identify.IsNumber accepts the text: TableKeyHead is removed from
                        // the uppercased text and the rest converted to an integer, so "0012"
                        // becomes '12'; other text leaves that column out.
                        if (ExtensionObject.ToTrimLower(c.Tag) == isTransField && isTransField != "")
                        {
                            if (iasm.Identify.IsNumber(StandChar))
                            {
                                sSearch = sSearch + ExtensionObject.ToTrim(c.Tag) + "  " + cmp_symbol + "  '" + cmd2 + ExtensionString.RemoveLeft(StandChar.ToUpper(), TableKeyHead.ToUpper()).ToInteger().ToString() + cmd2 + "' or ";
                            }
                        }
                        else
                        {
                            // Single quotes are doubled for every other column, so it's is written
                            // as 'it''s'.
                            sSearch = sSearch + ExtensionObject.ToTrim(c.Tag) + " " + cmp_symbol + " '" + cmd2 + StandChar.Replace("'", "''") + cmd2 + "' or ";
                        }
                    }
                }
            }
            // The trailing "or " is removed and the string trimmed before it is wrapped in
            // parentheses.
            sSearch = ExtensionString.RemoveRight(sSearch, "or ").Trim();
            if (sSearch != "")
            {
                returnSearch = " and (" + sSearch + ")";
            }
            return returnSearch;
        }

        /// <summary>
        /// Returns true when a control's text differs from the snapshot taken by CheckAutoLoad and
        /// the user does not confirm leaving without saving. It only checks in NEW, RECOPY and
        /// MODIFY, and only when pControl.Tag holds an AutoLoadData.
        /// </summary>
        public bool LostDataCheck(Control pControl, DBWriteMode curMode)
        {
            bool LostDataCheck = false;
            if (pControl == null) return LostDataCheck;
            if (pControl.Tag == null) return LostDataCheck;
            if (pControl.Tag.GetType() != typeof(AutoLoadData)) return LostDataCheck;
            if (curMode == DBWriteMode.NEW || curMode == DBWriteMode.RECOPY || curMode == DBWriteMode.MODIFY)
            {

            }
            else
            {
                return LostDataCheck;
            }

            AutoLoadData LoadedData = (AutoLoadData)pControl.Tag;

            for (int i = 0; i < LoadedData.items.Count; i++)
            {
                AutoLoadItemData litem = LoadedData.items[i];

                Control ctl = LoadedData.AllControls.GetControl(litem.field);
                if (ctl != null)
                {
                    // Label inputs cannot be edited, so they are skipped.
                    if (litem.ctl.GetType() == typeof(System.Windows.Forms.Label))
                    {
                        continue;
                    }
                    else
                    {
                        // Texts are compared trimmed, lowercased and with CRLF turned into LF, so
                        // a change of case or line endings alone is not counted as an edit.
                        if (ctl.Text.ToTrimLower().Replace("\r\n", "\n") != litem.ctlText.ToTrimLower().Replace("\r\n", "\n"))
                        {

                            // An HTML editor that was empty shows "<p>&nbsp;</p>" after being
                            // opened. That is not counted as a change.
                            if (ctl.Text.ToTrimLower() == "<p>&nbsp;</p>" && litem.ctlText.ToTrimLower() == "") continue;
                            string Msg = "";
                            if (curMode == DBWriteMode.NEW || curMode == DBWriteMode.RECOPY)
                            {
                                Msg = iasm.Module.GetIasmResource("__IAS_0071", "변경 내용을 저장하지 않고 종료 하시겠습니까?");
                            }
                            else if (curMode == DBWriteMode.MODIFY)
                            {
                                Msg = iasm.Module.GetIasmResource("__IAS_0071", "변경 내용을 저장하지 않고 종료 하시겠습니까?");
                            }

                            // The first changed field ends the scan: answering Yes returns false,
                            // any other answer returns true.
                            if (MessageBox.Show(Msg, "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes) LostDataCheck = true;
                            break;
                        }
                    }
                }

            }

            return LostDataCheck;
        }

        /// <summary>
        /// GridView에 버튼을 만듬
        /// </summary>
        /// <param name="dview"></param>
        /// <param name="buttonName"></param>
        /// <param name="Width"></param>
        public int AddButton(DataGridView dview, string buttonName, string HeaderDisplay, int Width, int index = -1)
        {
            // Adds a button column named buttonName whose cells show the column text, and returns
            // its index in dview.Columns.
            int rev = -1;
            GridViewButtonColumnEx SAPButton = new GridViewButtonColumnEx();
            SAPButton.Name = buttonName;
            SAPButton.HeaderText = HeaderDisplay;
            SAPButton.Width = Width;
            SAPButton.UseColumnTextForButtonValue = true;
            SAPButton.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The Tag joins name and header with Var.spField, which is first removed from the
            // header, so splitting the tag yields the name and the header as long as the name
            // itself has no spField.
            SAPButton.Tag = buttonName + Var.spField + HeaderDisplay.Replace(Var.spField, "");
            bool isFind = false;
            for (int i = 0; i < dview.Columns.Count; i++)
            {
                if(SAPButton==dview.Columns[i])
                {
                    isFind = true;
                    break;
                }
            }
            // The header font is a bold 9 pt face, applied only when the column is added.
            Font sFont = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            if(isFind==false)
            {
                SAPButton.HeaderCell.Style.Font = sFont;
                // A positive index inserts the column at that position in both the collection and
                // the display order; 0 or a negative index appends it.
                if (index > 0)
                {
                    dview.Columns.Insert(index, SAPButton);
                    SAPButton.DisplayIndex = index;
                }
                else
                {
                    dview.Columns.Insert(dview.Columns.Count, SAPButton);
                    // An appended button is placed after the visible columns: with 5 columns of
                    // which 3 are visible, the count after insertion is 4 and the button gets
                    // DisplayIndex 4. If that index is rejected, one less is tried.
                    int vCount = 0;
                    for (int i = 0; i < dview.Columns.Count; i++)
                    {
                        if (dview.Columns[i].Visible == true) vCount++;
                    }

                    try
                    {
                        SAPButton.DisplayIndex = vCount;
                    }
                    catch
                    {
                        try
                        {
                            SAPButton.DisplayIndex = vCount - 1;
                        }
                        catch
                        {

                        }
                    }
                }
            }

            rev = dview.Columns.IndexOf(SAPButton);
            return rev;
        }

        /// <summary>
        /// Public required-value message; CheckAutoValidate reloads it from resources on every
        /// call, and CheckValidating reads the one on talroRo.DBControl.
        /// </summary>
        public string strMsgInputValue = "값을 입력해 주시기 바랍니다.";

        /// <summary>
        /// Returns an HTML report of rauto in two tables: DEBUGATL0 lists fields that have an input
        /// control, with title and control type, and DEBUGATL1 lists fields without one. Numbering
        /// restarts at 1 in each table.
        /// </summary>
        public string MakeAutoLoadDebugData(AutoLoadData rauto)
        {
            StringWriter TestPrint = new StringWriter();
            int cntType = 0;
            int CNT = 1;
            string argu1 = "padding: 4 5 4 5;height: 25px;font-size: 12px;font-weight: bold;color: steelblue;background-color:rgb(240,240,240);";
            string argu2 = "padding: 4 5 4 5;height: 25px;";
            while (true)
            {
                CNT = 1;
                TestPrint.WriteLine("<br/>");
                if (cntType == 0)
                {
                    TestPrint.WriteLine("[자동화로딩] - 로딩데이타");
                }
                else
                {
                    TestPrint.WriteLine("[자동화로딩] - 미로딩데이타");
                }

                TestPrint.WriteLine("<table border=1 cellspacing=0 bordercolordark=white bordercolorlight=#CCCCCC bordercolor=#999999 id=\"DEBUGATL" + cntType.ToString() + "\">");
                TestPrint.WriteLine("<tr>");
                TestPrint.Write("<td align=center style='" + argu1 + "'>No</td>");
                TestPrint.Write("<td align=center style='" + argu1 + "'>필드명</td>");
                if (cntType == 0) TestPrint.Write("<td align=center style='" + argu1 + "'>표시명</td>");
                TestPrint.Write("<td align=center style='" + argu1 + "'>데이타</td>");
                TestPrint.Write("<td align=center style='" + argu1 + "'>Type</td>");
                TestPrint.Write("<td align=center style='" + argu1 + "'>Max</td>");
                if (cntType == 0) TestPrint.Write("<td align=center style='" + argu1 + "'>객체종류</td>");
                TestPrint.WriteLine("</tr>");

                for (int i = 0; i < rauto.items.Count; i++)
                {
                    AutoLoadItemData cur = rauto.items[i];
                    // && binds tighter than ||, so the first pass skips items without a control
                    // and the second pass skips items with one.
                    if (cntType == 0 && cur.ctl == null || cntType == 1 && cur.ctl != null) continue;

                    string curValue = ExtensionString.ToTrim(cur.data);
                    try
                    {
                        System.Type tD = cur.colInfo.DataType;
                        if (tD == typeof(String))
                        {
                            // String columns with a MaxLength of 147483647 or more show a fixed
                            // marker instead of their data.
                            if (cur.colInfo.MaxLength >= 147483647)
                            {
                                curValue = " (긴텍스트)";
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Empty cells get &nbsp; so the HTML table still draws them.
                    if (curValue == "") curValue = "&nbsp;";
                    string curTitle = "";
                    try
                    {
                        // A missing title or control throws on the null reference, and the cell
                        // falls back to &nbsp;.
                        curTitle = cur.ctlTitle.Text;
                    }
                    catch
                    {

                    }
                    if (curTitle == "") curTitle = "&nbsp;";
                    string curColType = "";
                    try
                    {
                        curColType = cur.ctl.GetType().FullName;
                    }
                    catch
                    {

                    }
                    if (curColType == "") curColType = "&nbsp;";

                    string curColLen = ExtensionNumber.FormatNumber(cur.colInfo.MaxLength);
                    // The Max column is blank for a MaxLength of 0 or less, TEXT above 147483647,
                    // and the formatted number otherwise.
                    if (cur.colInfo.MaxLength <= 0)
                    {
                        curColLen = "&nbsp;";
                    }
                    else if (cur.colInfo.MaxLength > 147483647)
                    {
                        curColLen = "TEXT";
                    }

                    TestPrint.WriteLine("<tr>");
                    TestPrint.Write("<td align=left style='" + argu2 + "'>" + CNT.ToString() + "</td>");
                    TestPrint.Write("<td align=left style='" + argu2 + "'>" + cur.field + "</td>");
                    if (cntType == 0) TestPrint.Write("<td align=left style='" + argu2 + "'>" + curTitle + "</td>");
                    TestPrint.Write("<td align=left style='" + argu2 + "'>" + curValue + "</td>");
                    TestPrint.Write("<td align=left style='" + argu2 + "'>" + cur.colInfo.DataType.FullName + "</td>");
                    TestPrint.Write("<td align=left style='" + argu2 + "'>" + curColLen + "</td>");
                    if (cntType == 0) TestPrint.Write("<td align=left style='" + argu2 + "'>" + curColType + "</td>");
                    TestPrint.WriteLine("</tr>");
                    CNT++;
                }
                TestPrint.WriteLine("</table>");

                if (cntType == 1)
                {
                    break;
                }
                cntType++;
            }

            return TestPrint.ToString();
        }
    }
}
