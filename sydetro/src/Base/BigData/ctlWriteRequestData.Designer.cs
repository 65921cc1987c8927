using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    public class ctlWriteRequestData : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlWriteRequestData));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TableMain = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.TimeData_TimeRemote = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TimeData_TimeCreate = new sydetro.Win.Tool.UI.TextBoxEx();
            this.JobKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.SimNo = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descJobKey = new System.Windows.Forms.Label();
            this.descSimNo = new System.Windows.Forms.Label();
            this.TimeData_TimeServer = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TimeData_TimeReceive = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TitleStartTime = new sydetro.Win.Tool.UI.PanelEx();
            this.Data = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descData = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.Keys = new sydetro.Win.Tool.UI.TextBoxEx();
            this.DataType = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descDataType = new System.Windows.Forms.Label();
            this.descKeys = new System.Windows.Forms.Label();
            this.TableMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableMain
            // 
            this.TableMain.ColumnCount = 2;
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableMain.Controls.Add(this.descDataType, 1, 3);
            this.TableMain.Controls.Add(this.DataType, 0, 3);
            this.TableMain.Controls.Add(this.TimeData_TimeRemote, 0, 7);
            this.TableMain.Controls.Add(this.TimeData_TimeCreate, 0, 6);
            this.TableMain.Controls.Add(this.SimNo, 0, 2);
            this.TableMain.Controls.Add(this.descJobKey, 1, 1);
            this.TableMain.Controls.Add(this.descSimNo, 1, 2);
            this.TableMain.Controls.Add(this.TimeData_TimeServer, 0, 8);
            this.TableMain.Controls.Add(this.TimeData_TimeReceive, 0, 9);
            this.TableMain.Controls.Add(this.TitleStartTime, 0, 5);
            this.TableMain.Controls.Add(this.Data, 0, 10);
            this.TableMain.Controls.Add(this.descData, 1, 10);
            this.TableMain.Controls.Add(this.JobKey, 0, 1);
            this.TableMain.Controls.Add(this.Keys, 0, 4);
            this.TableMain.Controls.Add(this.descKeys, 1, 4);
            this.TableMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableMain.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableMain.Location = new System.Drawing.Point(0, 74);
            this.TableMain.Name = "TableMain";
            this.TableMain.RowCount = 12;
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableMain.Size = new System.Drawing.Size(644, 410);
            this.TableMain.TabIndex = 23;
            // 
            // TimeData_TimeRemote
            // 
            this.TimeData_TimeRemote.AutoFocus = false;
            this.TimeData_TimeRemote.AutoSelectAll = true;
            this.TimeData_TimeRemote.AutoTextAlign = true;
            this.TimeData_TimeRemote.BackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeRemote.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeData_TimeRemote.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeData_TimeRemote.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeData_TimeRemote.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeData_TimeRemote.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TimeData_TimeRemote.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeData_TimeRemote.CalendarChecked = false;
            this.TimeData_TimeRemote.CalendarShowCheck = false;
            this.TimeData_TimeRemote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeData_TimeRemote.CheckNoData = "0";
            this.TimeData_TimeRemote.CheckNoDisplay = "아니오";
            this.TimeData_TimeRemote.CheckYesData = "1";
            this.TimeData_TimeRemote.CheckYesDisplay = "예";
            this.TimeData_TimeRemote.Colors = System.Drawing.SystemColors.Desktop;
            this.TimeData_TimeRemote.ComboBoxSelected = -1;
            this.TimeData_TimeRemote.DataBackColor = System.Drawing.Color.White;
            this.TimeData_TimeRemote.DataType = typeof(string);
            this.TimeData_TimeRemote.Default = "";
            this.TimeData_TimeRemote.DescText = "";
            this.TimeData_TimeRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeData_TimeRemote.DoubleBuffering = false;
            this.TimeData_TimeRemote.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TimeData_TimeRemote.Error = false;
            this.TimeData_TimeRemote.FileFilter = "All File|*.*";
            this.TimeData_TimeRemote.FocusAble = false;
            this.TimeData_TimeRemote.FocusShowToolTip = true;
            this.TimeData_TimeRemote.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeData_TimeRemote.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeData_TimeRemote.ForeColor = System.Drawing.Color.Black;
            this.TimeData_TimeRemote.FormatString = "";
            this.TimeData_TimeRemote.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TimeData_TimeRemote.HeaderBack")));
            this.TimeData_TimeRemote.HeaderBack_Disable = null;
            this.TimeData_TimeRemote.HeaderBack_Enter = null;
            this.TimeData_TimeRemote.HeaderBack_Error = null;
            this.TimeData_TimeRemote.HeaderBack_NotMust = null;
            this.TimeData_TimeRemote.HeaderBack_ReadOnly = null;
            this.TimeData_TimeRemote.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeData_TimeRemote.HeaderColor = System.Drawing.Color.Black;
            this.TimeData_TimeRemote.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderFont = null;
            this.TimeData_TimeRemote.HeaderSpace = 5;
            this.TimeData_TimeRemote.HeaderText = "@시간(원격서버시간)";
            this.TimeData_TimeRemote.HeaderVisible = true;
            this.TimeData_TimeRemote.HeaderWidth = 150;
            this.TimeData_TimeRemote.isNumberKeyDownDisable = false;
            this.TimeData_TimeRemote.ListData = null;
            this.TimeData_TimeRemote.Location = new System.Drawing.Point(3, 233);
            this.TimeData_TimeRemote.Mask = "";
            this.TimeData_TimeRemote.MaxLength = 32767;
            this.TimeData_TimeRemote.MouseScroll = false;
            this.TimeData_TimeRemote.Multiline = false;
            this.TimeData_TimeRemote.MustInput = false;
            this.TimeData_TimeRemote.Name = "TimeData_TimeRemote";
            this.TimeData_TimeRemote.NumberArea = null;
            this.TimeData_TimeRemote.NumberMask = "";
            this.TimeData_TimeRemote.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeRemote.PrintLike = false;
            this.TimeData_TimeRemote.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TimeData_TimeRemote.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeData_TimeRemote.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeData_TimeRemote.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeData_TimeRemote.SelectorFontNameShow = true;
            this.TimeData_TimeRemote.Size = new System.Drawing.Size(444, 32);
            this.TimeData_TimeRemote.TabIndex = 5;
            this.TimeData_TimeRemote.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeData_TimeRemote.TextBoxLeftAdj = 0;
            this.TimeData_TimeRemote.TextBoxTopAdj = 0;
            this.TimeData_TimeRemote.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TimeData_TimeRemote.TextMargin = 5;
            this.TimeData_TimeRemote.Unit = "";
            this.TimeData_TimeRemote.UseCalendar = true;
            this.TimeData_TimeRemote.UseManualPadding = false;
            // 
            // TimeData_TimeCreate
            // 
            this.TimeData_TimeCreate.AutoFocus = false;
            this.TimeData_TimeCreate.AutoSelectAll = true;
            this.TimeData_TimeCreate.AutoTextAlign = true;
            this.TimeData_TimeCreate.BackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeCreate.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeData_TimeCreate.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeData_TimeCreate.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeData_TimeCreate.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeData_TimeCreate.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TimeData_TimeCreate.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeData_TimeCreate.CalendarChecked = false;
            this.TimeData_TimeCreate.CalendarShowCheck = false;
            this.TimeData_TimeCreate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeData_TimeCreate.CheckNoData = "0";
            this.TimeData_TimeCreate.CheckNoDisplay = "아니오";
            this.TimeData_TimeCreate.CheckYesData = "1";
            this.TimeData_TimeCreate.CheckYesDisplay = "예";
            this.TimeData_TimeCreate.Colors = System.Drawing.SystemColors.Desktop;
            this.TimeData_TimeCreate.ComboBoxSelected = -1;
            this.TimeData_TimeCreate.DataBackColor = System.Drawing.Color.White;
            this.TimeData_TimeCreate.DataType = typeof(string);
            this.TimeData_TimeCreate.Default = "";
            this.TimeData_TimeCreate.DescText = "";
            this.TimeData_TimeCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeData_TimeCreate.DoubleBuffering = false;
            this.TimeData_TimeCreate.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TimeData_TimeCreate.Error = false;
            this.TimeData_TimeCreate.FileFilter = "All File|*.*";
            this.TimeData_TimeCreate.FocusAble = false;
            this.TimeData_TimeCreate.FocusShowToolTip = true;
            this.TimeData_TimeCreate.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeData_TimeCreate.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeData_TimeCreate.ForeColor = System.Drawing.Color.Black;
            this.TimeData_TimeCreate.FormatString = "";
            this.TimeData_TimeCreate.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TimeData_TimeCreate.HeaderBack")));
            this.TimeData_TimeCreate.HeaderBack_Disable = null;
            this.TimeData_TimeCreate.HeaderBack_Enter = null;
            this.TimeData_TimeCreate.HeaderBack_Error = null;
            this.TimeData_TimeCreate.HeaderBack_NotMust = null;
            this.TimeData_TimeCreate.HeaderBack_ReadOnly = null;
            this.TimeData_TimeCreate.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeData_TimeCreate.HeaderColor = System.Drawing.Color.Black;
            this.TimeData_TimeCreate.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderFont = null;
            this.TimeData_TimeCreate.HeaderSpace = 5;
            this.TimeData_TimeCreate.HeaderText = "@시간(발생시간)";
            this.TimeData_TimeCreate.HeaderVisible = true;
            this.TimeData_TimeCreate.HeaderWidth = 150;
            this.TimeData_TimeCreate.isNumberKeyDownDisable = false;
            this.TimeData_TimeCreate.ListData = null;
            this.TimeData_TimeCreate.Location = new System.Drawing.Point(3, 195);
            this.TimeData_TimeCreate.Mask = "";
            this.TimeData_TimeCreate.MaxLength = 32767;
            this.TimeData_TimeCreate.MouseScroll = false;
            this.TimeData_TimeCreate.Multiline = false;
            this.TimeData_TimeCreate.MustInput = false;
            this.TimeData_TimeCreate.Name = "TimeData_TimeCreate";
            this.TimeData_TimeCreate.NumberArea = null;
            this.TimeData_TimeCreate.NumberMask = "";
            this.TimeData_TimeCreate.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeCreate.PrintLike = false;
            this.TimeData_TimeCreate.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TimeData_TimeCreate.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeData_TimeCreate.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeData_TimeCreate.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeData_TimeCreate.SelectorFontNameShow = true;
            this.TimeData_TimeCreate.Size = new System.Drawing.Size(444, 32);
            this.TimeData_TimeCreate.TabIndex = 4;
            this.TimeData_TimeCreate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeData_TimeCreate.TextBoxLeftAdj = 0;
            this.TimeData_TimeCreate.TextBoxTopAdj = 0;
            this.TimeData_TimeCreate.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TimeData_TimeCreate.TextMargin = 5;
            this.TimeData_TimeCreate.Unit = "";
            this.TimeData_TimeCreate.UseCalendar = true;
            this.TimeData_TimeCreate.UseManualPadding = false;
            // 
            // JobKey
            // 
            this.JobKey.AutoFocus = false;
            this.JobKey.AutoSelectAll = true;
            this.JobKey.AutoTextAlign = true;
            this.JobKey.BackColor = System.Drawing.SystemColors.Control;
            this.JobKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.JobKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.JobKey.BorderColorRight = System.Drawing.Color.Empty;
            this.JobKey.BorderColorTop = System.Drawing.Color.Empty;
            this.JobKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.JobKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.JobKey.CalendarChecked = false;
            this.JobKey.CalendarShowCheck = false;
            this.JobKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.JobKey.CheckNoData = "0";
            this.JobKey.CheckNoDisplay = "아니오";
            this.JobKey.CheckYesData = "1";
            this.JobKey.CheckYesDisplay = "예";
            this.JobKey.Colors = System.Drawing.SystemColors.Desktop;
            this.JobKey.ComboBoxSelected = -1;
            this.JobKey.DataBackColor = System.Drawing.Color.White;
            this.JobKey.DataType = typeof(string);
            this.JobKey.Default = "";
            this.JobKey.DescText = "";
            this.JobKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JobKey.DoubleBuffering = false;
            this.JobKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.JobKey.Error = false;
            this.JobKey.FileFilter = "All File|*.*";
            this.JobKey.FocusAble = false;
            this.JobKey.FocusShowToolTip = true;
            this.JobKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.JobKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.JobKey.ForeColor = System.Drawing.Color.Black;
            this.JobKey.FormatString = "";
            this.JobKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("JobKey.HeaderBack")));
            this.JobKey.HeaderBack_Disable = null;
            this.JobKey.HeaderBack_Enter = null;
            this.JobKey.HeaderBack_Error = null;
            this.JobKey.HeaderBack_NotMust = null;
            this.JobKey.HeaderBack_ReadOnly = null;
            this.JobKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.JobKey.HeaderColor = System.Drawing.Color.Black;
            this.JobKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.JobKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.JobKey.HeaderColor_Error = System.Drawing.Color.White;
            this.JobKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.JobKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.JobKey.HeaderFont = null;
            this.JobKey.HeaderSpace = 5;
            this.JobKey.HeaderText = "@등록요청키";
            this.JobKey.HeaderVisible = true;
            this.JobKey.HeaderWidth = 150;
            this.JobKey.isNumberKeyDownDisable = false;
            this.JobKey.ListData = null;
            this.JobKey.Location = new System.Drawing.Point(3, 5);
            this.JobKey.Mask = "";
            this.JobKey.MaxLength = 32767;
            this.JobKey.MouseScroll = false;
            this.JobKey.Multiline = false;
            this.JobKey.MustInput = false;
            this.JobKey.Name = "JobKey";
            this.JobKey.NumberArea = null;
            this.JobKey.NumberMask = "";
            this.JobKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.JobKey.PrintLike = false;
            this.JobKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.JobKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.JobKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.JobKey.ReadOnlyColor = System.Drawing.Color.White;
            this.JobKey.SelectorFontNameShow = true;
            this.JobKey.Size = new System.Drawing.Size(444, 32);
            this.JobKey.TabIndex = 1;
            this.JobKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.JobKey.TextBoxLeftAdj = 0;
            this.JobKey.TextBoxTopAdj = 0;
            this.JobKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.JobKey.TextMargin = 5;
            this.JobKey.Unit = "";
            this.JobKey.UseCalendar = true;
            this.JobKey.UseManualPadding = false;
            // 
            // SimNo
            // 
            this.SimNo.AutoFocus = false;
            this.SimNo.AutoSelectAll = true;
            this.SimNo.AutoTextAlign = true;
            this.SimNo.BackColor = System.Drawing.SystemColors.Control;
            this.SimNo.BorderColorBottom = System.Drawing.Color.Empty;
            this.SimNo.BorderColorLeft = System.Drawing.Color.Empty;
            this.SimNo.BorderColorRight = System.Drawing.Color.Empty;
            this.SimNo.BorderColorTop = System.Drawing.Color.Empty;
            this.SimNo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.SimNo.BorderSize = new System.Windows.Forms.Padding(0);
            this.SimNo.CalendarChecked = false;
            this.SimNo.CalendarShowCheck = false;
            this.SimNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SimNo.CheckNoData = "0";
            this.SimNo.CheckNoDisplay = "아니오";
            this.SimNo.CheckYesData = "1";
            this.SimNo.CheckYesDisplay = "예";
            this.SimNo.Colors = System.Drawing.SystemColors.Desktop;
            this.SimNo.ComboBoxSelected = -1;
            this.SimNo.DataBackColor = System.Drawing.Color.White;
            this.SimNo.DataType = typeof(string);
            this.SimNo.Default = "";
            this.SimNo.DescText = "";
            this.SimNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SimNo.DoubleBuffering = false;
            this.SimNo.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.SimNo.Error = false;
            this.SimNo.FileFilter = "All File|*.*";
            this.SimNo.FocusAble = false;
            this.SimNo.FocusShowToolTip = true;
            this.SimNo.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.SimNo.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.SimNo.ForeColor = System.Drawing.Color.Black;
            this.SimNo.FormatString = "";
            this.SimNo.HeaderBack = ((System.Drawing.Image)(resources.GetObject("SimNo.HeaderBack")));
            this.SimNo.HeaderBack_Disable = null;
            this.SimNo.HeaderBack_Enter = null;
            this.SimNo.HeaderBack_Error = null;
            this.SimNo.HeaderBack_NotMust = null;
            this.SimNo.HeaderBack_ReadOnly = null;
            this.SimNo.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.SimNo.HeaderColor = System.Drawing.Color.Black;
            this.SimNo.HeaderColor_Disable = System.Drawing.Color.White;
            this.SimNo.HeaderColor_Enter = System.Drawing.Color.White;
            this.SimNo.HeaderColor_Error = System.Drawing.Color.White;
            this.SimNo.HeaderColor_NotMust = System.Drawing.Color.White;
            this.SimNo.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.SimNo.HeaderFont = null;
            this.SimNo.HeaderSpace = 5;
            this.SimNo.HeaderText = "@시물레이션 구분";
            this.SimNo.HeaderVisible = true;
            this.SimNo.HeaderWidth = 150;
            this.SimNo.isNumberKeyDownDisable = false;
            this.SimNo.ListData = null;
            this.SimNo.Location = new System.Drawing.Point(3, 43);
            this.SimNo.Mask = "";
            this.SimNo.MaxLength = 32767;
            this.SimNo.MouseScroll = false;
            this.SimNo.Multiline = false;
            this.SimNo.MustInput = false;
            this.SimNo.Name = "SimNo";
            this.SimNo.NumberArea = null;
            this.SimNo.NumberMask = "";
            this.SimNo.PrintBackColor = System.Drawing.SystemColors.Control;
            this.SimNo.PrintLike = false;
            this.SimNo.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.SimNo.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.SimNo.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.SimNo.ReadOnlyColor = System.Drawing.Color.White;
            this.SimNo.SelectorFontNameShow = true;
            this.SimNo.Size = new System.Drawing.Size(444, 32);
            this.SimNo.TabIndex = 2;
            this.SimNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SimNo.TextBoxLeftAdj = 0;
            this.SimNo.TextBoxTopAdj = 0;
            this.SimNo.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.SimNo.TextMargin = 5;
            this.SimNo.Unit = "";
            this.SimNo.UseCalendar = true;
            this.SimNo.UseManualPadding = false;
            // 
            // descJobKey
            // 
            this.descJobKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descJobKey.Location = new System.Drawing.Point(453, 2);
            this.descJobKey.Name = "descJobKey";
            this.descJobKey.Size = new System.Drawing.Size(188, 38);
            this.descJobKey.TabIndex = 6;
            this.descJobKey.Text = "@설명";
            this.descJobKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descSimNo
            // 
            this.descSimNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descSimNo.Location = new System.Drawing.Point(453, 40);
            this.descSimNo.Name = "descSimNo";
            this.descSimNo.Size = new System.Drawing.Size(188, 38);
            this.descSimNo.TabIndex = 6;
            this.descSimNo.Text = "@설명";
            this.descSimNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TimeData_TimeServer
            // 
            this.TimeData_TimeServer.AutoFocus = false;
            this.TimeData_TimeServer.AutoSelectAll = true;
            this.TimeData_TimeServer.AutoTextAlign = true;
            this.TimeData_TimeServer.BackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeServer.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeData_TimeServer.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeData_TimeServer.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeData_TimeServer.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeData_TimeServer.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TimeData_TimeServer.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeData_TimeServer.CalendarChecked = false;
            this.TimeData_TimeServer.CalendarShowCheck = false;
            this.TimeData_TimeServer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeData_TimeServer.CheckNoData = "0";
            this.TimeData_TimeServer.CheckNoDisplay = "아니오";
            this.TimeData_TimeServer.CheckYesData = "1";
            this.TimeData_TimeServer.CheckYesDisplay = "예";
            this.TimeData_TimeServer.Colors = System.Drawing.SystemColors.Desktop;
            this.TimeData_TimeServer.ComboBoxSelected = -1;
            this.TimeData_TimeServer.DataBackColor = System.Drawing.Color.White;
            this.TimeData_TimeServer.DataType = typeof(string);
            this.TimeData_TimeServer.Default = "";
            this.TimeData_TimeServer.DescText = "";
            this.TimeData_TimeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeData_TimeServer.DoubleBuffering = false;
            this.TimeData_TimeServer.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TimeData_TimeServer.Error = false;
            this.TimeData_TimeServer.FileFilter = "All File|*.*";
            this.TimeData_TimeServer.FocusAble = false;
            this.TimeData_TimeServer.FocusShowToolTip = true;
            this.TimeData_TimeServer.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeData_TimeServer.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeData_TimeServer.ForeColor = System.Drawing.Color.Black;
            this.TimeData_TimeServer.FormatString = "";
            this.TimeData_TimeServer.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TimeData_TimeServer.HeaderBack")));
            this.TimeData_TimeServer.HeaderBack_Disable = null;
            this.TimeData_TimeServer.HeaderBack_Enter = null;
            this.TimeData_TimeServer.HeaderBack_Error = null;
            this.TimeData_TimeServer.HeaderBack_NotMust = null;
            this.TimeData_TimeServer.HeaderBack_ReadOnly = null;
            this.TimeData_TimeServer.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeData_TimeServer.HeaderColor = System.Drawing.Color.Black;
            this.TimeData_TimeServer.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderFont = null;
            this.TimeData_TimeServer.HeaderSpace = 5;
            this.TimeData_TimeServer.HeaderText = "@시간(서버시간)";
            this.TimeData_TimeServer.HeaderVisible = true;
            this.TimeData_TimeServer.HeaderWidth = 150;
            this.TimeData_TimeServer.isNumberKeyDownDisable = false;
            this.TimeData_TimeServer.ListData = null;
            this.TimeData_TimeServer.Location = new System.Drawing.Point(3, 271);
            this.TimeData_TimeServer.Mask = "";
            this.TimeData_TimeServer.MaxLength = 32767;
            this.TimeData_TimeServer.MouseScroll = false;
            this.TimeData_TimeServer.Multiline = false;
            this.TimeData_TimeServer.MustInput = false;
            this.TimeData_TimeServer.Name = "TimeData_TimeServer";
            this.TimeData_TimeServer.NumberArea = null;
            this.TimeData_TimeServer.NumberMask = "";
            this.TimeData_TimeServer.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeServer.PrintLike = false;
            this.TimeData_TimeServer.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TimeData_TimeServer.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeData_TimeServer.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeData_TimeServer.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeData_TimeServer.SelectorFontNameShow = true;
            this.TimeData_TimeServer.Size = new System.Drawing.Size(444, 32);
            this.TimeData_TimeServer.TabIndex = 7;
            this.TimeData_TimeServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeData_TimeServer.TextBoxLeftAdj = 0;
            this.TimeData_TimeServer.TextBoxTopAdj = 0;
            this.TimeData_TimeServer.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TimeData_TimeServer.TextMargin = 5;
            this.TimeData_TimeServer.Unit = "";
            this.TimeData_TimeServer.UseCalendar = true;
            this.TimeData_TimeServer.UseManualPadding = false;
            // 
            // TimeData_TimeReceive
            // 
            this.TimeData_TimeReceive.AutoFocus = false;
            this.TimeData_TimeReceive.AutoSelectAll = true;
            this.TimeData_TimeReceive.AutoTextAlign = true;
            this.TimeData_TimeReceive.BackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeReceive.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeData_TimeReceive.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeData_TimeReceive.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeData_TimeReceive.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeData_TimeReceive.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TimeData_TimeReceive.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeData_TimeReceive.CalendarChecked = false;
            this.TimeData_TimeReceive.CalendarShowCheck = false;
            this.TimeData_TimeReceive.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeData_TimeReceive.CheckNoData = "0";
            this.TimeData_TimeReceive.CheckNoDisplay = "아니오";
            this.TimeData_TimeReceive.CheckYesData = "1";
            this.TimeData_TimeReceive.CheckYesDisplay = "예";
            this.TimeData_TimeReceive.Colors = System.Drawing.SystemColors.Desktop;
            this.TimeData_TimeReceive.ComboBoxSelected = -1;
            this.TimeData_TimeReceive.DataBackColor = System.Drawing.Color.White;
            this.TimeData_TimeReceive.DataType = typeof(string);
            this.TimeData_TimeReceive.Default = "";
            this.TimeData_TimeReceive.DescText = "";
            this.TimeData_TimeReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeData_TimeReceive.DoubleBuffering = false;
            this.TimeData_TimeReceive.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TimeData_TimeReceive.Error = false;
            this.TimeData_TimeReceive.FileFilter = "All File|*.*";
            this.TimeData_TimeReceive.FocusAble = false;
            this.TimeData_TimeReceive.FocusShowToolTip = true;
            this.TimeData_TimeReceive.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeData_TimeReceive.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeData_TimeReceive.ForeColor = System.Drawing.Color.Black;
            this.TimeData_TimeReceive.FormatString = "";
            this.TimeData_TimeReceive.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TimeData_TimeReceive.HeaderBack")));
            this.TimeData_TimeReceive.HeaderBack_Disable = null;
            this.TimeData_TimeReceive.HeaderBack_Enter = null;
            this.TimeData_TimeReceive.HeaderBack_Error = null;
            this.TimeData_TimeReceive.HeaderBack_NotMust = null;
            this.TimeData_TimeReceive.HeaderBack_ReadOnly = null;
            this.TimeData_TimeReceive.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeData_TimeReceive.HeaderColor = System.Drawing.Color.Black;
            this.TimeData_TimeReceive.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderFont = null;
            this.TimeData_TimeReceive.HeaderSpace = 5;
            this.TimeData_TimeReceive.HeaderText = "@시간(수신시간)";
            this.TimeData_TimeReceive.HeaderVisible = true;
            this.TimeData_TimeReceive.HeaderWidth = 150;
            this.TimeData_TimeReceive.isNumberKeyDownDisable = false;
            this.TimeData_TimeReceive.ListData = null;
            this.TimeData_TimeReceive.Location = new System.Drawing.Point(3, 309);
            this.TimeData_TimeReceive.Mask = "";
            this.TimeData_TimeReceive.MaxLength = 32767;
            this.TimeData_TimeReceive.MouseScroll = false;
            this.TimeData_TimeReceive.Multiline = false;
            this.TimeData_TimeReceive.MustInput = false;
            this.TimeData_TimeReceive.Name = "TimeData_TimeReceive";
            this.TimeData_TimeReceive.NumberArea = null;
            this.TimeData_TimeReceive.NumberMask = "";
            this.TimeData_TimeReceive.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeReceive.PrintLike = false;
            this.TimeData_TimeReceive.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TimeData_TimeReceive.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeData_TimeReceive.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeData_TimeReceive.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeData_TimeReceive.SelectorFontNameShow = true;
            this.TimeData_TimeReceive.Size = new System.Drawing.Size(444, 32);
            this.TimeData_TimeReceive.TabIndex = 9;
            this.TimeData_TimeReceive.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeData_TimeReceive.TextBoxLeftAdj = 0;
            this.TimeData_TimeReceive.TextBoxTopAdj = 0;
            this.TimeData_TimeReceive.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TimeData_TimeReceive.TextMargin = 5;
            this.TimeData_TimeReceive.Unit = "";
            this.TimeData_TimeReceive.UseCalendar = true;
            this.TimeData_TimeReceive.UseManualPadding = false;
            // 
            // TitleStartTime
            // 
            this.TitleStartTime.BorderColorBottom = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorLeft = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorRight = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorTop = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitleStartTime.BorderSize = new System.Windows.Forms.Padding(0);
            this.TitleStartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitleStartTime.DoubleBuffering = true;
            this.TitleStartTime.Effect = sydetro.Type.ImageEffect.None;
            this.TitleStartTime.FocusAble = false;
            this.TitleStartTime.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.TitleStartTime.HueRotateStep = 5;
            this.TitleStartTime.HueRotateTimer = 100;
            this.TitleStartTime.IgnoreSetFocus = false;
            this.TitleStartTime.ImageBack = ((System.Drawing.Image)(resources.GetObject("TitleStartTime.ImageBack")));
            this.TitleStartTime.ImageBottomPixel = 1;
            this.TitleStartTime.ImageFore = null;
            this.TitleStartTime.ImageLeftMargin = 0;
            this.TitleStartTime.ImageRightPixel = 1;
            this.TitleStartTime.ImageSizeFixed = false;
            this.TitleStartTime.ImageTopMargin = 0;
            this.TitleStartTime.Location = new System.Drawing.Point(3, 157);
            this.TitleStartTime.MouseScroll = false;
            this.TitleStartTime.Name = "TitleStartTime";
            this.TitleStartTime.PrintBackColor = System.Drawing.Color.White;
            this.TitleStartTime.PrintLike = false;
            this.TitleStartTime.RightUnderText = "";
            this.TitleStartTime.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TitleStartTime.Size = new System.Drawing.Size(444, 32);
            this.TitleStartTime.TabIndex = 34;
            this.TitleStartTime.Text = "시간 정보 (TimeData)";
            this.TitleStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TitleStartTime.UseAntialias = false;
            // 
            // Data
            // 
            this.Data.AutoFocus = false;
            this.Data.AutoSelectAll = true;
            this.Data.AutoTextAlign = true;
            this.Data.BackColor = System.Drawing.SystemColors.Control;
            this.Data.BorderColorBottom = System.Drawing.Color.Empty;
            this.Data.BorderColorLeft = System.Drawing.Color.Empty;
            this.Data.BorderColorRight = System.Drawing.Color.Empty;
            this.Data.BorderColorTop = System.Drawing.Color.Empty;
            this.Data.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Data.BorderSize = new System.Windows.Forms.Padding(0);
            this.Data.CalendarChecked = false;
            this.Data.CalendarShowCheck = false;
            this.Data.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Data.CheckNoData = "0";
            this.Data.CheckNoDisplay = "아니오";
            this.Data.CheckYesData = "1";
            this.Data.CheckYesDisplay = "예";
            this.Data.Colors = System.Drawing.SystemColors.Desktop;
            this.Data.ComboBoxSelected = -1;
            this.Data.DataBackColor = System.Drawing.Color.White;
            this.Data.DataType = typeof(string);
            this.Data.Default = "";
            this.Data.DescText = "";
            this.Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Data.DoubleBuffering = false;
            this.Data.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Data.Error = false;
            this.Data.FileFilter = "All File|*.*";
            this.Data.FocusAble = false;
            this.Data.FocusShowToolTip = true;
            this.Data.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Data.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Data.ForeColor = System.Drawing.Color.Black;
            this.Data.FormatString = "";
            this.Data.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Data.HeaderBack")));
            this.Data.HeaderBack_Disable = null;
            this.Data.HeaderBack_Enter = null;
            this.Data.HeaderBack_Error = null;
            this.Data.HeaderBack_NotMust = null;
            this.Data.HeaderBack_ReadOnly = null;
            this.Data.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Data.HeaderColor = System.Drawing.Color.Black;
            this.Data.HeaderColor_Disable = System.Drawing.Color.White;
            this.Data.HeaderColor_Enter = System.Drawing.Color.White;
            this.Data.HeaderColor_Error = System.Drawing.Color.White;
            this.Data.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Data.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Data.HeaderFont = null;
            this.Data.HeaderSpace = 5;
            this.Data.HeaderText = "@실제데이터";
            this.Data.HeaderVisible = true;
            this.Data.HeaderWidth = 150;
            this.Data.isNumberKeyDownDisable = false;
            this.Data.ListData = null;
            this.Data.Location = new System.Drawing.Point(3, 347);
            this.Data.Mask = "";
            this.Data.MaxLength = 32767;
            this.Data.MouseScroll = false;
            this.Data.Multiline = false;
            this.Data.MustInput = false;
            this.Data.Name = "Data";
            this.Data.NumberArea = null;
            this.Data.NumberMask = "";
            this.Data.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Data.PrintLike = false;
            this.Data.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Data.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Data.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Data.ReadOnlyColor = System.Drawing.Color.White;
            this.Data.SelectorFontNameShow = true;
            this.Data.Size = new System.Drawing.Size(444, 32);
            this.Data.TabIndex = 35;
            this.Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Data.TextBoxLeftAdj = 0;
            this.Data.TextBoxTopAdj = 0;
            this.Data.TextInputMode = sydetro.Type.InputMode.HexInput;
            this.Data.TextMargin = 5;
            this.Data.Unit = "";
            this.Data.UseCalendar = true;
            this.Data.UseManualPadding = false;
            // 
            // descData
            // 
            this.descData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descData.Location = new System.Drawing.Point(453, 344);
            this.descData.Name = "descData";
            this.descData.Size = new System.Drawing.Size(188, 38);
            this.descData.TabIndex = 36;
            this.descData.Text = "@설명";
            this.descData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.StructDescription.Font = new System.Drawing.Font("나눔고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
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
            this.StructDescription.Location = new System.Drawing.Point(0, 37);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new System.Windows.Forms.Padding(1);
            this.StructDescription.PrintBackColor = System.Drawing.Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructDescription.Size = new System.Drawing.Size(644, 37);
            this.StructDescription.TabIndex = 24;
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
            this.StructName.Size = new System.Drawing.Size(644, 37);
            this.StructName.TabIndex = 22;
            this.StructName.Text = "@Write요청 데이터(WriteRequestData)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // Keys
            // 
            this.Keys.AutoFocus = false;
            this.Keys.AutoSelectAll = true;
            this.Keys.AutoTextAlign = true;
            this.Keys.BackColor = System.Drawing.SystemColors.Control;
            this.Keys.BorderColorBottom = System.Drawing.Color.Empty;
            this.Keys.BorderColorLeft = System.Drawing.Color.Empty;
            this.Keys.BorderColorRight = System.Drawing.Color.Empty;
            this.Keys.BorderColorTop = System.Drawing.Color.Empty;
            this.Keys.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Keys.BorderSize = new System.Windows.Forms.Padding(0);
            this.Keys.CalendarChecked = false;
            this.Keys.CalendarShowCheck = false;
            this.Keys.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Keys.CheckNoData = "0";
            this.Keys.CheckNoDisplay = "아니오";
            this.Keys.CheckYesData = "1";
            this.Keys.CheckYesDisplay = "예";
            this.Keys.Colors = System.Drawing.SystemColors.Desktop;
            this.Keys.ComboBoxSelected = -1;
            this.Keys.DataBackColor = System.Drawing.Color.White;
            this.Keys.DataType = typeof(string);
            this.Keys.Default = "";
            this.Keys.DescText = "";
            this.Keys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Keys.DoubleBuffering = false;
            this.Keys.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Keys.Error = false;
            this.Keys.FileFilter = "All File|*.*";
            this.Keys.FocusAble = false;
            this.Keys.FocusShowToolTip = true;
            this.Keys.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Keys.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Keys.ForeColor = System.Drawing.Color.Black;
            this.Keys.FormatString = "";
            this.Keys.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Keys.HeaderBack")));
            this.Keys.HeaderBack_Disable = null;
            this.Keys.HeaderBack_Enter = null;
            this.Keys.HeaderBack_Error = null;
            this.Keys.HeaderBack_NotMust = null;
            this.Keys.HeaderBack_ReadOnly = null;
            this.Keys.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Keys.HeaderColor = System.Drawing.Color.Black;
            this.Keys.HeaderColor_Disable = System.Drawing.Color.White;
            this.Keys.HeaderColor_Enter = System.Drawing.Color.White;
            this.Keys.HeaderColor_Error = System.Drawing.Color.White;
            this.Keys.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Keys.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Keys.HeaderFont = null;
            this.Keys.HeaderSpace = 5;
            this.Keys.HeaderText = "@키정보";
            this.Keys.HeaderVisible = true;
            this.Keys.HeaderWidth = 150;
            this.Keys.isNumberKeyDownDisable = false;
            this.Keys.ListData = null;
            this.Keys.Location = new System.Drawing.Point(3, 119);
            this.Keys.Mask = "";
            this.Keys.MaxLength = 32767;
            this.Keys.MouseScroll = false;
            this.Keys.Multiline = false;
            this.Keys.MustInput = false;
            this.Keys.Name = "Keys";
            this.Keys.NumberArea = null;
            this.Keys.NumberMask = "";
            this.Keys.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Keys.PrintLike = false;
            this.Keys.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Keys.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Keys.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Keys.ReadOnlyColor = System.Drawing.Color.White;
            this.Keys.SelectorFontNameShow = true;
            this.Keys.Size = new System.Drawing.Size(444, 32);
            this.Keys.TabIndex = 37;
            this.Keys.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Keys.TextBoxLeftAdj = 0;
            this.Keys.TextBoxTopAdj = 0;
            this.Keys.TextInputMode = sydetro.Type.InputMode.OneBtnMode;
            this.Keys.TextMargin = 5;
            this.Keys.Unit = "";
            this.Keys.UseCalendar = true;
            this.Keys.UseManualPadding = false;
            // 
            // DataType
            // 
            this.DataType.AutoFocus = false;
            this.DataType.AutoSelectAll = true;
            this.DataType.AutoTextAlign = true;
            this.DataType.BackColor = System.Drawing.SystemColors.Control;
            this.DataType.BorderColorBottom = System.Drawing.Color.Empty;
            this.DataType.BorderColorLeft = System.Drawing.Color.Empty;
            this.DataType.BorderColorRight = System.Drawing.Color.Empty;
            this.DataType.BorderColorTop = System.Drawing.Color.Empty;
            this.DataType.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DataType.BorderSize = new System.Windows.Forms.Padding(0);
            this.DataType.CalendarChecked = false;
            this.DataType.CalendarShowCheck = false;
            this.DataType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DataType.CheckNoData = "0";
            this.DataType.CheckNoDisplay = "아니오";
            this.DataType.CheckYesData = "1";
            this.DataType.CheckYesDisplay = "예";
            this.DataType.Colors = System.Drawing.SystemColors.Desktop;
            this.DataType.ComboBoxSelected = -1;
            this.DataType.DataBackColor = System.Drawing.Color.White;
            this.DataType.DataType = typeof(string);
            this.DataType.Default = "";
            this.DataType.DescText = "";
            this.DataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataType.DoubleBuffering = false;
            this.DataType.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DataType.Error = false;
            this.DataType.FileFilter = "All File|*.*";
            this.DataType.FocusAble = false;
            this.DataType.FocusShowToolTip = true;
            this.DataType.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DataType.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DataType.ForeColor = System.Drawing.Color.Black;
            this.DataType.FormatString = "";
            this.DataType.HeaderBack = ((System.Drawing.Image)(resources.GetObject("DataType.HeaderBack")));
            this.DataType.HeaderBack_Disable = null;
            this.DataType.HeaderBack_Enter = null;
            this.DataType.HeaderBack_Error = null;
            this.DataType.HeaderBack_NotMust = null;
            this.DataType.HeaderBack_ReadOnly = null;
            this.DataType.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DataType.HeaderColor = System.Drawing.Color.Black;
            this.DataType.HeaderColor_Disable = System.Drawing.Color.White;
            this.DataType.HeaderColor_Enter = System.Drawing.Color.White;
            this.DataType.HeaderColor_Error = System.Drawing.Color.White;
            this.DataType.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DataType.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DataType.HeaderFont = null;
            this.DataType.HeaderSpace = 5;
            this.DataType.HeaderText = "@데이터종류";
            this.DataType.HeaderVisible = true;
            this.DataType.HeaderWidth = 150;
            this.DataType.isNumberKeyDownDisable = false;
            this.DataType.ListData = null;
            this.DataType.Location = new System.Drawing.Point(3, 81);
            this.DataType.Mask = "";
            this.DataType.MaxLength = 32767;
            this.DataType.MouseScroll = false;
            this.DataType.Multiline = false;
            this.DataType.MustInput = false;
            this.DataType.Name = "DataType";
            this.DataType.NumberArea = null;
            this.DataType.NumberMask = "";
            this.DataType.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DataType.PrintLike = false;
            this.DataType.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DataType.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DataType.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DataType.ReadOnlyColor = System.Drawing.Color.White;
            this.DataType.SelectorFontNameShow = true;
            this.DataType.Size = new System.Drawing.Size(444, 32);
            this.DataType.TabIndex = 9;
            this.DataType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DataType.TextBoxLeftAdj = 0;
            this.DataType.TextBoxTopAdj = 0;
            this.DataType.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.DataType.TextMargin = 5;
            this.DataType.Unit = "";
            this.DataType.UseCalendar = true;
            this.DataType.UseManualPadding = false;
            // 
            // descDataType
            // 
            this.descDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDataType.Location = new System.Drawing.Point(453, 78);
            this.descDataType.Name = "descDataType";
            this.descDataType.Size = new System.Drawing.Size(188, 38);
            this.descDataType.TabIndex = 25;
            this.descDataType.Text = "@설명";
            this.descDataType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descKeys
            // 
            this.descKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descKeys.Location = new System.Drawing.Point(453, 116);
            this.descKeys.Name = "descKeys";
            this.descKeys.Size = new System.Drawing.Size(188, 38);
            this.descKeys.TabIndex = 38;
            this.descKeys.Text = "@설명";
            this.descKeys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlWriteRequestData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableMain);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlWriteRequestData";
            this.Size = new System.Drawing.Size(644, 566);
            this.TableMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableMain;
        private sydetro.Win.Tool.UI.TextBoxEx TimeData_TimeRemote;
        private sydetro.Win.Tool.UI.TextBoxEx TimeData_TimeCreate;
        private sydetro.Win.Tool.UI.TextBoxEx JobKey;
        private sydetro.Win.Tool.UI.TextBoxEx SimNo;
        private System.Windows.Forms.Label descJobKey;
        private System.Windows.Forms.Label descSimNo;
        private sydetro.Win.Tool.UI.TextBoxEx TimeData_TimeServer;
        private sydetro.Win.Tool.UI.TextBoxEx TimeData_TimeReceive;
        private sydetro.Win.Tool.UI.PanelEx TitleStartTime;
        private sydetro.Win.Tool.UI.TextBoxEx Data;
        private System.Windows.Forms.Label descData;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;
        private System.Windows.Forms.Label descDataType;
        private sydetro.Win.Tool.UI.TextBoxEx DataType;
        private sydetro.Win.Tool.UI.TextBoxEx Keys;
        private System.Windows.Forms.Label descKeys;

        public bool HeightFixed
        {
            get
            {
                return this._HeightFixed;
            }
        }

        public int CalculateHeight
        {
            get
            {
                return this._CalculateHeight;
            }
        }

        public sydetro.Type.WriteRequestData data
        {
            get
            {
                return this._data;
            }
        }

        public SortedList<string, sydetro.Type.ChangedValue> Changed
        {
            get
            {
                return this._Changed;
            }
        }

        public sydetro.Type.ModeText Mode
        {
            get
            {
                return this._Mode;
            }
        }

        public ToolTip ToolTipControl
        {
            get
            {
                return this.toolTip1;
            }
        }

        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public sydetro.Type.WriteRequestData _data = null;
        private SortedList<string, sydetro.Type.ChangedValue> _Changed = new SortedList<string, sydetro.Type.ChangedValue>();
        private sydetro.Type.ModeText _Mode = sydetro.Type.ModeText.ViewMode;

        public ctlWriteRequestData()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            this.InitializeComponent();
            this.DataType.ListData = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(sydetro.Type.DataTableType));
        }

        private void ctlWriteRequestData_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(sydetro.Type.ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            if (null != this.data)
                this.LoadData(this.data, this.Mode, false);
        }

        public void LoadData(sydetro.Type.WriteRequestData m_data, sydetro.Type.ModeText m_Mode, bool isinit = false)
        {
            m_data.ClearChanged();
            this._data = m_data;
            this._Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            BDCtlControl.DataLoadComplete(this);

            this.SimNo.Text = this.data.SimNo.ToInteger().ToString();
            this.TimeData_TimeCreate.Text = this.data.TimeData.TimeCreate.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            this.TimeData_TimeReceive.Text = this.data.TimeData.TimeReceive.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            this.TimeData_TimeRemote.Text = this.data.TimeData.TimeRemote.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
            this.TimeData_TimeServer.Text = this.data.TimeData.TimeServer.ToStringDB(false, sydetro.Type.DataBaseType.MsSql);
        }

        public SortedList<string, sydetro.Type.ChangedValue> SaveData(bool ApplyData)
        {
            this.Changed.Clear();

            if (this.JobKey.Text != "" && this.data.JobKey != this.JobKey.Text)
            {
                this.Changed.Add("JobKey", new sydetro.Type.ChangedValue("JobKey", this.data.JobKey, this.JobKey.Text));
                if (ApplyData)
                    this.data.JobKey = this.JobKey.Text;
            }

            uint tmpSimNo = this.SimNo.Text.ToUInteger();
            if (this.data.SimNo != tmpSimNo)
            {
                this.Changed.Add("SimNo", new sydetro.Type.ChangedValue("SimNo", this.data.SimNo, tmpSimNo));
                if (ApplyData)
                    this.data.SimNo = tmpSimNo;
            }

            sydetro.Type.DataTableType tmpDataType = (sydetro.Type.DataTableType)this.DataType.Text.ToInteger();
            if (this.data.DataType != tmpDataType)
            {
                this.Changed.Add("DataType", new sydetro.Type.ChangedValue("DataType", this.data.DataType, tmpDataType));
                if (ApplyData)
                    this.data.DataType = tmpDataType;
            }


            //시간은 초단위로 변경사항 비교
            DateTime tmpTimeData_TimeCreate = this.TimeData_TimeCreate.Text.ToDateTime();
            if (Math.Abs((tmpTimeData_TimeCreate - this.data.TimeData.TimeCreate).TotalSeconds) >= 1)
            {
                this.Changed.Add("TimeData_TimeCreate", new sydetro.Type.ChangedValue("TimeData_TimeCreate", this.data.TimeData.TimeCreate, tmpTimeData_TimeCreate));
                if (ApplyData)
                    this.data.TimeData.TimeCreate = tmpTimeData_TimeCreate;
            }

            //시간은 초단위로 변경사항 비교
            DateTime tmpTimeData_TimeReceive = this.TimeData_TimeReceive.Text.ToDateTime();
            if (Math.Abs((tmpTimeData_TimeReceive - this.data.TimeData.TimeReceive).TotalSeconds) >= 1)
            {
                this.Changed.Add("TimeData_TimeReceive", new sydetro.Type.ChangedValue("TimeData_TimeReceive", this.data.TimeData.TimeReceive, tmpTimeData_TimeReceive));
                if (ApplyData)
                    this.data.TimeData.TimeReceive = tmpTimeData_TimeReceive;
            }

            //시간은 초단위로 변경사항 비교
            DateTime tmpTimeData_TimeRemote = this.TimeData_TimeRemote.Text.ToDateTime();
            if (Math.Abs((tmpTimeData_TimeRemote - this.data.TimeData.TimeRemote).TotalSeconds) >= 1)
            {
                this.Changed.Add("TimeData_TimeRemote", new sydetro.Type.ChangedValue("TimeData_TimeRemote", this.data.TimeData.TimeRemote, tmpTimeData_TimeRemote));
                if (ApplyData)
                    this.data.TimeData.TimeRemote = tmpTimeData_TimeRemote;
            }

            //시간은 초단위로 변경사항 비교
            DateTime tmpTimeData_TimeServer = this.TimeData_TimeServer.Text.ToDateTime();
            if (Math.Abs((tmpTimeData_TimeServer - this.data.TimeData.TimeServer).TotalSeconds) >= 1)
            {
                this.Changed.Add("TimeData_TimeServer", new sydetro.Type.ChangedValue("TimeData_TimeServer", this.data.TimeData.TimeServer, tmpTimeData_TimeServer));
                if (ApplyData)
                    this.data.TimeData.TimeServer = tmpTimeData_TimeServer;
            }


            BDCtlControl.SaveDataComplete(this, this.Changed, ApplyData);

            return this.Changed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
