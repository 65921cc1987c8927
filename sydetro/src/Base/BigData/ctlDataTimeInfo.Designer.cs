using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using System.Drawing.Design;

namespace sydetro.Base.BigData
{
    public partial class ctlDataTimeInfo
    {
        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableMain;
        private System.Windows.Forms.Label descTimeCreate;
        private System.Windows.Forms.Label descTimeRemote;
        private System.Windows.Forms.Label descTimeServer;
        private System.Windows.Forms.Label descTimeReceive;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.TextBoxEx TimeCreate;
        private sydetro.Win.Tool.UI.TextBoxEx TimeReceive;
        private sydetro.Win.Tool.UI.TextBoxEx TimeServer;
        private sydetro.Win.Tool.UI.TextBoxEx TimeRemote;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlDataTimeInfo));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TableMain = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.TimeReceive = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descTimeCreate = new System.Windows.Forms.Label();
            this.descTimeRemote = new System.Windows.Forms.Label();
            this.descTimeServer = new System.Windows.Forms.Label();
            this.descTimeReceive = new System.Windows.Forms.Label();
            this.TimeServer = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TimeRemote = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TimeCreate = new sydetro.Win.Tool.UI.TextBoxEx();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.TableMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableMain
            // 
            this.TableMain.ColumnCount = 2;
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableMain.Controls.Add(this.TimeReceive, 0, 4);
            this.TableMain.Controls.Add(this.descTimeCreate, 1, 1);
            this.TableMain.Controls.Add(this.descTimeRemote, 1, 2);
            this.TableMain.Controls.Add(this.descTimeServer, 1, 3);
            this.TableMain.Controls.Add(this.descTimeReceive, 1, 4);
            this.TableMain.Controls.Add(this.TimeServer, 0, 3);
            this.TableMain.Controls.Add(this.TimeRemote, 0, 2);
            this.TableMain.Controls.Add(this.TimeCreate, 0, 1);
            this.TableMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableMain.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableMain.Location = new System.Drawing.Point(0, 68);
            this.TableMain.Name = "TableMain";
            this.TableMain.RowCount = 6;
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableMain.Size = new System.Drawing.Size(762, 164);
            this.TableMain.TabIndex = 17;
            // 
            // TimeReceive
            // 
            this.TimeReceive.AutoFocus = true;
            this.TimeReceive.AutoSelectAll = true;
            this.TimeReceive.AutoTextAlign = true;
            this.TimeReceive.BackColor = System.Drawing.SystemColors.Control;
            this.TimeReceive.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeReceive.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeReceive.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeReceive.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeReceive.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TimeReceive.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeReceive.CalendarChecked = false;
            this.TimeReceive.CalendarShowCheck = false;
            this.TimeReceive.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeReceive.CheckNoData = "0";
            this.TimeReceive.CheckNoDisplay = "아니오";
            this.TimeReceive.CheckYesData = "1";
            this.TimeReceive.CheckYesDisplay = "예";
            this.TimeReceive.Colors = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.TimeReceive.ComboBoxSelected = -1;
            this.TimeReceive.DataBackColor = System.Drawing.Color.White;
            this.TimeReceive.DataType = typeof(string);
            this.TimeReceive.Default = "";
            this.TimeReceive.DescText = "";
            this.TimeReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeReceive.DoubleBuffering = false;
            this.TimeReceive.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.TimeReceive.Error = false;
            this.TimeReceive.FileFilter = "All File|*.*";
            this.TimeReceive.FocusAble = false;
            this.TimeReceive.FocusShowToolTip = true;
            this.TimeReceive.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeReceive.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeReceive.ForeColor = System.Drawing.Color.Black;
            this.TimeReceive.FormatString = "";
            this.TimeReceive.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.TimeReceive.HeaderBack_Disable = null;
            this.TimeReceive.HeaderBack_Enter = null;
            this.TimeReceive.HeaderBack_Error = null;
            this.TimeReceive.HeaderBack_NotMust = null;
            this.TimeReceive.HeaderBack_ReadOnly = null;
            this.TimeReceive.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeReceive.HeaderColor = System.Drawing.Color.Black;
            this.TimeReceive.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeReceive.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeReceive.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeReceive.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeReceive.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeReceive.HeaderFont = null;
            this.TimeReceive.HeaderSpace = 5;
            this.TimeReceive.HeaderText = "@시간(수신 시간)";
            this.TimeReceive.HeaderVisible = true;
            this.TimeReceive.HeaderWidth = 150;
            this.TimeReceive.isNumberKeyDownDisable = false;
            this.TimeReceive.ListData = null;
            this.TimeReceive.Location = new System.Drawing.Point(3, 119);
            this.TimeReceive.Mask = "";
            this.TimeReceive.MaxLength = 32767;
            this.TimeReceive.MouseScroll = false;
            this.TimeReceive.Multiline = false;
            this.TimeReceive.MustInput = false;
            this.TimeReceive.Name = "TimeReceive";
            this.TimeReceive.NumberArea = null;
            this.TimeReceive.NumberMask = "";
            this.TimeReceive.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeReceive.PrintLike = false;
            this.TimeReceive.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TimeReceive.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeReceive.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeReceive.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeReceive.SelectorFontNameShow = true;
            this.TimeReceive.Size = new System.Drawing.Size(527, 32);
            this.TimeReceive.TabIndex = 13;
            this.TimeReceive.Text = "2017-12-01 12:10:41";
            this.TimeReceive.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeReceive.TextBoxLeftAdj = 0;
            this.TimeReceive.TextBoxTopAdj = 0;
            this.TimeReceive.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TimeReceive.TextMargin = 5;
            this.TimeReceive.Unit = "";
            this.TimeReceive.UseCalendar = true;
            this.TimeReceive.UseManualPadding = false;
            // 
            // descTimeCreate
            // 
            this.descTimeCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descTimeCreate.Location = new System.Drawing.Point(536, 2);
            this.descTimeCreate.Name = "descTimeCreate";
            this.descTimeCreate.Size = new System.Drawing.Size(223, 38);
            this.descTimeCreate.TabIndex = 6;
            this.descTimeCreate.Text = "@설명";
            this.descTimeCreate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descTimeRemote
            // 
            this.descTimeRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descTimeRemote.Location = new System.Drawing.Point(536, 40);
            this.descTimeRemote.Name = "descTimeRemote";
            this.descTimeRemote.Size = new System.Drawing.Size(223, 38);
            this.descTimeRemote.TabIndex = 6;
            this.descTimeRemote.Text = "@설명";
            this.descTimeRemote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descTimeServer
            // 
            this.descTimeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descTimeServer.Location = new System.Drawing.Point(536, 78);
            this.descTimeServer.Name = "descTimeServer";
            this.descTimeServer.Size = new System.Drawing.Size(223, 38);
            this.descTimeServer.TabIndex = 6;
            this.descTimeServer.Text = "@설명";
            this.descTimeServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descTimeReceive
            // 
            this.descTimeReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descTimeReceive.Location = new System.Drawing.Point(536, 116);
            this.descTimeReceive.Name = "descTimeReceive";
            this.descTimeReceive.Size = new System.Drawing.Size(223, 38);
            this.descTimeReceive.TabIndex = 6;
            this.descTimeReceive.Text = "@설명";
            this.descTimeReceive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TimeServer
            // 
            this.TimeServer.AutoFocus = true;
            this.TimeServer.AutoSelectAll = true;
            this.TimeServer.AutoTextAlign = true;
            this.TimeServer.BackColor = System.Drawing.SystemColors.Control;
            this.TimeServer.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeServer.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeServer.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeServer.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeServer.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TimeServer.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeServer.CalendarChecked = false;
            this.TimeServer.CalendarShowCheck = false;
            this.TimeServer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeServer.CheckNoData = "0";
            this.TimeServer.CheckNoDisplay = "아니오";
            this.TimeServer.CheckYesData = "1";
            this.TimeServer.CheckYesDisplay = "예";
            this.TimeServer.Colors = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.TimeServer.ComboBoxSelected = -1;
            this.TimeServer.DataBackColor = System.Drawing.Color.White;
            this.TimeServer.DataType = typeof(string);
            this.TimeServer.Default = "";
            this.TimeServer.DescText = "";
            this.TimeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeServer.DoubleBuffering = false;
            this.TimeServer.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.TimeServer.Error = false;
            this.TimeServer.FileFilter = "All File|*.*";
            this.TimeServer.FocusAble = false;
            this.TimeServer.FocusShowToolTip = true;
            this.TimeServer.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeServer.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeServer.ForeColor = System.Drawing.Color.Black;
            this.TimeServer.FormatString = "";
            this.TimeServer.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.TimeServer.HeaderBack_Disable = null;
            this.TimeServer.HeaderBack_Enter = null;
            this.TimeServer.HeaderBack_Error = null;
            this.TimeServer.HeaderBack_NotMust = null;
            this.TimeServer.HeaderBack_ReadOnly = null;
            this.TimeServer.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeServer.HeaderColor = System.Drawing.Color.Black;
            this.TimeServer.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeServer.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeServer.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeServer.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeServer.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeServer.HeaderFont = null;
            this.TimeServer.HeaderSpace = 5;
            this.TimeServer.HeaderText = "@시간(서버 시간)";
            this.TimeServer.HeaderVisible = true;
            this.TimeServer.HeaderWidth = 150;
            this.TimeServer.isNumberKeyDownDisable = false;
            this.TimeServer.ListData = null;
            this.TimeServer.Location = new System.Drawing.Point(3, 81);
            this.TimeServer.Mask = "";
            this.TimeServer.MaxLength = 32767;
            this.TimeServer.MouseScroll = false;
            this.TimeServer.Multiline = false;
            this.TimeServer.MustInput = false;
            this.TimeServer.Name = "TimeServer";
            this.TimeServer.NumberArea = null;
            this.TimeServer.NumberMask = "";
            this.TimeServer.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeServer.PrintLike = false;
            this.TimeServer.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TimeServer.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeServer.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeServer.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeServer.SelectorFontNameShow = true;
            this.TimeServer.Size = new System.Drawing.Size(527, 32);
            this.TimeServer.TabIndex = 13;
            this.TimeServer.Text = "2017-12-01 12:10:41";
            this.TimeServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeServer.TextBoxLeftAdj = 0;
            this.TimeServer.TextBoxTopAdj = 0;
            this.TimeServer.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TimeServer.TextMargin = 5;
            this.TimeServer.Unit = "";
            this.TimeServer.UseCalendar = true;
            this.TimeServer.UseManualPadding = false;
            // 
            // TimeRemote
            // 
            this.TimeRemote.AutoFocus = true;
            this.TimeRemote.AutoSelectAll = true;
            this.TimeRemote.AutoTextAlign = true;
            this.TimeRemote.BackColor = System.Drawing.SystemColors.Control;
            this.TimeRemote.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeRemote.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeRemote.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeRemote.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeRemote.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TimeRemote.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeRemote.CalendarChecked = false;
            this.TimeRemote.CalendarShowCheck = false;
            this.TimeRemote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeRemote.CheckNoData = "0";
            this.TimeRemote.CheckNoDisplay = "아니오";
            this.TimeRemote.CheckYesData = "1";
            this.TimeRemote.CheckYesDisplay = "예";
            this.TimeRemote.Colors = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.TimeRemote.ComboBoxSelected = -1;
            this.TimeRemote.DataBackColor = System.Drawing.Color.White;
            this.TimeRemote.DataType = typeof(string);
            this.TimeRemote.Default = "";
            this.TimeRemote.DescText = "";
            this.TimeRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeRemote.DoubleBuffering = false;
            this.TimeRemote.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.TimeRemote.Error = false;
            this.TimeRemote.FileFilter = "All File|*.*";
            this.TimeRemote.FocusAble = false;
            this.TimeRemote.FocusShowToolTip = true;
            this.TimeRemote.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeRemote.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeRemote.ForeColor = System.Drawing.Color.Black;
            this.TimeRemote.FormatString = "";
            this.TimeRemote.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.TimeRemote.HeaderBack_Disable = null;
            this.TimeRemote.HeaderBack_Enter = null;
            this.TimeRemote.HeaderBack_Error = null;
            this.TimeRemote.HeaderBack_NotMust = null;
            this.TimeRemote.HeaderBack_ReadOnly = null;
            this.TimeRemote.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeRemote.HeaderColor = System.Drawing.Color.Black;
            this.TimeRemote.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeRemote.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeRemote.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeRemote.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeRemote.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeRemote.HeaderFont = null;
            this.TimeRemote.HeaderSpace = 5;
            this.TimeRemote.HeaderText = "@시간(원격 서버 시간)";
            this.TimeRemote.HeaderVisible = true;
            this.TimeRemote.HeaderWidth = 150;
            this.TimeRemote.isNumberKeyDownDisable = false;
            this.TimeRemote.ListData = null;
            this.TimeRemote.Location = new System.Drawing.Point(3, 43);
            this.TimeRemote.Mask = "";
            this.TimeRemote.MaxLength = 32767;
            this.TimeRemote.MouseScroll = false;
            this.TimeRemote.Multiline = false;
            this.TimeRemote.MustInput = false;
            this.TimeRemote.Name = "TimeRemote";
            this.TimeRemote.NumberArea = null;
            this.TimeRemote.NumberMask = "";
            this.TimeRemote.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeRemote.PrintLike = false;
            this.TimeRemote.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TimeRemote.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeRemote.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeRemote.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeRemote.SelectorFontNameShow = true;
            this.TimeRemote.Size = new System.Drawing.Size(527, 32);
            this.TimeRemote.TabIndex = 14;
            this.TimeRemote.Text = "2017-12-01 12:10:41";
            this.TimeRemote.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeRemote.TextBoxLeftAdj = 0;
            this.TimeRemote.TextBoxTopAdj = 0;
            this.TimeRemote.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TimeRemote.TextMargin = 5;
            this.TimeRemote.Unit = "";
            this.TimeRemote.UseCalendar = true;
            this.TimeRemote.UseManualPadding = false;
            // 
            // TimeCreate
            // 
            this.TimeCreate.AutoFocus = true;
            this.TimeCreate.AutoSelectAll = true;
            this.TimeCreate.AutoTextAlign = true;
            this.TimeCreate.BackColor = System.Drawing.SystemColors.Control;
            this.TimeCreate.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeCreate.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeCreate.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeCreate.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeCreate.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TimeCreate.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeCreate.CalendarChecked = false;
            this.TimeCreate.CalendarShowCheck = false;
            this.TimeCreate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeCreate.CheckNoData = "0";
            this.TimeCreate.CheckNoDisplay = "아니오";
            this.TimeCreate.CheckYesData = "1";
            this.TimeCreate.CheckYesDisplay = "예";
            this.TimeCreate.Colors = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.TimeCreate.ComboBoxSelected = -1;
            this.TimeCreate.DataBackColor = System.Drawing.Color.White;
            this.TimeCreate.DataType = typeof(string);
            this.TimeCreate.Default = "";
            this.TimeCreate.DescText = "";
            this.TimeCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeCreate.DoubleBuffering = false;
            this.TimeCreate.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.TimeCreate.Error = false;
            this.TimeCreate.FileFilter = "All File|*.*";
            this.TimeCreate.FocusAble = false;
            this.TimeCreate.FocusShowToolTip = true;
            this.TimeCreate.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeCreate.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeCreate.ForeColor = System.Drawing.Color.Black;
            this.TimeCreate.FormatString = "";
            this.TimeCreate.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.TimeCreate.HeaderBack_Disable = null;
            this.TimeCreate.HeaderBack_Enter = null;
            this.TimeCreate.HeaderBack_Error = null;
            this.TimeCreate.HeaderBack_NotMust = null;
            this.TimeCreate.HeaderBack_ReadOnly = null;
            this.TimeCreate.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeCreate.HeaderColor = System.Drawing.Color.Black;
            this.TimeCreate.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeCreate.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeCreate.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeCreate.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeCreate.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeCreate.HeaderFont = null;
            this.TimeCreate.HeaderSpace = 5;
            this.TimeCreate.HeaderText = "@시간(발생 시간)";
            this.TimeCreate.HeaderVisible = true;
            this.TimeCreate.HeaderWidth = 150;
            this.TimeCreate.isNumberKeyDownDisable = false;
            this.TimeCreate.ListData = null;
            this.TimeCreate.Location = new System.Drawing.Point(3, 5);
            this.TimeCreate.Mask = "";
            this.TimeCreate.MaxLength = 32767;
            this.TimeCreate.MouseScroll = false;
            this.TimeCreate.Multiline = false;
            this.TimeCreate.MustInput = false;
            this.TimeCreate.Name = "TimeCreate";
            this.TimeCreate.NumberArea = null;
            this.TimeCreate.NumberMask = "";
            this.TimeCreate.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeCreate.PrintLike = false;
            this.TimeCreate.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TimeCreate.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeCreate.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeCreate.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeCreate.SelectorFontNameShow = true;
            this.TimeCreate.Size = new System.Drawing.Size(527, 32);
            this.TimeCreate.TabIndex = 12;
            this.TimeCreate.Text = "2017-12-01 12:10:41";
            this.TimeCreate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeCreate.TextBoxLeftAdj = 0;
            this.TimeCreate.TextBoxTopAdj = 0;
            this.TimeCreate.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TimeCreate.TextMargin = 5;
            this.TimeCreate.Unit = "";
            this.TimeCreate.UseCalendar = true;
            this.TimeCreate.UseManualPadding = false;
            // 
            // StructDescription
            // 
            this.StructDescription.BackColor = System.Drawing.Color.Ivory;
            this.StructDescription.BorderColorBottom = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorLeft = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorRight = System.Drawing.Color.Gainsboro;
            this.StructDescription.BorderColorTop = System.Drawing.Color.Silver;
            this.StructDescription.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructDescription.BorderSize = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.StructDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructDescription.DoubleBuffering = true;
            this.StructDescription.Effect = sydetro.Type.ImageEffect.None;
            this.StructDescription.FocusAble = false;
            this.StructDescription.Font = new System.Drawing.Font("나눔고딕", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.StructDescription.HueRotateStep = 5;
            this.StructDescription.HueRotateTimer = 100;
            this.StructDescription.IgnoreSetFocus = false;
            this.StructDescription.ImageBack = null;
            this.StructDescription.ImageBottomPixel = 1;
            this.StructDescription.ImageFore = null;
            this.StructDescription.ImageLeftMargin = 0;
            this.StructDescription.ImageRightPixel = 1;
            this.StructDescription.ImageSizeFixed = false;
            this.StructDescription.ImageTopMargin = 0;
            this.StructDescription.Location = new System.Drawing.Point(0, 34);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new System.Windows.Forms.Padding(1);
            this.StructDescription.PrintBackColor = System.Drawing.Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructDescription.Size = new System.Drawing.Size(762, 34);
            this.StructDescription.TabIndex = 18;
            this.StructDescription.Text = "@구조체 설명";
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // StructName
            // 
            this.StructName.BorderColorBottom = System.Drawing.Color.Gainsboro;
            this.StructName.BorderColorLeft = System.Drawing.Color.Empty;
            this.StructName.BorderColorRight = System.Drawing.Color.Empty;
            this.StructName.BorderColorTop = System.Drawing.Color.Empty;
            this.StructName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructName.BorderSize = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.StructName.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = sydetro.Type.ImageEffect.None;
            this.StructName.FocusAble = false;
            this.StructName.Font = new System.Drawing.Font("나눔고딕", 11F, System.Drawing.FontStyle.Bold);
            this.StructName.HueRotateStep = 5;
            this.StructName.HueRotateTimer = 100;
            this.StructName.IgnoreSetFocus = false;
            this.StructName.ImageBack = ((System.Drawing.Image)(resources.GetObject("StructName.ImageBack")));
            this.StructName.ImageBottomPixel = 1;
            this.StructName.ImageFore = null;
            this.StructName.ImageLeftMargin = 0;
            this.StructName.ImageRightPixel = 1;
            this.StructName.ImageSizeFixed = false;
            this.StructName.ImageTopMargin = 0;
            this.StructName.Location = new System.Drawing.Point(0, 0);
            this.StructName.MouseScroll = false;
            this.StructName.Name = "StructName";
            this.StructName.Padding = new System.Windows.Forms.Padding(1);
            this.StructName.PrintBackColor = System.Drawing.Color.White;
            this.StructName.PrintLike = false;
            this.StructName.RightUnderText = "";
            this.StructName.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructName.Size = new System.Drawing.Size(762, 34);
            this.StructName.TabIndex = 16;
            this.StructName.Text = "@페이징 정보 (PagingInfo)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlDataTimeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableMain);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlDataTimeInfo";
            this.Size = new System.Drawing.Size(762, 296);
            this.TableMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
