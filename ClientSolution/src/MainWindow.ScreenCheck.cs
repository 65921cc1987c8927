/*
 * Validates every graphic object placed on one screen of a project and reports problems as warning
 * items, setting e.ValidateError whenever any check fails. For each object it first tests that the
 * object's bounding rectangle lies wholly inside the screen's width and height. It then dispatches
 * on the object's kind to run kind-specific checks: device addresses, referenced screens, scripts,
 * logging entries, alarm groups, header texts and the shared Common settings (interlocks, offsets,
 * security, scripts). The helper checks all receive the same tag, type string, id, project, screen
 * and object, and each true result only ever raises the shared flag. Many cases first strip
 * entries tagged with the same object from e's error list before running their checks.
 */
namespace ClientSolution
{
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, System.ComponentModel.INotifyPropertyChanged, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        #region 프로젝트에서 오류 체크 수행
        /// <summary>
        /// Target is expected to be a ScreenData; the as-cast gives null for any other
        /// HwCommStruct, and the first read of AllObjects then throws NullReferenceException. e is
        /// taken by ref so that ValidateError, which this method sets to true and never clears,
        /// reaches the caller. e.GetErrorItemList must be a List&lt;ErrorItem&gt;, because every
        /// RemoveAll call below casts it to that type with as and would otherwise call RemoveAll on
        /// null. project supplies the lookup tables for scripts, logging items, alarm groups, font
        /// languages and keypad screens.
        /// </summary>
        void Check_ScreenAndObjects(LibrarySolution.ProjectData project, sydetro.Type.HwCommStruct Target, ref sydetro.Type.COMMDEFINE.ManualValidatingArgs e)
        {
            //Validating 화면에 각 화면별로 그 화면들을 체크하여 오류 발생
            LibrarySolution.ScreenData checkscreen = Target as LibrarySolution.ScreenData; if (checkscreen == null) checkscreen = Target as LibrarySolution.ScreenData;
            // Type is the tag stored on most direct warnings and is the first argument to every
            // helper check. Type2 marks the out-of-screen warning and, in the WordLampEx case, the
            // empty-condition warning. Both stay constant for the whole call, so every object on
            // the screen is reported with the same pair of tag values.
            string Type = "object"; string Type2 = "objectPosition";

            // A screen with no objects leaves e untouched: no warnings are added, nothing is
            // removed from the error list, and ValidateError keeps whatever value the caller
            // passed in.
            if (checkscreen.AllObjects.Count != 0) //null 이면 체크 할것이 없다.
            {
                // The reference area is anchored at the origin and spans the screen's declared
                // size, so object coordinates are compared as screen-relative values. For an 800
                // by 600 screen the area runs from (0,0) to (800,600), and every object on the
                // screen is tested against that one rectangle.
                System.Windows.Rect checkscreenRect = new System.Windows.Rect(0, 0, checkscreen.ScreenWidth, checkscreen.ScreenHeight);

                // Objects are checked one at a time in AllObjects order. Warnings for one object
                // are added before the next object is examined, and the flag is shared across all
                // of them, so a single failing object is enough for the whole screen to report an
                // error.
                foreach (LibrarySolution.GraphicsCommStruct objdata in checkscreen.AllObjects)
                {
                    //각 오브젝트 체크
                    LibrarySolution.ObjectList objtype = LibrarySolution.ObjectFunc.GetObjectObjectList(objdata);

                    // The type string and the id built below serve only as text: CreateErrorMeg
                    // receives them to name the object in each direct message, and every helper
                    // check receives them for the same purpose. They take no part in deciding
                    // which checks run; that is decided by objtype alone.
                    string objtypestring = LibrarySolution.ObjectFunc.GetObjectType(objdata);
                    LibrarySolution.GraphicsLayer glayertemp = LibrarySolution.ObjectFunc.GetGraphicsLayerItem(objdata);
                    string objid = "";
                    // The id is the layer's object name followed by its key as text; a name of
                    // Lamp with key 12 gives Lamp12. When no graphics layer is found the id stays
                    // empty, and the messages built for this object carry no id.
                    if (glayertemp != null) objid = glayertemp.ObjectName + glayertemp.ObjectKey.ToString();

                    // A second lookup of the same layer. Its ObjectKey is read without a null test
                    // each time a direct warning is tagged, so any object that can raise one of
                    // those warnings is expected to have a graphics layer.
                    LibrarySolution.GraphicsLayer objglayer = LibrarySolution.ObjectFunc.GetGraphicsLayerItem(objdata);
                    // GetObjectsBoundRect works on a list, so the single object is wrapped in a
                    // one-element list to get the bounds of that object alone.
                    System.Collections.Generic.List<LibrarySolution.GraphicsCommStruct> temp = new System.Collections.Generic.List<LibrarySolution.GraphicsCommStruct>(); temp.Add(objdata);
                    // The bound rectangle is compared with the screen area built before the loop;
                    // the Contains test needs the whole rectangle inside, so a partial overlap
                    // still counts as outside.
                    System.Windows.Rect objRect = LibrarySolution.PointFunc.GetObjectsBoundRect(temp);

                    //화면 체크
                    if (!checkscreenRect.Contains(objRect))
                    {
                        // Rect.Contains(Rect) is true only when the object rectangle lies entirely
                        // within the screen area, edges included. On an 800-wide screen, an object
                        // at X 780 that is 40 wide ends at 820, so the test fails and this warning
                        // is raised even though most of the object is visible. An object ending
                        // exactly at 800 passes.
                        e.ValidateError = true;
                        // AddErrorObject creates the warning item and returns it so lookup tags
                        // can be attached. The message is built by CreateErrorMeg from the object
                        // type string, the id, a section label and the problem text, both labels
                        // fetched by resource key through GetAppResource.
                        LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid,
                        sydetro.iasm.Module.GetAppResource("__SYS_1059", "화면", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1060", "화면에서 벗어 났습니다.", "", "", ""), null), "Validate", checkscreen);
                        // The out-of-screen warning carries Type2 rather than Type, which
                        // separates it from the property warnings raised for the same object.
                        item.SetTag("Type", Type2);
                        // The key is spelled obejctdata here and in every RemoveAll predicate
                        // below. The predicates find items by exactly this key, so changing the
                        // spelling on one side only would stop the removal of earlier items for
                        // the object.
                        item.SetTag("obejctdata", objdata);
                        item.SetTag("screen", checkscreen);
                        // ObjectKey, the screen and the project are stored so a listed warning can
                        // be traced back to its object. This is the read that needs objglayer to
                        // be non-null.
                        item.SetTag("objectkey", objglayer.ObjectKey);
                        item.SetTag("project", project);
                    }

                    //각 오브젝트 체크

                    switch (objtype)
                    {
                        // The thirteen kinds grouped here share one set of checks: animation, back
                        // fill and character settings. Each helper receives the object itself
                        // rather than a cast subtype, and none of these kinds removes earlier
                        // error items first.
                        case LibrarySolution.ObjectList.BitLamp:
                        case LibrarySolution.ObjectList.BitFill:
                        case LibrarySolution.ObjectList.WordFill:
                        case LibrarySolution.ObjectList.StaticText:
                        case LibrarySolution.ObjectList.VScroll:
                        case LibrarySolution.ObjectList.HScorll:
                        case LibrarySolution.ObjectList.ProgressBar:
                        case LibrarySolution.ObjectList.PolygonTypeA:
                        case LibrarySolution.ObjectList.PolygonTypeB:
                        case LibrarySolution.ObjectList.Canvas:
                        case LibrarySolution.ObjectList.Image:
                        case LibrarySolution.ObjectList.VecterFont:
                        case LibrarySolution.ObjectList.BitmapFont:


                            //본 체크 시작
                            bool anicheck;
                            bool bfillcheck;
                            bool charcheck;

                            // The three results are stored first and applied afterwards, so all
                            // three helpers always run, even when an earlier one has already
                            // failed. The character check receives false as its last argument for
                            // these kinds.
                            anicheck = ObjectAnimationErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata);
                            bfillcheck = ObjectBackFillErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata);
                            charcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);

                            // Each true result only raises the flag. A false result leaves in
                            // place a flag already set by the position check or by an earlier
                            // object.
                            if (anicheck) e.ValidateError = true;
                            if (bfillcheck) e.ValidateError = true;
                            if (charcheck) e.ValidateError = true;
                            //본 체크 종료

                            break;
                        // Extended bit lamp: the main address, back fill, character settings,
                        // visible interlock, the common offset address when enabled, and scripts.
                        // The object is cast with as to GraphicBitLamp, so an object of this kind
                        // that is not that class throws at the first property read.
                        case LibrarySolution.ObjectList.BitLampEx:

                            //본 체크 시작
                            LibrarySolution.GraphicBitLamp blampex = objdata as LibrarySolution.GraphicBitLamp;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // address1check is declared in this switch section but is in scope for
                            // the whole switch block. The PanelRect, Pie and PANEL_CIRCLE cases
                            // assign and reuse it, so removing or renaming it here breaks those
                            // cases.
                            bool address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, blampex.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));

                            // The result is applied before the next RemoveAll. That removal drops
                            // list items tagged with this object but does not touch ValidateError,
                            // so a failure found here still counts.
                            if (address1check) e.ValidateError = true;

                            bool bflampExfillcheck;
                            bool charlampExcheck;

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // Each RemoveAll before a helper call drops every entry in e's error
                            // list whose obejctdata tag equals this object under ==. Entries for
                            // other objects are kept, and so are entries whose tag is not a
                            // GraphicsCommStruct, because the as-cast turns that tag into null.
                            bflampExfillcheck = ObjectBackFillErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata);

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // The character check receives false as its last argument, the value
                            // used by every lamp and switch kind. Kinds further down such as the
                            // log tables, the digital clock and multimedia pass true.
                            charlampExcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);


                            // Both results are applied only after the character check has run, so
                            // the back-fill result survives even though a RemoveAll ran in
                            // between.
                            if (bflampExfillcheck) e.ValidateError = true;
                            if (charlampExcheck) e.ValidateError = true;

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // Visible-interlock settings come from the shared Common block. Lamps
                            // are checked only for the visible interlock, not for the enable
                            // interlock that the switch and input kinds also check.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, blampex.Common)) e.ValidateError = true;



                            // The offset address is validated only while the offset is switched
                            // on, so an empty or outdated OffsetAddress behind a disabled offset
                            // never raises a warning.
                            if (blampex.Common.CMOffset.UseOffSet)
                            {
                                // Reuses address1check. The offset check is labelled with the
                                // __SYS_1063 resource instead of the __SYS_0038 label used for the
                                // main address, so the two failures carry different labels.
                                address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, blampex.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (address1check) e.ValidateError = true;
                            }

                            // The script check receives false, true. BitChangeSw, WordChangeSw,
                            // ScreenChange, the text and number inputs and multimedia pass true,
                            // true, while the table and alarm kinds pass false, false. The pair
                            // depends only on the object kind.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, blampex.Common, false, true)) e.ValidateError = true;
                            
                            //본 체크 종료

                            break;
                        // Extended word lamp: the same outline as BitLampEx, plus a rule that at
                        // least one condition must exist and an address check for every condition
                        // entry.
                        case LibrarySolution.ObjectList.WordLampEx:

                            //본 체크 시작
                            LibrarySolution.GraphicWordLamp wlampex = objdata as LibrarySolution.GraphicWordLamp;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // The main address comes from AddressTrans rather than directly from
                            // the object. address2check is declared here and is reused for each
                            // condition and for the offset below.
                            bool address2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wlampex.AddressTrans.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));

                            if (address2check) e.ValidateError = true;

                            // A word lamp with an empty condition list gets its own warning. This
                            // item is tagged with Type2, the tag the out-of-screen warning uses,
                            // while the other property warnings use Type.
                            if (wlampex.Conditions.Count == 0)
                            {
                                e.ValidateError = true;
                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","",
                                    CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1061", "조건목록이 최소 1개 이상이어야합니다.", "", "", ""), null), "Validate", checkscreen);
                                item.SetTag("Type", Type2);
                                item.SetTag("obejctdata", objdata);
                                item.SetTag("screen", checkscreen);
                                item.SetTag("objectkey", objglayer.ObjectKey);
                                item.SetTag("project", project);
                            }

                            // Every condition address is checked under the same label as the main
                            // address, so three conditions can yield up to four address failures
                            // for this object, all with the same label. With zero conditions the
                            // loop does nothing, and only the empty-list warning above applies.
                            for (int loop0 = 0; loop0 < wlampex.Conditions.Count; loop0++)
                            {
                                address2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wlampex.Conditions[loop0].AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (address2check) e.ValidateError = true;
                            }

                            bool bfwordfillcheck;
                            bool charwordcheck;

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            bfwordfillcheck = ObjectBackFillErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata);

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            charwordcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);


                            // Back fill and character results are applied together after both have
                            // run, as in BitLampEx.
                            if (bfwordfillcheck) e.ValidateError = true;
                            if (charwordcheck) e.ValidateError = true;

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // A RemoveAll runs just before this check, as in BitLampEx. The flag
                            // is unaffected because removal never resets it.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wlampex.Common)) e.ValidateError = true;

                            // The offset address is checked only when the common offset is on, and
                            // it reuses address2check with the offset label.
                            if (wlampex.Common.CMOffset.UseOffSet)
                            {
                                address2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wlampex.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (address2check) e.ValidateError = true;
                            }

                            // Scripts are checked with false, true, the same pair as the other
                            // lamp kinds.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wlampex.Common, false, true)) e.ValidateError = true;
                            
                            //본 체크 종료
                            break;
                        // N-state lamp: character settings, then one address for each configured
                        // device up to four, then visible interlock and scripts. Unlike the other
                        // lamps it has no back-fill check and no common offset check.
                        case LibrarySolution.ObjectList.NLampEx:

                            //본 체크 시작
                            bool ncharcheck;

                            // ncharcheck, declared just above, is in scope for the whole switch
                            // and is assigned again in the NumericDisplay case. Because it is
                            // declared here, no other section may declare a local with that name.
                            LibrarySolution.GraphicNLamp nLamp = objdata as LibrarySolution.GraphicNLamp;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            // The only RemoveAll for this kind runs before the character check, so
                            // nothing is cleared between the device checks and the interlock and
                            // script checks that follow.
                            ncharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);
                            if (ncharcheck) e.ValidateError = true;

                            // GetDeviceCnt decides how many of the four fixed device fields are in
                            // use. The tests below are cumulative: a count of 3 checks Device1,
                            // Device2 and Device3 and leaves Device4 alone, a count of 0 or less
                            // checks none, and a count above 4 still checks only the four fields.
                            int devicecnt = LibrarySolution.GraphicNLampFunc.GetDeviceCnt(nLamp);

                            if (devicecnt > 0)
                            {
                                bool naddress1check;
                                // Each device check has its own block-scoped variable, so the four
                                // blocks can sit side by side without name clashes.
                                naddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, nLamp.Device1, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (naddress1check) e.ValidateError = true;
                            }
                            if (devicecnt > 1)
                            {
                                bool naddress2check;
                                naddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, nLamp.Device2, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (naddress2check) e.ValidateError = true;
                            }
                            if (devicecnt > 2)
                            {
                                bool naddress3check;
                                naddress3check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, nLamp.Device3, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (naddress3check) e.ValidateError = true;
                            }

                            if (devicecnt > 3)
                            {
                                bool naddress4check;
                                naddress4check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, nLamp.Device4, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (naddress4check) e.ValidateError = true;
                            }

                            // The visible interlock and scripts are checked for every N-state
                            // lamp, whatever its device count.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, nLamp.Common)) e.ValidateError = true;


                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, nLamp.Common, false, true)) e.ValidateError = true;                            
                            //본 체크 종료
                            break;

                        //'버튼계열 #########################################################################################################
                        case LibrarySolution.ObjectList.BitChangeSw:
                            // Bit switch: the bit address, the lamp configuration when the lamp is
                            // on, character settings, both interlocks, the common offset, security
                            // and scripts. The RemoveAll that follows runs once, before any check
                            // for this object.
                            LibrarySolution.GraphicBitSwitch valueitem1 = objdata as LibrarySolution.GraphicBitSwitch;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            //비트 작동 디바이스


                            
                            if (valueitem1.FunctionSetting.Bit != null)
                            {
                                // This taddress1check is scoped to its block, so the lamp branch
                                // below can declare its own variable with the same name.
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.FunctionSetting.Bit.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (taddress1check) e.ValidateError = true;
                            }

                            // UseLamp is read from the same Bit setting; all the lamp checks below
                            // run only when it is on.
                            if (valueitem1.FunctionSetting.Bit.UseLamp)
                            {
                                // Lamp condition addresses are examined only when the bit address
                                // itself is set. A lamp with no Address skips straight to the lamp
                                // offset test.
                                if (valueitem1.FunctionSetting.Bit.Address != null)
                                {
                                    // BitOn and BitOff lamps watch a single bit, so only
                                    // BitAddress is checked for them.
                                    if (valueitem1.FunctionSetting.Bit.LampCondition.TransType == (LibrarySolution.TranslateType)LibrarySolution.TranslateType.BitOn || valueitem1.FunctionSetting.Bit.LampCondition.TransType == (LibrarySolution.TranslateType)LibrarySolution.TranslateType.BitOff)
                                    {
                                        bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.FunctionSetting.Bit.LampCondition.BitAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (taddress1check) e.ValidateError = true;
                                    }
                                    else if (valueitem1.FunctionSetting.Bit.LampCondition.TransType == (LibrarySolution.TranslateType)LibrarySolution.TranslateType.NumberDevice)
                                    {
                                        // A NumberDevice lamp compares a value against a range.
                                        // The watched address is checked first, labelled with the
                                        // __SYS_0391 resource, and then each of the start, middle
                                        // and end values that is given as an address rather than a
                                        // constant.
                                        bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.FunctionSetting.Bit.LampCondition.NumberCondition.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0391", "램프조건", "", "", ""));
                                        if (taddress2check) e.ValidateError = true;

                                        // A start value typed as a constant is skipped, because
                                        // only the Address value type refers to a device. A range
                                        // from a constant 10 to an address-held end checks only
                                        // the end address.
                                        if (valueitem1.FunctionSetting.Bit.LampCondition.NumberCondition.NumberArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                        {
                                            taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.FunctionSetting.Bit.LampCondition.NumberCondition.NumberArea.StartValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0391", "램프조건", "", "", ""));
                                            if (taddress2check) e.ValidateError = true;
                                        }

                                        // MiddleValue sits on NumberCondition itself, not inside
                                        // NumberArea like the start and end values.
                                        if (valueitem1.FunctionSetting.Bit.LampCondition.NumberCondition.MiddleValue.ValueType == LibrarySolution.NumberValueType.Address)
                                        {
                                            taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.FunctionSetting.Bit.LampCondition.NumberCondition.MiddleValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0391", "램프조건", "", "", ""));
                                            if (taddress2check) e.ValidateError = true;
                                        }

                                        // The end value follows the same rule: checked only when
                                        // address-typed, under the lamp condition label.
                                        if (valueitem1.FunctionSetting.Bit.LampCondition.NumberCondition.NumberArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                        {
                                            taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.FunctionSetting.Bit.LampCondition.NumberCondition.NumberArea.EndValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0391", "램프조건", "", "", ""));
                                            if (taddress2check) e.ValidateError = true;

                                        }

                                    }
                                }

                                // The lamp offset test sits inside UseLamp but outside the Address
                                // test, so it runs whenever the lamp is on and its offset is
                                // enabled, even when the bit address is null.
                                if (valueitem1.FunctionSetting.Bit.UseLampOffset)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.FunctionSetting.Bit.LampOffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress2check) e.ValidateError = true;
                                }
                            }
                            // tcharcheck is declared in this case and reused by WordChangeSw,
                            // ScreenChange, SpButton and MultiChangeSw. Each of those assigns it
                            // before reading it, as a variable declared in another switch section
                            // must be.
                            bool tcharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);

                            if (tcharcheck) e.ValidateError = true;

                            // Switch kinds check both the visible and the enable interlock from
                            // Common, where lamps check only the visible one.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.Common)) e.ValidateError = true;

                            // Unlike the lamp offset above, this is the object-wide common offset,
                            // checked with the __SYS_1063 label.
                            if (valueitem1.Common.CMOffset.UseOffSet)
                            {
                                bool tcommoncheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (tcommoncheck) e.ValidateError = true;

                            }

                            // Security is checked from Common.CMAuth. This overload takes no
                            // object argument, unlike the call in the NumericInput case, which
                            // also passes objdata.
                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, valueitem1.Common.CMAuth)) e.ValidateError = true;
                            // The script flags true, true match WordChangeSw and ScreenChange;
                            // SpButton and MultiChangeSw pass false, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem1.Common, true, true)) e.ValidateError = true;
                            break;
                        // Word switch: the target word address unless the function is a script
                        // jump, the operand address for write and arithmetic functions, the script
                        // id for script jumps, and then the same common checks as the bit switch.
                        case LibrarySolution.ObjectList.WordChangeSw:
                            LibrarySolution.GraphicWordSwitch valueitem = objdata as LibrarySolution.GraphicWordSwitch;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            //워드 기능 디바이스

                            if (valueitem.FunctionSetting.Word != null)
                            {
                                // A ScriptJump function is excluded from the NumberAddress check;
                                // every other function type has its target address checked.
                                if (valueitem.FunctionSetting.Word.FuntionType != (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.ScriptJump)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem.FunctionSetting.Word.NumberAddress.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }
                            }

                            // WriteWord, Additional and Subtractive take a NumberValue operand.
                            // When that operand is address-typed its address is checked as well,
                            // while a constant operand needs no check.
                            if (valueitem.FunctionSetting.Word.FuntionType == (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.WriteWord || valueitem.FunctionSetting.Word.FuntionType == (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.Additional || valueitem.FunctionSetting.Word.FuntionType == (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.Subtractive)
                            {
                                if (valueitem.FunctionSetting.Word.NumberValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem.FunctionSetting.Word.NumberValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress2check) e.ValidateError = true;
                                }
                            }
                            else if (valueitem.FunctionSetting.Word.FuntionType == (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.ScriptJump)
                            {
                                // A script jump is accepted only if some script in
                                // project.AllScript.Items has the same ScriptID. With scripts 1, 2
                                // and 3 defined, a jump to 5 fails Exists and raises the warning.
                                if (!project.AllScript.Items.Exists(new System.Predicate<LibrarySolution.ScriptData>(delegate (LibrarySolution.ScriptData script) { return script.ScriptID == valueitem.FunctionSetting.Word.ScriptID; })))
                                {
                                    e.ValidateError = true;
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1062", "스크립트가 번호가 올바르지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                    // Direct warnings for switch properties use Type, the same tag
                                    // passed to the helpers, not Type2.
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                }
                            }
                            // Reuses tcharcheck from the BitChangeSw case; it is assigned here
                            // before it is read, which the compiler requires for a variable
                            // declared in another switch section.
                            tcharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);

                            if (tcharcheck) e.ValidateError = true;

                            // Both interlocks are checked, as for the bit switch.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem.Common)) e.ValidateError = true;

                            if (valueitem.Common.CMOffset.UseOffSet)
                            {
                                // The common offset check is block-scoped, so it can reuse the
                                // name tcommoncheck from the BitChangeSw case.
                                bool tcommoncheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (tcommoncheck) e.ValidateError = true;

                            }

                            // Security and scripts close the word switch checks; scripts are
                            // checked with true, true.
                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, valueitem.Common.CMAuth)) e.ValidateError = true;
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem.Common, true, true)) e.ValidateError = true;
                            break;
                        // Screen change switch: validates the target according to how the screen
                        // is chosen, then runs the common switch checks.
                        case LibrarySolution.ObjectList.ScreenChange:
                            // The RemoveAll below runs once, before the target check.
                            LibrarySolution.GraphicScreenChangeSw chscreen = objdata as LibrarySolution.GraphicScreenChangeSw;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            //화면전환 디바이스
                            if (chscreen.FunctionSetting.ScreenChange != null)
                            {
                                // For DynamicScreen only Address is checked; for StaticScreen only
                                // the FixedScreen id is checked. Any other ScreenFunction value
                                // checks neither.
                                if (chscreen.FunctionSetting.ScreenChange.ScreenFunction == LibrarySolution.ScreenFunctionType.DynamicScreen)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, chscreen.FunctionSetting.ScreenChange.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }
                                else if (chscreen.FunctionSetting.ScreenChange.ScreenFunction == LibrarySolution.ScreenFunctionType.StaticScreen)
                                {
                                    // ObjectScreenIDErrorCheck receives the id together with
                                    // ScreenType.Root, so the fixed target is matched against root
                                    // screens. BitWindows and WordWindows pass
                                    // ScreenType.BitWindows to the same helper.
                                    bool checkid = ObjectScreenIDErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, chscreen.FunctionSetting.ScreenChange.FixedScreen, LibrarySolution.ScreenType.Root);
                                    if (checkid) e.ValidateError = true;
                                }
                            }


                            // Reassigns tcharcheck from the BitChangeSw case.
                            tcharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);

                            if (tcharcheck) e.ValidateError = true;

                            // Both interlocks, the common offset, security and scripts follow, in
                            // the same order as for the other switches.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, chscreen.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, chscreen.Common)) e.ValidateError = true;

                            if (chscreen.Common.CMOffset.UseOffSet)
                            {
                                bool tcommoncheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, chscreen.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (tcommoncheck) e.ValidateError = true;

                            }

                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, chscreen.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with true, true, like the bit and word switches.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, chscreen.Common, true, true)) e.ValidateError = true;
                            break;
                        // Special button: according to FunctionType, checks the target object, the
                        // ASCII or Unicode character, or the history-alarm group and language
                        // index selected by the special function id. This kind has no common
                        // offset check.
                        case LibrarySolution.ObjectList.SpButton:
                            LibrarySolution.GraphicSpecial valueitem2 = objdata as LibrarySolution.GraphicSpecial;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            //스페셜버튼 기능 디바이스
                            if (valueitem2.FunctionSetting.Special.FunctionType == LibrarySolution.SpecialFunctionType.SpecialFunction)
                            {
                                // GETSpecialFunctionIDByte splits the function id into bytes. The
                                // first byte is read as the large type, and the language-change
                                // branch further down reads the second byte as its sub-type, so
                                // that branch needs an array of at least two bytes.
                                byte[] sptemp = LibrarySolution.SpeicalButtonFunc.GETSpecialFunctionIDByte(valueitem2.FunctionSetting.Special.Button.SpecialFunctionID);
                                LibrarySolution.SpButtonLargeType lypetemp = (LibrarySolution.SpButtonLargeType)sptemp[0];
                                // Only functions other than LanguageChange have their target
                                // object checked. The target is looked up through
                                // ScreenFunc.GetGraphicsCommStruct with this screen and
                                // TargetObjectID, and a null result raises the warning.
                                if (lypetemp != LibrarySolution.SpButtonLargeType.LanguageChange)
                                {
                                    LibrarySolution.GraphicsCommStruct button_TargetObject = LibrarySolution.ScreenFunc.GetGraphicsCommStruct(checkscreen, valueitem2.FunctionSetting.Special.TargetObjectID);
                                    if (button_TargetObject == null)
                                    {
                                        e.ValidateError = true;
                                        LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1064", "대상 오브젝트가 존재하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                        item.SetTag("Type", Type);
                                        item.SetTag("obejctdata", objdata);
                                        item.SetTag("screen", checkscreen);
                                        item.SetTag("objectkey", objglayer.ObjectKey);
                                        item.SetTag("project", project);
                                    }
                                }
                            }
                            // This chain is separate from the SpecialFunction test above, so a
                            // SpecialFunction button gets the target check there and also the
                            // alarm or language checks in the last branch here.
                            if (valueitem2.FunctionSetting.Special.FunctionType == LibrarySolution.SpecialFunctionType.AsciiText)
                            {
                                // Encoding.ASCII turns the single byte into a one-character
                                // string, so s is never null or empty here. It is the Asciicode ==
                                // 0 test that raises the warning when no character was set.
                                string s = System.Text.Encoding.ASCII.GetString(new byte[] { valueitem2.FunctionSetting.Special.Button.Asciicode });

                                if (s == null || s.Length == 0 || valueitem2.FunctionSetting.Special.Button.Asciicode == 0)
                                {
                                    e.ValidateError = true;
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1066", "아스키 코드 문자를 입력해야합니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                }
                            }
                            else if (valueitem2.FunctionSetting.Special.FunctionType == LibrarySolution.SpecialFunctionType.Unicode)
                            {

                                // A Unicode button needs a non-empty UniCode value; null and empty
                                // are treated alike.
                                if (valueitem2.FunctionSetting.Special.Button.UniCode == null || valueitem2.FunctionSetting.Special.Button.UniCode.Length == 0)
                                {
                                    e.ValidateError = true;
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1067", "유니코드 문자를 입력해야합니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                }
                            }
                            else if (valueitem2.FunctionSetting.Special.FunctionType == LibrarySolution.SpecialFunctionType.SpecialFunction)
                            {

                                // The same id is split again as in the target test above. Here the
                                // large type chooses between the history-alarm and language-change
                                // checks, and other large types get no further check.
                                byte[] sptemp = LibrarySolution.SpeicalButtonFunc.GETSpecialFunctionIDByte(valueitem2.FunctionSetting.Special.Button.SpecialFunctionID);
                                LibrarySolution.SpButtonLargeType lypetemp = (LibrarySolution.SpButtonLargeType)sptemp[0];

                                if (lypetemp == LibrarySolution.SpButtonLargeType.HistoryAlarm)
                                {
                                    if (valueitem2.FunctionSetting.Special.Button.SpecialFunctionValue != null)
                                    {
                                        if (valueitem2.FunctionSetting.Special.Button.SpecialFunctionValue.Length != 0)
                                        {
                                            // Only the first value byte is used as the alarm group
                                            // id. The warning is raised when no group in
                                            // project.HistoryAlarm.GroupData has that
                                            // AlarmGroupID. A null or empty value array skips the
                                            // lookup entirely.
                                            LibrarySolution.HistoryAlarmGroup grs = project.HistoryAlarm.GroupData.Find(new System.Predicate<LibrarySolution.HistoryAlarmGroup>(delegate (LibrarySolution.HistoryAlarmGroup alarm) { return alarm.AlarmGroupID == valueitem2.FunctionSetting.Special.Button.SpecialFunctionValue[0]; }));
                                            if (grs == null)
                                            {
                                                e.ValidateError = true;
                                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid,
                                                sydetro.iasm.Module.GetAppResource("__SYS_0373", "이력알람", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1068", "데이터 인쇄그룹이 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                                item.SetTag("Type", Type);
                                                item.SetTag("obejctdata", objdata);
                                                item.SetTag("screen", checkscreen);
                                                item.SetTag("objectkey", objglayer.ObjectKey);
                                                item.SetTag("project", project);
                                            }
                                        }
                                    }
                                }
                                else if (lypetemp == LibrarySolution.SpButtonLargeType.LanguageChange)
                                {
                                    // The second id byte chooses the font kind. A vector sub-type
                                    // is looked up in the vector font table and a bitmap sub-type
                                    // in the bitmap font table, each by the first value byte.
                                    // Other sub-types get no check.
                                    if (sptemp[1] == (int)LibrarySolution.Another_Sub.VectorLangChange)
                                    {
                                        // The warning is raised when the project has no vector
                                        // font resource entry for that language index.
                                        if (!LibrarySolution.LanguageFunc.ExistVectorFontResourceTableLangIndex(project, valueitem2.FunctionSetting.Special.Button.SpecialFunctionValue[0]))
                                        {
                                            e.ValidateError = true;
                                            LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_1069", "언어전환 벡터", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1070", "인덱스 정보가 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                            item.SetTag("Type", Type);
                                            item.SetTag("obejctdata", objdata);
                                            item.SetTag("screen", checkscreen);
                                            item.SetTag("objectkey", objglayer.ObjectKey);
                                            item.SetTag("project", project);
                                        }
                                    }
                                    else if (sptemp[1] == (int)LibrarySolution.Another_Sub.BitmapLangChange)
                                    {
                                        // Same rule for the bitmap font resource table, under a
                                        // label of its own.
                                        if (!LibrarySolution.LanguageFunc.ExistBitmapFontResourceTableLangIndex(project, valueitem2.FunctionSetting.Special.Button.SpecialFunctionValue[0]))
                                        {
                                            e.ValidateError = true;
                                            LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_1071", "언어전환 비트맵", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1070", "인덱스 정보가 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                            item.SetTag("Type", Type);
                                            item.SetTag("obejctdata", objdata);
                                            item.SetTag("screen", checkscreen);
                                            item.SetTag("objectkey", objglayer.ObjectKey);
                                            item.SetTag("project", project);
                                        }
                                    }
                                }
                            }

                            // Reassigns tcharcheck, declared in the BitChangeSw case.
                            tcharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);

                            if (tcharcheck) e.ValidateError = true;

                            // Special buttons get both interlocks and security, but no common
                            // offset check.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem2.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem2.Common)) e.ValidateError = true;

                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, valueitem2.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with false, true, like MultiChangeSw.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem2.Common, false, true)) e.ValidateError = true;
                            break;
                        // Multi-function switch: each entry in FunctionSetting is checked like the
                        // single-function switch of the same kind, followed by the shared lamp
                        // condition and the common checks. The RemoveAll below runs once for the
                        // whole object, not once per entry.
                        case LibrarySolution.ObjectList.MultiChangeSw:
                            LibrarySolution.GraphicMultiSwitch valueitem3 = objdata as LibrarySolution.GraphicMultiSwitch;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            //복수기능버튼



                            for (int loop1 = 0; loop1 < valueitem3.FunctionSetting.Count; loop1++)
                            {
                                // Entries are checked in list order, so one object can raise
                                // several warnings with the same text, one for each faulty entry.
                                // An empty list skips straight to the lamp checks.
                                LibrarySolution.FunctionObjectSetting pOS = valueitem3.FunctionSetting[loop1];

                                // A Bit entry takes its address from pOS.BitWindow, and a null
                                // BitWindow skips the check.
                                if (pOS.FunctionType == LibrarySolution.FunctionObjectType.Bit)
                                {
                                    if (pOS.BitWindow != null)
                                    {
                                        bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pOS.BitWindow.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (taddress) e.ValidateError = true;
                                    }
                                }

                                else if (pOS.FunctionType == LibrarySolution.FunctionObjectType.Word)
                                {
                                    // A Word entry takes its target address from WordWindow, while
                                    // the operand and script checks read pOS.Word. Both run only
                                    // when WordWindow is non-null.
                                    if (pOS.WordWindow != null)
                                    {
                                        bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pOS.WordWindow.Address.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (taddress) e.ValidateError = true;

                                        // The write, add and subtract rule matches WordChangeSw:
                                        // the operand address is checked only when it is
                                        // address-typed.
                                        if (pOS.Word.FuntionType == (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.WriteWord || pOS.Word.FuntionType == (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.Additional || pOS.Word.FuntionType == (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.Subtractive)
                                        {
                                            if (pOS.Word.NumberValue.ValueType == LibrarySolution.NumberValueType.Address)
                                            {
                                                taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pOS.Word.NumberValue.ValueAddress, (sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", "")));
                                                if (taddress) e.ValidateError = true;
                                            }
                                        }
                                        else if (pOS.Word.FuntionType == (LibrarySolution.WordFunctionType)LibrarySolution.WordFunctionType.ScriptJump)
                                        {
                                            // The same script-id rule as WordChangeSw, using the
                                            // entry's own ScriptID.
                                            if (!project.AllScript.Items.Exists(new System.Predicate<LibrarySolution.ScriptData>(delegate (LibrarySolution.ScriptData script) { return script.ScriptID == pOS.Word.ScriptID; })))
                                            {
                                                e.ValidateError = true;
                                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1062", "스크립트가 번호가 올바르지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                                item.SetTag("Type", Type);
                                                item.SetTag("obejctdata", objdata);
                                                item.SetTag("screen", checkscreen);
                                                item.SetTag("objectkey", objglayer.ObjectKey);
                                                item.SetTag("project", project);
                                            }
                                        }
                                    }
                                }
                                else if (pOS.FunctionType == LibrarySolution.FunctionObjectType.ScreenChange)
                                {
                                    // Screen change entries follow the ScreenChange case exactly:
                                    // Address for DynamicScreen, and FixedScreen against Root
                                    // screens for StaticScreen.
                                    if (pOS.ScreenChange != null)
                                    {
                                        if (pOS.ScreenChange.ScreenFunction == LibrarySolution.ScreenFunctionType.DynamicScreen)
                                        {
                                            bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pOS.ScreenChange.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));

                                            if (taddress) e.ValidateError = true;
                                        }
                                        else if (pOS.ScreenChange.ScreenFunction == LibrarySolution.ScreenFunctionType.StaticScreen)
                                        {

                                            bool checkid = ObjectScreenIDErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pOS.ScreenChange.FixedScreen, LibrarySolution.ScreenType.Root);

                                            if (checkid) e.ValidateError = true;
                                        }
                                    }
                                }
                                else if (pOS.FunctionType == LibrarySolution.FunctionObjectType.Special)
                                {
                                    // Unlike SpButton, a Special entry always has its target
                                    // object looked up, whatever its function type, language
                                    // changes included.
                                    LibrarySolution.GraphicsCommStruct button_TargetObject = LibrarySolution.ScreenFunc.GetGraphicsCommStruct(checkscreen, pOS.Special.TargetObjectID);
                                    if (button_TargetObject == null)
                                    {
                                        e.ValidateError = true;
                                        LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1064", "대상 오브젝트가 존재하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                        item.SetTag("Type", Type);
                                        item.SetTag("obejctdata", objdata);
                                        item.SetTag("screen", checkscreen);
                                        item.SetTag("objectkey", objglayer.ObjectKey);
                                        item.SetTag("project", project);

                                    }

                                    // The byte split and the history-alarm and language-change
                                    // checks mirror the SpButton case, but here they run for every
                                    // Special entry rather than only for the SpecialFunction type.
                                    byte[] sptemp = LibrarySolution.SpeicalButtonFunc.GETSpecialFunctionIDByte(pOS.Special.Button.SpecialFunctionID);
                                    LibrarySolution.SpButtonLargeType lypetemp = (LibrarySolution.SpButtonLargeType)sptemp[0];

                                    if (lypetemp == LibrarySolution.SpButtonLargeType.HistoryAlarm)
                                    {
                                        if (pOS.Special.Button.SpecialFunctionValue != null)
                                        {
                                            if (pOS.Special.Button.SpecialFunctionValue.Length != 0)
                                            {
                                                // The alarm group is matched by the first value
                                                // byte, and only when the value array is non-null
                                                // and non-empty.
                                                LibrarySolution.HistoryAlarmGroup grs = project.HistoryAlarm.GroupData.Find(new System.Predicate<LibrarySolution.HistoryAlarmGroup>(delegate (LibrarySolution.HistoryAlarmGroup alarm) { return alarm.AlarmGroupID == pOS.Special.Button.SpecialFunctionValue[0]; }));
                                                if (grs == null)
                                                {
                                                    e.ValidateError = true;
                                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid,
                                                    sydetro.iasm.Module.GetAppResource("__SYS_0373", "이력알람", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1068", "데이터 인쇄그룹이 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                                    item.SetTag("Type", Type);
                                                    item.SetTag("obejctdata", objdata);
                                                    item.SetTag("screen", checkscreen);
                                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                                    item.SetTag("project", project);
                                                }
                                            }
                                        }
                                    }
                                    else if (lypetemp == LibrarySolution.SpButtonLargeType.LanguageChange)
                                    {
                                        // The sub-type byte chooses between the vector and bitmap
                                        // font tables, as in SpButton.
                                        if (sptemp[1] == (int)LibrarySolution.Another_Sub.VectorLangChange)
                                        {
                                            if (!LibrarySolution.LanguageFunc.ExistVectorFontResourceTableLangIndex(project, pOS.Special.Button.SpecialFunctionValue[0]))
                                            {
                                                e.ValidateError = true;
                                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_1069", "언어전환 벡터", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1070", "인덱스 정보가 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                                item.SetTag("Type", Type);
                                                item.SetTag("obejctdata", objdata);
                                                item.SetTag("screen", checkscreen);
                                                item.SetTag("objectkey", objglayer.ObjectKey);
                                                item.SetTag("project", project);
                                            }
                                        }
                                        else if (sptemp[1] == (int)LibrarySolution.Another_Sub.BitmapLangChange)
                                        {
                                            if (!LibrarySolution.LanguageFunc.ExistBitmapFontResourceTableLangIndex(project, pOS.Special.Button.SpecialFunctionValue[0]))
                                            {
                                                e.ValidateError = true;
                                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_1071", "언어전환 비트맵", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1070", "인덱스 정보가 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                                item.SetTag("Type", Type);
                                                item.SetTag("obejctdata", objdata);
                                                item.SetTag("screen", checkscreen);
                                                item.SetTag("objectkey", objglayer.ObjectKey);
                                                item.SetTag("project", project);
                                            }
                                        }
                                    }
                                }

                            }

                            // The lamp belongs to the switch as a whole, not to an entry. Unlike
                            // the bit switch, no bit address has to exist first and there is no
                            // lamp offset check.
                            if (valueitem3.UseLamp)
                            {
                                // BitOn and BitOff check BitAddress only.
                                if (valueitem3.LampCondition.TransType == (LibrarySolution.TranslateType)LibrarySolution.TranslateType.BitOn || valueitem3.LampCondition.TransType == (LibrarySolution.TranslateType)LibrarySolution.TranslateType.BitOff)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem3.LampCondition.BitAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }
                                else if (valueitem3.LampCondition.TransType == (LibrarySolution.TranslateType)LibrarySolution.TranslateType.NumberDevice)
                                {
                                    // NumberDevice checks the watched address, then each
                                    // address-typed start, middle and end value, all under the
                                    // lamp condition label.
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem3.LampCondition.NumberCondition.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0391", "램프조건", "", "", ""));
                                    if (taddress2check) e.ValidateError = true;

                                    if (valueitem3.LampCondition.NumberCondition.NumberArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem3.LampCondition.NumberCondition.NumberArea.StartValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0391", "램프조건", "", "", ""));
                                        if (taddress2check) e.ValidateError = true;
                                    }

                                    if (valueitem3.LampCondition.NumberCondition.MiddleValue.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem3.LampCondition.NumberCondition.MiddleValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0391", "램프조건", "", "", ""));
                                        if (taddress2check) e.ValidateError = true;
                                    }

                                    if (valueitem3.LampCondition.NumberCondition.NumberArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem3.LampCondition.NumberCondition.NumberArea.EndValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0391", "램프조건", "", "", ""));
                                        if (taddress2check) e.ValidateError = true;

                                    }
                                }

                              
                            }

                            // The multi switch's common checks are character, both interlocks,
                            // security and scripts, with no common offset check.
                            tcharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);
                            if (tcharcheck) e.ValidateError = true;
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem3.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem3.Common)) e.ValidateError = true;
                                                                                   
                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, valueitem3.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with false, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, valueitem3.Common, false, true)) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        //'입력계열 ########################################################################################################
                        case LibrarySolution.ObjectList.NumericInput:

                            //본 체크 시작
                            LibrarySolution.GraphicNumberInput numinput = objdata as LibrarySolution.GraphicNumberInput;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));


                            // Number input: address when set, character, both interlocks, offset,
                            // read and write addresses, security, scripts, keypad screen and
                            // scaling values. Three RemoveAll calls come before the address,
                            // character and interlock checks.
                            if (numinput.Address != null)
                            {
                                // The check is skipped when Address is null, so an input with no
                                // address raises no address warning here.
                                bool naddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (naddress1check) e.ValidateError = true;
                            }
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // ncharcheck1 gets a new name because ncharcheck from the NLampEx case
                            // is already in scope for the whole switch, and redeclaring it would
                            // not compile.
                            bool ncharcheck1 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);
                            if (ncharcheck1) e.ValidateError = true;

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // Both interlocks are checked, right after the third RemoveAll for
                            // this object.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.Common)) e.ValidateError = true;

                            if (numinput.Common.CMOffset.UseOffSet)
                            {
                                // The offset address is checked with an empty label, while the
                                // read and write addresses below use the __SYS_1063 label.
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.Common.CMOffset.OffsetAddress, "");
                                if (taddress1check) e.ValidateError = true;
                            }

                            // Read and write addresses are separate options: each is checked only
                            // when its own Use flag is on, so all three offset-related checks can
                            // fire for one object.
                            if (numinput.Common.CMOffset.UseRead)
                            {
                                bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.Common.CMOffset.ReadAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (taddress2check) e.ValidateError = true;
                            }

                            if (numinput.Common.CMOffset.UseWrite)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.Common.CMOffset.WriteAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (taddress1check) e.ValidateError = true;
                            }

                            // This security call also passes objdata, the only caller in this
                            // method that does; its result sets the flag in the same way.
                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, numinput.Common.CMAuth, objdata))
                            {
                                e.ValidateError = true;
                            }

                            // Scripts are checked with true, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.Common, true, true)) e.ValidateError = true;
                            // With a keypad enabled, its ScreenID must name a Keypad-type screen;
                            // the warning is raised when ScreenNoExist returns false for that id
                            // and type. A disabled keypad is not checked, whatever ScreenID holds.
                            if (numinput.Keypad.UseKeyPad)
                            {
                                if (!LibrarySolution.ScreenFunc.ScreenNoExist(project, numinput.Keypad.ScreenID, LibrarySolution.ScreenType.Keypad))
                                {
                                    e.ValidateError = true;
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0606", "키윈도우", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1073", "키윈도우 화면이 존재하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                }

                            }

                            // Scaling values are checked only when scaling is on, and only those
                            // given as addresses. The four values are the input range start and
                            // end and the device range start and end. A scale from 0 to an
                            // address-held 1000 checks just that one address.
                            if (numinput.UseMinMaxScale)
                            {
                                if (numinput.InputArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    // The label here is a fixed literal rather than a
                                    // GetAppResource lookup, so it is passed as it stands instead
                                    // of being fetched by key.
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.InputArea.StartValue.ValueAddress, "스케일 사용");
                                    if (taddress1check) e.ValidateError = true;

                                }

                                if (numinput.InputArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.InputArea.EndValue.ValueAddress, "스케일 사용");
                                    if (taddress2check) e.ValidateError = true;

                                }

                                // DeviceArea is checked the same way as InputArea, under the same
                                // literal label.
                                if (numinput.DeviceArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.DeviceArea.StartValue.ValueAddress, "스케일 사용");
                                    if (taddress2check) e.ValidateError = true;
                                }

                                if (numinput.DeviceArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numinput.DeviceArea.EndValue.ValueAddress, "스케일 사용");
                                    if (taddress2check) e.ValidateError = true;

                                }
                            }

                            //본 체크 종료


                            break;

                        // Number display: address when set, character, visible interlock, offset,
                        // scripts and scaling. It has no enable interlock, read or write address,
                        // security or keypad check.
                        case LibrarySolution.ObjectList.NumericDisplay:

                            //본 체크 시작

                            LibrarySolution.GraphicNumberDisplay numDis = objdata as LibrarySolution.GraphicNumberDisplay;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            // The address check is skipped when Address is null, as for
                            // NumericInput.
                            if (numDis.Address != null)
                            {
                                bool naddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numDis.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (naddress2check) e.ValidateError = true;
                            }
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // Reassigns ncharcheck, declared in the NLampEx case.
                            ncharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);
                            if (ncharcheck) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numDis.Common)) e.ValidateError = true;

                            // Only the common offset is checked; display objects have no read or
                            // write address tests.
                            if (numDis.Common.CMOffset.UseOffSet)
                            {
                                bool naddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numDis.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (naddress2check) e.ValidateError = true;
                            }
                            // Scripts are checked with false, true.
                            if(ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numDis.Common, false, true)) e.ValidateError = true;

                            // Scaling uses OutputArea where NumericInput uses InputArea;
                            // DeviceArea is checked the same way in both.
                            if (numDis.UseMinMaxScale)
                            {

                                if (numDis.OutputArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numDis.OutputArea.StartValue.ValueAddress, "스케일 사용");
                                    if (taddress1check) e.ValidateError = true;

                                }

                                if (numDis.OutputArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numDis.OutputArea.EndValue.ValueAddress, "스케일 사용");
                                    if (taddress2check) e.ValidateError = true;

                                }

                                if (numDis.DeviceArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numDis.DeviceArea.StartValue.ValueAddress, "스케일 사용");
                                    if (taddress2check) e.ValidateError = true;
                                }

                                if (numDis.DeviceArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, numDis.DeviceArea.EndValue.ValueAddress, "스케일 사용");
                                    if (taddress2check) e.ValidateError = true;

                                }
                            }
                            //본 체크 종료

                            break;

                        // ASCII input: the address is checked with no null test, then the same
                        // character, interlock, offset, read, write, security, script and keypad
                        // checks as NumericInput, except that security is called without the
                        // object.
                        case LibrarySolution.ObjectList.AsciiInput:

                            //본 체크 시작
                            LibrarySolution.GraphicASCIIInput asciiinput = objdata as LibrarySolution.GraphicASCIIInput;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));


                            // aiaddresscheck is computed even when Address is null, unlike
                            // NumericInput; how a null address is judged is left to
                            // ObjectAddressErrorCheck.
                            bool aiaddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciiinput.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                            if (aiaddresscheck) e.ValidateError = true;

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // A RemoveAll precedes the character check and another precedes the
                            // interlocks, as for NumericInput.
                            bool aicharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);
                            if (aicharcheck) e.ValidateError = true;


                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciiinput.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciiinput.Common)) e.ValidateError = true;

                            // Offset, read and write addresses each have their own Use flag and
                            // are checked independently, all under the __SYS_1063 label.
                            if (asciiinput.Common.CMOffset.UseOffSet)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciiinput.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (taddress1check) e.ValidateError = true;
                            }

                            if (asciiinput.Common.CMOffset.UseRead)
                            {
                                bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciiinput.Common.CMOffset.ReadAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (taddress2check) e.ValidateError = true;
                            }

                            if (asciiinput.Common.CMOffset.UseWrite)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciiinput.Common.CMOffset.WriteAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (taddress1check) e.ValidateError = true;
                            }

                            // This security overload omits the object, unlike the NumericInput
                            // call.
                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, asciiinput.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with true, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciiinput.Common, true, true)) e.ValidateError = true;
                            // The keypad screen must exist as a Keypad-type screen when the keypad
                            // is used, by the same ScreenNoExist test as NumericInput.
                            if (asciiinput.Keypad.UseKeyPad)
                            {
                                if (!LibrarySolution.ScreenFunc.ScreenNoExist(project, asciiinput.Keypad.ScreenID, LibrarySolution.ScreenType.Keypad))
                                {
                                    e.ValidateError = true;
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0606", "키윈도우", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1073", "키윈도우 화면이 존재하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                }

                            }
                            //본 체크 종료


                            break;

                        // ASCII display: the address is checked only for the WordDevice display
                        // type, and this object's RemoveAll also runs only in that branch. Visible
                        // interlock, offset and scripts are checked for every display type, and
                        // there is no character check for this kind.
                        case LibrarySolution.ObjectList.ASCIIDisplay:

                            //본 체크 시작

                            LibrarySolution.GraphicASCIIDisplay asciidis = objdata as LibrarySolution.GraphicASCIIDisplay;
                            if (asciidis.DisplayType == (LibrarySolution.DisplayType)LibrarySolution.DisplayType.WordDevice)
                            {
                                ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                                bool aiaddresscheck1 = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciidis.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (aiaddresscheck1) e.ValidateError = true;
                            }
                            
                            // The visible interlock is checked for every display type, so it runs
                            // even when the RemoveAll above was skipped.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciidis.Common)) e.ValidateError = true;
                            
                            if (asciidis.Common.CMOffset.UseOffSet)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciidis.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (taddress1check) e.ValidateError = true;
                            }
                            // Scripts are checked with false, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, asciidis.Common, false, true)) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        //'Popup windows ############################################################################################################
                        case LibrarySolution.ObjectList.BitWindows:
                            //본 체크 시작
                            LibrarySolution.GraphicBitWindows bitWindows = objdata as LibrarySolution.GraphicBitWindows;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            // Bit window: the trigger bit address when a Bit setting exists, then
                            // the window's screen id, visible interlock, offset and scripts.
                            if (bitWindows.FunctionSetting.Bit != null)
                            {
                                bool baddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitWindows.FunctionSetting.Bit.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (baddress) e.ValidateError = true;
                            }

                            // The popup screen id is matched against BitWindows-type screens. This
                            // check runs even when the Bit setting is null, since it reads
                            // FunctionSetting.BitWindow instead.
                            if (ObjectScreenIDErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitWindows.FunctionSetting.BitWindow.ScreenID, LibrarySolution.ScreenType.BitWindows)) e.ValidateError = true;
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitWindows.Common)) e.ValidateError = true;

                            // The common offset is checked only when enabled, under the __SYS_1063
                            // label.
                            if (bitWindows.Common.CMOffset.UseOffSet)
                            {
                                bool baddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitWindows.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (baddress) e.ValidateError = true;

                            }
                            // Scripts are checked with false, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitWindows.Common, false, true)) e.ValidateError = true;

                            //본 체크 종료
                            break;
                        // Word window: the watched word address, at least one condition when the
                        // window is chosen by device value, and the address and target screen of
                        // every condition.
                        case LibrarySolution.ObjectList.WordWindows:
                            //본 체크 시작

                            LibrarySolution.GraphicWordWindows wordWindows = objdata as LibrarySolution.GraphicWordWindows;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            // Everything specific to the word window sits inside this null test,
                            // so a missing WordWindow leaves only the interlock, offset and script
                            // checks.
                            if (wordWindows.FunctionSetting.WordWindow != null)
                            {
                                bool waddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordWindows.FunctionSetting.WordWindow.Address.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (waddress) e.ValidateError = true;

                                // Only the DeviceValue condition mode requires at least one entry
                                // in ScreenIDConditions; other modes may leave the list empty.
                                if (wordWindows.FunctionSetting.WordWindow.WindowCondition == LibrarySolution.WordWindowCondition.DeviceValue)
                                {
                                    if (wordWindows.FunctionSetting.WordWindow.ScreenIDConditions.Count == 0)
                                    {
                                        // Here the warning is built and tagged before the flag is
                                        // set. The order makes no difference, because the flag is
                                        // only ever raised.
                                        LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1080", "상태조건이 1개 이상 설정되어야 합니다", "", "", ""), null), "Validate", checkscreen);
                                        item.SetTag("Type", Type);
                                        item.SetTag("obejctdata", objdata);
                                        item.SetTag("screen", checkscreen);
                                        item.SetTag("objectkey", objglayer.ObjectKey);
                                        item.SetTag("project", project);
                                        e.ValidateError = true;
                                    }
                                }
                                // Every listed condition is checked whatever the WindowCondition
                                // mode: its watched address, and its screen id against
                                // BitWindows-type screens, the same screen type the bit window
                                // uses.
                                for (int loop0 = 0; loop0 < wordWindows.FunctionSetting.WordWindow.ScreenIDConditions.Count; loop0++)
                                {
                                    waddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordWindows.FunctionSetting.WordWindow.ScreenIDConditions[loop0].Condition.AddressInfo.Address,sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (waddress) e.ValidateError = true;

                                    if (ObjectScreenIDErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordWindows.FunctionSetting.WordWindow.ScreenIDConditions[loop0].ScreenID, LibrarySolution.ScreenType.BitWindows)) e.ValidateError = true;
                                }
                            }

                            // The visible interlock, offset and scripts follow even when
                            // WordWindow is null.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordWindows.Common)) e.ValidateError = true;

                            if (wordWindows.Common.CMOffset.UseOffSet)
                            {
                                bool baddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordWindows.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (baddress) e.ValidateError = true;

                            }
                            // Scripts are checked with false, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordWindows.Common, false, true)) e.ValidateError = true;

                            //본 체크 종료
                            break;
                        // Bit message: main address, character settings, visible interlock, offset
                        // and scripts. Entries for the object are cleared before the address check
                        // and before the character check.
                        case LibrarySolution.ObjectList.BitMessage:
                            //본 체크 시작

                            LibrarySolution.GraphicBitMeg bitMessage = objdata as LibrarySolution.GraphicBitMeg;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // The address is checked without a null test, leaving a null address
                            // to ObjectAddressErrorCheck.
                            bool baddress1 = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitMessage.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                            if (baddress1) e.ValidateError = true;

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // charcheck1 gets a fresh name because charcheck from the first case
                            // group is in scope for the whole switch.
                            bool  charcheck1 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);

                            if (charcheck1) e.ValidateError = true;
                            // No RemoveAll precedes the interlock, offset and script checks for
                            // this kind.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitMessage.Common)) e.ValidateError = true;

                            if (bitMessage.Common.CMOffset.UseOffSet)
                            {
                                bool baddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitMessage.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (baddress) e.ValidateError = true;
                            }
                            // Scripts are checked with false, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, bitMessage.Common, false, true)) e.ValidateError = true;
                            //본 체크 종료

                            break;
                        // Word message: like BitMessage, plus a condition-list rule when messages
                        // are selected by condition, and an address check for every condition.
                        case LibrarySolution.ObjectList.WordMessage:

                            //본 체크 시작
                            LibrarySolution.GraphicWordMeg wordMessage = objdata as LibrarySolution.GraphicWordMeg;
                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));

                            // The address is one level down, on wordMessage.Address.Address.
                            bool wmaddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordMessage.Address.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                            if (wmaddress) e.ValidateError = true;

                            // An empty condition list is an error only when MegSelected is
                            // Condition. The address loop below still runs over whatever
                            // conditions exist in other modes.
                            if (wordMessage.MegSelected == LibrarySolution.WordMessageSelected.Condition)
                            {
                                if (wordMessage.Conditions.Count == 0)
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1080", "상태조건이 1개 이상 설정되어야 합니다", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    e.ValidateError = true;
                                }
                            }

                            // Each condition's watched address is checked under the main label, so
                            // a faulty condition is reported with the same label as a faulty main
                            // address.
                            for (int loop0 = 0; loop0 < wordMessage.Conditions.Count; loop0++)
                            {
                                LibrarySolution.GraphicWordMegConditions tempmeg = wordMessage.Conditions[loop0];
                                wmaddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, tempmeg.Condition.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (wmaddress) e.ValidateError = true;
                            }

                            ((e.GetErrorItemList) as System.Collections.Generic.List<LibrarySolution.ErrorItem>).RemoveAll(new System.Predicate<LibrarySolution.ErrorItem>(delegate (LibrarySolution.ErrorItem check) { return (check.GetTag("obejctdata") as LibrarySolution.GraphicsCommStruct) == objdata; }));
                            // The character check follows a second RemoveAll for this object.
                            bool numbermegcharcheck = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);

                            if (numbermegcharcheck) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordMessage.Common)) e.ValidateError = true;

 
                            if (wordMessage.Common.CMOffset.UseOffSet)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordMessage.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (taddress1check) e.ValidateError = true;

                            }
                            // Scripts are checked with false, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, wordMessage.Common, false, true)) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        //'panel & pie ################################################################
                        case LibrarySolution.ObjectList.PanelRect:
                            //본 체크 시작
                            LibrarySolution.GraphicPanelRect prectobj = objdata as LibrarySolution.GraphicPanelRect;

                            // Panel rectangle: checked only when the as-cast succeeds, then the
                            // address, the address-typed range start and end, visible interlock,
                            // offset and scripts. This kind has no RemoveAll and no character
                            // check.
                            if (prectobj != null)
                            { 
                                // Reuses address1check from the BitLampEx case; it is assigned
                                // before each read, as a variable from another switch section must
                                // be.
                                address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, prectobj.Address.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (address1check) e.ValidateError = true;
                                // Only the start and end of NumberArea are checked; this object
                                // has no middle value.
                                if (prectobj.Address.NumberArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, prectobj.Address.NumberArea.StartValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (address1check) e.ValidateError = true;
                                }
                                if (prectobj.Address.NumberArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, prectobj.Address.NumberArea.EndValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (address1check) e.ValidateError = true;
                                }

                                if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, prectobj.Common)) e.ValidateError = true;

                                // The common offset is checked only when enabled.
                                if (prectobj.Common.CMOffset.UseOffSet)
                                {
                                    bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, prectobj.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                    if (taddress) e.ValidateError = true;

                                }
                                // Scripts are checked with false, true.
                                if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, prectobj.Common, false, true)) e.ValidateError = true;
                                //본 체크 종료

                                break;
                            }
                            // Reached only when the cast fails; the break inside the block covers
                            // the success path, and both leave the switch.
                            break;
                        // Pie: the same checks as PanelRect, applied to a GraphicPie; a failed
                        // cast skips them all.
                        case LibrarySolution.ObjectList.Pie:

                            //본 체크 시작
                            LibrarySolution.GraphicPie pieobj = objdata as LibrarySolution.GraphicPie;

                            if (pieobj!= null)
                            {
                                // Reuses address1check from the BitLampEx case.
                                address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pieobj.Address.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (address1check) e.ValidateError = true;
                                if (pieobj.Address.NumberArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pieobj.Address.NumberArea.StartValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (address1check) e.ValidateError = true;
                                }
                                if (pieobj.Address.NumberArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pieobj.Address.NumberArea.EndValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (address1check) e.ValidateError = true;
                                }

                                if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pieobj.Common)) e.ValidateError = true;

                                if (pieobj.Common.CMOffset.UseOffSet)
                                {
                                    bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pieobj.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                    if (taddress) e.ValidateError = true;

                                }
                                // Scripts are checked with false, true.
                                if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pieobj.Common, false, true)) e.ValidateError = true;
                                //본 체크 종료
                            }

                            break;

                        // Panel circle: the same checks again, with one difference. CMOffset is
                        // tested for null before UseOffSet, so a circle without an offset block
                        // skips that check instead of failing on it.
                        case LibrarySolution.ObjectList.PANEL_CIRCLE:

                            //본 체크 시작
                            LibrarySolution.GraphicPanelCircle pcircleobj = objdata as LibrarySolution.GraphicPanelCircle;

                            if (pcircleobj != null)
                            {
                                address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pcircleobj.Address.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (address1check) e.ValidateError = true;
                                if (pcircleobj.Address.NumberArea.StartValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pcircleobj.Address.NumberArea.StartValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (address1check) e.ValidateError = true;
                                }
                                if (pcircleobj.Address.NumberArea.EndValue.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    address1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pcircleobj.Address.NumberArea.EndValue.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (address1check) e.ValidateError = true;
                                }

                                if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pcircleobj.Common)) e.ValidateError = true;

                                // The && short-circuits, so UseOffSet is read only when CMOffset
                                // exists.
                                if (pcircleobj.Common.CMOffset != null && pcircleobj.Common.CMOffset.UseOffSet)
                                {
                                    bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pcircleobj.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                    if (taddress) e.ValidateError = true;

                                }
                                if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pcircleobj.Common, false, true)) e.ValidateError = true;
                                //본 체크 종료

                            }

                            break;
                        //'통계그래프 ###############################################################################
                        case LibrarySolution.ObjectList.StatisticsGraph:

                            //본 체크 시작
                            LibrarySolution.GraphicStatisticsGraph STobj = objdata as LibrarySolution.GraphicStatisticsGraph;
                            // Statistics graph: the address on Address.Address is checked without
                            // a null test, then visible interlock, offset and scripts. The as-cast
                            // is not tested for null, so the object is expected to be a
                            // GraphicStatisticsGraph.
                            bool staddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, STobj.Address.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                            if (staddress) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, STobj.Common)) e.ValidateError = true;

                            if (STobj.Common.CMOffset.UseOffSet)
                            {
                                bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, STobj.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                if (taddress) e.ValidateError = true;
                            }
                            // Scripts are checked with false, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, STobj.Common, false, true)) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        //'추세그래프 ################################################################################
                        case LibrarySolution.ObjectList.REALTREND:

                            //본 체크 시작
                            LibrarySolution.GraphicRealTrend rTrendobj = objdata as LibrarySolution.GraphicRealTrend;
                            // Real-time trend: range and warning values held in devices, every
                            // entry in AddressInfos, the data delay value, the reference lines and
                            // the common block. Nothing is checked when the as-cast fails.
                            if (rTrendobj != null)
                            {
                                // The min and max values use the __SYS_0719 label, shared with the
                                // warning values; the AddressInfos entries use __SYS_0038 and the
                                // delay uses __SYS_0673.
                                if (rTrendobj.MinData.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.MinData.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0719", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }
                                if (rTrendobj.MaxData.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.MaxData.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0719", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }

                                // Warning limits are checked only when UseWarring is on, and each
                                // one only when it is address-typed.
                                if (rTrendobj.UseWarring)
                                {
                                    if (rTrendobj.WarningUp.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.WarningUp.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0719", "기본", "", "", ""));
                                        if (taddress1check) e.ValidateError = true;
                                    }
                                    if (rTrendobj.WarningDown.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.WarningDown.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0719", "기본", "", "", ""));
                                        if (taddress2check) e.ValidateError = true;
                                    }
                                }

                                for (int loop0 = 0; loop0 < rTrendobj.AddressInfos.Count; loop0++)
                                {
                                    // Entries whose Address is null are skipped rather than
                                    // reported, so an empty slot raises no warning.
                                    if (rTrendobj.AddressInfos[loop0].Address == null) { continue; }
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.AddressInfos[loop0].Address.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }

                                // The delay value is checked only when it is held in a device.
                                if (rTrendobj.DataGetDelay.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.DataGetDelay.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0673", "서식", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }

                                // With reference lines enabled, at least one must be defined. The
                                // empty-list warning and the per-line checks are independent, so
                                // an empty list gives one warning and no address checks.
                                if (rTrendobj.UseRefLine)
                                {
                                    if (rTrendobj.RefLineinfos.Count == 0)
                                    {
                                        LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0711", "참조선", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1083", "참조선이 1개 이상 등록되어야합니다.", "", "", ""), null), "Validate", checkscreen);
                                        item.SetTag("Type", Type);
                                        item.SetTag("obejctdata", objdata);
                                        item.SetTag("screen", checkscreen);
                                        item.SetTag("objectkey", objglayer.ObjectKey);
                                        item.SetTag("project", project);
                                        e.ValidateError = true;
                                    }

                                    // Each reference line's value is checked only when typed as an
                                    // address; constant lines are skipped.
                                    for (int loop1 = 0; loop1 < rTrendobj.RefLineinfos.Count; loop1++)
                                    {
                                        if (rTrendobj.RefLineinfos[loop1].Address.ValueType == LibrarySolution.NumberValueType.Address)
                                        {
                                            bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.RefLineinfos[loop1].Address.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0711", "참조선", "", "", ""));
                                            if (taddress) e.ValidateError = true;

                                        }
                                    }
                                }

                                

                                // The visible interlock, offset and scripts are checked only
                                // inside the successful-cast block.
                                if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.Common)) e.ValidateError = true;

                                if (rTrendobj.Common.CMOffset.UseOffSet)
                                {
                                    bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.Common.CMOffset.OffsetAddress, sydetro.iasm.Module.GetAppResource("__SYS_1063", "옵셋", "", "", ""));
                                    if (taddress) e.ValidateError = true;

                                }
                                // Scripts are checked with false, true.
                                if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rTrendobj.Common, false, true)) e.ValidateError = true;
                                //본 체크 종료

                            }
                            break;
                            
                        // Logging trend: a matching logging item whose device passes the area
                        // test, then range, warning, condition-device, display-count,
                        // reference-line and cursor addresses, both interlocks, security and
                        // scripts. This kind has no common offset check.
                        case LibrarySolution.ObjectList.LoggingTrend:

                            //본 체크 시작
                            LibrarySolution.GraphicLoggingTrend LgTrendobj = objdata as LibrarySolution.GraphicLoggingTrend;
                            // The logging number must match a LoggingIndex in the project logging list.
                            // If it does not, the device type check is skipped.
                            LibrarySolution.LoggingItem lgtemp0 = project.Logging.LogItems.Find(new System.Predicate<LibrarySolution.LoggingItem>(delegate (LibrarySolution.LoggingItem lgitem) { return lgitem.LoggingIndex == LgTrendobj.LoggingIndex; }));

                            // A missing logging item is reported, and nothing more is read from
                            // it.
                            if (lgtemp0 == null)
                            {
                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1086", "로깅번호가 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                item.SetTag("Type", Type);
                                item.SetTag("obejctdata", objdata);
                                item.SetTag("screen", checkscreen);
                                item.SetTag("objectkey", objglayer.ObjectKey);
                                item.SetTag("project", project);
                                e.ValidateError = true;
                            }
                            else
                            {
                                // The warning is raised when isBitAreaOrWordArea returns true for
                                // the default device code of the matched logging item.
                                if (LibrarySolution.AddressFunc.isBitAreaOrWordArea(lgtemp0.DefaultSetting.Device.Device.DevCode))
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""),
                                    sydetro.iasm.Module.GetAppResource("__SYS_3026", "[디바이스 목록] - 대상이 워드 디바이스인 로깅만 설정 가능합니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    e.ValidateError = true;
                                }
                            }

                            // The min and max values are checked only when address-typed, under
                            // the main label rather than the __SYS_0719 label used by REALTREND.
                            if (LgTrendobj.MinData.ValueType == LibrarySolution.NumberValueType.Address)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.MinData.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (taddress1check) e.ValidateError = true;

                            }

                            if (LgTrendobj.MaxData.ValueType == LibrarySolution.NumberValueType.Address)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.MaxData.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (taddress1check) e.ValidateError = true;

                            }

                            // Warning limits follow the same rule as REALTREND: checked only with
                            // UseWarring on and only when address-typed.
                            if (LgTrendobj.UseWarring)
                            {
                                if (LgTrendobj.WarningUp.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.WarningUp.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }
                                if (LgTrendobj.WarningDown.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress2check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.WarningDown.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress2check) e.ValidateError = true;
                                }
                            }

                           
                            // The condition device is checked only for the TimeTrigger display
                            // condition and only when one is set; other display conditions ignore
                            // it.
                            if (LgTrendobj.DisplayCondition == LibrarySolution.LoggingTrendDisplayCondition.TimeTrigger)
                            {
                                if (LgTrendobj.ConditionDevice != null)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.ConditionDevice, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }
                            }

                            // DataDisplayCount uses the __SYS_0673 label, the same one the
                            // real-time trend uses for its delay value.
                            if (LgTrendobj.DataDisplayCount.ValueType == LibrarySolution.NumberValueType.Address)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.DataDisplayCount.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0673", "서식", "", "", ""));
                                if (taddress1check) e.ValidateError = true;
                            }

                            // The reference-line rules match REALTREND: at least one line when
                            // enabled, and an address check for each address-typed line.
                            if (LgTrendobj.UseRefLine)
                            {
                                if (LgTrendobj.RefLineinfos.Count == 0)
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0711", "참조선", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1083", "참조선이 1개 이상 등록되어야합니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    e.ValidateError = true;
                                }

                                for (int loop1 = 0; loop1 < LgTrendobj.RefLineinfos.Count; loop1++)
                                {
                                    if (LgTrendobj.RefLineinfos[loop1].Address.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool taddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.RefLineinfos[loop1].Address.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0711", "참조선", "", "", ""));
                                        if (taddress) e.ValidateError = true;

                                    }
                                }
                            }

                            // Unlike REALTREND, this kind also checks the enable interlock.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.Common)) e.ValidateError = true;

                            // The cursor save device is checked only when the cursor is on and a
                            // device is set. Its label is a fixed literal rather than a resource
                            // key.
                            if (LgTrendobj.UseCursor)
                            {
                                if (LgTrendobj.CursorSaveDevice != null)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.CursorSaveDevice, "커서");
                                    if (taddress1check) e.ValidateError = true;
                                }
                            }

                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, LgTrendobj.Common.CMAuth)) e.ValidateError = true;
                            // Security and scripts run last, scripts with true, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgTrendobj.Common, true, true)) e.ValidateError = true;

                            //본 체크 종료

                            break;

                        //'실시간 분포도 ##########################################################################
                        case LibrarySolution.ObjectList.RealDistribution:

                            //본 체크 시작
                            LibrarySolution.GraphicRealDistribution rDIstriObj = objdata as LibrarySolution.GraphicRealDistribution;

                            // Real-time distribution: an empty Infos list gives one warning.
                            // Otherwise each entry's control devices, watch address, offset,
                            // device count, axis limits and, for Alarm graphs, warning limits are
                            // checked.
                            if (rDIstriObj.Infos.Count == 0)
                            {
                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1088", "디바이스 목록이 1개 이상 등록되어야 합니다.", "", "", ""), null), "Validate", checkscreen);
                                item.SetTag("Type", Type);
                                item.SetTag("obejctdata", objdata);
                                item.SetTag("screen", checkscreen);
                                item.SetTag("project", project);
                                // No objectkey tag is set on this item, unlike the other direct
                                // warnings except the matching one in LoggingDistribution, so any
                                // reader of objectkey must allow for it to be missing here.
                                e.ValidateError = true;
                            }
                            else
                            {
                                // Entries are checked in order, and each one can add several
                                // warnings of its own.
                                for (int loop0 = 0; loop0 < rDIstriObj.Infos.Count; loop0++)
                                {
                                    LibrarySolution.GraphicRealDistributionInfo rtemp0 = rDIstriObj.Infos[loop0];

                                    // Both control devices are checked for every entry without a
                                    // Use flag: ControlDevic directly and ControlDeviceEx through
                                    // its Address.
                                    bool raddressctrlcheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.ControlDevic, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (raddressctrlcheck) e.ValidateError = true;

                                    raddressctrlcheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.ControlDeviceEx.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (raddressctrlcheck) e.ValidateError = true;

                                    // The watch address is checked only when automatic setting is
                                    // off and an address is set; with UseAutoSetting on,
                                    // WatchAddres is ignored.
                                    if (!rtemp0.UseAutoSetting)
                                    {
                                        if (rtemp0.WatchAddres != null)
                                        {
                                            bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.WatchAddres.AddressInfo.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                            if (raddresscheck) e.ValidateError = true;
                                        }
                                    }

                                    // The offset value is checked only with UseOffset on and when
                                    // it is address-typed.
                                    if (rtemp0.UseOffset)
                                    {
                                        if (rtemp0.OffsetInfo.ValueType == LibrarySolution.NumberValueType.Address)
                                        {
                                            bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.OffsetInfo.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                            if (raddresscheck) e.ValidateError = true;
                                        }
                                    }

                                    // WatchDeviceCount and the four axis limits below all follow
                                    // the same rule: checked only when address-typed.
                                    if (rtemp0.WatchDeviceCount.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.WatchDeviceCount.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;
                                    }

                                    if (rtemp0.XMin.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.XMin.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;
                                    }

                                    if (rtemp0.XMax.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.XMax.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;
                                    }

                                    if (rtemp0.YMin.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.YMin.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;
                                    }

                                    if (rtemp0.YMax.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.YMax.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;

                                    }

                                    // GraphType is read from the graph, not from the entry, so for
                                    // an Alarm graph every entry with UseWarning on has its lower
                                    // and upper limits checked, and other graph types skip them
                                    // all.
                                    if (rDIstriObj.GraphType == LibrarySolution.DistributeGraphType.Alarm)
                                    {
                                        if (rtemp0.UseWarning)
                                        {
                                            if (rtemp0.WarningDown.ValueType == LibrarySolution.NumberValueType.Address)
                                            {
                                                bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.WarningDown.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                                if (raddresscheck) e.ValidateError = true;
                                            }

                                            if (rtemp0.WarningUP.ValueType == LibrarySolution.NumberValueType.Address)
                                            {
                                                bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.WarningUP.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                                if (raddresscheck) e.ValidateError = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // The visible interlock and scripts are checked whether or not Infos
                            // was empty; scripts use false, true.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rDIstriObj.Common)) e.ValidateError = true;
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rDIstriObj.Common, false, true)) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        // Logging distribution: like RealDistribution, but each entry names a
                        // logging item instead of control and watch devices, and that item must
                        // exist and pass the same device-area test as LoggingTrend.
                        case LibrarySolution.ObjectList.LoggingDistribution:

                            //본 체크 시작
                            LibrarySolution.GraphicLoggingDistribution LgDIstriObj = objdata as LibrarySolution.GraphicLoggingDistribution;

                            if (LgDIstriObj.Infos.Count == 0)
                            {
                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1088", "디바이스 목록이 1개 이상 등록되어야 합니다.", "", "", ""), null), "Validate", checkscreen);
                                item.SetTag("Type", Type);
                                item.SetTag("obejctdata", objdata);
                                item.SetTag("screen", checkscreen);
                                // As in RealDistribution, this empty-list warning carries no
                                // objectkey tag.
                                item.SetTag("project", project);
                                e.ValidateError = true;
                            }
                            else
                            {
                        
                                for (int loop0 = 0; loop0 < LgDIstriObj.Infos.Count; loop0++)
                                {
                                    LibrarySolution.GraphicLoggingDistributionInfo rtemp0 = LgDIstriObj.Infos[loop0];

                                    // Each entry is matched to a logging item by LoggingIndex, so
                                    // two entries with the same index both resolve to the same
                                    // item.
                                    LibrarySolution.LoggingItem lgtemp1 = project.Logging.LogItems.Find(new System.Predicate<LibrarySolution.LoggingItem>(delegate (LibrarySolution.LoggingItem lgitem) { return lgitem.LoggingIndex == rtemp0.LoggingIndex; }));

                                    // A missing item is reported and its device test skipped, but
                                    // the axis and warning checks for the entry still run.
                                    if (lgtemp1 == null)
                                    {
                                        
                                        LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1086", "로깅번호가 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                        item.SetTag("Type", Type);
                                        item.SetTag("obejctdata", objdata);
                                        item.SetTag("screen", checkscreen);
                                        item.SetTag("objectkey", objglayer.ObjectKey);
                                        item.SetTag("project", project);
                                        e.ValidateError = true;
                                    }
                                    else
                                    {
                                        // The same area test as LoggingTrend, applied to each
                                        // entry's logging item in turn.
                                        if (LibrarySolution.AddressFunc.isBitAreaOrWordArea(lgtemp1.DefaultSetting.Device.Device.DevCode))
                                        {
                                            LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_3026", "[디바이스 목록] - 대상이 워드 디바이스인 로깅만 설정 가능합니다.", "", "", ""), null), "Validate", checkscreen);
                                            item.SetTag("Type", Type);
                                            item.SetTag("obejctdata", objdata);
                                            item.SetTag("screen", checkscreen);
                                            item.SetTag("objectkey", objglayer.ObjectKey);
                                            item.SetTag("project", project);
                                            e.ValidateError = true;

                                        }
                                    }

                                    // The axis limits are checked only when address-typed, as in
                                    // RealDistribution.
                                    if (rtemp0.XMin.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.XMin.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;
                                    }

                                    if (rtemp0.XMax.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.XMax.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;
                                    }

                                    if (rtemp0.YMin.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.YMin.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;
                                    }

                                    if (rtemp0.YMax.ValueType == LibrarySolution.NumberValueType.Address)
                                    {
                                        bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.YMax.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                        if (raddresscheck) e.ValidateError = true;

                                    }

                                    // Warning limits are checked only for Alarm graphs and only on
                                    // entries with UseWarning on.
                                    if (LgDIstriObj.GraphType == LibrarySolution.DistributeGraphType.Alarm)
                                    {
                                        if (rtemp0.UseWarning)
                                        {
                                            if (rtemp0.WarningDown.ValueType == LibrarySolution.NumberValueType.Address)
                                            {
                                                bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.WarningDown.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                                if (raddresscheck) e.ValidateError = true;
                                            }

                                            if (rtemp0.WarningUP.ValueType == LibrarySolution.NumberValueType.Address)
                                            {
                                                bool raddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, rtemp0.WarningUP.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                                if (raddresscheck) e.ValidateError = true;
                                            }
                                        }
                                    }

                                }
                            }

                            // The visible interlock and scripts follow; this kind has no enable
                            // interlock or offset check.
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgDIstriObj.Common)) e.ValidateError = true;
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, LgDIstriObj.Common, false, true)) e.ValidateError = true;
                            //본 체크 종료
                            break;

                        //'시계류 ##########################################################
                        case LibrarySolution.ObjectList.DigitalClock:

                            //본 체크 시작
                            LibrarySolution.GraphicDigitalClock digitalClockobj = objdata as LibrarySolution.GraphicDigitalClock;

                            // Digital clock: only the character check, with true as its last
                            // argument; this kind has no address, interlock or script check.
                            bool DigitalClockChar = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);
                            if (DigitalClockChar) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        //'RECIPE ###########################################################################
                        case LibrarySolution.ObjectList.RecipeEdit:

                            //본 체크 시작
                            LibrarySolution.GraphicRecipeListEdit recipeobj = objdata as LibrarySolution.GraphicRecipeListEdit;

                            // Recipe editor: character settings, both interlocks, security,
                            // scripts and the keypad screen; this kind has no address to check.
                            bool charcheck2 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, false);
                            if (charcheck2) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, recipeobj.Common)) e.ValidateError = true;

                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, recipeobj.Common)) e.ValidateError = true;

                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, recipeobj.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with false, false, like the table, alarm, option
                            // and point-move kinds.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, recipeobj.Common, false, false)) e.ValidateError = true;

                            // The keypad rule matches NumericInput: with the keypad on, ScreenID
                            // must be found as a Keypad-type screen.
                            if (recipeobj.KeyPadInfo.UseKeyPad)
                            {
                                if (!LibrarySolution.ScreenFunc.ScreenNoExist(project, recipeobj.KeyPadInfo.ScreenID, LibrarySolution.ScreenType.Keypad))
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0606", "키윈도우", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1073", "키윈도우 화면이 존재하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    // The flag is set after tagging; the order makes no difference
                                    // since the flag is only raised.
                                    e.ValidateError = true;
                                }
                            }
                            //본 체크 종료

                            break;

                        //'로그-테이블 ##########################################################################
                        case LibrarySolution.ObjectList.LogTable:

                            //본 체크 시작
                            LibrarySolution.GraphicLogTable logobj = objdata as LibrarySolution.GraphicLogTable;
                            // Log table: the logging item named by LoggingIndex must exist and the
                            // column headers must all have text; then character, visible interlock
                            // and scripts are checked.
                            LibrarySolution.LoggingItem logitem = project.Logging.LogItems.Find(new System.Predicate<LibrarySolution.LoggingItem>(delegate (LibrarySolution.LoggingItem lgitem) { return lgitem.LoggingIndex == logobj.LoggingIndex; }));

                            // Only the existence of the logging item is checked here; its device
                            // is not tested, unlike LoggingTrend.
                            if (logitem == null)
                            {
                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1086", "로깅번호가 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                item.SetTag("Type", Type);
                                item.SetTag("obejctdata", objdata);
                                item.SetTag("screen", checkscreen);
                                item.SetTag("objectkey", objglayer.ObjectKey);
                                item.SetTag("project", project);
                                e.ValidateError = true;
                            }

                            // Header texts are scanned from index 0. The first empty one raises a
                            // single warning and stops the scan, so a table with three empty
                            // headers still gets one warning. Only an exactly empty string counts;
                            // a null or blank-space header passes.
                            for (int loop0 = 0; loop0 < logobj.TableSetting.ColumnHeaderText.Count; loop0++)
                            {
                                if (logobj.TableSetting.ColumnHeaderText[loop0].StaticText == "")
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1077", "열머리글에 입력된 문자열이 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    e.ValidateError = true;
                                    break;
                                }
                            }

                            // The character check receives true as its last argument for table
                            // kinds.
                            bool charcheck3 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);
                            if (charcheck3) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, logobj.Common)) e.ValidateError = true;

                            // Scripts are checked with false, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, logobj.Common, false, false)) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        // System log table: the same header rule as LogTable, without the
                        // logging-item lookup.
                        case LibrarySolution.ObjectList.SystemLogTable:

                            //본 체크 시작
                            LibrarySolution.GraphicSystemLoggingTable syslogobj = objdata as LibrarySolution.GraphicSystemLoggingTable;

                            // The scan starts at index 0 and stops at the first empty header,
                            // giving at most one warning.
                            for (int loop0 = 0; loop0 < syslogobj.TableSetting.ColumnHeaderText.Count; loop0++)
                            {
                                if (syslogobj.TableSetting.ColumnHeaderText[loop0].StaticText == "")
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1077", "열머리글에 입력된 문자열이 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    e.ValidateError = true;
                                    break;
                                }
                            }

                            bool charcheck4 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck4) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, syslogobj.Common)) e.ValidateError = true;

                            // Scripts are checked with false, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, syslogobj.Common, false, false)) e.ValidateError = true;

                            //본 체크 종료

                            break;

                        //'알람-익스플로러 ####################################################################
                        case LibrarySolution.ObjectList.AlarmExplorer:

                            //본 체크 시작
                            LibrarySolution.GraphicAlarmExplorer aemp0 = objdata as LibrarySolution.GraphicAlarmExplorer;

                            // Alarm explorer: the object named by TargetObjectID must be found
                            // through GetGraphicsCommStruct with this screen, as for special
                            // buttons; then character, both interlocks, security and scripts are
                            // checked.
                            LibrarySolution.GraphicsCommStruct aemp1 = LibrarySolution.ScreenFunc.GetGraphicsCommStruct(checkscreen, aemp0.TargetObjectID);
                            if (aemp1 == null)
                            {
                                LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1064", "대상 오브젝트가 존재하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                item.SetTag("Type", Type);
                                item.SetTag("obejctdata", objdata);
                                item.SetTag("screen", checkscreen);
                                item.SetTag("objectkey", objglayer.ObjectKey);
                                item.SetTag("project", project);
                                e.ValidateError = true;

                            }

                            // The character check receives true as its last argument.
                            bool charcheck5 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck5) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, aemp0.Common)) e.ValidateError = true;

                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, aemp0.Common)) e.ValidateError = true;

                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, aemp0.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with false, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, aemp0.Common, false, false)) e.ValidateError = true;
                            //본 체크 종료
                            break;

                        // Log alarm: detail-window position values held in devices and the
                        // targeted alarm group, then character, both interlocks, security and
                        // scripts.
                        case LibrarySolution.ObjectList.LogAlarm:

                            //본 체크 시작
                            LibrarySolution.GraphicLogAlarm loganobj = objdata as LibrarySolution.GraphicLogAlarm;

                            // The X and Y positions are checked only when UseDetailWindowsLocation
                            // is on, and each one only when it is address-typed.
                            if (loganobj.Table.UseDetailWindowsLocation)
                            {
                                if (loganobj.Table.DetailWindowsXPos.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, loganobj.Table.DetailWindowsXPos.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }

                                if (loganobj.Table.DetailWindowsYPos.ValueType == LibrarySolution.NumberValueType.Address)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, loganobj.Table.DetailWindowsYPos.ValueAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }
                            }

                            // With group targeting on, AlarmGroupindex must match an existing history
                            // alarm group.
                            if (loganobj.Table.UseAlarmGroupTarget)
                            {
                               LibrarySolution.HistoryAlarmGroup grs = project.HistoryAlarm.GroupData.Find(new System.Predicate<LibrarySolution.HistoryAlarmGroup>(delegate (LibrarySolution.HistoryAlarmGroup alarm) { return alarm.AlarmGroupID == loganobj.Table.AlarmGroupindex; }));
                                if (grs == null)
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1075", "설정된 알람그룹이 존재하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    e.ValidateError = true;
                                }
                            }

                            // The character check receives true as its last argument.
                            bool charcheck6 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck6) e.ValidateError = true;
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, loganobj.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, loganobj.Common)) e.ValidateError = true;
                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, loganobj.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with false, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, loganobj.Common, false, false)) e.ValidateError = true;

                            //본 체크 종료

                            break;

                        //'기타특수기능 ###############################################################
                        case LibrarySolution.ObjectList.TableList:


                            //본 체크 시작
                            LibrarySolution.GraphicTableList tlistobj = objdata as LibrarySolution.GraphicTableList;

                            // Table list: header texts for columns and rows when static headers
                            // are used, the data address when set, then character, visible
                            // interlock and scripts.
                            if (tlistobj.Table.UseColumn)
                            {
                                if (tlistobj.Table.ColHeaderType == (LibrarySolution.TableHeaderTitleTypes)LibrarySolution.TableHeaderTitleTypes.StaticText)
                                {
                                    // The column scan starts at index 1, so the first column
                                    // header may be empty without a warning, while the row scan
                                    // below starts at 0. With column headers of an empty string, A
                                    // and an empty string, index 0 is skipped and index 2 raises
                                    // the single column warning.
                                    for (int loop1 = 1; loop1 < tlistobj.Table.ColumnHeaderText.Count; loop1++)
                                    {
                                        if (tlistobj.Table.ColumnHeaderText[loop1].StaticText == "")
                                        {
                                            LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring, "","",CreateErrorMeg(objtypestring, objid,sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1090", "열의 머리글에 입력된 문자열이 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                            item.SetTag("Type", Type);
                                            item.SetTag("obejctdata", objdata);
                                            item.SetTag("screen", checkscreen);
                                            item.SetTag("objectkey", objglayer.ObjectKey);
                                            item.SetTag("project", project);
                                            e.ValidateError = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Rows have their own header type and flag, so column and row warnings
                            // are independent and a table can get one of each.
                            if (tlistobj.Table.UseRow)
                            {
                                if (tlistobj.Table.RowHeaderType == (LibrarySolution.TableHeaderTitleTypes)LibrarySolution.TableHeaderTitleTypes.StaticText)
                                {
                                    for (int loop1 = 0; loop1 < tlistobj.Table.RowHeaderText.Count; loop1++)
                                    {
                                        if (tlistobj.Table.RowHeaderText[loop1].StaticText == "")
                                        {
                                            LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1092", "행의 머리글에 입력된 문자열이 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                            item.SetTag("Type", Type);
                                            item.SetTag("obejctdata", objdata);
                                            item.SetTag("screen", checkscreen);
                                            item.SetTag("objectkey", objglayer.ObjectKey);
                                            item.SetTag("project", project);
                                            e.ValidateError = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            // The data address is checked only when set.
                            if (tlistobj.Address != null)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, tlistobj.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (taddress1check) e.ValidateError = true;

                            }
                            bool charcheck77 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck77) e.ValidateError = true;
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, tlistobj.Common)) e.ValidateError = true;

                            // Scripts are checked with false, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, tlistobj.Common, false, false)) e.ValidateError = true;


                            //본 체크 종료

                            break;

                        // Table list editor: the same header and address checks as TableList, plus
                        // the enable interlock, security and the keypad screen.
                        case LibrarySolution.ObjectList.TableListEditor:
                            // The cast here is direct, so an object of this kind that is not a
                            // GraphicTableListEditor throws InvalidCastException instead of
                            // yielding null.
                            LibrarySolution.GraphicTableListEditor tletorobj = (LibrarySolution.GraphicTableListEditor)objdata;

                            if (tletorobj.Table.UseColumn)
                            {
                                if (tletorobj.Table.ColHeaderType == LibrarySolution.TableHeaderTitleTypes.StaticText)
                                {
                                    // The column scan again starts at index 1 and stops at the
                                    // first empty header.
                                    for (int loop7 = 1; loop7 < tletorobj.Table.ColumnHeaderText.Count; loop7++)
                                    {
                                        if (tletorobj.Table.ColumnHeaderText[loop7].StaticText == "")
                                        {
                                            LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid,sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1090", "열의 머리글에 입력된 문자열이 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                            item.SetTag("Type", Type);
                                            item.SetTag("obejctdata", objdata);
                                            item.SetTag("screen", checkscreen);
                                            item.SetTag("objectkey", objglayer.ObjectKey);
                                            item.SetTag("project", project);
                                            e.ValidateError = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (tletorobj.Table.UseRow)
                            {
                                if (tletorobj.Table.RowHeaderType == LibrarySolution.TableHeaderTitleTypes.StaticText)
                                {
                                    // The row scan starts at index 0, as in TableList.
                                    for (int loop7 = 0; loop7 < tletorobj.Table.RowHeaderText.Count; loop7++)
                                    {
                                        if (tletorobj.Table.RowHeaderText[loop7].StaticText == "")
                                        {
                                            LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1092", "행의 머리글에 입력된 문자열이 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                            item.SetTag("Type", Type);
                                            item.SetTag("obejctdata", objdata);
                                            item.SetTag("screen", checkscreen);
                                            item.SetTag("objectkey", objglayer.ObjectKey);
                                            item.SetTag("project", project);
                                            e.ValidateError = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (tletorobj.Address != null)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, tletorobj.Address, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (taddress1check) e.ValidateError = true;

                            }
                            bool charcheck55 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck55) e.ValidateError = true;
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, tletorobj.Common)) e.ValidateError = true;

                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, tletorobj.Common)) e.ValidateError = true;
                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, tletorobj.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with false, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, tletorobj.Common, false, false)) e.ValidateError = true;

                            // The keypad rule matches NumericInput and RecipeEdit.
                            if (tletorobj.KeyPadInfo.UseKeyPad)
                            {
                                if (!LibrarySolution.ScreenFunc.ScreenNoExist(project, tletorobj.KeyPadInfo.ScreenID, LibrarySolution.ScreenType.Keypad))
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, 
                                    sydetro.iasm.Module.GetAppResource("__SYS_0606", "키윈도우", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1073", "키윈도우 화면이 존재하지 않습니다.", "", "", ""),
                                    null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    e.ValidateError = true;
                                }

                            }
                            //본 체크 종료

                            break;

                        // Option list: what is checked depends on the data source, followed by the
                        // common character, interlock, security and script checks.
                        case LibrarySolution.ObjectList.OptionList:

                            //본 체크 시작
                            LibrarySolution.GraphicOptionList optionobj = objdata as LibrarySolution.GraphicOptionList;

                            // A static list checks its selected-value address when one is set; a
                            // log display requires an existing logging item for LoggingIndex;
                            // other data types check neither.
                            if (optionobj.DisplayDataType == LibrarySolution.OptionListDataTypes.StaticList)
                            {
                                if (optionobj.StaticSelectedAddress != null)
                                {
                                    bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, optionobj.StaticSelectedAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (taddress1check) e.ValidateError = true;
                                }

                            }
                            else if (optionobj.DisplayDataType == LibrarySolution.OptionListDataTypes.LogDisplay)
                            {
                                // Unlike LoggingTrend, the found item's device is not tested here;
                                // only its existence matters.
                                LibrarySolution.LoggingItem logtemp = project.Logging.LogItems.Find(new System.Predicate<LibrarySolution.LoggingItem>(delegate (LibrarySolution.LoggingItem LGitem) { return LGitem.LoggingIndex == optionobj.LoggingIndex; }));

                                if (logtemp == null)
                                {
                                    LibrarySolution.ErrorItem item = AddErrorObject(LibrarySolution.ErrorType.Warring,"","", CreateErrorMeg(objtypestring, objid, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), sydetro.iasm.Module.GetAppResource("__SYS_1086", "로깅번호가 존재 하지 않습니다.", "", "", ""), null), "Validate", checkscreen);
                                    item.SetTag("Type", Type);
                                    item.SetTag("obejctdata", objdata);
                                    item.SetTag("screen", checkscreen);
                                    item.SetTag("objectkey", objglayer.ObjectKey);
                                    item.SetTag("project", project);
                                    e.ValidateError = true;
                                }

                            }
                            bool charcheck7 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck7) e.ValidateError = true;
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, optionobj.Common)) e.ValidateError = true;

                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, optionobj.Common)) e.ValidateError = true;
                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, optionobj.Common.CMAuth)) e.ValidateError = true;
                            // Scripts are checked with false, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, optionobj.Common, false, false)) e.ValidateError = true;

                            //본 체크 종료

                            break;

                        // Point move: the delete address when set, plus character, visible
                        // interlock and scripts.
                        case LibrarySolution.ObjectList.PointMove:

                            //본 체크 시작
                            LibrarySolution.GraphicPointMove pmoveobj = objdata as LibrarySolution.GraphicPointMove;

                            if (pmoveobj.AddressDelete != null)
                            {
                                bool taddress1check = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pmoveobj.AddressDelete, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                if (taddress1check) e.ValidateError = true;
                            }

                            bool charcheck8 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck8) e.ValidateError = true;
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pmoveobj.Common)) e.ValidateError = true;

                            // Scripts are checked with false, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, pmoveobj.Common, false, false)) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        //'첨부파일 #############################################################################
                        case LibrarySolution.ObjectList.FileManager:

                            //본 체크 시작
                            LibrarySolution.GraphicFileManager fmanager = objdata as LibrarySolution.GraphicFileManager;

                            // File manager: no addresses; character, both interlocks, security and
                            // scripts.
                            bool charcheck11 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck11) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, fmanager.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, fmanager.Common)) e.ValidateError = true;

                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, fmanager.Common.CMAuth)) e.ValidateError = true;

                            // Scripts are checked with true, false, a pair shared only with
                            // FileList.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, fmanager.Common, true, false)) e.ValidateError = true;
                            //본 체크 종료

                            break;

                        // File list: the same checks as the file manager.
                        case LibrarySolution.ObjectList.FileList:

                            //본 체크 시작
                            LibrarySolution.GraphicFileList fmanagerList = objdata as LibrarySolution.GraphicFileList;
                            bool charcheck22 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck22) e.ValidateError = true;

                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, fmanagerList.Common)) e.ValidateError = true;
                            if (ObjectInterlockEnableErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, fmanagerList.Common)) e.ValidateError = true;

                            if (ObjectSecurityScreenErrorCheck(Type, objtypestring, objid, project, checkscreen, fmanagerList.Common.CMAuth)) e.ValidateError = true;

                            // Scripts are checked with true, false.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, fmanagerList.Common, true, false)) e.ValidateError = true;
                            //본 체크 종료
                            break;
                        // Multimedia: the control addresses of whichever player setting applies,
                        // then character, visible interlock and scripts.
                        case LibrarySolution.ObjectList.Multimedia:
                            LibrarySolution.GraphicMultimedia mmObj = objdata as LibrarySolution.GraphicMultimedia;
                            // Movie objects read MovieInfo, and every other MultimediaKind falls
                            // to the else branch and reads VideoInfo. Each address is checked only
                            // when its Use flag is on, so an unused control with an empty address
                            // raises nothing.
                            if (mmObj.MultimediaKind == LibrarySolution.MultimediaKinds.Movie)
                            {
                                if (mmObj.MovieInfo.UsePlay)
                                {
                                    bool PlayAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.PlayAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (PlayAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.MovieInfo.UseStop)
                                {
                                    bool StopAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.StopAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (StopAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.MovieInfo.UsePause)
                                {
                                    bool PauseAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.PauseAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (PauseAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.MovieInfo.UseNextPlay)
                                {
                                    bool NextPlayAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.NextPlayAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (NextPlayAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.MovieInfo.UseBeforePlay)
                                {
                                    bool BeforePlayAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.BeforePlayAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (BeforePlayAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.MovieInfo.UseMute)
                                {
                                    bool MuteAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.MuteAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (MuteAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.MovieInfo.UseErrorStateDisplay)
                                {
                                    bool ErrorStateAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.ErrorStateDisplayAddress, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
                                    if (ErrorStateAddresscheck) e.ValidateError = true;
                                }
                                // The play-list and repeat addresses pass an empty label, unlike
                                // the other movie addresses, which use the __SYS_0038 label.
                                if (mmObj.MovieInfo.UsePlayListNumber)
                                {
                                    bool PlayListNumberAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.PlayListNumberAddress, "");
                                    if (PlayListNumberAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.MovieInfo.UseCurrentMovieRepeat)
                                {
                                    bool CurrentMovieRepeatAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.MovieInfo.CurrentMoviceRepeatAddress, "");
                                    if (CurrentMovieRepeatAddresscheck) e.ValidateError = true;
                                }
                            }
                            else
                            {
                                // Every video address check passes an empty label.
                                if (mmObj.VideoInfo.UsePlay)
                                {
                                    bool PlayAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.VideoInfo.PlayAddress, "");
                                    if (PlayAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.VideoInfo.UseStop)
                                {
                                    bool StopAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.VideoInfo.StopAddress, "");
                                    if (StopAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.VideoInfo.UseMute)
                                {
                                    bool MuteAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.VideoInfo.MuteAddress, "");
                                    if (MuteAddresscheck) e.ValidateError = true;
                                }
                                if (mmObj.VideoInfo.UseErrorState)
                                {
                                    bool ErrorStateAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.VideoInfo.ErrorStateAddress, "");
                                    if (ErrorStateAddresscheck) e.ValidateError = true;
                                }
                                // Recording covers two addresses at once: with UseRecord on, both
                                // start and stop are checked, each with its own result.
                                if (mmObj.VideoInfo.RecordInfo.UseRecord)
                                {
                                    bool RecordStartAddresscheck = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.VideoInfo.RecordInfo.RecordStartAddress, "");
                                    if (RecordStartAddresscheck) e.ValidateError = true;
                                    bool RecordStopAddress = ObjectAddressErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.VideoInfo.RecordInfo.RecordStopAddress, "");
                                    if (RecordStopAddress) e.ValidateError = true;
                                }
                            }

                            // The character check receives true as its last argument.
                            bool charcheck9 = ObjectCharErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, true);

                            if (charcheck9) e.ValidateError = true;
                            if (ObjectInterlockVisibleErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.Common)) e.ValidateError = true;

                            // Scripts are checked with true, true.
                            if (ObjectScriptErrorCheck(Type, objtypestring, objid, project, checkscreen, objdata, mmObj.Common, true, true)) e.ValidateError = true;

                            // Object kinds not listed in this switch get only the position check
                            // made before it.
                            break;

                    }
                }
            }
        }
        #endregion
    }
}
