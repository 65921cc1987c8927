/*
 * Draws a table that explains the byte layout of one of three packet frame formats, and can also
 * show the field values of one decoded packet. ApplyPacketConfig and the MakePacket overloads copy
 * format flags from a PacketConfig or from the packet's own option byte into public fields.
 * RefreshTable then sizes the rows and columns from those flags and from PacketType, and hides a
 * missing field by giving its column zero width. PacketDesc_CellPaint reads the same flags and the
 * stored packet to draw each cell, so the flags must be set before RefreshTable runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.Socket
{
    public partial class VelraniaPacketDebug : UserControl
    {
        /// <summary>
        /// Each brush comes from a pen's Brush property, which gives a solid brush of the pen's
        /// colour. The top brushes are for the header row, the center brushes for the size row, the
        /// bottom brushes for the description and value rows, and p_data_fnt for the value row of
        /// the two CRC16 formats.
        /// </summary>
        Brush p_top_bg = new Pen(Color.Gainsboro).Brush;
        Brush p_center_bg = new Pen(Color.Ivory).Brush;
        Brush p_bottom_bg = new Pen(Color.White).Brush;
        Pen p_border = new Pen(Color.Silver);
        /// <summary>
        /// The 12-point bold font is for the header row, and the 8-point font is for the size and
        /// description rows and the FENBEMEX value row. The 9-point font is for the value row of
        /// the two CRC16 formats.
        /// </summary>
        Font p_font_top = new Font("나눔고딕", 12, FontStyle.Bold);
        Font p_font = new Font("나눔고딕", 8);
        Font pdata_font = new Font("나눔고딕", 9);
        Brush p_top_fnt = new Pen(Color.Black).Brush;
        Brush p_center_fnt = new Pen(Color.Gray).Brush;
        Brush p_bottom_fnt = new Pen(Color.Gray).Brush;
        Brush p_data_fnt = new Pen(Color.Black).Brush;

        /// <summary>
        /// The paint styles are set before InitializeComponent, so the control is double-buffered
        /// from the start. Docking the table only after InitializeComponent makes it fill the
        /// control inside the 1-pixel padding set by the designer, instead of keeping its designer
        /// size.
        /// </summary>
        public VelraniaPacketDebug()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            PacketDesc.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Decides whether the fourth row, the one with the live packet values, exists. When false,
        /// RefreshTable keeps only the header, size and description rows.
        /// </summary>
        private bool _ShowData = false;
        [Description("설명입니다"), Category("VELRANIA"), Browsable(true)]
        public bool ShowData
        {
            get { return _ShowData; }
            set
            {
                // Assigning the current value again does nothing, so the table is not rebuilt or
                // repainted.
                if (_ShowData != value)
                {
                    _ShowData = value;
                    RefreshTable();
                }
            }
        }

        /// <summary>
        /// HavePacket is set together with Packet in MakePacket and is true exactly when Packet is
        /// non-null. CellPaint checks it before it reads any Packet member.
        /// </summary>
        PACKET Packet = null;
        bool HavePacket = false;

        /// <summary>
        /// Format flags. RefreshTable reads haveStartEnd, haveCRC, haveType and haveOperNo to hide
        /// columns, and CellPaint reads s2ByteLen for the FENBEMEX length size. The defaults apply
        /// until ApplyPacketConfig or MakePacket overwrites them.
        /// </summary>
        public bool haveStartEnd = true;
        public bool haveCRC = true;
        public bool haveType = true;
        public bool haveOperNo = true;
        public bool BigEndian = false;
        public bool s2ByteLen = true;
        public bool isPacketCompress = false;
        public bool isPacketSecuity = false;

        private void VelraniaPacketDebug_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Kept so that the one-argument MakePacket can reuse the last applied configuration. It
        /// stays null until ApplyPacketConfig is called.
        /// </summary>
        public PacketConfig initedConfig=null;
        public void ApplyPacketConfig(PacketConfig config)
        {
            this.initedConfig = config;
            haveStartEnd = config.SVRhaveStartEnd;
            haveCRC = config.SVRhaveCRC;
            BigEndian = config.SVRBigEndian;
            s2ByteLen = config.SVR2ByteLen;
            this.isPacketCompress = config.useCompress;
            isPacketSecuity = config.useSecurity;

            // No config field is read for these two flags, so after ApplyPacketConfig the FENBEMEX
            // OPER, TYLEN and TYPE columns (4, 5 and 6) are hidden. They can come back only when
            // MakePacket reads a packet's option byte.
            haveType = false;
            haveOperNo = false;

            RefreshTable();
        }
        /// <summary>
        /// Calls RefreshTable even though the PacketType setter already refreshes on a change. This
        /// way the layout is rebuilt when the type is the same but the flags have changed.
        /// </summary>
        public void RefreshPacketType(SocketPacket selpacketype)
        {
            PacketType = selpacketype;
            RefreshTable();
        }
        /// <summary>
        /// If ApplyPacketConfig has not run yet, initedConfig is null, the two-argument overload
        /// returns at once, and nothing changes: not the packet, the flags or the display.
        /// </summary>
        public void MakePacket(PACKET pp)
        {
            MakePacket(this.initedConfig, pp);
        }
        /// <summary>
        /// Only the four server framing flags are copied here, and the compress and security flags
        /// are left as they are. The client packet type from the config then chooses the layout.
        /// </summary>
        public void MakePacket(PacketConfig config, PACKET pp)
        {
            if (config == null)
                return;
            haveStartEnd = config.SVRhaveStartEnd;
            haveCRC = config.SVRhaveCRC;

            BigEndian = config.SVRBigEndian;
            s2ByteLen = config.SVR2ByteLen;
            MakePacket(config.ClientPacketType, pp);
        }
        /// <summary>
        /// A null packet clears HavePacket, so the value row later draws only its background. For a
        /// non-null packet, the packet's option byte and eight flags are passed by reference to
        /// pak.ReadOption, so values from the packet itself can replace the flags set from a
        /// config. The explicit RefreshTable makes sure the layout is rebuilt even when the type
        /// has not changed. When the type does change, the layout is refreshed twice.
        /// </summary>
        public void MakePacket(SocketPacket selpacketype, PACKET pp)
        {
            this.Packet = pp;
            if (pp == null)
            {
                HavePacket = false;
            }
            else
            {
                HavePacket = true;
                pak.ReadOption(Packet.OptionByte, ref haveStartEnd, ref haveOperNo, ref haveCRC, ref haveType, ref BigEndian, ref s2ByteLen,ref isPacketCompress,ref isPacketSecuity);
            }
            PacketType = selpacketype;
            RefreshTable();
        }
        /// <summary>
        /// FENBEMEX is the default, so the 11-column layout is used until another type is set.
        /// </summary>
        private SocketPacket _PacketType = SocketPacket.FENBEMEX;
        /// <summary>
        /// Shown in the designer property grid. The default is FENBEMEX, taken from the backing
        /// field. Only the three known values get a layout: for any other value, RefreshTable
        /// leaves the columns as they were and CellPaint draws nothing.
        /// </summary>
        [Description("설명입니다"), Category("VELRANIA"), Browsable(true)]
        public SocketPacket PacketType
        {
            get { return _PacketType; }
            set
            {
                if (_PacketType != value)
                {
                    _PacketType = value;
                    RefreshTable();
                }
            }
        }


        /// <summary>
        /// Rows are rebuilt only when the needed count, 3 or 4, differs from the current one. Every
        /// row gets the same percent value, so the rows share the height equally. For example, with
        /// ShowData off there are three rows of one third each. Going from 4 rows to 3 leaves the
        /// fourth style in the collection, but no cell uses it.
        /// </summary>
        public void RefreshTable()
        {
            int p_rc = 3;
            if (_ShowData)
                p_rc = 4;
            if (PacketDesc.RowCount != p_rc)
            {

                this.PacketDesc.RowCount = p_rc;
                // Styles are added only when the collection is shorter than the new count. Styles
                // that already exist are reused and reset.
                for (int i = 0; i < this.PacketDesc.RowCount; i++)
                {
                    if (i >= this.PacketDesc.RowStyles.Count)
                        this.PacketDesc.RowStyles.Add(new ColumnStyle());
                    PacketDesc.RowStyles[i].SizeType = SizeType.Percent;
                    PacketDesc.RowStyles[i].Height = 50;
                }

            }
            // FENBEMEX uses 11 columns of equal weight. A field that is turned off gets width 0:
            // STX and ETX (0 and 10) follow haveStartEnd, OPER (4) follows haveOperNo, TYLEN and
            // TYPE (5 and 6) follow haveType, and CRC (9) follows haveCRC. For example, with
            // haveStartEnd and haveCRC false, columns 0, 9 and 10 collapse and the other eight
            // take an eighth of the width each.
            if (PacketType == SocketPacket.FENBEMEX)
            {
                this.PacketDesc.ColumnCount = 11;
                for (int i = 0; i < this.PacketDesc.ColumnCount; i++)
                {
                    if (i >= this.PacketDesc.ColumnStyles.Count)
                        this.PacketDesc.ColumnStyles.Add(new ColumnStyle());

                    PacketDesc.ColumnStyles[i].SizeType = SizeType.Percent;
                    int p_width = 50;
                    if (i == 0 && !this.haveStartEnd)
                    {
                        p_width = 0;
                    }
                    if (i == 4 && !this.haveOperNo)
                    {
                        p_width = 0;
                    }
                    if ((i == 5 || i == 6) && !this.haveType)
                    {
                        p_width = 0;
                    }
                    if (i == 9 && !this.haveCRC)
                    {
                        p_width = 0;
                    }
                    if (i == 10 && !this.haveStartEnd)
                    {
                        p_width = 0;
                    }
                    this.PacketDesc.ColumnStyles[i].Width = p_width;
                }
            }
            else if (PacketType == SocketPacket.STXLengthCodeDataCrc16ETX)
            {
                // Six columns: STX, Length, Code, Data, CRC16, ETX. Columns 0 and 5 follow
                // haveStartEnd and column 4 follows haveCRC. When coming from the FENBEMEX layout,
                // styles beyond the sixth stay in the collection but are not used.
                this.PacketDesc.ColumnCount = 6;
                for (int i = 0; i < this.PacketDesc.ColumnCount; i++)
                {
                    if (i >= this.PacketDesc.ColumnStyles.Count)
                        this.PacketDesc.ColumnStyles.Add(new ColumnStyle());
                    PacketDesc.ColumnStyles[i].SizeType = SizeType.Percent;
                    int p_width = 50;
                    if (i == 0 && !this.haveStartEnd)
                    {
                        p_width = 0;
                    }
                    if (i == 4 && !this.haveCRC)
                    {
                        p_width = 0;
                    }
                    if (i == 5 && !this.haveStartEnd)
                    {
                        p_width = 0;
                    }
                    this.PacketDesc.ColumnStyles[i].Width = p_width;
                }
            }
            else if (PacketType == SocketPacket.LongSTXCodeLengthDataCrc16ETX)
            {
                // Same six-column shape, but column 0, the start marker, is never hidden. Only
                // CRC16 (4) and the end marker (5) follow the flags.
                this.PacketDesc.ColumnCount = 6;
                for (int i = 0; i < this.PacketDesc.ColumnCount; i++)
                {
                    if (i >= this.PacketDesc.ColumnStyles.Count)
                        this.PacketDesc.ColumnStyles.Add(new ColumnStyle());
                    PacketDesc.ColumnStyles[i].SizeType = SizeType.Percent;
                    int p_width = 50;

                    if (i == 4 && !this.haveCRC)
                    {
                        p_width = 0;
                    }
                    if (i == 5 && !this.haveStartEnd)
                    {
                        p_width = 0;
                    }
                    this.PacketDesc.ColumnStyles[i].Width = p_width;
                }
            }
            // Makes the table repaint, because a change of widths alone may not repaint every
            // cell.
            PacketDesc.Invalidate();
        }

        /// <summary>
        /// Runs once for each cell. Row 0 is the field name, row 1 its size in bytes, row 2 a
        /// description, and row 3 the packet's value. A zero-width column returns before any
        /// drawing, so a hidden field gets no fill, text or border. The layout branch is chosen by
        /// PacketType, so it must match the layout RefreshTable built.
        /// </summary>
        private void PacketDesc_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (PacketDesc.ColumnStyles[e.Column].Width == 0)
                return;
            string v_str = "";
            bool v_isbar = false;
            if (PacketType == SocketPacket.FENBEMEX)
            {

                if (e.Row == 0)
                {
                    e.Graphics.FillRectangle(p_top_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        case 0: v_str = "STX"; break;
                        case 1: v_str = "OPT"; break;
                        case 2: v_str = "DTYPE"; break;
                        case 3: v_str = "CODE"; break;
                        case 4: v_str = "OPER"; break;
                        case 5: v_str = "TYLEN"; break;
                        case 6: v_str = "TYPE"; break;
                        case 7: v_str = "LEN"; break;
                        case 8: v_str = "DATA"; break;
                        case 9: v_str = "CRC"; break;
                        case 10: v_str = "ETX"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font_top, p_top_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 1)
                {
                    e.Graphics.FillRectangle(p_center_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        case 0: v_str = "1b (0x" + SOCKETDEFINE.PacketStartVar.ToHexDisplay() + ")"; break;
                        case 1: v_str = "1b"; break;
                        case 2: v_str = "1b"; break;
                        case 3: v_str = "2b (ushort)"; break;
                        case 4: v_str = "2b (ushort)"; break;
                        case 5: v_str = "2b (ushort)"; break;
                        case 6: v_str = "n bytes"; break;
                        case 7:
                            // The length field's size follows s2ByteLen: true shows 2 bytes as
                            // ushort, false shows 4 bytes as int.
                            if (this.s2ByteLen)
                            {
                                v_str = "2b (ushort)";
                            }
                            else
                            {
                                v_str = "4b (int)";
                            }
                            break;
                        case 8: v_str = "n bytes"; break;
                        case 9: v_str = "1b(sum & 0xFF)"; break;
                        case 10: v_str = "1b (0x" + SOCKETDEFINE.PacketEndVar.ToHexDisplay() + ")"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font, p_center_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 2)
                {
                    e.Graphics.FillRectangle(p_bottom_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        case 0: v_str = "프레임시작"; break;
                        case 1: v_str = "옵션"; break;
                        case 2: v_str = "데이터종류"; break;
                        case 3: v_str = "코드"; break;
                        case 4: v_str = "응답번호"; break;
                        case 5: v_str = "TypeLen"; break;
                        case 6: v_str = "Type데이터"; break;
                        case 7: v_str = "패킷길이"; break;
                        case 8: v_str = "실제데이터"; break;
                        case 9: v_str = "CRC"; break;
                        case 10: v_str = "프레임끝"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font, p_bottom_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 3)
                {
                    e.Graphics.FillRectangle(p_bottom_bg, e.CellBounds);
                    // Without a packet, v_str stays empty, so the value row shows only its
                    // background.
                    if (HavePacket)
                    {
                        switch (e.Column)
                        {
                            case 0: v_str = "0x" + SOCKETDEFINE.PacketStartVar.ToHexDisplay(); break;
                            case 1: v_str = "0x" + Packet.OptionByte.ToHexDisplay(); break;
                            case 2: v_str = "0x" + ((byte)Packet.PacketType).ToHexDisplay() + ""; break;
                            case 3: v_str = Packet.Code.ToInteger().FormatNumber(); break;
                            // If haveOperNo or haveType is off, the string stays empty and nothing
                            // is drawn, even when the column is visible.
                            case 4:
                                if (haveOperNo)
                                {
                                    v_str = Packet.OperationNo.ToInteger().FormatNumber();
                                }
                                break;
                            case 5:
                                if (haveType)
                                {
                                    v_str = Packet.TypeDataLength.ToInteger().FormatNumber();
                                }
                                break;
                            case 6:
                                if (haveType)
                                {
                                    v_str = "0x" + Packet.TypeDataBytes.ToHexDisplay();
                                }
                                break;
                            case 7: v_str = Packet.PacketLength.FormatNumber(); break;
                            case 8:
                                // A missing data buffer is shown as the text "null", so it is not
                                // confused with a blank cell.
                                if (Packet.Data.Byte == null)
                                {
                                    v_str = "null";
                                }
                                else
                                {
                                    v_str = "0x" + ((byte[])Packet.Data.Byte).ToHexDisplay();
                                }
                                break;
                            case 9:
                                // The break sits outside the if, so a null CRC leaves the cell
                                // empty and does not run on into case 10.
                                if (Packet.CrcByte != null)
                                    v_str = "0x" + ((byte[])Packet.CrcByte).ToHexDisplay(); break;
                            case 10: v_str = "0x" + SOCKETDEFINE.PacketEndVar.ToHexDisplay(); break;
                        }
                    }
                    if (v_str != "")
                    {
                        // Any exception from DrawString is ignored, so the cell keeps only its
                        // background and the rest of the table still paints.
                        try
                        {
                            e.Graphics.DrawString(v_str, p_font, p_bottom_fnt, e.CellBounds, iasm.AllCenterFormat);
                        }
                        catch { }
                    }
                }
                v_isbar = true;
            }
            else if (PacketType == SocketPacket.STXLengthCodeDataCrc16ETX)
            {
                if (e.Row == 0)
                {
                    e.Graphics.FillRectangle(p_top_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        case 0: v_str = "STX"; break;
                        case 1: v_str = "Length"; break;
                        case 2: v_str = "Code"; break;
                        case 3: v_str = "Data"; break;
                        case 4: v_str = "CRC16"; break;
                        case 5: v_str = "ETX"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font_top, p_top_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 1)
                {
                    e.Graphics.FillRectangle(p_center_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        case 0: v_str = "1b (0x" + SOCKETDEFINE.PacketStartVar.ToHexDisplay() + ")"; break;
                        case 1: v_str = "2b (ushort)"; break;
                        case 2: v_str = "2b (ushort)"; break;
                        case 3: v_str = "n bytes"; break;
                        case 4: v_str = "2b"; break;
                        case 5: v_str = "1b (0x" + SOCKETDEFINE.PacketEndVar.ToHexDisplay() + ")"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font, p_center_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 2)
                {
                    e.Graphics.FillRectangle(p_bottom_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        case 0: v_str = "프레임시작"; break;
                        case 1: v_str = "순수 데이터 길이"; break;
                        case 2: v_str = "명령어"; break;
                        case 3: v_str = "실제데이터"; break;
                        case 4:
                            // The description is built at paint time from the SOCKETDEFINE
                            // constants. The XOR part is added only when CRC16_CCITT_XOR converts
                            // to a positive integer, and its number comes from CRC16_CCITT_POLY.
                            v_str = "CCITT(초기값:" + SOCKETDEFINE.CRC16_CCITT_INIT.ToInteger() + ")";
                            if (SOCKETDEFINE.CRC16_CCITT_XOR.ToInteger() > 0)
                                v_str += " + XOR(" + SOCKETDEFINE.CRC16_CCITT_POLY.ToInteger() + ")";
                            break;

                        case 5: v_str = "프레임끝"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font, p_bottom_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 3)
                {
                    e.Graphics.FillRectangle(p_bottom_bg, e.CellBounds);
                    if (HavePacket)
                    {
                        switch (e.Column)
                        {
                            case 0: v_str = "0x" + SOCKETDEFINE.PacketStartVar.ToHexDisplay(); break;
                            case 1: v_str = Packet.PacketLength.FormatNumber(); break;
                            case 2: v_str = Packet.Code.ToInteger().FormatNumber(); break;
                            case 3:
                                if (Packet.Data.Byte == null)
                                {
                                    v_str = "null";
                                }
                                else
                                {
                                    v_str = "0x" + ((byte[])Packet.Data.Byte).ToHexDisplay();
                                }
                                break;
                            case 4:
                                if (Packet.CrcByte != null)
                                    v_str = "0x" + ((byte[])Packet.CrcByte).ToHexDisplay(); break;
                            case 5: v_str = "0x" + SOCKETDEFINE.PacketEndVar.ToHexDisplay(); break;
                        }
                    }
                    // The data row of these two formats uses the larger black data font, while the
                    // FENBEMEX data row uses the small gray one.
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, pdata_font, p_data_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                v_isbar = true;
            }
            else if (PacketType == SocketPacket.LongSTXCodeLengthDataCrc16ETX)
            {
                if (e.Row == 0)
                {
                    e.Graphics.FillRectangle(p_top_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        case 0: v_str = "STX"; break;
                        case 1: v_str = "Code"; break;
                        case 2: v_str = "Length"; break;
                        case 3: v_str = "Data"; break;
                        case 4: v_str = "CRC16"; break;
                        case 5: v_str = "ETX"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font_top, p_top_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 1)
                {
                    e.Graphics.FillRectangle(p_center_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        // The long format's start and end markers are described as 8 bytes and
                        // shown with ToString("X"), not ToHexDisplay.
                        case 0: v_str = "8b (0x" + SOCKETDEFINE.LongPacketStartVar.ToString("X") + ")"; break;
                        case 1: v_str = "4b (int)"; break;
                        case 2: v_str = "4b (int)"; break;
                        case 3: v_str = "n bytes"; break;
                        case 4: v_str = "2b"; break;
                        case 5: v_str = "8b (0x" + SOCKETDEFINE.LongPacketEndVar.ToString("X") + ")"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font, p_center_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 2)
                {
                    e.Graphics.FillRectangle(p_bottom_bg, e.CellBounds);
                    switch (e.Column)
                    {
                        case 0: v_str = "프레임시작"; break;
                        case 1: v_str = "명령어"; break;
                        case 2: v_str = "순수 데이터 길이"; break;
                        case 3: v_str = "실제데이터"; break;
                        case 4:
                            v_str = "CCITT(초기값:" + SOCKETDEFINE.CRC16_CCITT_INIT.ToInteger() + ")";
                            if (SOCKETDEFINE.CRC16_CCITT_XOR.ToInteger() > 0)
                                v_str += " + XOR(" + SOCKETDEFINE.CRC16_CCITT_POLY.ToInteger() + ")";
                            break;
                        case 5: v_str = "프레임끝"; break;
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, p_font, p_bottom_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                else if (e.Row == 3)
                {
                    e.Graphics.FillRectangle(p_bottom_bg, e.CellBounds);
                    if (HavePacket)
                    {
                        switch (e.Column)
                        {
                            // In this format, the value row shows the long start and end markers
                            // and not the short ones.
                            case 0: v_str = "0x" + SOCKETDEFINE.LongPacketStartVar.ToString("X"); break;
                            case 1: v_str = Packet.Code.ToInteger().FormatNumber(); break;
                            case 2: v_str = Packet.PacketLength.FormatNumber(); break;
                            case 3:
                                if (Packet.Data.Byte == null)
                                {
                                    v_str = "null";
                                }
                                else
                                {
                                    v_str = "0x" + ((byte[])Packet.Data.Byte).ToHexDisplay();
                                }
                                break;
                            case 4:
                                if (Packet.CrcByte != null)
                                    v_str = "0x" + ((byte[])Packet.CrcByte).ToHexDisplay(); break;
                            case 5: v_str = "0x" + SOCKETDEFINE.LongPacketEndVar.ToString("X"); break;
                        }
                    }
                    if (v_str != "")
                        e.Graphics.DrawString(v_str, pdata_font, p_data_fnt, e.CellBounds, iasm.AllCenterFormat);
                }
                v_isbar = true;
            }
            else
            {

            }
            // Only known packet types set v_isbar. Each cell gets a 1-pixel top and bottom line
            // but no side lines, so the fields are separated only by the column spacing.
            if (v_isbar)
                ControlPaint.DrawBorder(e.Graphics, e.CellBounds,
               p_border.Color, 0, ButtonBorderStyle.Solid,//left 
               p_border.Color, 0, ButtonBorderStyle.Solid,//right 
               p_border.Color, 1, ButtonBorderStyle.Solid,//top 
               p_border.Color, 1, ButtonBorderStyle.Solid);//bottom 
        }

        /// <summary>
        /// Draws the left and right edges of the whole table, which the cell borders leave out
        /// because their sides have zero width.
        /// </summary>
        private void PacketDesc_Paint(object sender, PaintEventArgs e)
        {
            // The frame is drawn around the whole table, not the invalidated area.
            ControlPaint.DrawBorder(e.Graphics, PacketDesc.ClientRectangle,
            p_border.Color, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Used only in MakePacket, where it receives the packet's option byte and the format flags
        /// by reference.
        /// </summary>
        PacketHandler pak = new PacketHandler();
    }
}
