/*
 * Moves one ReadDataItem between the editor's text boxes and back. LoadData stores the item and
 * mode, builds WorkKeys from the item's Keys, clears the key selection, and fills the eight
 * min/max time boxes and the comma-joined byte box. SaveData then compares every box with the
 * stored item and records each difference in Changed, keyed by field name. Only when ApplyData is
 * true does it also write the new values into the item. LoadData must run first, because SaveData
 * reads data and WorkKeys, which LoadData sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using sydetro.Base;

namespace sydetro.Base.BigData {
    /// <summary>
    /// RawData
    /// </summary>
    public partial class ctlReadDataItem : UserControl {
        #region Btn_Save
        /// <summary>
        /// With ApplyData false it only reports differences and leaves data untouched; with true it
        /// also writes them. Either way the same Changed list goes to BDCtlControl.SaveDataComplete
        /// and is returned.
        /// </summary>
        public System.Collections.Generic.SortedList<string, sydetro.Type.ChangedValue> SaveData(bool ApplyData) {
            // Changed is reused across calls, so it is emptied first. Each key below is added at
            // most once per call, which matters because SortedList.Add throws on a duplicate key.
            Changed.Clear();
            // The converted values are thrown away here; the byte loop further down splits and
            // parses the same text again.
            if (DataByte.Text != "")
                Array.ForEach(DataByte.Text.Split(','), s => Convert.ToByte(s));

            // An empty box counts as no change, so clearing ItemKey in the UI never clears
            // data.ItemKey. TableName below follows the same rule.
            if (ItemKey.Text != "" && data.ItemKey != ItemKey.Text) {
                Changed.Add("ItemKey", new sydetro.Type.ChangedValue("ItemKey", data.ItemKey, ItemKey.Text));
                if (ApplyData)
                    data.ItemKey = ItemKey.Text;
            }

            if (TableName.Text != "" && data.TableName != TableName.Text) {
                Changed.Add("TableName", new sydetro.Type.ChangedValue("TableName", data.TableName, TableName.Text));
                if (ApplyData)
                    data.TableName = TableName.Text;
            }

            // Unlike the two text fields, RecordCount has no empty-text guard, so whatever ToULong
            // returns for the text is compared as is.
            ulong t_RecordCount = RecordCount.Text.ToULong();
            if (data.RecordCount != t_RecordCount) {
                Changed.Add("RecordCount", new sydetro.Type.ChangedValue("RecordCount", data.RecordCount, t_RecordCount));
                if (ApplyData)
                    data.RecordCount = t_RecordCount;
            }
            char splitstr = ',';
            string[] t_DataByte = null;
            // Empty text leaves t_DataByte null, which skips the byte comparison, so an empty box
            // cannot clear data.DataByte. Example: stored [1,2] with text "1,2,3" records a
            // DataByte change, while text "" records none.
            if (DataByte.Text != "") {
                t_DataByte = DataByte.Text.Split(splitstr);
            }

            sydetro.Type.HwCommList<byte> t_targetData = new sydetro.Type.HwCommList<byte>();
            byte bytedata = 0;
            if (t_DataByte != null) {
                for (int i = 0; i < t_DataByte.Length; i++) {
                    // Each comma-separated piece must parse as 0..255. Text such as "1,,2" or
                    // "256" throws at the start of SaveData, before any field is compared or applied.
                    bytedata = Convert.ToByte(t_DataByte[i]);
                    t_targetData.Add(bytedata);
                }
                // SequenceEqual compares element by element in order, so [1,2] against [2,1]
                // counts as changed.
                if (!data.DataByte.SequenceEqual(t_targetData)) {
                    Changed.Add("DataByte", new sydetro.Type.ChangedValue("DataByte", data.DataByte, t_targetData));
                    if (ApplyData)
                        data.DataByte = t_targetData;
                }
            }
            var LinkKeyInfo = false;
            // A count difference alone marks the keys changed. Otherwise both lists are walked in
            // step, and only the first UKey or Version mismatch is recorded, which keeps each
            // Changed key unique. Example: 3 stored keys against 2 working keys records 3 and 2.
            if (data.Keys.Count != WorkKeys.Count) {
                Changed.Add("LinkKeyInfo==", new sydetro.Type.ChangedValue("LinkKeyInfo=", data.Keys.Count, WorkKeys.Count));
                LinkKeyInfo = true;
            } else {
                for (int i = 0; i < data.Keys.Count; i++) {
                    var me1 = data.Keys[i];
                    var me2 = WorkKeys[i];
                    if (me1.UKey != me2.UKey) {
                        Changed.Add("LinkKeyInfo(UKey)", new sydetro.Type.ChangedValue("LinkKeyInfo(UKey)", i, me1.UKey, me2.UKey));
                        LinkKeyInfo = true;
                        break;
                    }
                    if (me1.Version != me2.Version) {
                        Changed.Add("LinkKeyInfo(Version)", new sydetro.Type.ChangedValue("LinkKeyInfo(Version)", i, me1.Version, me2.Version));
                        LinkKeyInfo = true;
                        break;
                    }
                }
            }
            // Any key difference replaces the whole data.Keys list from WorkKeys rather than
            // patching single entries.
            if (LinkKeyInfo) {
                if (ApplyData)
                    data.Keys = WorkKeys.CloneUseProtobuf();
            }


            // Each time is compared with a one-second tolerance. A stored 10:00:00.600 against the
            // text 10:00:00 gives a diff of -0.6 s, so nothing is recorded and the sub-second part
            // survives the save. A diff of exactly 1 s is recorded.
            DateTime t_TimeCreate = MinTime_TimeCreate.Text.ToDateTime();
            TimeSpan diff = t_TimeCreate - data.MinTime.TimeCreate;
            if (Math.Abs(diff.TotalSeconds) >= 1) {
                Changed.Add("MinTime_TimeCreate", new sydetro.Type.ChangedValue("MinTime_TimeCreate", data.MinTime.TimeCreate, t_TimeCreate));
                if (ApplyData)
                    data.MinTime.TimeCreate = t_TimeCreate;

            }
            DateTime t_TimeReceive = MinTime_TimeReceive.Text.ToDateTime();
            diff = t_TimeReceive - data.MinTime.TimeReceive;
            if (Math.Abs(diff.TotalSeconds) >= 1) {
                Changed.Add("MinTime_TimeReceive", new sydetro.Type.ChangedValue("MinTime_TimeReceive", data.MinTime.TimeReceive, t_TimeReceive));
                if (ApplyData)
                    data.MinTime.TimeReceive = t_TimeReceive;
            }
            DateTime t_TimeRemote = MinTime_TimeRemote.Text.ToDateTime();
            diff = t_TimeRemote - data.MinTime.TimeRemote;
            if (Math.Abs(diff.TotalSeconds) >= 1) {
                Changed.Add("MinTime_TimeRemote", new sydetro.Type.ChangedValue("MinTime_TimeRemote", data.MinTime.TimeRemote, t_TimeRemote));
                if (ApplyData)
                    data.MinTime.TimeRemote = t_TimeRemote;
            }
            DateTime t_TimeServer = MinTime_TimeServer.Text.ToDateTime();
            diff = t_TimeServer - data.MinTime.TimeServer;
            if (Math.Abs(diff.TotalSeconds) >= 1) {
                Changed.Add("MinTime_TimeServer", new sydetro.Type.ChangedValue("MinTime_TimeServer", data.MinTime.TimeServer, t_TimeServer));
                if (ApplyData)
                    data.MinTime.TimeServer = t_TimeServer;
            }

            // The maximum times follow the same one-second rule and reuse the same temporaries and
            // diff.
            t_TimeCreate = MaxTime_TimeCreate.Text.ToDateTime();
            diff = t_TimeCreate - data.MaxTime.TimeCreate;
            if (Math.Abs(diff.TotalSeconds) >= 1) {
                Changed.Add("MaxTime_TimeCreate", new sydetro.Type.ChangedValue("MaxTime_TimeCreate", data.MaxTime.TimeCreate, t_TimeCreate));
                if (ApplyData)
                    data.MaxTime.TimeCreate = t_TimeCreate;

            }
            t_TimeReceive = MaxTime_TimeReceive.Text.ToDateTime();
            diff = t_TimeReceive - data.MaxTime.TimeReceive;
            if (Math.Abs(diff.TotalSeconds) >= 1) {
                Changed.Add("MaxTime_TimeReceive", new sydetro.Type.ChangedValue("MaxTime_TimeReceive", data.MaxTime.TimeReceive, t_TimeReceive));
                if (ApplyData)
                    data.MaxTime.TimeReceive = t_TimeReceive;
            }
            t_TimeRemote = MaxTime_TimeRemote.Text.ToDateTime();
            diff = t_TimeRemote - data.MaxTime.TimeRemote;
            if (Math.Abs(diff.TotalSeconds) >= 1) {
                Changed.Add("MaxTime_TimeRemote", new sydetro.Type.ChangedValue("MaxTime_TimeRemote", data.MaxTime.TimeRemote, t_TimeRemote));
                if (ApplyData)
                    data.MaxTime.TimeRemote = t_TimeRemote;
            }
            t_TimeServer = MaxTime_TimeServer.Text.ToDateTime();
            diff = t_TimeServer - data.MaxTime.TimeServer;
            if (Math.Abs(diff.TotalSeconds) >= 1) {
                Changed.Add("MaxTime_TimeServer", new sydetro.Type.ChangedValue("MaxTime_TimeServer", data.MaxTime.TimeServer, t_TimeServer));
                if (ApplyData)
                    data.MaxTime.TimeServer = t_TimeServer;
            }
            // This runs after every field has been checked, so the callee sees the complete
            // Changed set for this call.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }

        #endregion


        /// <summary>
        /// isinit is passed on to BDCtlControl.ChangeMode. ReLoadData always passes false here.
        /// </summary>
        public void LoadData(sydetro.Type.ReadDataItem m_data, sydetro.Type.ModeText m_Mode, bool isinit) {
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;
            // The add, delete and settings handlers edit WorkKeys, not data.Keys, until SaveData
            // with ApplyData true writes them back. SelKeys is reset because an old index may not
            // exist in the new list.
            WorkKeys = data.Keys.CloneUseProtobuf();
            SelKeys = -1;

            // The mode and load-complete hooks run before the time and byte boxes below are
            // filled.
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
            MinTime_TimeCreate.Text = data.MinTime.TimeCreate.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            MinTime_TimeReceive.Text = data.MinTime.TimeReceive.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            MinTime_TimeRemote.Text = data.MinTime.TimeRemote.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            MinTime_TimeServer.Text = data.MinTime.TimeServer.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            MaxTime_TimeCreate.Text = data.MaxTime.TimeCreate.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            MaxTime_TimeReceive.Text = data.MaxTime.TimeReceive.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            MaxTime_TimeRemote.Text = data.MaxTime.TimeRemote.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            MaxTime_TimeServer.Text = data.MaxTime.TimeServer.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);

            // Bytes are joined in decimal with commas, the same form SaveData splits. For example,
            // [1, 2, 255] becomes "1,2,255", and an empty list becomes "", which SaveData treats
            // as no byte change.
            int t_DataByte = data.DataByte.Count;
            string[] str = new string[t_DataByte];
            string result;

            for (int i = 0; i < t_DataByte; i++) {
                str[i] = Convert.ToString(data.DataByte[i]);
            }
            result = string.Join(",", str);
            DataByte.Text = result;
        }

        /// <summary>
        /// Index into WorkKeys of the key picked in TableBtnKeys, or -1 when none is picked. The
        /// delete and settings handlers return early on -1.
        /// </summary>
        int SelKeys = -1;
    }
}
