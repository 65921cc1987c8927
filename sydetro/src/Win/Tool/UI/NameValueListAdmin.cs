/*
 * A user control for editing an ordered list of name/value pairs in a three-column ListView. Each
 * row holds its number in SubItems[0], the value in SubItems[1] (the "Code" column) and the name
 * in SubItems[2] (the "Text" column), with the name shown before the value. Callers append rows
 * with a SetData overload, may hand over reference lists for the input dialog, and read the rows
 * back with a GetResult method. Add and Edit open FrmNameValueInput and reject a value already
 * held by another row.
 */
namespace sydetro.Win.Tool.UI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
	using System.Collections.Generic;
	using sydetro.Win.Forms;
	using sydetro.Win.Tool;
	using sydetro.Type;

	public class NameValueListAdmin : System.Windows.Forms.UserControl
	{
		private PanelEx PanRight;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		public ButtonEx btnEdit;
		public ButtonEx btnAdd;
		public ButtonEx btnDelete;
		private System.Windows.Forms.Label lblSpace1;
		private System.Windows.Forms.Label lblSpace2;

		/// <summary>
		/// The setter also caches the text in NameHeaderText, which becomes the name label of the
		/// input dialog.
		/// </summary>
		[System.ComponentModel.Category("VELRANIA")]
		[System.ComponentModel.Description("이름부분의 표시명")]
		public string NameDisplay
		{
			get
			{
				return columnHeader3.Text;
			}
			set
			{
				if(columnHeader3.Text != value)
				{
					NameHeaderText = columnHeader3.Text = value;
				}
			}
		}

		[System.ComponentModel.Category("VELRANIA")]
		[System.ComponentModel.Description("값부분의 표시명")]
		public string ValueDisplay
		{
			get
			{
				return columnHeader2.Text;
			}
			set
			{
				if(columnHeader2.Text != value)
				{
					ValueHeaderText = columnHeader2.Text = value;
				}
			}
		}


		/// <summary>
		/// These stay "" until the display properties are set to text that differs from the current
		/// header.
		/// </summary>
		private string NameHeaderText = "";
		private string ValueHeaderText = "";

		/// <summary>
		/// Both lists are kept as given and passed to every input dialog; they are null until the
		/// Set…Reference methods run.
		/// </summary>
		private List<NameValue> ValueReference = null;
		private List<NameValue> DisplayReference = null;

		private System.ComponentModel.IContainer components = null;

		public NameValueListAdmin()
		{
			InitializeComponent();
		}

		private void NameValueListAdmin_Load(object sender, System.EventArgs e)
		{
		}

		private void NameValueListAdmin_Resize(object sender, System.EventArgs e)
		{
			Rectangle ClientArea = this.ClientRectangle;

			// Below 178 pixels each button gets a third of the height minus 12, so a height of 150
			// gives (150-12)/3 = 46.
			if(this.Height >= 178)
			{
				this.btnAdd.Height = this.btnEdit.Height = this.btnDelete.Height = 57;
				this.btnAdd.ImgWidth = this.btnEdit.ImgWidth = this.btnDelete.ImgWidth = 32;
			}
			else
			{
				this.btnAdd.ImgWidth = this.btnEdit.ImgWidth = this.btnDelete.ImgWidth = 16;

				int h = 0;

				h = (int)((this.Height - 12f) / 3f);

				this.btnAdd.Height = this.btnEdit.Height = this.btnDelete.Height = h;
			}

			// Splits the remaining width between the value and name columns. For example, a list
			// width of 319 and a 17-pixel scrollbar give (319-52-17-4)/2 = 123 each.
			columnHeader2.Width = columnHeader3.Width = (listView1.Width - columnHeader1.Width - SystemInformation.VerticalScrollBarWidth - 4) / 2;
		}

		/// <summary>
		/// Rewrites the first cell of each row as a 1-based position, so numbering follows the
		/// current row order.
		/// </summary>
		private void RefreshNumber()
		{
			for(int i = 0; i < listView1.Items.Count; i++)
			{
				ListViewItem Item = listView1.Items[i];

				Item.SubItems[0].Text = (i + 1).FormatNumber();
			}
		}

		public void SetValueReference(List<NameValue> data)
		{
			this.ValueReference = data;
		}

		public void SetDisplayReference(List<NameValue> data)
		{
			this.DisplayReference = data;
		}

		//Instance 데이터
		public void SetData(string data)
		{
			// Rows are appended after existing ones, with numbering continuing from the current
			// count. Each record is split on Var.spField as name then value, so a record with no
			// field separator throws on Fld[1].
			if(data == "")
				return;

			data = data.RemoveRight(Var.spRecord);

			string[] Rec = data.Split(Var.spRecord);

			for(int i = 0; i < Rec.Length; i++)
			{
				string[] Fld = Rec[i].Split(Var.spField);

				ListViewItem Item = new ListViewItem((listView1.Items.Count + 1).ToString());

				Item.SubItems.Add(Fld[1]); //Value
				Item.SubItems.Add(Fld[0]); //Name

				listView1.Items.Add(Item);
			}
		}

		//공지사항 -> 1차 목적
		public void SetData(List<NameValue> data)
		{
			// Appends rows in list order; a null list throws on data.Count.
			for(int i = 0; i < data.Count; i++)
			{
				ListViewItem Item = new ListViewItem((listView1.Items.Count + 1).ToString());

				Item.SubItems.Add(data[i].Value); //Value
				Item.SubItems.Add(data[i].Name); //Name

				listView1.Items.Add(Item);
			}
		}

		//코드성 데이터
		public void SetData(string[] code, string[] display)
		{
			// If display is null or shorter than code, the exception is caught and the code is
			// used as the name. For example, code {"A","B"} and display {"x"} give names "x" and
			// "B".
			if(code != null)
			{
				for(int i = 0; i < code.Length; i++)
				{
					ListViewItem Item = new ListViewItem((listView1.Items.Count + 1).ToString());

					Item.SubItems.Add(code[i]);			//Value

					try
					{
						Item.SubItems.Add(display[i]);			//Name
					}
					catch
					{
						Item.SubItems.Add(code[i]);			//Name
					}

					listView1.Items.Add(Item);
				}
			}
		}

		/// <summary>
		/// Writes name, field separator, value and record separator for each row, then strips the
		/// trailing record separator, which is the same layout SetData(string) reads.
		/// </summary>
		public string GetResultString()
		{
			StringWriter Writer = new StringWriter();

			for(int i = 0; i < listView1.Items.Count; i++)
			{
				ListViewItem Item = listView1.Items[i];

				Writer.Write(Item.SubItems[2].Text); //Name
				Writer.Write(Var.spField);
				Writer.Write(Item.SubItems[1].Text); //Value
				Writer.Write(Var.spRecord);
			}
			return Writer.ToString().RemoveRight(Var.spRecord);
		}

		public List<NameValue> GetResultNameValue()
		{
			List<NameValue> Ret = new List<NameValue>();

			for(int i = 0; i < listView1.Items.Count; i++)
			{
				ListViewItem Item = listView1.Items[i];

				Ret.Add(new NameValue(Item.SubItems[2].Text, Item.SubItems[1].Text));
			}
			return Ret;
		}

		public NameValueArray GetResultArray()
		{
			NameValueArray Ret = new NameValueArray();

			// With no rows, Name and Value are left as NameValueArray initialises them.
			if(listView1.Items.Count > 0)
			{
				Ret.Name = new string[listView1.Items.Count];
				Ret.Value = new string[listView1.Items.Count];

				for(int i = 0; i < listView1.Items.Count; i++)
				{
					ListViewItem Item = listView1.Items[i];

					Ret.Name[i] = Item.SubItems[2].Text;
					Ret.Value[i] = Item.SubItems[1].Text;
				}
			}
			return Ret;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			FrmNameValueInput frm = new FrmNameValueInput("신규 추가", "신규로 데이터를 추가 합니다.", this.NameHeaderText, "",
				this.DisplayReference, this.ValueHeaderText, "", this.ValueReference);

			if(frm.ShowDialog() == DialogResult.OK)
			{
				//코드 유일성 체크
				for(int i = 0; i < listView1.Items.Count; i++)
				{
					// Only the value must be unique, compared as an exact case-sensitive string;
					// duplicate names are accepted.
					if(frm.SelectedValue.Value == listView1.Items[i].SubItems[1].Text)
					{
						MessageBoxEx.Show("이미 같은 코드값이 존재 합니다.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}

				ListViewItem Item = new ListViewItem((listView1.Items.Count + 1).ToString());

				Item.SubItems.Add(frm.SelectedValue.Value); //Value
				Item.SubItems.Add(frm.SelectedValue.Name);  //Name
				
				listView1.Items.Add(Item);

				RefreshNumber();
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems != null)
			{
				if(listView1.SelectedItems.Count > 0)
				{
					ListViewItem item = listView1.SelectedItems[0];

					FrmNameValueInput frm = new FrmNameValueInput("데이터 변경", "데이터를 변경 합니다.", this.NameHeaderText, item.SubItems[2].Text,
						this.DisplayReference, this.ValueHeaderText, item.SubItems[1].Text, this.ValueReference);

					if(frm.ShowDialog() == DialogResult.OK)
					{
						// The uniqueness check runs only when something changed, and it skips the
						// edited row. This lets a row keep its own value with a new name.
						if(frm.SelectedValue.Value != item.SubItems[1].Text || (item.SubItems[2].Text != frm.SelectedValue.Name))
						{
							//코드가 다른경우는 유일한지 검사
							bool IsExist = false;

							for(int i = 0; i < listView1.Items.Count; i++)
							{
								ListViewItem t = listView1.Items[i];

								if(item == t)
									continue;

								//코드 유일성 체크 시작
								if(frm.SelectedValue.Value == t.SubItems[1].Text)
								{
									IsExist = true;
									break;
								}
							}

							if(IsExist == true)
							{
								MessageBoxEx.Show("이미 같은 코드값이 존재 합니다.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return;
							}
							item.SubItems[1].Text = frm.SelectedValue.Value;
							item.SubItems[2].Text = frm.SelectedValue.Name;
						}
					}
				}
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems != null)
			{
				if(listView1.SelectedItems.Count > 0)
				{
					// With MultiSelect off there is at most one selected row. The row is removed
					// only after a Yes answer.
					if(sydetro.Type.MessageBoxEx.Show("정말 삭제 하시겠습니까?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
						listView1.Items.Remove(listView1.SelectedItems[0]);
				}
			}
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Edit and Delete start disabled in the designer and are enabled here only while a row
			// is selected.
			btnEdit.Enabled = btnDelete.Enabled = (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0);
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.PanRight = new sydetro.Win.Tool.UI.PanelEx();
			this.btnDelete = new sydetro.Win.Tool.UI.ButtonEx();
			this.lblSpace2 = new System.Windows.Forms.Label();
			this.btnEdit = new sydetro.Win.Tool.UI.ButtonEx();
			this.lblSpace1 = new System.Windows.Forms.Label();
			this.btnAdd = new sydetro.Win.Tool.UI.ButtonEx();
			this.PanRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(319, 335);
			this.listView1.MultiSelect = false;
			this.listView1.TabIndex = 1;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "No";
			this.columnHeader1.Width = 52;
			// 
			// columnHeader2
			// 
			this.columnHeader2.DisplayIndex = 2;
			this.columnHeader2.Text = "Code";
			this.columnHeader2.Width = 120;
			// 
			// columnHeader3
			// 
			this.columnHeader3.DisplayIndex = 1;
			this.columnHeader3.Text = "Text";
			this.columnHeader3.Width = 120;
			// 
			// PanRight
			// 
			this.PanRight.BorderColorBottom = System.Drawing.Color.Silver;
			this.PanRight.BorderColorLeft = System.Drawing.Color.White;
			this.PanRight.BorderColorRight = System.Drawing.Color.Silver;
			this.PanRight.BorderColorTop = System.Drawing.Color.White;
			this.PanRight.BorderSetType = sydetro.Type.PanelBorderSetType.None;
			this.PanRight.BorderSize = new System.Windows.Forms.Padding(1);
			this.PanRight.Controls.Add(this.btnDelete);
			this.PanRight.Controls.Add(this.lblSpace2);
			this.PanRight.Controls.Add(this.btnEdit);
			this.PanRight.Controls.Add(this.lblSpace1);
			this.PanRight.Controls.Add(this.btnAdd);
			this.PanRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanRight.DoubleBuffering = true;
			this.PanRight.Effect = sydetro.Type.ImageEffect.None;
			this.PanRight.FocusAble = false;
			this.PanRight.HueRotateStep = 5;
			this.PanRight.HueRotateTimer = 100;
			this.PanRight.IgnoreSetFocus = false;
			this.PanRight.ImageBack = null;
			this.PanRight.ImageBottomPixel = 1;
			this.PanRight.ImageFore = null;
			this.PanRight.ImageLeftMargin = 0;
			this.PanRight.ImageRightPixel = 1;
			this.PanRight.ImageSizeFixed = false;
			this.PanRight.ImageTopMargin = 0;
			this.PanRight.Location = new System.Drawing.Point(319, 0);
			this.PanRight.Name = "PanRight";
			this.PanRight.Padding = new System.Windows.Forms.Padding(3);
			this.PanRight.PrintBackColor = System.Drawing.Color.White;
			this.PanRight.PrintLike = false;
			this.PanRight.RightUnderText = "";
			this.PanRight.ScrollPosition = new System.Drawing.Point(0, 0);
			this.PanRight.Size = new System.Drawing.Size(81, 335);
			this.PanRight.TabIndex = 0;
			this.PanRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.PanRight.UseAntialias = false;
			// 
			// btnDelete
			// 
			this.btnDelete.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
			this.btnDelete.ButtonImage = global::sydetro.Properties.Resources.btn_delete;
			this.btnDelete.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelete.Enabled = false;
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDelete.Image = null;
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDelete.ImgWidth = 32;
			this.btnDelete.LeftSpace = 0;
			this.btnDelete.Location = new System.Drawing.Point(3, 123);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 57);
			this.btnDelete.TabIndex = 199;
			this.btnDelete.Text = "삭제";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnDelete.TopSpace = 0;
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// lblSpace2
			// 
			this.lblSpace2.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSpace2.Location = new System.Drawing.Point(3, 120);
			this.lblSpace2.Name = "lblSpace2";
			this.lblSpace2.Size = new System.Drawing.Size(75, 3);
			this.lblSpace2.TabIndex = 202;
			// 
			// btnEdit
			// 
			this.btnEdit.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
			this.btnEdit.ButtonImage = global::sydetro.Properties.Resources.btn_ok;
			this.btnEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnEdit.Enabled = false;
			this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEdit.Image = null;
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnEdit.ImgWidth = 32;
			this.btnEdit.LeftSpace = 0;
			this.btnEdit.Location = new System.Drawing.Point(3, 63);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 57);
			this.btnEdit.TabIndex = 198;
			this.btnEdit.Text = "변경";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnEdit.TopSpace = 0;
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// lblSpace1
			// 
			this.lblSpace1.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSpace1.Location = new System.Drawing.Point(3, 60);
			this.lblSpace1.Name = "lblSpace1";
			this.lblSpace1.Size = new System.Drawing.Size(75, 3);
			this.lblSpace1.TabIndex = 201;
			// 
			// btnAdd
			// 
			this.btnAdd.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
			this.btnAdd.ButtonImage = global::sydetro.Properties.Resources.btn_plus;
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAdd.Image = null;
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnAdd.ImgWidth = 32;
			this.btnAdd.LeftSpace = 0;
			this.btnAdd.Location = new System.Drawing.Point(3, 3);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 57);
			this.btnAdd.TabIndex = 200;
			this.btnAdd.Text = "추가";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnAdd.TopSpace = 0;
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// NameValueListAdmin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.PanRight);
			this.Font = new System.Drawing.Font("나눔고딕", 9F);
			this.Name = "NameValueListAdmin";
			this.Size = new System.Drawing.Size(400, 335);
			this.Load += new System.EventHandler(this.NameValueListAdmin_Load);
			this.Resize += new System.EventHandler(this.NameValueListAdmin_Resize);
			this.PanRight.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
