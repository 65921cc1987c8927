/*
 * A WinForms user control that edits one SendDataSetting object. LoadData stores the object,
 * clears its change record, and clones its dead-band list into WorkBands; it then passes the
 * control to BDCtlControl for mode and load handling. SaveData compares each input with the stored
 * object, records every difference in Changed, and writes the new values back only when ApplyData
 * is true. The transfer type chosen in UseSend decides which group of inputs RefrehPartInput
 * shows. Dead-band rows are added, deleted, edited and drawn from WorkBands only, and reach
 * data.AllBands through SaveData. LoadData must run first, because SaveData and the band buttons
 * read data and WorkBands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using sydetro.Win.Tool;
using sydetro.Base;
using sydetro;

namespace sydetro.Base.BigData
{
    public partial class ctlSendDataSetting : UserControl
    {
        #region Data Field
        
        /// <summary>
        /// Public backing field of HeightFixed; nothing in this control assigns it, so it stays
        /// false unless outside code sets it.
        /// </summary>
        public bool _HeightFixed = false;

        public bool HeightFixed
        {
            get
            {
                return _HeightFixed;
            }
        }

        /// <summary>
        /// Public backing field of CalculateHeight; -1 is its starting value and this control never
        /// changes it.
        /// </summary>
        public int _CalculateHeight = -1;

        public int CalculateHeight
        {
            get
            {
                return _CalculateHeight;
            }
        }

        //Class Data

        public SendDataSetting _data = null;

        /// <summary>
        /// Null until LoadData runs; ReLoadData checks for that, but SaveData does not.
        /// </summary>
        public SendDataSetting data
        {
            get
            {
                return _data;
            }
        }

        //For Data Changed

        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();

        /// <summary>
        /// The same list instance is cleared and refilled by each SaveData, so a caller that keeps
        /// the returned reference sees the next save's results.
        /// </summary>
        public SortedList<string, ChangedValue> Changed
        {
            get
            {
                return _Changed;
            }
        }


        //For Mode Change
        private ModeText _Mode = ModeText.ViewMode;

        public ModeText Mode
        {
            get
            {
                return _Mode;
            }
        }

        /// <summary>
        /// Working copy of data.AllBands, cloned through protobuf so that adding, deleting or
        /// editing rows leaves the stored list untouched until SaveData copies it back. Null before
        /// LoadData, which is why the cell painter checks it.
        /// </summary>
        private List<DeadBandSetting> WorkBands = null;

        /// <summary>
        /// Index into WorkBands of the selected band button, or -1 when none is selected; reset on
        /// load and after a delete because old indexes may no longer exist.
        /// </summary>
        private int SelDBandSetting = -1;


        public ToolTip ToolTipControl { get { return toolTip1; } }

        #endregion

        #region Form Event

        /// <summary>
        /// Double-buffering and resize-redraw styles are set before InitializeComponent so the
        /// owner-drawn band buttons repaint without flicker.
        /// </summary>
        public ctlSendDataSetting()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            SetStyle(ControlStyles.ResizeRedraw, true);

            UpdateStyles();

            InitializeComponent();

            // SaveData and RefrehPartInput later parse UseSend.Text as an integer and cast it to
            // TransferType, so the chosen entry's value must match the enum.
            this.UseSend.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(TransferType));
        }


        private void ctlSendDataSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }
        #endregion

        #region Data Change

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }


        /// <summary>
        /// Reloads the same object in the current mode with isinit false, which discards unsaved
        /// edits in the inputs and in WorkBands.
        /// </summary>
        public void ReLoadData()
        {
            if (data != null)
                LoadData(data, Mode, false);
        }

        public void LoadData(SendDataSetting m_data, ModeText m_Mode, bool isinit)
        {
            // The change record is cleared on the incoming object before it is kept.
            m_data.ClearChanged();

            _data = m_data;

            _Mode = m_Mode;

            // Resetting the selection matters because the previous index referred to the old
            // working list.
            WorkBands = data.AllBands.CloneUseProtobuf<List<DeadBandSetting>>();
            SelDBandSetting = -1;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            BDCtlControl.DataLoadComplete(this);

            // All stored products are put into the box, separated by commas.
            if (data.RT_Product.Count > 0)
            {
                // Products are joined without spaces, for example ["A","B"] becomes "A,B". With an
                // empty list the box text is not set here.
                RT_Product.Text = string.Join(",", data.RT_Product);
            }

            // Shows the input group that matches the loaded transfer type.
            RefrehPartInput();
        }

        /// <summary>
        /// Empty text boxes are skipped, so clearing a text box never records a change or erases a
        /// stored value. The type, dead-band flag and port fields are compared on every call, even
        /// while their inputs are hidden. Each key is added at most once per call, which keeps
        /// SortedList.Add from throwing on a duplicate key.
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            if (SendID.Text != "" && data.SendID != SendID.Text)
            {
                Changed.Add("SendID", new ChangedValue("SendID", data.SendID, SendID.Text));

                if (ApplyData) data.SendID = SendID.Text;
            }

            if (Display.Text != "" && data.Display != Display.Text)
            {
                Changed.Add("Display", new ChangedValue("Display", data.Display, Display.Text));

                if (ApplyData) data.Display = Display.Text;
                
            }

            TransferType upa = (TransferType)UseSend.Text.ToInteger();
            if (data.UseSend != upa)
            {
                Changed.Add("UseSend", new ChangedValue("UseSend", data.UseSend, upa));

                if (ApplyData) data.UseSend = upa;
            }

            bool bt = UseDeadBand.Text.ToBool();
            if (data.UseDeadBand != bt)
            {
                Changed.Add("UseDeadBand", new ChangedValue("UseDeadBand", data.UseDeadBand, bt));

                if (ApplyData) data.UseDeadBand = bt;
            }

            // RT_Product에서 입력된 제품명을 ,로 구분 하여 다중 제품 수신 성정이 가능 하도록 변경
            char delimiter = ',';
            // Split keeps empty pieces and does not trim: "A, B" gives "A" and " B", and "" gives
            // [""], which is why the first element is checked.
            string[] stringArray = RT_Product.Text.Split(delimiter);

            HwCommList<string> txttRT_Product = new HwCommList<string>();
            // If the first piece is empty, every product is dropped; ",B" produces an empty list.
            if(stringArray[0] != "")
            {
                for (int i = 0; i < stringArray.Length ; i++)
                {
                    txttRT_Product.Add(stringArray[i]);
                }
            }

            // An empty list is never compared, so the stored products cannot be cleared from here.
            // SequenceEqual is order-sensitive, so "B,A" against a stored A,B counts as a change.
            if (txttRT_Product.Count > 0 && !data.RT_Product.SequenceEqual(txttRT_Product))
            {
                Changed.Add("RT_Product", new ChangedValue("RT_Product", data.RT_Product, txttRT_Product));

                if (ApplyData) data.RT_Product = txttRT_Product;
            }


            if (ST_ServerAddr.Text != "" && data.ST_ServerAddr != ST_ServerAddr.Text)
            {
                Changed.Add("ST_ServerAddr", new ChangedValue("ST_ServerAddr", data.ST_ServerAddr, ST_ServerAddr.Text));

                if (ApplyData) data.ST_ServerAddr = ST_ServerAddr.Text;
            }

            // Port values are compared as parsed integers whatever transfer type is selected.
            int iT_ST_ServerPort = ST_ServerPort.Text.ToInteger();
            if (data.ST_ServerPort != iT_ST_ServerPort)
            {
                Changed.Add("ST_ServerPort", new ChangedValue("ST_ServerPort", data.ST_ServerPort, iT_ST_ServerPort));

                if (ApplyData) data.ST_ServerPort = iT_ST_ServerPort;
            }

            if (ST_ProductID.Text != "" && data.ST_ProductID != ST_ProductID.Text)
            {
                Changed.Add("ST_ProductID", new ChangedValue("ST_ProductID", data.ST_ProductID, ST_ProductID.Text));

                if (ApplyData) data.ST_ProductID = ST_ProductID.Text;
            }

            if (ST_ClientID.Text != "" && data.ST_ClientID != ST_ClientID.Text)
            {
                Changed.Add("ST_ClientID", new ChangedValue("ST_ClientID", data.ST_ClientID, ST_ClientID.Text));

                if (ApplyData) data.ST_ClientID = ST_ClientID.Text;
            }

            if (ST_ClientPW.Text != "" && data.ST_ClientPW != ST_ClientPW.Text)
            {
                Changed.Add("ST_ClientPW", new ChangedValue("ST_ClientPW", data.ST_ClientPW, ST_ClientPW.Text));

                if (ApplyData) data.ST_ClientPW = ST_ClientPW.Text;
            }

            if (FTP_Address.Text != "" && data.FTP_Address != FTP_Address.Text)
            {
                Changed.Add("FTP_Address", new ChangedValue("FTP_Address", data.FTP_Address, FTP_Address.Text));

                if (ApplyData) data.FTP_Address = FTP_Address.Text;
            }

            int iT_FTP_Port = FTP_Port.Text.ToInteger();
            if (data.FTP_Port != iT_FTP_Port)
            {
                Changed.Add("FTP_Port", new ChangedValue("FTP_Port", data.FTP_Port, iT_FTP_Port));

                if (ApplyData) data.FTP_Port = iT_FTP_Port;
            }

            if (FTP_ID.Text != "" && data.FTP_ID != FTP_ID.Text)
            {
                Changed.Add("FTP_ID", new ChangedValue("FTP_ID", data.FTP_ID, FTP_ID.Text));

                if (ApplyData) data.FTP_ID = FTP_ID.Text;
            }

            if (FTP_PW.Text != "" && data.FTP_PW != FTP_PW.Text)
            {
                Changed.Add("FTP_PW", new ChangedValue("FTP_PW", data.FTP_PW, FTP_PW.Text));

                if (ApplyData) data.FTP_PW = FTP_PW.Text;
            }

            if (SavePath.Text != "" && data.SavePath != SavePath.Text)
            {
                Changed.Add("SavePath", new ChangedValue("SavePath", data.SavePath, SavePath.Text));

                if (ApplyData) data.SavePath = SavePath.Text;
            }




            // A different row count is recorded as counts, old and new. With equal counts the rows
            // are compared pairwise, and only the first differing field of the first differing row
            // is recorded with its index, because each check breaks out of the loop.
            bool chk = false;
            if (data.AllBands.Count != WorkBands.Count)
            {
                Changed.Add("AllBands", new ChangedValue("AllBands", data.AllBands.Count, WorkBands.Count));

                chk = true;
            }
            else
            {
                for (int i = 0; i < data.AllBands.Count; i++)
                {
                    DeadBandSetting src = data.AllBands[i];
                    DeadBandSetting taget = WorkBands[i];

                    if (src.UseDeadBand != taget.UseDeadBand)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", i, src.UseDeadBand, taget.UseDeadBand));
                        chk = true;
                        break;
                    }

                    // The key check is skipped when the stored key is empty, so a row whose stored
                    // RelateKey is "" never reports a key change by itself.
                    if (src.RelateKey != "" && src.RelateKey != taget.RelateKey)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", i, src.RelateKey, taget.RelateKey));
                        chk = true;
                        break;
                    }

                    if (src.DeadBandValue != taget.DeadBandValue)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", i, src.DeadBandValue, taget.DeadBandValue));
                        chk = true;
                        break;
                    }

                    if (src.StartTime != taget.StartTime)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", i, src.StartTime, taget.StartTime));
                        chk = true;
                        break;
                    }

                    if (src.EndTime != taget.EndTime)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", i, src.EndTime, taget.EndTime));
                        chk = true;
                        break;
                    }

                    if (src.AfterOperator != taget.AfterOperator)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", i, src.AfterOperator, taget.AfterOperator));
                        chk = true;
                        break;
                    }
                }
            }

            if (chk)
            {
                // This assigns a copy of the working list, so later row edits stay in WorkBands
                // until the next SaveData.
                if (ApplyData) data.AllBands = WorkBands.CloneUseProtobuf<List<DeadBandSetting>>();
            }


            // BDCtlControl receives the same list that is returned, together with the ApplyData
            // flag.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            return Changed;
        }

        #endregion

        #region Form Control Event


        /// <summary>
        /// The dead-band panel is usable only while UseDeadBand parses as true.
        /// </summary>
        private void UseDeadBand_TextChange(object sender, EventArgs e)
        {
            PanDeadBandSetting.Enabled = UseDeadBand.Text.ToBool();
        }

        private void UseSend_TextChange(object sender, EventArgs e)
        {
            RefrehPartInput();
        }

        /// <summary>
        /// Each transfer type is mapped to the inputs it needs; for example FTP selects the four
        /// FTP inputs. NoTransfer and both UDP types leave the array null, and that null is passed
        /// on to ShowAutoItems together with TablePartInput.
        /// </summary>
        private void RefrehPartInput()
        {
            TransferType itype = (TransferType)UseSend.Text.ToInteger();

            Control[] banctl = null;

            switch (itype)
            {
                case TransferType.NoTransfer:
                    break;
                case TransferType.TCP_Server:
                    banctl = new Control[] { RT_Product };
                    break;
                case TransferType.UDP_Server:
                    break;
                case TransferType.TCP_Client:
                    banctl = new Control[] { ST_ServerAddr, ST_ServerPort, ST_ProductID, ST_ClientID, ST_ClientPW };
                    break;
                case TransferType.UDP_Client:
                    break;
                case TransferType.FTP:
                    banctl = new Control[] { FTP_Address, FTP_Port, FTP_ID, FTP_PW };
                    break;
                case TransferType.FileSave:
                    banctl = new Control[] { SavePath };
                    break;
            }

            BDCtlControl.ShowAutoItems(TablePartInput, banctl, true);
        }

        private void btnAddDeadBandSetting_Click(object sender, EventArgs e)
        {
            // The new row starts with default values and is not selected; invalidating the panel
            // makes CellPaint draw a button for it.
            WorkBands.Add(new DeadBandSetting());

            TableBtnDBSetting.Invalidate();
        }

        private void btnDeleteDeadBandSetting_Click(object sender, EventArgs e)
        {
            if (SelDBandSetting < 0) return;

            DeadBandSetting selConfig = WorkBands[SelDBandSetting];

            if (MessageBox.Show("정말 선택한 자료(" + BD_DEFINE.ToText(selConfig, true) + ")를 삭제하시겠습니까?",
                "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // Indexes of later rows shift after the removal, so the selection is cleared rather
            // than kept.
            WorkBands.Remove(selConfig);
            SelDBandSetting = -1;

            TableBtnDBSetting.Invalidate();

        }

        private void btnDeadBandSetting_Click(object sender, EventArgs e)
        {
            if (SelDBandSetting < 0) return;

            DeadBandSetting selConfig = WorkBands[SelDBandSetting];

            ctlDeadBandSetting ctl = new ctlDeadBandSetting();

            // The row object from WorkBands is passed to the dialog control, not a copy.
            ctl.LoadData(selConfig, ModeText.ModfyMode, true);

            if (BDCtlControl.ShowBDSettingWin(ctl) != DialogResult.OK) return;


            // The dialog saves with ApplyData true. This control's own SaveData later compares
            // WorkBands with data.AllBands to detect the edit.
            SortedList<string, ChangedValue> changes = ctl.SaveData(true);
        }


        private void TableBtnDBSetting_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (WorkBands == null) return;
            // Button labels are rebuilt from every row on each cell paint, so labels reflect edits
            // as soon as the panel repaints.
            List<string> workNames = new List<string>();
            
            for(int i =0; i< WorkBands.Count;i++)
            {
                DeadBandSetting selConfig = WorkBands[i];

                workNames.Add( BD_DEFINE.ToText(selConfig, true));
            }

            TableLayoutPanelEx sndr = sender as TableLayoutPanelEx;

            // The row count and current selection tell DrawSelectButton how many buttons to draw
            // and which one to highlight.
            BDCtlControl.DrawSelectButton(sndr, e, true, WorkBands.Count, SelDBandSetting, workNames, null);
        }

        private void TableBtnDBSetting_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx sndr = sender as TableLayoutPanelEx;

            BDCtlControl.ShowButtonToolTip(sndr, e, toolTip1);
        }

        private void TableBtnDBSetting_MouseClick(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx sndr = sender as TableLayoutPanelEx;

            // A negative result means no button was hit. The selection then stays as it was, and
            // clicking the selected button again changes nothing.
            int resultindex = BDCtlControl.SelectButtonindex(sndr, e, false, -1);

            if (resultindex >= 0 && SelDBandSetting != resultindex)
            {
                SelDBandSetting = resultindex;

                DeadBandSetting selConfig = WorkBands[SelDBandSetting];
            }

            // Delete and edit are enabled only while a row is selected, which matches the early
            // returns in their click handlers.
            btnDeleteDeadBandSetting.Enabled = btnDeadBandSetting.Enabled = (SelDBandSetting >= 0);
        }
        #endregion

    }
}
