using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using sydetro.Base.Extension;

namespace sydetro.Type
{
    /// <summary>
    /// 공용 define
    /// </summary>
    public static partial class COMMDEFINE
    {
        /// <summary>
        /// 데이터의 유효성을 Check하는 로직-서버만 하도록 한다
        /// </summary>
        /// <param name="CheckData"></param>
        public static HwValidationResult Validation(HwCommStruct Target, CommWorkMode CommWorkDir, int targetVersion = 0, bool ShowErrorMessage = true)
        {
            // Success is assumed up front and is flipped only by the first failing field, after
            // which the method returns at once, so later fields are never checked once one fails.
            HwValidationResult result = new HwValidationResult();
            result.isSuccess = true;

            // Collects error text; every failure path returns right after writing to it, so it
            // holds at most one message, which ToTrim turns into the stored ErrorMessage.
            var addError = new System.IO.StringWriter();

            // Zero means the struct's own Version. The resolved value is passed down to nested
            // structs, so the whole tree is judged against one version.
            if (targetVersion == 0) targetVersion = Target.Version;


            for (int i = 0; i < Target.AllProperty.Count; i++)
            {
                TextBoxExSimple p = Target.AllProperty[i];
                // With a struct header in use, fields from a later version than the target are not
                // part of that layout; e.g. targetVersion 2 skips a field whose Version is 3.
                if (UseStructHeader && p.Version > targetVersion) continue;

                // CommWorkMode.FullMode checks every field. A direction leaves out the fields that
                // never travel that way, so they are never validated.
                if (CommWorkDir != CommWorkMode.FullMode)
                {
                    if (p.ReadRWMode == HwCommRW.SwManageOnly) continue;
                    if (CommWorkDir == CommWorkMode.SW_to_HW)
                    {
                        // For SW_to_HW, SWHWSaveRestore drops only SwReadOnly and HwReadOnly
                        // fields, while SWHWCommOnly keeps nothing but HwReadWrite; e.g. a
                        // SwReadWrite field is checked in the first mode and skipped in the
                        // second.
                        if (p.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWSaveRestore && p.ReadRWMode == HwCommRW.HwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && p.ReadRWMode != HwCommRW.HwReadWrite) continue;
                    }
                    else if (CommWorkDir == CommWorkMode.HW_to_SW)
                    {
                        // For HW_to_SW, SwReadOnly is always dropped, and SWHWCommOnly also drops
                        // SwReadWrite, so in that mode only HwReadOnly and HwReadWrite fields are
                        // checked.
                        if (p.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && (p.ReadRWMode == HwCommRW.SwReadWrite || p.ReadRWMode == HwCommRW.SwReadOnly)) continue;
                    }
                }

                object val = null;
                // A cached fInfo is used when present; otherwise the value is looked up through
                // ExtensionObject by the Field name.
                if (p.fInfo != null)
                {
                    val = ExtensionObject.GetPropertyValue(Target, p.fInfo);
                }
                else
                {
                    val = ExtensionObject.GetPropertyValue(Target, p.Field);
                }
                // isArrayType decides whether the value is walked as a collection of nested
                // structs or handled as a single value.
                bool isArray = isArrayType(p);

                if (p.VarType == InputVarType.ClassData)
                {
                    if (isArray)
                    {
                        // An array of ClassData is walked as any IEnumerable. A null or
                        // non-enumerable value contributes nothing, and each non-null element is
                        // validated with the same direction and resolved version.
                        System.Collections.IEnumerable nvc = val as System.Collections.IEnumerable;
                        if (nvc != null)
                        {
                            foreach (Object ss in nvc)
                            {
                                HwCommStruct hs = (HwCommStruct)ss;
                                if (hs != null)
                                {
                                    // The nested struct builds its own message, and that text is
                                    // copied into this result so the caller sees the nested
                                    // failure.
                                    HwValidationResult hr = hs.Validation(CommWorkDir, targetVersion, ShowErrorMessage);
                                    if (hr.isSuccess == false)
                                    {
                                        result.isSuccess=false;
                                        addError.WriteLine(hr.ErrorMessage);
                                        result.ErrorMessage = addError.ToTrim("");
                                        return result;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A non-array ClassData value is cast straight to HwCommStruct.
                        HwCommStruct hs = (HwCommStruct)val;
                        if (hs == null)
                        {
                            // With AutoCreateInstance, a missing nested struct is created from
                            // SourceType.Type and written to the backing field named "_" + Field,
                            // and the new default instance is then validated. In any other mode a
                            // null nested value is simply not checked.
                            if (NullHandleMode == NullHandle.AutoCreateInstance)
                            {
                                Object newobj = iasm.Convert.GetNewObject(p.SourceType.Type);
                                ExtensionObject.SetField(Target, "_" + p.Field, newobj);
                                hs = (HwCommStruct)newobj;
                            }
                        }
                        if (hs != null)
                        {
                            HwValidationResult hr = hs.Validation(CommWorkDir, targetVersion, ShowErrorMessage);
                            if (hr.isSuccess == false)
                            {
                                result.isSuccess = false;
                                addError.WriteLine(hr.ErrorMessage);
                                result.ErrorMessage = addError.ToTrim("");
                                return result;
                            }
                        }
                    }
                }
                else
                {
                    // Only fields that occupy bytes in this direction and version are converted; a
                    // length of zero means there is nothing to encode, so ToByte is not run.
                    if (GetPropertyLength(Target, CommWorkDir, p, targetVersion) > 0)
                    {
                        // A scalar is validated by actually encoding it with ToByte, so any
                        // conversion failure becomes the validation error.
                        var tobyte = ToByte(Target, CommWorkDir, p, ShowErrorMessage);
                        if (!tobyte.isSuccess)
                        {
                            result.isSuccess = false;
                            // The conversion's ErrorCode goes in square brackets before its
                            // message; e.g. code 3 yields "[3]" followed by the text.
                            addError.WriteLine("[" + tobyte.ErrorCode.ToString() + "]" + tobyte.ErrorMessage);
                            result.ErrorMessage = addError.ToTrim("");
                            return result;
                        }
                    }
                }
            }
            result.ErrorMessage = addError.ToTrim("");
            return result;
        }

        /// <summary>
        /// 변수의 갯수
        /// </summary>
        /// <param name="CommWorkDir"></param>
        /// <returns></returns>
        public static int GetPropertyCount(HwCommStruct Target, CommWorkMode CommWorkDir, int targetVersion = 0)
        {
            // Resolved once and passed to nested calls, so a zero makes every level count against
            // this struct's Version.
            if (targetVersion == 0) targetVersion = Target.Version;

            int result = 0;

            for (int i = 0; i < Target.AllProperty.Count; i++)
            {
                TextBoxExSimple p = Target.AllProperty[i];
                // The version and direction filter is kept identical in Validation,
                // GetPropertyCount and ToDebugHtml; changing only one of them would make them
                // disagree about which fields exist.
                if (UseStructHeader && p.Version > targetVersion) continue;
                
                if (CommWorkDir != CommWorkMode.FullMode)
                {
                    if (p.ReadRWMode == HwCommRW.SwManageOnly) continue;
                    if (CommWorkDir == CommWorkMode.SW_to_HW)
                    {
                        if (p.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWSaveRestore && p.ReadRWMode == HwCommRW.HwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && p.ReadRWMode != HwCommRW.HwReadWrite) continue;
                    }
                    else if (CommWorkDir == CommWorkMode.HW_to_SW)
                    {
                        if (p.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && (p.ReadRWMode == HwCommRW.SwReadWrite || p.ReadRWMode == HwCommRW.SwReadOnly)) continue;
                    }
                }

                object val = null;
                if (p.fInfo != null)
                {
                    val = ExtensionObject.GetPropertyValue(Target, p.fInfo);
                }
                else
                {
                    val = ExtensionObject.GetPropertyValue(Target, p.Field);
                }
                bool isArray = isArrayType(p);

                if (p.VarType == InputVarType.ClassData)
                {
                    if (isArray)
                    {
                        System.Collections.IEnumerable nvc = val as System.Collections.IEnumerable;
                        if (nvc != null)
                        {
                            foreach (Object ss in nvc)
                            {
                                HwCommStruct hs = (HwCommStruct)ss;
                                // Each non-null array element adds its own leaf count; e.g. two
                                // elements of a struct with three scalar fields add 6.
                                if (ss != null) result += hs.GetPropertyCount(CommWorkDir, targetVersion);
                            }
                        }
                    }
                    else
                    {
                        HwCommStruct hs = (HwCommStruct)val;
                        if (hs == null)
                        {
                            // As in Validation, counting can create and store a default nested
                            // struct when AutoCreateInstance is set, so a nested level that was
                            // null still contributes its fields.
                            if (NullHandleMode == NullHandle.AutoCreateInstance)
                            {
                                Object newobj = iasm.Convert.GetNewObject(p.SourceType.Type);
                                ExtensionObject.SetField(Target, "_" + p.Field, newobj);
                                hs = (HwCommStruct)newobj;
                            }
                        }
                        if (hs != null) result += hs.GetPropertyCount(CommWorkDir, targetVersion);
                    }
                }
                else
                {
                    // Every non-ClassData field counts as one leaf, whatever its byte length; e.g.
                    // two scalars plus a nested struct holding three scalars give 5.
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// HwCommStruct에서 Name을 기준으로 property를 찾아온다
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="propertyName"></param>
        /// <param name="includeSub"></param>
        /// <returns></returns>
        public static TextBoxExSimple GetProperty(HwCommStruct Target, string propertyName, bool includeSub = false)
        {
            TextBoxExSimple result = null;

            // The search name and each Field both go through ToTrimLower before comparing, so the
            // two normalised forms are what get matched.
            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < Target.AllProperty.Count; i++)
            {
                TextBoxExSimple p = Target.AllProperty[i];
                // A direct match at this level stops the loop. No version or direction filter
                // applies here, so fields hidden from a given direction are found too.
                if (p.Field.ToTrimLower() == propertyName)
                {
                    result = p;
                    break;
                }

                bool isArray = isArrayType(p);

                if (p.VarType == InputVarType.ClassData)
                {
                    // Without includeSub, only this struct's own fields are searched. With it, the
                    // search runs depth-first in field order, so a match inside an earlier nested
                    // field is returned before any later field of this struct is checked.
                    if (includeSub)
                    {

                        object val = null;
                        if (p.fInfo != null)
                        {
                            val = ExtensionObject.GetPropertyValue(Target, p.fInfo);
                        }
                        else
                        {
                            val = ExtensionObject.GetPropertyValue(Target, p.Field);
                        }

                        if (isArray)
                        {
                            System.Collections.IEnumerable nvc = val as System.Collections.IEnumerable;
                            if (nvc != null)
                            {
                                foreach (Object ss in nvc)
                                {
                                    HwCommStruct hs = (HwCommStruct)ss;
                                    if (hs != null)
                                    {
                                        // The first non-null hit from any element ends the search,
                                        // and the elements after it are not visited.
                                        TextBoxExSimple getp = hs.GetProperty(propertyName, includeSub);
                                        if (getp != null) return getp;
                                    }
                                }
                            }
                        }
                        else
                        {
                            HwCommStruct hs= (HwCommStruct)val;
                            if (hs != null)
                            {
                                TextBoxExSimple getp = hs.GetProperty(propertyName, includeSub);
                                if (getp != null) return getp;
                            }
                        }
                    }
                }
            }
            // Null when nothing matched at this level or below.
            return result;
        }

        /// <summary>
        ///  Property의 형식에서 원하는 형식으로 리턴한다
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="propertyType"></param>
        /// <param name="includeSub"></param>
        /// <returns></returns>
        public static void GetPropertyListByType(List<PropertyTypeList> result, HwCommStruct Target, System.Type propertyType, bool includeSub = false)
        {
            // Results are appended to the caller's list rather than returned, so repeated or
            // recursive calls accumulate into it. No version or direction filter applies.
            for (int i = 0; i < Target.AllProperty.Count; i++)
            {
                TextBoxExSimple p = Target.AllProperty[i];
                // For array fields, each element is matched by its runtime type with exact
                // equality, so an element whose type is a subclass of propertyType is not added.
                bool isArray = isArrayType(p);
                if (isArray)
                {
                    object val = null;
                    if (p.fInfo != null)
                    {
                        val = ExtensionObject.GetPropertyValue(Target, p.fInfo);
                    }
                    else
                    {
                        val = ExtensionObject.GetPropertyValue(Target, p.Field);
                    }
                    System.Collections.IEnumerable nvc = val as System.Collections.IEnumerable;
                    if (nvc != null)
                    {
                        foreach (Object ss in nvc)
                        {
                            HwCommStruct hs = ss as HwCommStruct;
                            if (hs != null)
                            {
                                if (hs.GetType() == propertyType)
                                {
                                    result.Add(new PropertyTypeList(hs, p));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A single field is matched by its declared SourceType.Type, and is added only
                    // when its current value is a non-null HwCommStruct. A null value is not
                    // auto-created here.
                    if (p.SourceType != null && p.SourceType.Type == propertyType)
                    {
                        object val = null;
                        if (p.fInfo != null)
                        {
                            val = ExtensionObject.GetPropertyValue(Target, p.fInfo);
                        }
                        else
                        {
                            val = ExtensionObject.GetPropertyValue(Target, p.Field);
                        }
                        HwCommStruct hs = val as HwCommStruct;
                        if (hs != null) result.Add(new PropertyTypeList(hs, p));
                    }
                }

                // Recursion runs after the field's own match is added, so a parent entry comes
                // before the entries found inside it.
                if (p.VarType == InputVarType.ClassData)
                {
                    if (includeSub)
                    {
                        object val = null;
                        if (p.fInfo != null)
                        {
                            val = ExtensionObject.GetPropertyValue(Target, p.fInfo);
                        }
                        else
                        {
                            val = ExtensionObject.GetPropertyValue(Target, p.Field);
                        }
                        if (isArray)
                        {
                            System.Collections.IEnumerable nvc = val as System.Collections.IEnumerable;
                            if (nvc != null)
                            {
                                foreach (Object ss in nvc)
                                {
                                    HwCommStruct hs = (HwCommStruct)ss;
                                    if (hs != null) GetPropertyListByType(result, hs, propertyType, includeSub);
                                }
                            }
                        }
                        else
                        {
                            HwCommStruct hs = (HwCommStruct)val;
                            if (hs != null) GetPropertyListByType(result, hs, propertyType, includeSub);
                        }
                    }
                }
            }
        }

        //변경될 경우 일반 class 버전도 변경해야 함
        /// <summary>
        /// CommStruct를 리포팅한다(Html)
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="CommWorkDir"></param>
        /// <param name="showDetail"></param>
        /// <param name="RunIE"></param>
        /// <returns></returns>
        public static string ToDebugHtml(HwCommStruct Target, CommWorkMode CommWorkDir, bool showDetail, bool RunIE, int targetVersion = 0, int LoopDept = 0)
        {
            // Zero resolves to this struct's Version, which is then used for the byte dump and the
            // length figures below.
            if (targetVersion == 0) targetVersion = Target.Version;

            string fontStyle = "font-size:11px;font-weight:normal;";
            string fontStyle2 = "font-size:14px;font-weight:bold;";
            string fontStyle3 = "color:blue;font-weight:bold;";

            // The whole struct is encoded once up front. Its bytes, section layout and
            // TransMethods feed the header and the rule table built after the field loop.
            var fullData = Target.ToBytes(CommWorkDir, targetVersion, null);

            // Rows are keyed by their label text. NameValueCollection.Set replaces an existing
            // entry, so two fields with the same label end up as one row holding the later value.
            var lists = new NameValueCollection();

            for (int i = 0; i < Target.AllProperty.Count; i++)
            {
                TextBoxExSimple p = Target.AllProperty[i];
                // The report applies the same filter as Validation, so it shows exactly the fields
                // that take part in this direction and version.
                if (UseStructHeader && p.Version > targetVersion) continue;

                if (CommWorkDir != CommWorkMode.FullMode)
                {
                    if (p.ReadRWMode == HwCommRW.SwManageOnly) continue;
                    if (CommWorkDir == CommWorkMode.SW_to_HW)
                    {
                        if (p.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWSaveRestore && p.ReadRWMode == HwCommRW.HwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && p.ReadRWMode != HwCommRW.HwReadWrite) continue;
                    }
                    else if (CommWorkDir == CommWorkMode.HW_to_SW)
                    {
                        if (p.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && (p.ReadRWMode == HwCommRW.SwReadWrite || p.ReadRWMode == HwCommRW.SwReadOnly)) continue;
                    }
                }

                object val = null;
                if (p.fInfo != null)
                {
                    val = ExtensionObject.GetPropertyValue(Target, p.fInfo);
                }
                else
                {
                    val = ExtensionObject.GetPropertyValue(Target, p.Field);
                }
                bool isArray = isArrayType(p);

                //Hw or Sw
                var rwmode = p.ReadRWMode.ToString();
                // The read/write mode is shown as a coloured tag: orange for HwReadOnly, red for
                // SwReadOnly, and silver for every other mode.
                if (rwmode == "HwReadOnly")
                {
                    rwmode = "<span style=\"color:orange;\">(" + rwmode + ")</span>";
                }
                else if (rwmode == "SwReadOnly")
                {
                    rwmode = "<span style=\"color:red;\">(" + rwmode + ")</span>";
                }
                else
                {
                    rwmode = "<span style=\"color:silver;\">(" + rwmode + ")</span>";
                }

                string descTxt = "";
                if (showDetail)
                {
                    // When the description holds the *[HW] marker, the text from the marker on
                    // starts on a new line in bold red. Otherwise the whole description is shown
                    // under a generic extra-description label.
                    if (p.DescText.indexOfEx("*[HW]") >= 0)
                    {
                        descTxt = "<br><span style=\"color:silver;\">" + p.DescText.ReplaceEx("*[HW]", "<br><b style=\"color:red;\">*[HW]", false) + "</b></span><br>";
                    }
                    else
                    {
                        descTxt = "<br><span style=\"color:green;\">*추가 설명 : </span> <span style=\"color:silver;\">" + p.DescText + "</span><br>";
                    }
                }
                
                // An empty description suppresses the note even when showDetail is set.
                if (p.DescText == "") descTxt = "";

                // Stays -1 unless a conversion rule reports its own HwLength, which then overrides
                // the computed byte length shown in the row.
                int descHwLength = -1;
                if (p.VarType == InputVarType.ClassData)
                {
                    var addSubTable1 = new System.IO.StringWriter();

                    if (isArray)
                    {
                        System.Collections.IEnumerable nvc = val as System.Collections.IEnumerable;
                        if (nvc != null)
                        {
                            int a = 0;
                            foreach (Object ss in nvc)
                            {
                                if (ss != null)
                                {
                                    HwCommStruct hs = (HwCommStruct)ss;

                                    // Each element gets an [ARRAY n] heading numbered from 0, with
                                    // a line break only before the second and later headings. Null
                                    // elements are skipped without using up a number.
                                    var index = (a > 0 ? "<br>" : "") + "<span style=\"color:indianred;" + fontStyle2 + "\">[ARRAY " + (a++) + "]</span><br>";
                                    var version = "<span style=\"color:gray;" + fontStyle + "\">version " + p.Version.ToString() + "</span>";
                                    // The byte count shown for each element comes from that
                                    // element's own GetLength for this direction and the resolved
                                    // version.
                                    var lenmsg = "<span style=\"color:silver;" + fontStyle + "\"> [Full : " + hs.GetLength(CommWorkDir, targetVersion).ToString() + "byte]</span>";
                                    // The nested report is built one LoopDept deeper. In this
                                    // method a nonzero depth leaves out the charset and stylesheet
                                    // header, the DATA TABLE title and the TRANS rule table, so
                                    // nested tables fit inside this row.
                                    var payload = hs.ToDebugHtml(CommWorkDir, showDetail, false, 0, LoopDept + 1);
                                    addSubTable1.WriteLine(index + version + "&nbsp;" + lenmsg + "<br>" + payload.ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        HwCommStruct hs = (HwCommStruct)val;
                        if (hs == null)
                        {
                            // As in the other walkers, building the report can create and store a
                            // default nested struct when AutoCreateInstance is set.
                            if (NullHandleMode == NullHandle.AutoCreateInstance)
                            {
                                Object newobj = iasm.Convert.GetNewObject(p.SourceType.Type);
                                ExtensionObject.SetField(Target, "_" + p.Field, newobj);
                                hs = (HwCommStruct)newobj;
                            }
                        }
                        if (hs != null)
                        {
                            var version = "<span style=\"color:gray;" + fontStyle + "\">version " + p.Version.ToString() + "</span>";
                            var lenmsg = "<span style=\"color:silver;" + fontStyle + "\"> [Full : " + hs.GetLength(CommWorkDir, targetVersion).ToString() + "byte]</span>";
                            var payload = hs.ToDebugHtml(CommWorkDir, showDetail, false, 0, LoopDept + 1);
                            addSubTable1.WriteLine(version + "&nbsp;" + lenmsg + "<br>" + payload);
                        }
                    }
                    // For class rows, the label also carries the plain ReadRWMode name after the
                    // coloured tag, and the value cell is the joined nested reports plus the
                    // description note.
                    lists.Set(p.DisplayText + "<br>" + p.Field + "<br>" + rwmode + "<br>" + p.ReadRWMode.ToString(), addSubTable1.ToString() + descTxt);
                }
                else
                {

                    var ResultMsg = "";

                    // The scalar is encoded with ShowErrorMessage off, so a failed conversion does
                    // not pop up a message box while the report is being built.
                    var result = ToByte(Target, CommWorkDir, p, false);

                    if (showDetail)
                    {
                        // The conversion rule's code, description and optional example are added
                        // to the note, and its HwLength is kept for the length display.
                        if (result.TransMethod != null)
                        {
                            descTxt = descTxt + "<span style=\"color:green;\">*변환규칙 [" + result.TransMethod.Code + "] : </span> " + result.TransMethod.Description + "<br>";
                            if (result.TransMethod.Example != "") descTxt = descTxt + "ex> " + result.TransMethod.Example + " <br>";
                            descHwLength = result.TransMethod.HwLength;
                        }

                        if (result != null && result.Result != null)
                        {
                            int[] maxhex = null;
                            string[] sectionTitles=null;
                            string HexMsg = "HEX : ";
                            if (isArray)
                            {
                                // For an array scalar, the hex is split into a length section of
                                // ArrayLenSize bytes followed by the repeated data. The element
                                // count is read from those first bytes in HwBigEndian order; e.g.
                                // ArrayLenSize 2 with leading bytes 00 03 read big-endian gives 3.
                                // Any other ArrayLenSize leaves the count at 0.
                                maxhex = new int[1] { ArrayLenSize };

                                var bc = new ByteControl(result.Result, HwBigEndian, false);
                                int arrangeCount=0;
                                if (ArrayLenSize==2){
                                    arrangeCount=bc.ReadUShort();
                                }
                                else if (ArrayLenSize==4){
                                    arrangeCount=bc.ReadInt();
                                }

                                sectionTitles= new string[] {"배열 길이", "반복데이터("+arrangeCount.ToString()+"개)"};
                                HexMsg = "";
                            }

                            // Non-array values get the "HEX : " prefix; array values drop it
                            // because the section titles already label each part.
                            ResultMsg = "<br><span style=\"color:silver;" + fontStyle + "\">" + HexMsg + result.Result.ToHexDisplay(maxhex, sectionTitles, null, true) + "</span>";
                        }
                        else
                        {
                            ResultMsg = "<br>&nbsp;";
                        }
                    }

                   
                    string v = "<span style=\"color:gray;" + fontStyle + "\">version " + p.Version.ToString() + "</span>";
                    var converter = p.SourceType.Type.ToSimpleName();

                    System.Type t = p.SourceType.Type;
                    string valueMsg = "<span style=\"color:silver;" + fontStyle + "\"> [" + converter + " -> " + p.HwTypeName + " : ";
                    // The shown length is GetPropertyLength for this direction and version, unless
                    // the conversion rule supplied a positive HwLength; e.g. a rule with HwLength
                    // 4 shows 4 byte.
                    int pLen = GetPropertyLength(Target, CommWorkDir, p, targetVersion);
                    if (descHwLength > 0) pLen = descHwLength;
                    valueMsg += pLen.ToString() + " byte]</span>";
                    string descMsgValue = "";

                    // Colours and enums are shown with ToString; every other value is formatted by
                    // iasm.Convert.ClassDebug.
                    if (p.SourceType.Type == typeof(Color))
                    {
                        descMsgValue = val.ToString();
                    }
                    else if (p.SourceType.Type.IsEnum)
                    {
                        descMsgValue = val.ToString();
                    }
                    else
                    {
                        descMsgValue = iasm.Convert.ClassDebug(val, "=", "", ",", false, true);
                    }

                    // CRLF is first folded to LF and then each LF becomes <br>, so every line
                    // break yields a single <br> rather than two.
                    lists.Set(p.DisplayText + "<br>" + p.Field + "<br>" + rwmode,
                        v + "&nbsp;" + valueMsg + "<br><span style=\"" + fontStyle3 + "\">" + descMsgValue.ReplaceEx("\r\n", "\n").ReplaceEx("\n", "<br>") + "</span>" +
                        ResultMsg.ReplaceEx("\r\n", "\n").ReplaceEx("\n", "<br>") +
                       descTxt);
                }
            }

            var prefix = "";
            var subfix = "";
            var addDataHead = Target.StructName + "<br>" + Target.StructDescription;
            addDataHead = "";
            var addDataTag = new System.IO.StringWriter();

            //추가 Data Tag들 생성
            if (showDetail)
            {
                // The byte-level header appears only with showDetail and only when the full encode
                // produced bytes. It holds the plain hex dump, the total length, and a second dump
                // split by the HexDebugEnterLength sections, with the parenthesised and 【】 parts
                // coloured.
                if (fullData != null && fullData.Result != null)
                {
                    addDataHead = "<b style=\"color:green;font-size:18px;\">[" + Target.StructVariable + " 구조체 Data Bytes]</b>" +
                    "<br><span style=\"color:silver;font-size:12px;\">" + Target.StructName + (Target.StructDescription != "" ? " - " + Target.StructDescription : "") + "</span>" +

                    "<Br>[순수데이터 Bytes]" +
                        "<div style=\"border:1px solid silver;padding:10px;\">" +
                        fullData.Result.ToHexDisplay(null, null, null, true) +
                        "</div>" +
                    "<b style=\"color:red;\">[" + fullData.Result.Length.FormatNumber() + "Bytes]</b>" +
                    "<br><br>" +
                    fullData.Result.ToHexDisplay(fullData.HexDebugEnterLength, fullData.HexDebugEnterTitle, fullData.HexDebugAddRight, true)
                        .ReplaceEx("(", "<span style=\"color:silver;\">(").ReplaceEx(")", ")</span>")
                        .ReplaceEx("【", "<span style=\"color:steelblue;\">【").ReplaceEx("】", "】</span>");
                    // Line breaks in the header become <br>, and the top level gets one extra
                    // blank line before the data table.
                    addDataHead = addDataHead.ReplaceEx("\r\n", "<br>") + "<br>" + (LoopDept == 0 ? "<br>" : "");
                }

 
                // The TRANS rule table is written only for the outermost report, with one row per
                // entry in fullData.TransMethods giving its code, description and example.
                if (fullData.TransMethods != null && fullData.TransMethods.Values.Count > 0 && LoopDept==0)
                {
                    var tableList = new NameValueCollection();
                    addDataTag.WriteLine("<br><span style=\"font-size:18px;font-weight:bold;color:steelblue;\">[TRANS 규칙 TABLE]</span><br>");
                    for (int k = 0; k < fullData.TransMethods.Values.Count; k++)
                    {
                        var v = fullData.TransMethods.Values[k];

                        string MsgDesc = v.Description;
                        if (v.Example != "") MsgDesc = MsgDesc + "<br>ex>" + v.Example;

                        tableList.Add(v.Code, MsgDesc);
                    }
                    // The rule table uses the same two-column layout and widths as the data table.
                    addDataTag.WriteLine(iasm.Html.MakeDescHtmlTable(tableList, 2, "항목", "10%", "값", "40%"));
                }

            }


            // Only the outermost call gets the charset meta tag, the stylesheet link and the DATA
            // TABLE title, so nested reports can be inlined into a parent row.
            string rtHtml = ((LoopDept == 0)?"<meta http-equiv='Content-Type' content='text/html;charset=UTF-8'>" + 
                        "\r\n<link rel=\"stylesheet\" type=\"text/css\" href=\"http://www.styles.example/include/css/commonStyle.css\"/>":"") + 
                prefix +
                addDataHead + 
                ((LoopDept == 0 ?"<span style=\"font-size:18px;font-weight:bold;color:steelblue;\">[DATA TABLE]</span><br>":"")) + 
                iasm.Html.MakeDescHtmlTable(lists, 2, "항목", "10%", "값", "40%") + addDataTag.ToString() + subfix;

            // With RunIE, the finished page is handed to iasm.Process for display; the HTML is
            // returned either way.
            if (RunIE) iasm.Process.RunInternetExplorerHtml(rtHtml);

            return rtHtml;
        }

        /// <summary>
        /// xml로 변경해서 내보낸다
        /// </summary>
        /// <param name="RunIE"></param>
        /// <returns></returns>
        public static string ToDebugXml(HwCommStruct Target, bool RunIE, int targetVersion = 0)
        {
            //모두 string으로 변환해서 String을 리턴한다.
            string temp = iasm.Xml.SaveXML(Target);
            // SaveXML writes the struct to a file and returns its path, and the text is read back
            // from that file so it can be returned.
            string rt = iasm.File.OpenText(temp);

            // With RunIE, the file is opened and left on disk for the viewer; otherwise it is
            // deleted right after reading.
            if (RunIE)
            {
                iasm.Process.RunInternetExplorer(temp);
            }
            else
            {
                iasm.File.DeleteFile(temp);
            }
            return rt;
        }

        /// <summary>
        ///  하드웨어에서 Load 시도
        /// </summary>
        public static HwCommLoadResult LoadComm(HwCommStruct Target, int targetVersion = 0)
        {
            HwCommLoadResult result = new HwCommLoadResult();


            // A struct without a positive Load_SendCode cannot be loaded. This is reported as
            // success with an explanatory message, whereas SaveComm treats a missing code as
            // failure.
            if (Target.Load_SendCode <= 0)
            {
                result.isSuccess = true;
                result.ErrorMessage = "Comm Load not support";
                return result;
            }


            // Zero resolves to the struct's Version, and the result is passed on to DoDBWork.
            if (targetVersion == 0) targetVersion = Target.Version;


            //받아서 처리해야 한다
            CommCommandEventArgs e = new CommCommandEventArgs(Target.ProductID, Target, HwCommType.LoadComm,
                    Target.Load_SendCode, null, Target.Load_ReceiveCode);

            // The handler performs the exchange and fills isSimulation, isSuccess, ErrorMessage,
            // SendData and ResponsedPacket, which the steps below read.
            OnCommCommandEvent(e);

            // In simulation no response is parsed, so the struct's values stay as they were.
            if (e.isSimulation)
            {
                result.isSuccess = true;
                result.ErrorMessage = "Simulation Processing Complete";
            }
            else
            {
                // A reported success with no response bytes still counts as a failure, because
                // there is nothing to parse; e.g. a handler that sets isSuccess but leaves
                // ResponsedPacket.Data null gives "No Responsed Data".
                if (e.isSuccess == true && ((e.ResponsedPacket.Data != null && e.ResponsedPacket.Data.Byte != null) == false || e.ResponsedPacket.Data.Byte.Length == 0))
                {
                    result.isSuccess = false;
                    result.ErrorMessage = "No Responsed Data";
                    return result;
                }
                else if (e.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.ErrorMessage = e.ErrorMessage;
                    return result;
                }
                // The sent bytes and the response packet are stored in the result before parsing,
                // so they are available even if parsing fails.
                result.SendByte = e.SendData;
                result.ResponsedPacket = e.ResponsedPacket;
                // Change flags are cleared before parsing, so AnyChanged afterwards reflects only
                // changes made from the hardware data onward.
                Target.ClearChanged();

                //데이터 처리를 해준다
                var fromResult = FromBytes(Target, CommWorkMode.HW_to_SW, result.ResponsedPacket.Data.Byte,
                    null);

                // A parse failure returns at once, so neither the save-changed nor the DB event is
                // raised and the change flags are not cleared again.
                if (fromResult.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.ErrorMessage = fromResult.ErrorMessage;
                    result.ErrorData = fromResult.ErrorData;
                    return result;
                }
            }

            // The notify and DB steps run when ChangeCheck is NoCheck, when the loaded data
            // changed something, or in simulation; e.g. with checking on and the hardware
            // returning identical data, both are skipped.
            if (!(ChangeCheck != ChangedCheckLevel.NoCheck && Target.AnyChanged == false) || e.isSimulation)
            {
                //Changed 여부를 알려주고 추가 작업을 하게 한다
                SaveChanged(Target, true);

                //DB처리
                DoDBWork(Target, HwCommType.LoadComm, Target.Load_SendCode, targetVersion);
            }

            // Flags are cleared last, so a later SaveComm with change checking sees no changes
            // until the struct is edited again.
            result.isSuccess = true;
            Target.ClearChanged();
            return result;
        }

        /// <summary>
        /// 하드웨어에 연결된 곳으로 Save 명령
        /// </summary>
        public static HwCommSaveResult SaveComm(HwCommStruct Target, int targetVersion = 0)
        {
            HwCommSaveResult result = new HwCommSaveResult();


            // Without a positive Save_SendCode this is a failure, the opposite of how LoadComm
            // handles a missing code.
            if (Target.Save_SendCode <= 0)
            {
                result.isSuccess = false;
                result.ErrorMessage = "Comm Save not support";
                return result;
            }


            // With change checking on, an unchanged struct is reported as success without
            // validating, sending or raising any event.
            if (ChangeCheck != ChangedCheckLevel.NoCheck)
            {
                if (Target.AnyChanged == false)
                {
                    result.isSuccess = true;
                    result.ErrorMessage = "Comm Data Not Changed";
                    return result;
                }
            }

            if (DoValidation)
            {
                // Validation runs in the SW_to_HW direction with message boxes off, and a zero
                // targetVersion is resolved inside Validation to the struct's Version.
                var sr = Target.Validation(CommWorkMode.SW_to_HW, targetVersion, false);
                if (sr.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.ErrorMessage = "Default Validation Fail\r\n" + sr.ErrorMessage;
                    return result;
                }
            }

            //전송할 데이터 처리
            result.SendByte = Target.ToBytes(CommWorkMode.SW_to_HW, targetVersion, null).Result;

            //메인에서 구현 필요함
            CommCommandEventArgs e = new CommCommandEventArgs(Target.ProductID, Target, HwCommType.SaveComm,
                    Target.Save_SendCode, result.SendByte, Target.Save_ReceiveCode);

            // The handler performs the send, using the encoded bytes carried in the event args
            // together with the expected receive codes.
            OnCommCommandEvent(e);

            if (e.isSimulation)
            {
                result.isSuccess = true;
                result.ErrorMessage = "Simulation Processing Complete";
            }
            else
            {
                if (e.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.ErrorMessage = e.ErrorMessage;
                    return result;
                }
                else
                {
                    result.isSuccess = true;
                }
            }

            // Reached on success or in simulation, and the save-changed and DB events run in both
            // cases. ClearChanged comes after them, so the change flags are still set while their
            // handlers run.
            SaveChanged(Target, true);

            //DB처리
            DoDBWork(Target, HwCommType.SaveComm, Target.Save_SendCode, targetVersion);

            Target.ClearChanged();
            return result;
        }
        /// <summary>
        /// SaveChanged 이벤트를 호출한다
        /// </summary>
        public static void SaveChanged(HwCommStruct Target, bool doHistory, int targetVersion = 0)
        {
            // The args are built only when HwSaveChanged has subscribers; with none, the call does
            // nothing.
            if (HwSaveChanged != null)
            {
                HwSaveChangedArgs e = new HwSaveChangedArgs(Target.ProductID, Target, doHistory, targetVersion);
                OnHwSaveChanged(e);
            }
        }


        /// <summary>
        /// 데이터 베이스에 명령으로 된 경우는 Command가 자동으로 입력된다
        /// </summary>
        public static void DoDBWork(HwCommStruct Target, HwCommType CommandType, ushort SendCommCode, int targetVersion = 0)
        {
            // Carries the command type and send code of the exchange that just finished; e.g.
            // LoadComm passes HwCommType.LoadComm and Load_SendCode.
            DBWorkEventArgs e = new DBWorkEventArgs(Target.ProductID, Target, CommandType,
                SendCommCode, targetVersion);

            OnDBWorkEvent(e);

        }
        /// <summary>
        /// 데이터 베이스에 명령으로 된 커스텀 되는 경우 CommandType은 Command로 commcode는 0으로 입력된다
        /// </summary>
        public static void DoDBWork(HwCommStruct Target, int targetVersion = 0, List<NameValue> AddData = null)
        {
            // For custom DB work, the command type is fixed to Command and the code to 0, and
            // AddData is passed through as extra name/value pairs.
            DBWorkEventArgs e = new DBWorkEventArgs(Target.ProductID, Target, HwCommType.Command,
                0, targetVersion, AddData);

            OnDBWorkEvent(e);

        }


        /// <summary>
        /// 새 값이랑 비교해보고 다른 경우만 값을 Update해준다 - CopyBDValue  
        /// </summary>
        /// <param name="leftSource"></param>
        /// <param name="wantNewCheck"></param>
        public static bool UpdateBD<T>(T leftSource, T wantNewCheck)
        {
            // Equal inputs return false with nothing copied. leftSource must be non-null, because
            // Equals is called on it.
            if (leftSource.Equals(wantNewCheck)) return false;

            bool result = true;

            // The loop needs both arguments to be HwCommStruct instances, since an as-cast yields
            // null for anything else.
            HwCommStruct leftSourceT = leftSource as HwCommStruct;
            HwCommStruct wantNewCheckT = wantNewCheck as HwCommStruct;

            // Fields are read and written by Field name, not by fInfo, and every field takes part
            // regardless of version or direction.
            for (int i = 0; i < leftSourceT.AllProperty.Count; i++)
            {
                TextBoxExSimple tbeT = leftSourceT.AllProperty[i];

                string fieldName = tbeT.Field;

                // The field's HwTransMode picks the PointDataType that BD_DEFINE.AnyChanged uses
                // to compare old and new, and only values it reports as different are copied onto
                // leftSource.
                PointDataType thisGround = BD_DEFINE.FromHWCommStruct(tbeT.HwTransMode);

                object newValue = ExtensionObject.GetPropertyValue(wantNewCheckT, fieldName);
                object oldValue = ExtensionObject.GetPropertyValue(leftSourceT, fieldName);

                var isChanged = BD_DEFINE.AnyChanged(thisGround, oldValue, newValue);

                if (isChanged) ExtensionObject.SetPropertyValue(leftSourceT, fieldName, newValue); //변경된 정보 Update
            }
            // Returns true whenever the inputs were not Equals, even if no field was actually
            // copied.
            return result;
        }

        #region Event


        /// <summary>
        /// ToByte 이벤트
        /// </summary>
        public class ToByteEventArgs : EventArgs
        {
            /// <summary>
            /// 제품의 ID
            /// </summary>
            public string ProductID;
            /// <summary>
            /// 현재 작업중인 패킷
            /// </summary>
            public HwCommStruct Target;
            /// <summary>
            /// 대상이 되는 property
            /// </summary>
            public TextBoxExSimple PropertyData;
            /// <summary>
            /// 오류발생시 msg box로 띄울 것인지 여부
            /// </summary>
            public Boolean ShowErrorMessage;
            /// <summary>
            /// 변환 결과 값
            /// </summary>
            public ToByteResult Result = null;


            /// <summary>
            /// Result starts null and is left for the ToByte handler to set.
            /// </summary>
            public ToByteEventArgs(string m_ProductID, HwCommStruct m_Target,
                    TextBoxExSimple m_PropertyData, Boolean m_ShowErrorMessage)
            {
                this.ProductID = m_ProductID;
                this.Target = m_Target;
                this.PropertyData = m_PropertyData;
                this.ShowErrorMessage = m_ShowErrorMessage;
            }
        }

        /// <summary>
        /// byte[]를 변환 event
        /// </summary>
        public class FromByteEventArgs : EventArgs
        {
            /// <summary>
            /// 제품의 ID
            /// </summary>
            public string ProductID;
            /// <summary>
            /// 현재 작업중인 패킷
            /// </summary>
            public HwCommStruct Target;
            /// <summary>
            /// 대상이 되는 property
            /// </summary>
            public TextBoxExSimple PropertyData;
            /// <summary>
            /// 기준 byte[]
            /// </summary>
            public byte[] SourceBytes;
            /// <summary>
            /// 오류발생시 msg box로 띄울 것인지 여부
            /// </summary>
            public Boolean ShowErrorMessage;
            /// <summary>
            /// 변환 결과 값
            /// </summary>
            public FromByteResult Result = null;

            /// <summary>
            /// SourceBytes holds the bytes the handler decodes this property from; Result starts
            /// null for the handler to set.
            /// </summary>
            public FromByteEventArgs(string m_ProductID, HwCommStruct m_Target,
                    TextBoxExSimple m_PropertyData, byte[] m_SourceBytes, Boolean m_ShowErrorMessage)
            {
                this.ProductID = m_ProductID;
                this.Target = m_Target;
                this.PropertyData = m_PropertyData;
                this.SourceBytes = m_SourceBytes;
                this.ShowErrorMessage = m_ShowErrorMessage;
            }
        }

        /// <summary>
        /// byte[]를 변환 event
        /// </summary>
        public class HeaderToByteEventArgs : EventArgs
        {
            /// <summary>
            /// 제품의 ID
            /// </summary>
            public string ProductID;
            /// <summary>
            /// 현재 작업중인 패킷
            /// </summary>
            public HwCommStruct Target;
            /// <summary>
            /// 헤더 버전의 구조체 ID
            /// </summary>
            public ushort StructID;
            /// <summary>
            /// 대상이 되는 byte control
            /// </summary>
            public ByteControl bb;
            /// <summary>
            /// 목표로 하는 버전
            /// </summary>
            public int targetVersion;

            /// <summary>
            /// 처리 여부
            /// </summary>
            public bool isTransed = false;

            /// <summary>
            /// Used when only a struct ID is known: Target stays null, and the handler works from
            /// StructID and the ByteControl.
            /// </summary>
            public HeaderToByteEventArgs(string m_ProductID, ushort m_StructID,
                     ByteControl m_bb, int m_targetVersion)
            {
                this.ProductID = m_ProductID;
                this.StructID = m_StructID;
                this.bb = m_bb;
                this.targetVersion = m_targetVersion;
            }
            /// <summary>
            /// Used with a live struct: StructID is copied from Target, so Target must be non-null.
            /// </summary>
            public HeaderToByteEventArgs(string m_ProductID, HwCommStruct m_Target,
                     ByteControl m_bb, int m_targetVersion)
            {
                this.ProductID = m_ProductID;
                this.Target = m_Target;
                this.StructID = Target.StructID;
                this.bb = m_bb;
                this.targetVersion = m_targetVersion;
            }
        }

        /// <summary>
        /// HwCommStruct를 부모로한 Class의 명령어와 관련된 전송 이벤트.
        /// </summary>
        public partial class CommCommandEventArgs : EventArgs
        {
            /// <summary>
            /// 제품의 ID
            /// </summary>
            public string ProductID;
            /// <summary>
            /// 현재 작업중인 패킷
            /// </summary>
            public HwCommStruct Target;
            /// <summary>
            /// 지금 실행중이 명령 타입
            /// (이 내역 값에 따라서 SendCommCode 와  ReceiveCommCode 의 값이 결정되어진다.
            /// Load_SendCode = 수신시 응답서비스(또는 요청서비스),  Load_ReceiveCode = 송신시  응답서비스(또는 요청서비스)
            /// Save_SendCode = 송신시 응답서비스(또는 요청서비스),  Save_ReceiveCode = 수신시  응답서비스(또는 요청서비스)
            /// </summary>
            public HwCommType CommandType;
            /// <summary>
            /// 결과 객체가 없으면 송신만 하는 명령이다
            /// </summary>
            public bool isOnlySend
            {
                // An exchange counts as send-only exactly when ResultObject is null, so setting
                // ResultObject after construction changes this value.
                get
                {
                    bool result = false;
                    if (this.ResultObject == null) result = true;
                    return result;
                }
            }
            /// <summary>
            /// spsp 서비스에 보낼 명령어 코드
            /// </summary>
            public UInt16 SendCommCode = 0;
            /// <summary>
            /// spsp 서비스에 보낼 명령어 코드(한 개의 명령 형식에서 여러 개의 응답 코드가 올 수 있으므로.)
            /// 응답을 받은 packet 의 commnad 와 ReceiveCommCode 중에 하나가 일치해야 한다. 
            /// </summary>
            public UInt16[] ReceiveCommCode = null;
            /// <summary>
            /// spsp 서비스에 보낼 데이터
            /// </summary>
            public Byte[] SendData = null;

            /// <summary>
            /// spsp 서비스에 보낼 데이터가 구조체라면 구조체로 보낸다
            /// </summary>
            public HwCommStruct SendStruct = null;

            /// <summary>
            /// 스크립트 실행 되었음
            /// 작업 성공 여부
            /// </summary>
            public bool isSuccess = false;

            /// <summary>
            /// 시뮬레이션 여부
            /// </summary>
            public bool isSimulation = false;
            /// <summary>
            /// 오류 메시지
            /// </summary>
            public String ErrorMessage = "";
            /// <summary>
            /// 전송했던 패킷
            /// </summary>
            public HWPACKET SendPacket = new HWPACKET();
            /// <summary>
            /// 응답 받은 패킷
            /// </summary>
            public HWPACKET ResponsedPacket = new HWPACKET();

            /// <summary>
            /// 보낸 객체.
            /// </summary>
            public object SendObject = null;
            /// <summary>
            /// 결과 객체.
            /// </summary>
            public object ResultObject = null;

            /// <summary>
            /// 이벤트에서 필요로하는 추가 정보(호환성 때문에 UserDefineData 는 string 고정이기에 넣음)
            /// </summary>
            public object MoreData = null;

            /// <summary>
            /// UserDefineData 가 spack 으로 돌아온 이벤트 정보 클래스
            /// </summary>
            /// <param name="m_ProductID"></param>
            /// <param name="m_ReceiveCommCode"></param>
            /// <param name="m_ResponsedPacket"></param>
            public CommCommandEventArgs(string m_ProductID, UInt16[] m_ReceiveCommCode, HWPACKET m_ResponsedPacket)
            {
                // Describes an incoming packet matched against ReceiveCommCode. CommandType is
                // ReceiveComm and isSuccess starts false with a not-implemented message, so the
                // event reads as a failure unless a handler overwrites both.
                this.ProductID = m_ProductID;
                this.CommandType = HwCommType.ReceiveComm;
                this.ReceiveCommCode = m_ReceiveCommCode;
                this.ResponsedPacket = m_ResponsedPacket;
                this.isSuccess = false;
                this.ErrorMessage = "COMMDEFINE_CommCommandEvent 이벤트가 구현되지 않았습니다. 엔지니어가 추가해야 하는 상황입니다.";
            }
        }
        #endregion Event
    }
}
