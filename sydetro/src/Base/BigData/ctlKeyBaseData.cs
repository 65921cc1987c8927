/*
 * Shows one KeyBaseData record in editable fields and works out which of those fields the user
 * changed. LoadData stores the record and mode in shared fields, lets BDCtlControl apply the mode
 * and finish loading, then fills each text box from the record. SaveData reads the boxes back,
 * compares them with the stored record, and records every difference under its field name in the
 * shared Changed list. When ApplyData is true it also writes each difference into the record, then
 * passes the list to BDCtlControl. LoadData must run before SaveData or ReLoadData can use the
 * record.
 */
using sydetro.Type;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    /// <summary>
    /// Key 데이타 콘트롤
    /// </summary>
    public partial class ctlKeyBaseData : UserControl
    {
        #region UI 로드 완료시
        private void ctlKeyBaseData_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }
        #endregion

        #region 모드 변경

        /// <summary>
        /// 컨트롤 데이타 모드를 새로 불러옵니다.
        /// </summary>
        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode);
        }
        #endregion

        #region 데이타 다시 로드

        /// <summary>
        /// 데이타를 다시 불러옵니다.
        /// </summary>
        public void ReLoadData()
        {
            // Does nothing until LoadData has stored a record; otherwise reloads it with the
            // stored mode and isinit left false.
            if (data != null)
                LoadData(data, Mode);
        }

        /// <summary>
        /// 데이타 컨트롤에 데이타를 가져와서 표시합니다.
        /// </summary>
        /// <param name="m_data">표시하려고 하는 데이타</param>
        /// <param name="m_Mode">표시 모드</param>
        public void LoadData(Type.KeyBaseData m_data, ModeText m_Mode, bool isinit = false)
        {
            // Called on the incoming record before it is stored, so a null record throws here and
            // leaves the previous record and mode in place.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;
            // The mode is applied before the fields are filled, so the boxes are set after
            // BDCtlControl has handled the mode and the load.
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            //신버젼
            BDCtlControl.DataLoadComplete(this);
            //구버젼 시작 ----------------------------------------------------------
            TimeData_TimeCreate.Text = ExtensionDateTime.ToStringDB(data.TimeData.TimeCreate); 
            TimeData_TimeReceive.Text = ExtensionDateTime.ToStringDB(data.TimeData.TimeReceive);
            TimeData_TimeRemote.Text = ExtensionDateTime.ToStringDB(data.TimeData.TimeRemote); 
            TimeData_TimeServer.Text = ExtensionDateTime.ToStringDB(data.TimeData.TimeServer);

            // Joins the UKey entries with commas and no trailing comma, so ["A","B","C"] becomes
            // "A,B,C" and an empty list becomes "". SaveData splits on the same comma.
            var tmpUKeyStrBulid = new System.Text.StringBuilder();
            for (int i = 0; i < data.UKey.Count; i++)
            {
                tmpUKeyStrBulid.Append(data.UKey[i]);
                if (i < (data.UKey.Count - 1))
                {
                    tmpUKeyStrBulid.Append(",");
                }
            }
            UKey.Text = tmpUKeyStrBulid.ToString();
            DataGenerator.Text = data.DataGenerator.ToString();
            // A null payload is shown as an empty box. Text is decoded with Encoding.Default, and
            // SaveData encodes with the same encoding.
            Data.Text = data.Data != null ? Encoding.Default.GetString(data.Data) : "";
		}
			#endregion
			#region 데이타 저장
			/// <summary>
			/// 데이타 컨트롤 수정된 데이타를 저장합니다.
			/// </summary>
			/// <returns>수정된 항목 반환</returns>
			public System.Collections.Generic.SortedList<string, Type.ChangedValue> SaveData(bool ApplyData)
        {
            // The list is cleared so this pass reports only its own differences. This also stops
            // Changed.Add from throwing on a key left from the last save. The list returned to
            // callers is this same instance, so the next save clears it too.
            Changed.Clear();

            string UKeySplit = ",";
            var tmpUKeyStrSplit = sydetro.ExtensionString.Split(UKey.Text, UKeySplit);
            var tmpUKeyNewStr = new sydetro.Type.HwCommList<string>();
            for (int i = 0; i < tmpUKeyStrSplit.Length; i++)
			{
                tmpUKeyNewStr.Add(tmpUKeyStrSplit[i]);
			}
			// If the first split piece is empty, the UKey check is skipped. The compare is
			// order-sensitive: typing "B,A" against stored [A,B] counts as a change.
			if ((tmpUKeyStrSplit[0] != "") && (!tmpUKeyNewStr.SequenceEqual(data.UKey)))
            {
                Changed.Add("UKey", new Type.ChangedValue("UKey", data.UKey, tmpUKeyNewStr));
                if (ApplyData) data.UKey = tmpUKeyNewStr;
            }
            int _DataGenerator = DataGenerator.Text.ToInteger();
			if (data.DataGenerator != _DataGenerator)
            {
                Changed.Add("DataGenerator", new Type.ChangedValue("DataGenerator", data.DataGenerator, _DataGenerator));
                if (ApplyData) data.DataGenerator = _DataGenerator;
            }
            DateTime _TimeData_TimeCreate = TimeData_TimeCreate.Text.ToDateTime(); ;
			var tmp_Msec_TimeData_TimeCreate = _TimeData_TimeCreate - data.TimeData.TimeCreate;
			// Math.Abs lets a later or earlier time count the same way. Differences under one
			// second are ignored: stored 12:00:00.400 against a box reading 12:00:00 gives 0.4 s,
			// so nothing is recorded.
			if (Math.Abs(tmp_Msec_TimeData_TimeCreate.TotalSeconds) >= 1) // 1초 이내로 측정
			{
                Changed.Add("TimeData_TimeCreate", new Type.ChangedValue("TimeData_TimeCreate", data.TimeData.TimeCreate, _TimeData_TimeCreate));
                if (ApplyData) data.TimeData.TimeCreate = _TimeData_TimeCreate;
            }
            DateTime _TimeData_TimeReceive = TimeData_TimeReceive.Text.ToDateTime(); ;
            var tmp_Msec_TimeData_TimeReceive = _TimeData_TimeReceive - data.TimeData.TimeReceive;
            if (Math.Abs(tmp_Msec_TimeData_TimeReceive.TotalSeconds) >= 1) // 1초 이내로 측정
            {
                Changed.Add("TimeData_TimeReceive", new Type.ChangedValue("TimeData_TimeReceive", data.TimeData.TimeReceive, _TimeData_TimeReceive));
                if (ApplyData) data.TimeData.TimeReceive = _TimeData_TimeReceive;
            }
            DateTime _TimeData_TimeRemote = TimeData_TimeRemote.Text.ToDateTime(); ;
            var tmp_Msec_TimeData_TimeRemote = _TimeData_TimeRemote - data.TimeData.TimeRemote;
            if (Math.Abs(tmp_Msec_TimeData_TimeRemote.TotalSeconds) >= 1) // 1초 이내로 측정
            {
                Changed.Add("TimeData_TimeRemote", new Type.ChangedValue("TimeData_TimeRemote", data.TimeData.TimeRemote, _TimeData_TimeRemote));
                if (ApplyData) data.TimeData.TimeRemote = _TimeData_TimeRemote;
            }
            DateTime _TimeData_TimeServer = TimeData_TimeServer.Text.ToDateTime(); ;
            var tmp_Msec_TimeData_TimeServer = _TimeData_TimeServer - data.TimeData.TimeServer;
            if (Math.Abs(tmp_Msec_TimeData_TimeServer.TotalSeconds) >= 1) // 1초 이내로 측정
            {
                Changed.Add("TimeData_TimeServer", new Type.ChangedValue("TimeData_TimeServer", data.TimeData.TimeServer, _TimeData_TimeServer));
                if (ApplyData) data.TimeData.TimeServer = _TimeData_TimeServer;
            }
            // The payload is encoded with Encoding.Default, the same encoding LoadData used to
            // decode it.
            byte[] _Data = System.Text.Encoding.Default.GetBytes(Data.Text);
            // When the stored payload is null, no change is recorded even if the box holds text.
            // Otherwise the bytes are compared one by one.
            if ((data.Data != null) && (!data.Data.SequenceEqual(_Data)))
            {
                Changed.Add("Data", new Type.ChangedValue("Data", data.Data, _Data));
                if (ApplyData) data.Data = _Data;
            }
            //바뀐데이터를 콜백해줍니다.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            // This is the same object the Changed property exposes.
            return Changed;
        }
        #endregion
    }
}
