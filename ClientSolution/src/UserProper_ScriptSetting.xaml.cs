/*
 * Edits the input and output script options of a CommonSetting through two pairs of boxes, each a
 * use switch and a script selector. Load makes sure both script entries exist and hands each pair
 * to ScriptInit, which wires handlers that write into that entry. Any change raises
 * EventPropertyChanged with the state of the whole CommonSetting from before the change, whichever
 * entry was edited. The selector lists the project's scripts and accepts only IDs that belong to
 * one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using sydetro.Type;
using LibrarySolution;
using sydetro;
using MessageBox = sydetro.Type.MessageBoxEx;

namespace ClientSolution
{/// <summary>
 /// UserProper_ScriptSetting.xaml에 대한 상호 작용 논리
 ///</summary>
    public partial class UserProper_ScriptSetting : System.Windows.Controls.UserControl
    {
        private ProjectData PData;
        private CommonSetting Data;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        #region Event
        public System.Action<CommonSetting> EventPropertyChanged = null;
        private void FireEventPropertyChanged(CommonSetting Before)
        {
            if (EventPropertyChanged != null)
            {
                EventPropertyChanged(Before);
            }
        }
        #endregion
        public UserProper_ScriptSetting()
        {
            InitializeComponent();
          
        }

        public void Load(ProjectData m_PData ,  CommonSetting m_Data)
        {
            Data = m_Data;
            PData = m_PData;

            #region INPUT Script
            #region  INIT
            // A null entry is replaced with a new one before wiring, because the handlers write
            // into it and ScriptInit reads UseScriptID right away.
            if (Data.CMInputScript == null)
                Data.CMInputScript = new ScriptDatainfo();

            ScriptInit(inputuse, inputid, Data.CMInputScript);
            #endregion

            #endregion

            #region OUTPUT Script
            #region  INIT
            if (Data.CMOutputScript == null)
                Data.CMOutputScript = new ScriptDatainfo();

            ScriptInit(outputuse, outputid, Data.CMOutputScript);
            #endregion
            #endregion
             
        }

        /// <summary>
        /// Wires one use/ID pair to one ScriptDatainfo; Load calls it once for input and once for
        /// output, each time with the matching boxes.
        /// </summary>
        private void ScriptInit(sydetro.Wpf.Tool.UI.TextBoxEx UseScript, sydetro.Wpf.Tool.UI.TextBoxEx ScriptID, ScriptDatainfo ScriptData)
        {
            #region UseScript

            UseScript.EventTextChanged = (e) =>
            {
                bool flag = e.Text.ToBool();


                if (flag != ScriptData.UseScriptID)
                {
                    if (!this.IsLoaded)
                        return;
                    CommonSetting Before = new CommonSetting();
                    // The copy is of the whole Data rather than ScriptData, so the listener gets
                    // every script setting as it stood before this edit.
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                    ScriptData.UseScriptID = flag;
                    FireEventPropertyChanged(Before);
                }

                // The ID box is enabled only while the script is in use; this step is skipped when
                // an unloaded control receives a differing value.
                if (ScriptData.UseScriptID)
                    ScriptID.IsEnabled = true;
                else
                    ScriptID.IsEnabled = false;
            };

            UseScript.Text = ScriptData.UseScriptID.ToString();
            #endregion
            #region ScriptID   
            // ScData is fetched once here, and the handler queries this same collection on each
            // text change.
            var ScData = PData.AllScript.Items;

            ScriptID.EventTextChanged = (e) =>
            {
                int key = e.Text.ToInteger();
                var w = from info in ScData
                        where info.ScriptID == key
                        select info;
                // An ID that matches no project script is ignored without a message, leaving
                // ScriptData.ScriptID unchanged.
                if (w.Count() != 0)
                {
                    if (key != ScriptData.ScriptID)
                    {
                        if (!this.IsLoaded)
                            return;
                        CommonSetting Before = new CommonSetting();
                        Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        ScriptData.ScriptID = key;
                        FireEventPropertyChanged(Before);
                    }
                }
            };

            // When the project has no scripts, the selector gets no list and its text isn't set.
            if (ScData.Count != 0)
            {
                List<sydetro.Type.NameValue> nv = new List<sydetro.Type.NameValue>();
                foreach (ScriptData info in ScData)
                    nv.Add(new sydetro.Type.NameValue(info.ScriptName, info.ScriptID.ToString()));
                ScriptID.ListData = nv;
                var DD = from data in nv
                         where data.Value.ToInteger() == ScriptData.ScriptID
                         select data;
                // Shows the stored ID when a script has it, otherwise the first script. For
                // example, scripts with IDs 3 and 7 and a stored ID of 5 give the box the text 3,
                // while ScriptData.ScriptID changes only if the handler accepts that text on a
                // loaded control.
                if (DD.Count() != 0)
                {
                    // If several scripts share the ID, the last match is written; every match
                    // carries the same value.
                    foreach (var nameValue in DD)
                        ScriptID.Text = nameValue.Value;
                }
                else
                    ScriptID.Text = nv[0].Value;


            }

            #endregion
        }


        /// <summary>
        ///  스크립트 입력기능
        /// </summary>
        /// <param name="data"></param>
        public void SET_SCRIPT_INPUT_GROUPBOX(ReferenceStruct data)
        {
            // Applies one layout entry to both boxes of the input pair. As in each SET_ method
            // here, a null entry is ignored and exceptions are swallowed, and a throw on the first
            // call skips the second.
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(inputuse, data);
                ReferenceFileFunc.LayoutControl(inputid, data);
            }
            catch
            {
            }
        }
        /// <summary>
        ///  스크립트 입력 사용여부(true, false)
        /// </summary>
        /// <param name="data"></param>
        public void SET_SCRIPT_INPUT_USE(ReferenceStruct data)
        {
            try
            {
                // Applies layout data to the input use switch only.
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(inputuse, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 스크립트 출력기능
        /// </summary>
        /// <param name="data"></param>
        public void SET_SCRIPT_OUTPUT_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                // Applies one layout entry to both boxes of the output pair, in the same way as
                // the input group.
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(outputuse, data);
                ReferenceFileFunc.LayoutControl(outputid, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 스크립트 출력 사용여부(true, false)
        /// </summary>
        /// <param name="data"></param>
        public void SET_SCRIPT_OUTPUT_USE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(outputuse, data);
            }
            catch
            {
            }
        }
    }
}
