/*
 * Handles three jobs for the main window: jumping from an error-list entry to the editor that
 * caused it, compiling the project's Lua scripts, and managing script entries in the project tree.
 * DoCompile resets the shared ALLDATA table and runs each script through RunScript. RunScript
 * hands LUA.RunLuaScript two callbacks: RegisterFunction, which binds the script-visible
 * GetData/SetData calls to the ALLDATA table, and ProcessScriptText, which checks every address
 * literal in those calls before the script runs. Errors are reported through SriptErrorMessage.
 * Script nodes, their ScriptData and their DocumentPanel find each other through the "treeitem",
 * "maindocument" and "mainscript" tags, so opening, renaming and removing a script rely on
 * AddScriptTableTree having set those tags first.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using GraphicDrawingPannelLibrary;
using sydetro.Base;
using sydetro.Base.Extension;
using sydetro.Security;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;
using Microsoft.Win32;
using Serilog;
using SharpLua;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Threading;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// Reads the clicked row as an ErrorItem and uses its trimmed, lowercased "Type" tag to
        /// pick which editor to open. Each branch pulls the project and the target key from the
        /// item's tags, or parses the item's Line text as the key. A type that matches no branch
        /// does nothing.
        /// </summary>
        private void ErrorGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListViewItem von_list = e.Source as ListViewItem;

            // A double-click whose source is not a list row, such as one on empty grid space, is
            // ignored.
            if (von_list == null)
                return;

            ErrorItem m_item = von_list.Content as ErrorItem;

            if (m_item != null)
            {
                // Lowercasing here is why every branch below compares against lowercase literals.
                string MoveState = m_item.GetTagString("Type").ToTrimLower();

                if (MoveState == "script")
                {
                    ScriptData scriptdata = m_item.GetTag("scriptdata") as ScriptData;

                    if (scriptdata != null)
                    {
                        int ErrorLine = m_item.GetTag("errorline").ToInteger();
                        int ErrorColumn = m_item.GetTag("errorcolumn").ToInteger();
                        // Script errors carry their ScriptData and error line in tags, so the
                        // editor can open at the failing line.
                        Move_Scirpt(scriptdata, ErrorLine);
                    }
                }
                else if (MoveState == "tag")
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;
                    TagData PD_TagGroup = m_item.GetTag("TagGroup") as TagData;
                    TagDataSubItem PD_TagDataSubItem = m_item.GetTag("TagItem") as TagDataSubItem;
                    // The tag editor is reached through the group's GroupKey and the item's TagID,
                    // not through object references.
                    Move_Tag(PD_Project, PD_TagGroup.GroupKey, PD_TagDataSubItem.TagID); //key transfer
                }
                else if (MoveState == "logging")
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;
                    // A "setting" entry points at the shared logging settings. Any other entry
                    // points at a single logging item whose ID is stored as the item's Line text.
                    if (m_item.GetTagString("loggingtype") == "setting")
                    {
                        Move_LoggingCommom(PD_Project);
                    }
                    else
                    {
                        int PD_LoggeingID = m_item.Line.ToInteger();
                        Move_Logging(PD_Project, PD_LoggeingID);//key transfer
                    }
                }
                else if (MoveState == "link")
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;
                    int PD_LinkDevice_Key = m_item.Line.ToInteger();
                    Move_LinkDevice(PD_Project, PD_LinkDevice_Key); //key transfer
                }
                else if (MoveState == "recipe")
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;

                    // The "system" recipe type opens the common recipe page and "item" opens the
                    // stored RecipeItem. Any other recipetype value does nothing.
                    if (m_item.GetTag("recipetype").ToString() == "system")
                    {
                        Move_RecipeCommon(PD_Project);
                    }
                    else if (m_item.GetTag("recipetype").ToString() == "item")
                    {
                        RecipeItem RD = m_item.GetTag("recipeitem") as RecipeItem;

                        Move_RecipeMove(PD_Project, RD, -1);
                    }
                }
                else if (MoveState == "scheduler")
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;
                    int PD_SchedulerID = m_item.Line.ToInteger();
                    Move_Scheduler(PD_Project, PD_SchedulerID);//key transfer
                }
                else if (MoveState == "flowalarm")
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;

                    // A flowalarmtype of "0" means the common flow-alarm page. Otherwise the item
                    // key is parsed from the Line text.
                    if (m_item.GetTag("flowalarmtype").ToString() == "0")
                    {
                        Move_FlowAlarm(PD_Project);
                    }
                    else
                    {
                        FlowAlarmItem PD_FlowAlarmItem = m_item.GetTag("FlowAlarmItem") as FlowAlarmItem;
                        int PD_FlowAlarmItem_Key = m_item.Line.ToInteger();
                        Move_FlowAlarm(PD_Project, PD_FlowAlarmItem_Key);
                    }
                }
                else if (MoveState == "historyalarm")
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;

                    // HistoryAlarmtype "0" opens the common page and "1" opens a list. Within "1",
                    // HistoryAlarmListisMove "0" passes -1 instead of a key parsed from Line.
                    // Other type values do nothing.
                    if (m_item.GetTag("HistoryAlarmtype").ToString() == "0")
                    {
                        Move_HistoryAlarmCommon(PD_Project);
                    }
                    else if (m_item.GetTag("HistoryAlarmtype").ToString() == "1")
                    {
                        HistoryAlarmList PD_HistoryAlarmItem = m_item.GetTag("HistoryAlarmList") as HistoryAlarmList;

                        if (m_item.GetTag("HistoryAlarmListisMove").ToString() == "0")
                        {
                            Move_HistoryAlarmList(PD_Project, PD_HistoryAlarmItem, -1);
                        }
                        else
                        {
                            int PD_HistoryAlarm_Key = m_item.Line.ToInteger();
                            Move_HistoryAlarmList(PD_Project, PD_HistoryAlarmItem, PD_HistoryAlarm_Key);
                        }
                    }
                    else
                    {
                    }
                }
                else if (MoveState == "systemlogging")
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;
                    Move_SystemLogging(PD_Project);
                }
                else if (MoveState == "object")
                {
                    //object
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;
                    // Object tag
                    GraphicsCommStruct obejct = m_item.GetTag("obejctdata") as GraphicsCommStruct;
                    // screen tag
                    ScreenData screen = m_item.GetTag("screen") as ScreenData;

                    // The object's layer supplies the ObjectKey that selects it on its screen. A
                    // MainDraw tagged with the same project and screen is then built so
                    // DrawItemTrans can convert the stored object and DrawItemUpdateOrNewADD can
                    // apply it as an ItemUpdate under that key.
                    GraphicsLayer obejctLayer = ObjectFunc.GetGraphicsLayerItem(obejct);
                    int key = obejctLayer.ObjectKey;

                    Move_ScreenObjectSelected(PD_Project, screen, key);

                    MainDraw m_DrawCanvas = new MainDraw();
                    m_DrawCanvas.SetTag("project", PD_Project);
                    m_DrawCanvas.SetTag("screen", screen);

                    DrawItemUpdateOrNewADD(m_DrawCanvas, screen, DrawItemTrans(m_DrawCanvas, obejct, false, false, false), key, DrawItemFuncType.ItemUpdate);
                }
                else if (MoveState == "objectposition")
                {
                    //object
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;
                    // Object tag
                    GraphicsCommStruct obejct = m_item.GetTag("obejctdata") as GraphicsCommStruct;
                    // screen tag
                    ScreenData screen = m_item.GetTag("screen") as ScreenData;

                    // Unlike the "object" branch, the key comes straight from the "objectkey" tag,
                    // and the object is only selected, not redrawn.
                    int key = m_item.GetTag("objectkey").ToInteger();

                    Move_ScreenObjectSelected(PD_Project, screen, key);
                }
                else if (MoveState == RB18_1.ToTrimLower())
                {
                    ProjectData PD_Project = m_item.GetTag("project") as ProjectData;
                    int ErrorTabIndex = m_item.GetTag("tab").ToInteger();
                    Move_ProjectSetting(PD_Project, ErrorTabIndex);
                }
            }
        }

        /// <summary>
        /// Compiles the given scripts and reports overall success. With ScriptFlag 1 and no scripts
        /// it succeeds at once. While a compile is in progress it refuses. Otherwise it clears the
        /// error list, resets ALLDATA, runs every script with a non-negative ID and ORs their
        /// failures into isError. Only a fully successful run, with isScriptCreate set and
        /// SaveDatainfo present, writes scripts to disk.
        /// </summary>
        public ActionResult DoCompile(ScriptData[] ScriptDatas, int ScriptFlag)
        {
            ActionResult ar = new ActionResult();

            // For any other ScriptFlag, an empty array still passes through the normal path:
            // errors are cleared, nothing runs, and the result is success.
            if (ScriptFlag == 1 && ScriptDatas.Length == 0)
            {
                ar.isSuccess = true;
                ar.Message = "";
                return ar;
            }

            // Guards against re-entry while a previous compile has not finished.
            if (scriptThreadWorking)
            {
                ar.isSuccess = false;
                ar.Message = "ScriptData Invaild Running....";
                return ar;
            }

            ClearError();

            // A fresh table means GetData calls in this compile never see values left by an
            // earlier compile.
            ALLDATA = new SortedList<string, int>();

            bool isError = false;

            // The flag brackets the whole loop; RunScript catches its own exceptions, so the reset
            // below is reached after a normal loop.
            scriptThreadWorking = true;

            for (int i = 0; i < ScriptDatas.Length; i++)
            {
                ScriptData currnetScript = ScriptDatas[i];
                // Negative IDs are excluded from running, but the save loop below does not check
                // the ID and writes every entry in the array.
                if (currnetScript.ScriptID < 0) continue;

                RunScript(currnetScript, ref isError);
            }

            scriptThreadWorking = false;

            if (isError)
            {
                ar.isSuccess = false;
                ar.Message = "";
            }
            else
            {
                ar.isSuccess = true;
                ar.Message = "";

                if (isScriptCreate)
                {
                    if (SaveDatainfo != null)
                    {
                        string SaveFile = SaveDatainfo.CurPath.Path_Script;
                        // The script folder is deleted with its contents and recreated, so it
                        // holds only the files written in this pass.
                        File.DeleteDirectory(SaveFile, true);
                        File.CreateDirectory(SaveFile);

                        bool isByteCode = false;

                        for (int i = 0; i < ScriptDatas.Length; i++)
                        {
                            ScriptData cScriptData = ScriptDatas[i];                           
                            // The file name joins the folder path directly with the ID, e.g. ID 3
                            // gives Path_Script + "script3.lua".
                            string SaveFilePath = SaveDatainfo.CurPath.Path_Script  + "script" + cScriptData.ScriptID.ToString() + ".lua";

                            if (isByteCode)
                            {
                                ToByteResultALL bResult = cScriptData.ToBytes(CommWorkMode.EditorSet);

                                if (bResult.isSuccess == false)
                                {
                                    ErrorMeg = Module.GetAppResource("__SYS_0778", "스크립트 저장중 오류가 발생하였습니다.");
                                    MessageBoxEx.Show(ErrorMeg, MessageBoxButton.OK, MessageBoxImage.Hand);
                                }

                                File.SaveBinary(SaveFilePath, bResult.Result);
                            }
                            else
                            {
                                // Scripts are written as text from ScriptText using ASCII
                                // encoding.
                                File.SaveText(SaveFilePath, cScriptData.ScriptText, Encoding.ASCII);
                            }
                        }
                    }
                }
            }

            return ar;
        }


        void RunScript(ScriptData cur, ref bool isError)
        {
            scriptRunning = true;

            try
            {
                if (cur.ScriptText.Length == 0)
                {
                    int ConvertLine = 0;
                    ScriprtMessages msg1 = new ScriprtMessages();
                    msg1.Head = ErrorType.Warning;
                    msg1.Message = "[" + cur.ScriptName + "] ScriptText is Empty";
                    SriptErrorMessage(cur, msg1.Head, ConvertLine, msg1.Column.ToInteger(), msg1.Message);
                }
                else
                {
                    // RegisterFunction binds the GetData/SetData family into the interpreter.
                    // ProcessScriptText is passed as the preprocessing callback that validates
                    // address arguments.
                    LuaRunResult lrr = LUA.RunLuaScript("MiledorLua", cur.ScriptText, RegisterFunction, this.ProcessScriptText);

                    if (lrr.Success == false)
                    {
                        isError = true;
                        ScriprtMessages msg = new ScriprtMessages();
                        msg.Head = ErrorType.Error;
                        int ConvertLine = 0;
                        if (lrr.Flag == ResultFlag.HaveLine)
                        {
                            ConvertLine = (lrr.HaveLineNo + 1);
                            msg.Message = lrr.CoreError + "\r\n[ErrorLine:" + ConvertLine.ToString() + "]\r\n" + lrr.ErrorLineString;
                        }
                        else if (lrr.Flag == ResultFlag.HaveCore)
                        {
                            msg.Message = lrr.CoreError;
                        }
                        else if (lrr.Flag == ResultFlag.HaveSimple)
                        {
                            msg.Message = lrr.FullError;
                        }

                        SriptErrorMessage(cur, msg.Head, ConvertLine, msg.Column.ToInteger(), msg.Message);
                    }
                }
            }
            catch
            {
            }

            // Reached even after an exception, because the catch block is empty.
            scriptRunning = false;
        }

        /// <summary>
        /// Called from Lua as SetData or SetDevice. The address is uppercased, so "@[d100]" and
        /// "@[D100]" share one entry, and a later write replaces an earlier one.
        /// </summary>
        public void SetData(string address, int value)
        {
            address = address.ToUpper();
            ALLDATA[address] = value;
        }

        /// <summary>
        /// Called from Lua as GetData or GetDevice. It uses the same uppercase key as SetData and
        /// returns 0 for an address never written in the current compile.
        /// </summary>
        public object GetData(string address)
        {
            address = address.ToUpper();

            if (ALLDATA.ContainsKey(address))
            {
                return ALLDATA[address];
            }
            return 0;
        }

        /// <summary>
        /// Each pair of Lua names maps to one C# method. GetMethod looks the method up by name
        /// alone, so SetData and GetData must stay the only public methods with those names.
        /// </summary>
        public void RegisterFunction(LuaInterface lua)
        {
            lua.RegisterFunction("SetData", this, GetType().GetMethod("SetData"));
            lua.RegisterFunction("SetDevice", this, GetType().GetMethod("SetData"));
            lua.RegisterFunction("GetData", this, GetType().GetMethod("GetData"));
            lua.RegisterFunction("GetDevice", this, GetType().GetMethod("GetData"));
        }

        /// <summary>
        /// Validates the address argument of every GetData/SetData/GetDevice/SetDevice call before
        /// the script runs. A first pass marks comment lines. A second pass finds each call, reads
        /// its argument text up to the first ',' or ')', works out its line, and checks the address
        /// with DeviceAddressCheck unless the line is a comment. Only the first failure is
        /// recorded: once pr.Success is false, later calls are not checked. The pieces are joined
        /// back in order, so ResultString equals the input text.
        /// </summary>
        public ProcessResult ProcessScriptText(LuaInterface lua, string source)
        {
            ProcessResult pr = new ProcessResult();
            pr.Success = true;
            string[] vars = { "GetData", "SetData", "GetDevice", "SetDevice" };

            // Spaces are removed so that "-- [[" is still seen as a block opener. Lines are split
            // on CRLF only, while the second pass counts lines after turning CRLF into LF, so the
            // two line indexes agree for CRLF text.
            string source_replace = source.Replace(" ", "");

            string[] SoruceLines = source_replace.Split("\r\n");
            List<int> noneCodes = new List<int>();


            bool stringcode = false;
            for (int i = 0; i < SoruceLines.Length; i++)
            {
                string Line = SoruceLines[i];
                // Inside a block comment every line is marked. The line holding "]]" ends the
                // block and is not examined further.
                if (stringcode)
                {
                    noneCodes.Add(i);

                    if (Line.Contains("]]"))
                    {
                        stringcode = false;
                        continue;
                    }
                }

                int index = Line.IndexOf("--[[");

                if (index == -1)
                {
                    // A "--" line is treated as a comment only when none of the four call names
                    // appears before the "--". So "SetData(...) -- note" is still checked, while
                    // "-- SetData(...)" is skipped.
                    int index2 = Line.IndexOf("--");
                    if (index2 != -1)
                    {
                        string left = Line.Left(index2);
                        bool isfunc = false;

                        foreach (string str1 in vars)
                        {
                            if (left.Contains(str1))
                            {
                                isfunc = true;
                                break;
                            }
                        }
                        if (isfunc == false) noneCodes.Add(i);
                    }
                }
                else
                {
                    // A "--[[" line is always marked. If its "]]" is on the same line, the block
                    // closes there; otherwise the following lines are marked until one contains
                    // "]]".
                    noneCodes.Add(i);
                    if (Line.Contains("]]"))
                    {
                        stringcode = false;
                    }
                    else stringcode = true;
                }
            }

            string result = source;

            for (int func = 0; func < vars.Length; func++)
            {
                string currnetA = vars[func].ToString();
                int findIndex = 0;

                bool found = true;

                while (found == true)
                {
                    // Searching from findIndex walks through every occurrence of the current name
                    // in turn.
                    int find = result.indexOfEx(currnetA, findIndex);

                    if (find < 0)
                    {
                        break;
                    }

                    int endSetdevice = find + currnetA.Length;

                    int drizeResult = result.Length;
                    string front = result.Substring(0, endSetdevice);
                    string front2 = "";
                    string back = "";

                    // Characters after the name are collected one by one, and the first ',' or ')'
                    // ends the argument being inspected.
                    for (int i = endSetdevice; i < drizeResult; i++)
                    {
                        string check = result.Substring(i, 1);

                        if (check == "(")
                        {
                            front2 += check;
                        }
                        else if (check == ("," ) || check == (")"))
                        {
                            if (pr.Success)
                            {
                                // The quote-delimited part of the collected text, e.g. "@[D100]"
                                // from ("@[D100]", is what gets validated as the address.
                                string code = front2.Substring("\"", "\"", false);

                                string rvalue = "";
                                // For a two-argument call the value after the comma is read until
                                // a space or ')' once some text has been gathered. For
                                // SetData("@[D100]", 5), temp grows " " then " 5", stops at ')'
                                // and trims to "5".
                                if (check == ",")
                                {
                                    string temp = "";
                                    for (int ii = (i + 1); ii < drizeResult; ii++)
                                    {
                                        string check2 = result.Substring(ii, 1);

                                        if ((check2 == " " || check2 == ")") && temp != "")
                                        {
                                            break;
                                        }

                                        temp += check2;
                                    }
                                    rvalue = temp.ToTrim();
                                }
                                // 이 parameter에 대해서 주석여부 판단
                                string[] ErrorCodeLineSplit = front.ReplaceEx("\r\n", "\n", false).Split('\n');
                                // The line is the number of line breaks before the end of the
                                // name, counted from zero. A call on the third line gives 2,
                                // matching the indexes in noneCodes.
                                int ErrorLine = ErrorCodeLineSplit.Length - 1;

                                if (!noneCodes.Contains(ErrorLine))
                                {
                                    // Addresses are checked against LastProjectData, not against a
                                    // project passed in.
                                    ActionResult ar = DeviceAddressCheck(lua, currnetA, code, rvalue, ErrorLine, LastProjectData);
                                    if (ar.isSuccess == false)
                                    {
                                        pr.Success = false;
                                        pr.ErrorMessage = ar.Message;
                                        pr.ErrorLine = ErrorLine;
                                    }
                                }
                            }

                            // After the argument ends, the text past it becomes back and scanning
                            // for this occurrence stops. If no ',' or ')' follows, front2 holds
                            // the rest of the text and back stays empty.
                            front2 += check;
                            back = result.Substring(i + 1);
                            break;
                        }
                        else
                        {
                            front2 += check;
                        }
                    }

                    result = front + front2 + back;
                    // The next search starts just past this name, so the same occurrence is not
                    // found twice.
                    findIndex = endSetdevice;
                }
            }
            pr.ResultString = result;
            return pr;
        }

        /// <summary>
        /// For the set and get names, compared after trimming and lowercasing, the address is first
        /// normalised by CoreAddressCheck and then looked up with ScriptFunc.GetStringAddressScript
        /// in the given project. Either step failing returns failure with its message. Any other
        /// function name passes.
        /// </summary>
        public static ActionResult DeviceAddressCheck(LuaInterface lua, string FuncName, string Address, string TargetValue, int ErrorLine, ProjectData project)
        {
            ActionResult ar = new ActionResult();

            string fname = FuncName.ToTrimLower();

            if (fname == "setdevice" || fname == "setdata")
            {
                string AddressValue = "";
                ActionResult ar1 = CoreAddressCheck(Address, out AddressValue);

                if (ar1.isSuccess == false)
                {
                    ar.isSuccess = false;
                    ar.Message = ar1.Message;
                    return ar;
                }

                if (ScriptFunc.GetStringAddressScript(project, AddressValue) == false)
                {
                    ar.isSuccess = false;
                    ar.Message = "Invalid Address Data (" + Address + ")";
                    return ar;
                }
            }
            else if (fname == "getdevice" || fname == "getdata")
            {
                string AddressValue = "";
                ActionResult ar1 = CoreAddressCheck(Address, out AddressValue);
                if (ar1.isSuccess == false)
                {
                    ar.isSuccess = false;
                    ar.Message = ar1.Message;
                    return ar;
                }

                if (ScriptFunc.GetStringAddressScript(project, AddressValue) == false)
                {
                    ar.isSuccess = false;
                    ar.Message = "Invalid Address Data (" + Address + ")";
                    return ar;
                }
            }
            ar.isSuccess = true;
            ar.Message = FuncName + " 주소 검증 오류 시물레이션 " + Address + " ";

            return ar;
        }

        static ActionResult CoreAddressCheck(string Address, out string AddressTrans)
        {
            ActionResult ar = new ActionResult();
            ar.isSuccess = true;
            AddressTrans = Address.RemoveLeft("\"").RemoveRight("\"");

            if (AddressTrans.Length == 0)
            {
                ar.isSuccess = false;
                ar.Message = "Invalid Address Length 0";
                return ar;
            }

            if (AddressTrans[0] == '@')
            {
                AddressTrans = AddressTrans.RemoveLeft("@");

                if (AddressTrans.IndexOf('[') == 0 && AddressTrans.LastIndexOf(']') == AddressTrans.Length - 1)
                {
                    AddressTrans = AddressTrans.RemoveLeft("[").RemoveRight("]");
                }
                else
                {
                    ar.isSuccess = false;
                    ar.Message = "Invalid Address Data '[' or ']' (" + Address + ")";
                    return ar;
                }
            }
            else
            {
                ar.isSuccess = false;
                ar.Message = "Invalid Address Data '@' (" + Address + ")";
                return ar;
            }


            return ar;
        }



        /// <summary>
        /// Returns true, after showing a message, when the project already holds as many scripts as
        /// allowed, and callers must then stop adding. The limit defaults to 8 and is replaced by
        /// the reference-file setting for the project's TargetMachine when that setting is numeric.
        /// With a limit of 8 and 8 scripts present, it returns true.
        /// </summary>
        private bool CheckScriptMaxCounter(ProjectData project)
        {
            bool AddOmitCondition = false;
            int m_ScriptCounterMax = 8;

            string ScriptCounterMax = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.PLCSupportCommon), ReferenceFileFunc.COMMON_SCRIPT_MAXCOUNTER);

            if (!ScriptCounterMax.IsNullOrEmpty())
            {
                if (ScriptCounterMax.isNumber()) m_ScriptCounterMax = ScriptCounterMax.ToInteger();
            }

            if (m_ScriptCounterMax <= project.AllScript.Items.Count)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return true;
            }

            return AddOmitCondition;
        }


        /// <summary>
        /// Creates an empty script with the next number from AlignScriptNo and a localized default
        /// name plus that number. It adds the script to the project and tree and opens it. Returns
        /// false when the script limit is reached.
        /// </summary>
        public bool NewScriptTable(ProjectData project)
        {
            bool result = false;

            ScriptData NewScrip = new ScriptData();

            if (CheckScriptMaxCounter(project)) return result;

            NewScrip.ScriptID = AlignScriptNo(project);
            NewScrip.ScriptName = Module.GetAppResource("__SYS_0183", "스크립트") + NewScrip.ScriptID.ToString();
            NewScrip.ScriptText = "";

            result = AddScriptTableTree(project, NewScrip, true);

            return result;
        }

        /// <summary>
        /// Creates the tree node for a script under the project's "projectscript" folder and wires
        /// its keyboard and rename handlers. When AddScreedToProject is true, it also appends the
        /// script to project.AllScript and opens its editor; false suits scripts already in the
        /// list. The node is stored on the script's "treeitem" tag, which RemoveScript,
        /// OpenDocument_Script and CloseDocument_Script all read. Always returns true.
        /// </summary>
        public bool AddScriptTableTree(ProjectData project, ScriptData m_Script, bool AddScreedToProject)
        {
            bool result = false;

            if (AddScreedToProject) project.AllScript.Items.Add(m_Script);

            TreeViewWithIcons TargertMenu = (TreeViewWithIcons)project.GetTag("treeitem");
            TreeViewWithIcons projectscriptMenu = UIControlFunc.SearchTreeNode(TargertMenu, "projectscript");

            // The folder's handler is reassigned on every call, so only the most recent assignment
            // is active; Ctrl+V pastes into this project.
            projectscriptMenu.OnPreviewKeyDownEvent = (e, item) =>
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.V)
                    {
                        PasteScript(project);
                    }
                }
            };

            TreeViewWithIcons scripttree = new TreeViewWithIcons();
            scripttree.IsExpanded = true;
            scripttree.HeaderText2 = m_Script.ScriptName;

            scripttree.Icon = trimg_Script;
            scripttree.IconToolTip = "";
            scripttree.NodeType = "projectscriptitem";
            scripttree.TreeDebug = this.TreeDebug;

            // screentree and scripttree are the same node; both names refer to one object.
            TreeViewWithIcons screentree = scripttree;
            screentree.SetTag("type", "projectscriptitem");
            screentree.SetTag("project", project);
            screentree.SetTag("script", m_Script);
            // Ctrl+C copies and Ctrl+X copies without a message and then removes, both acting on
            // LastProjectData rather than the captured project. Delete asks before removing.
            // Escape and Enter leave rename mode and F2 enters it. Non-Ctrl keys are marked
            // handled unless the node is switching modes.
            screentree.OnPreviewKeyDownEvent = (e, item) =>
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.C)
                    {
                        CopyScript(LastProjectData, m_Script);
                    }
                    else if (e.Key == Key.X)
                    {
                        CopyScript(LastProjectData, m_Script, false);
                        RemoveScript(LastProjectData, m_Script);
                    }
                }
                else
                {
                    if (e.Key == Key.Delete)
                    {
                        if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0779", "정말 스크립트를 삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            RemoveScript(LastProjectData, m_Script);
                        }
                    }
                    else if (e.Key == Key.Escape)
                        screentree.NameMode(false);
                    else if (e.Key == Key.Return)
                        screentree.NameMode(false);
                    else if (e.Key == Key.F2)
                        screentree.NameMode(true);

                    // 컨트롤 모드변경시 e.Handled = true 속성은 원하지 않음.
                    if (!screentree.isModeChange)
                        e.Handled = true;
                }
            };

            // A renamed script gets a name unique, ignoring case and surrounding spaces, among the
            // other scripts by appending "_1" until no clash remains. For example "Main" with
            // "main" and "Main_1" already present becomes "Main_1_1". The script, the node header
            // and the caption of its open editor panel are then updated.
            screentree.NameChangeEvent = (ex) =>
            {
                List<ScriptData> otherScript = project.AllScript.Items.FindAll(data => data.ScriptID != m_Script.ScriptID);

                string CurrnetText = ex;

                while (true)
                {
                    if (otherScript.Exists(data => data.ScriptName.ToTrimLower() == CurrnetText.ToTrimLower()))
                    {
                        CurrnetText += "_1";
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }

                m_Script.ScriptName = CurrnetText;

                screentree.HeaderText2 = CurrnetText;

                for (int i = 0; i < MainArea.Items.Count; i++)
                {
                    DocumentPanel item = MainArea.Items[i] as DocumentPanel;

                    if (item != null)
                    {
                        var DD = item.Content;

                        if (DD == null) continue;

                        if (DD.GetType() == typeof(UserScript))
                        {
                            UserScript userscript = DD as UserScript;
                            if (userscript != null)
                            {
                                // The open panel is found by matching its UserScript's Data to
                                // this script. Its caption uses the same format as in
                                // OpenDocument_Script, and only the first match is updated.
                                if (m_Script.Equals(userscript.Data))
                                {
                                    item.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + m_Script.ScriptID.ToString() + " " + m_Script.ScriptName;
                                    return;
                                }
                            }
                        }
                    }
                }
            };

            projectscriptMenu.Items.Add(screentree);

            m_Script.SetTag("treeitem", screentree);

            if (!projectscriptMenu.IsExpanded) projectscriptMenu.IsExpanded = true;

            if (AddScreedToProject) OpenDocument_Script(project, m_Script);

            result = true;
            return result;
        }
        /// <summary>
        /// Only references are stored. The copy is made when pasting, so changes to the script
        /// after copying but before pasting show up in the pasted script, and a cut script can
        /// still be pasted after removal.
        /// </summary>
        void CopyScript(ProjectData project, ScriptData table, bool ismegShow = true)
        {
            CopyProjectData = project;
            CopyScriptData = table;

            if (ismegShow) MessageBoxEx.Show(Module.GetAppResource("__SYS_0780", "스크립트가 복사 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Information);
        }
        /// <summary>
        /// Pastes the stored script as a new one, unless nothing has been copied or the limit is
        /// reached. It gets ID 1 in an empty project, otherwise the next number from AlignScriptNo,
        /// and its name gets "_ID" appended, so "Main" pasted as ID 3 becomes "Main_3".
        /// </summary>
        void PasteScript(ProjectData project)
        {
            if (CopyProjectData == null || CopyScriptData == null) return;

            if (CheckScriptMaxCounter(project)) return;

            ScriptData table = new ScriptData();

            table = sydetro.iasm.Convert.CopyHwCommStruct<ScriptData>(CopyScriptData);

            if (project.AllScript.Items.Count != 0)
                table.ScriptID = AlignScriptNo(project);
            else
                table.ScriptID = 1;


            table.ScriptName = table.ScriptName + "_" + table.ScriptID.ToString();

            AddScriptTableTree(project, table, true);
        }
        /// <summary>
        /// Closes the script's editor panel, removes the script from the project, then detaches its
        /// tree node from the parent node. The "treeitem" tag set by AddScriptTableTree must be
        /// present.
        /// </summary>
        public void RemoveScript(ProjectData project, ScriptData Scriptdata)
        {
            TreeViewWithIcons tv = Scriptdata.GetTag("treeitem") as TreeViewWithIcons;

            this.CloseDocument_Script(project, Scriptdata);

            project.AllScript.Items.Remove(Scriptdata);

            TreeViewWithIcons pr = tv.Parent as TreeViewWithIcons;

            pr.Items.Remove(tv);

            return;
        }
        /// <summary>
        /// Activates the script's existing editor panel if the node's "maindocument" tag holds one.
        /// Otherwise it creates a UserScript editor in a new DocumentPanel, adds it to MainArea,
        /// and cross-links editor, node and panel through tags. It then selects the node and
        /// refreshes menu states. Setting "maindocument" is what lets later opens reuse the panel
        /// and lets CloseDocument_Script find it.
        /// </summary>
        public void OpenDocument_Script(ProjectData project, ScriptData m_ScriptData)
        {
            TreeViewWithIcons tv_item = m_ScriptData.GetTag("treeitem") as TreeViewWithIcons;
            DocumentPanel wn = tv_item.GetTag("maindocument") as DocumentPanel;

            if (wn != null)
            {
                wn.IsActive = true;
            }
            else
            {
                UserScript tab_02 = new UserScript();
                tab_02.Load(m_ScriptData, project);

                DocumentPanel dp = new DocumentPanel();
                dp.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + m_ScriptData.ScriptID.ToString() + " " + m_ScriptData.ScriptName;
                dp.Content = tab_02;

                ThemeManager.SetThemeName(dp, "LightGray");

                this.MainArea.Items.Add(dp);

                tab_02.SetTag("project", project);
                tab_02.SetTag("script", m_ScriptData);

                tab_02.SetTag("treeitem", tv_item);

                tv_item.SetTag("maindocument", dp);
                tv_item.SetTag("mainscript", tab_02); 

                dp.IsActive = true;

                if (tv_item != null && !tv_item.IsSelected)
                    tv_item.IsSelected = true;

                MenuCanExec();
            }
        }
        /// <summary>
        /// Returns quietly when the script has no tree node or no open panel. Otherwise closing is
        /// handed to CloseDocument_Screen with the panel found through the node's "maindocument"
        /// tag.
        /// </summary>
        public void CloseDocument_Script(ProjectData project, ScriptData screen)
        {
            TreeViewWithIcons tv_item = screen.GetTag("treeitem") as TreeViewWithIcons;

            if (tv_item == null) return;

            string a_Title = tv_item.HeaderText2;

            DocumentPanel wn_s = tv_item.GetTag("maindocument") as DocumentPanel;

            if (wn_s == null) return;

            CloseDocument_Screen(wn_s);
        }
    }
}
