/*
 * Supplies WinForms helpers held in one FormsMain instance. They find controls and parent forms,
 * size and center windows, and save and restore window, splitter and grid-column layout through
 * iasm.Registry or name/value files. They also move focus, reset inputs, and build menu and
 * toolbar items. Some features keep state in this instance's fields: AttachedPaints drives the
 * shared Sender_Paint handler, hBlank holds running blink timers, and counters and flags number
 * separators, place top menus and hook resize handlers once. Copied menu and toolbar items point
 * back to their source through Tag, and web-style menus chain label, panel, button and
 * WebMenuStyleData through Tag as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using sydetro.Type;
using System.Timers;
using sydetro.Win.Tool.UI;
using sydetro.Win.Tool;
using sydetro.Win.Forms;
using System.Linq;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using FontStyle = System.Drawing.FontStyle;

namespace sydetro.Win
{
	/// <summary>
	/// Helper instance built on CBase; the pClass constructor hands the root object to the base.
	/// All state below is per instance, so attached paints, running blinks and once-only resize
	/// hooks are tracked only for calls made on the same FormsMain.
	/// </summary>
	public class FormsMain : CBase
	{
		/// <summary>
		/// Each entry is an object array: [0] the key from GetKey, [1] a paint kind tag, then that
		/// kind's arguments in the order the Attach_* methods write them; Sender_Paint reads them
		/// back by the same positions.
		/// </summary>
		private List<object[]> AttachedPaints = new List<object[]>();
		/// <summary>
		/// Cleared by HaveSavedFormStatus before each check and returned after it.
		/// </summary>
		private bool HaveAnySaved = false;
		/// <summary>
		/// Running blinks keyed by BlinkData.Key; BlinkControl adds an entry and the final timer
		/// tick removes it.
		/// </summary>
		private Hashtable hBlank = new System.Collections.Hashtable();

		/// <summary>
		/// Default border color for the paint helpers, used whenever they receive an empty Color.
		/// </summary>
		public Pen BorderPen = new Pen(Color.FromArgb(205,205,205),1);
		/// <summary>
		/// Counter for generated separator names; it advances each time a toolbar line or web-menu
		/// separator is made without a given name.
		/// </summary>
		private int TopTopLineCnt = 0;

		/// <summary>
		/// Counter that numbers the separators made by AddTopMenuLine as TopLine1, TopLine2 and so
		/// on across all calls on this instance.
		/// </summary>
		private int TopMenuLineCnt = 0;
		/// <summary>
		/// Insert position for AddTopMenu on a ToolStrip; it starts at 2 and rises by one per call,
		/// so top menus keep the order they were added in after the first two items.
		/// </summary>
		private int MainTopMenuIndex = 2;
		/// <summary>
		/// Set once toolParent_Resize has been hooked, so full-size web menus add the Resize
		/// handler a single time per instance.
		/// </summary>
		private bool HaveWebMenuResize = false;
		private bool HaveWebMenuClickClose = false;
		public FormsMain() { }
		public FormsMain(CRoot pClass) : base(pClass) { }


		/// <summary>
		/// 폼 사이즈를 조절한다.
		/// </summary>
		/// <param name="SizeText"></param>
		/// <param name="targetForm"></param>
		/// <param name="DoCenter"></param>
		public void ResizeFormSize(string SizeText, Form targetForm, bool DoCenter)
		{
			// Accepts text such as "800*600" or "800x600"; the '*' separator is used when present,
			// otherwise 'x'. Text with neither gives a single part and the method then changes
			// nothing.
			string[] LT = null;
			if (SizeText.indexOfEx("*") >= 0)
				LT = SizeText.Split("*");
			else
				LT = SizeText.Split("x");

			if (LT.Length >= 2)
			{
				// The size is reduced by 2 and 30 before use, so "800*600" gives W = 798 and H =
				// 570.
				int W = LT[0].ToInteger() - 2;
				int H = LT[1].ToInteger() - 30;
				// Layout is suspended until both position and size are set, so the form lays out
				// once for the whole change.
				targetForm.SuspendLayout();

				//* 중앙 배치
				if (DoCenter)
				{
					// Centering uses W and H before the positive checks below, so it runs even
					// when a size is not applied. On a 1920x1040 working area at 0,0 with W = 798
					// and H = 570 the form goes to 561, 235.
					Screen currentScreen = Screen.FromControl(targetForm);
					targetForm.Left = currentScreen.WorkingArea.Left + (currentScreen.WorkingArea.Width - W) / 2;
					targetForm.Top = currentScreen.WorkingArea.Top + (currentScreen.WorkingArea.Height - H) / 2;
				}

				// A dimension that is zero or less after the subtraction is left as it was.
				if (W > 0) targetForm.Width = W;
				if (H > 0) targetForm.Height = H;
				targetForm.ResumeLayout();
			}
		}

		/// <summary>
		/// 폼에 포함된 모든 콘트롤을 대상으로 찾는다. 없으면 null반환.
		/// </summary>
		public Control FindLoopControl(Control TopForm, string controlID)
		{
			// Depth-first search: each child's name is checked before its own children, and the
			// first match anywhere ends the search. Names pass through ToTrimLower but controlID
			// is compared as given, so callers must pass it in that form.
			Control ret = null;

			//* 순환참조
			for (int i = 0; i < TopForm.Controls.Count; i++)
			{
				if (TopForm.Controls[i].Name.ToTrimLower() == controlID)
				{
					ret = TopForm.Controls[i];
					break;
				}

				//* 순환체크
				if (TopForm.Controls[i].Controls.Count > 0)
				{
					// A result from the nested search is kept only if it is not null; otherwise
					// the scan continues with the next sibling.
					ret = FindLoopControl(TopForm.Controls[i], controlID);
					if (ret != null)
						break;
				}
			}

			return ret;
		}
		public void MessageBox(string text, string caption)
		{
			// Shortcut for an OK button, the Asterisk icon and 5 as closeSecs.
			this.MessageBox(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 5);
		}
		public void MessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Same as the full overload with 5 as closeSecs.
			this.MessageBox(text, caption, buttons, icon, 5);
		}
		public void MessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int closeSecs)
		{
			// FrmMessageBox is shown with ShowDialog, so the caller waits until it closes.
			FrmMessageBox frm = new FrmMessageBox(text, caption, buttons, icon, closeSecs);
			frm.ShowDialog();
		}
		public Control FindControl(Control WinForm, string controlID, bool searchAllDept = false)
		{
			// Delegates to iasm.Forms.FindControl with searchAllDept passed through unchanged; the
			// generic overload below does the same for a typed result.
			return iasm.Forms.FindControl(WinForm, controlID, searchAllDept);
		}
		public T FindControl<T>(Control WinForm, string controlID, bool searchAllDept = false)
		{
			return iasm.Forms.FindControl<T>(WinForm, controlID, searchAllDept);
		}

		/// <summary>
		/// 폼의 콘틀롤을 해쉬에 넣는다. 이때 Key는 모두소문자로 변환한다.
		/// </summary>
		public void MakeControlHash(Control WinForm, Hashtable Hash, bool searchAllDept, ref int LoopCnt)
		{
			// Adds every child under its ToTrimLower name. LoopCnt is shared by ref, so after the
			// outer call it has grown by the total number of controls visited across the
			// recursion.
			for (int i = 0; i < WinForm.Controls.Count; i++)
			{
				LoopCnt += 1;

				//* H키로 넣기, 이를 위해 이름을 소문자화 한다.
				try
				{
					// Hashtable.Add throws on a duplicate key, and the empty catch drops that
					// control, so the first control seen with a given name keeps the entry.
					Hash.Add(ExtensionString.ToTrimLower(WinForm.Controls[i].Name), WinForm.Controls[i]);
				}
				catch
				{
				}

				//* 순환체크
				if (searchAllDept && WinForm.Controls[i].Controls.Count > 0)
				{
					MakeControlHash(WinForm.Controls[i], Hash, searchAllDept, ref LoopCnt);
				}
			}
		}

		/// <summary>
		/// Unlike the Hashtable overload, every control is kept in the list, and hashNames maps a
		/// lowered name to its list position as text, e.g. "btnok" -&gt; "3". With duplicate names
		/// Set overwrites, so the name points to the last control seen. A null list or collection
		/// is replaced by a new local one that the caller never receives.
		/// </summary>
		public void MakeControlHash(Control WinForm, List<Control> Hash, NameValueCollection hashNames, bool searchAllDept, ref int LoopCnt,
			 List<ToolStripItem> Hash_ToolStripItem = null, NameValueCollection hashNames_ToolStripItem = null)
		{
			if (Hash == null)
				Hash = new List<Control>();
			if (hashNames == null)
				hashNames = new NameValueCollection();

			for (int i = 0; i < WinForm.Controls.Count; i++)
			{
				LoopCnt += 1;
				Control ctl = WinForm.Controls[i];
				System.Type CtlType = ctl.GetType();

				//* H키로 넣기, 이를 위해 이름을 소문자화 한다.
				string objName = ExtensionString.ToTrimLower(ctl.Name);

				//* 기본 컨트롤
				try
				{
					// The index is recorded right after Add, so Hash.Count - 1 is this control's
					// position in the list.
					Hash.Add(ctl);
					hashNames.Set(objName, (Hash.Count - 1).ToString());
				}
				catch
				{
				}

				//* 순환체크
				if (searchAllDept && ctl.Controls.Count > 0)
				{
					//* ToolStrip
					if (CtlType == typeof(StatusStrip))
					{
						// A StatusStrip's ToolStripItems go to the separate item list and name
						// index, and only when both were given; its Controls are not walked.
						if (Hash_ToolStripItem !=null  && hashNames_ToolStripItem != null)
							this.MakeControlHash((StatusStrip)ctl, Hash_ToolStripItem, hashNames_ToolStripItem,
																		ref LoopCnt);
					}

					//* Form
					else if (CtlType == typeof(Panel) || CtlType == typeof(PanelEx) || CtlType == typeof(PanelD)
									|| CtlType == typeof(TabPage) || CtlType == typeof(GroupBox) || CtlType == typeof(TabControl)
									|| CtlType == typeof(TabPage) || CtlType == typeof(StatusStrip) || CtlType == typeof(TabControlEx_Old))
					{
						// Only the container types listed above are descended into; any other
						// control with children, such as a user control, gets its own entry but
						// its children are skipped.
						this.MakeControlHash(ctl, Hash, hashNames, searchAllDept, ref LoopCnt,
																		Hash_ToolStripItem, hashNames_ToolStripItem);
					}
					else
						continue;
				}
			}
		}

		/// <summary>
		/// Records each top-level item of the strip into the item list and name index, using the
		/// same lowered-name and position scheme as the control overload; drop-down children are
		/// not visited.
		/// </summary>
		public void MakeControlHash(StatusStrip WinForm, List<ToolStripItem> Hash_ToolStripItem, NameValueCollection hashNames_ToolStripItem,
			ref int LoopCnt)
		{
			if (Hash_ToolStripItem == null || hashNames_ToolStripItem == null)
				return;

			for (int i = 0; i < WinForm.Items.Count; i++)
			{
				LoopCnt += 1;
				ToolStripItem ctl = WinForm.Items[i];
				System.Type CtlType = ctl.GetType();

				//* H키로 넣기, 이를 위해 이름을 소문자화 한다.
				string objName = ExtensionString.ToTrimLower(ctl.Name);

				//* 기본 컨트롤
				try
				{
					Hash_ToolStripItem.Add(ctl);
					hashNames_ToolStripItem.Set(objName, (Hash_ToolStripItem.Count - 1).ToString());
				}
				catch
				{
				}
			}
		}


		/// <summary>
		/// 이름으로 폼을 찾는다.
		/// </summary>
		public Form FindForm(ArrayList list, string formName)
		{
			//* 소문자
			formName = formName.ToTrimLower();

			//* 주어진 리스트를 eumarate한다.
			IEnumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// Every element is cast to Form, so a list holding anything else throws here. Both
				// names pass through ToTrimLower, and the first form whose name matches is
				// returned.
				Form item = (Form)enumerator.Current;

				//* 소문자, 폼의 이름
				string itemName = item.Name.ToTrimLower();

				//* 리스트의 이름과 주어진 이름이 다르면 스킵
				if (itemName == formName)
				{
					return item;
				}
			}

			//* 찾지 못했다면
			return null;
		}

		/// <summary>
		/// Walks up from the parent, not from the control itself, and stops at the first ancestor
		/// whose runtime type is exactly targetType; derived types do not match. Null is returned
		/// when the top is reached.
		/// </summary>
		public Control FindParentControl(Control targetControl, System.Type targetType)
		{
			Control parentControl = targetControl.Parent;

			while (parentControl != null)
			{
				if (parentControl.GetType().Equals(targetType))
				{
					break;
				}
				parentControl = parentControl.Parent;
			}
			return parentControl;
		}

		public Control FindParentControlAndEnabled(Control targetControl, System.Type targetType, bool Enabled)
		{
			// Enabled is applied only when such an ancestor exists; the ancestor found, or null,
			// is returned either way.
			Control parentControl = FindParentControl(targetControl, targetType);

			if (parentControl != null)
				parentControl.Enabled = Enabled;
			return parentControl;
		}

		/// <summary>
		/// Parent 폼을 찾는다.
		/// </summary>
		public Form FindParentForm(Control targetControl)
		{
			// Looks for the nearest ancestor whose type full name is exactly one of the two names
			// tested below, so a class derived from either does not match by this test. fl
			// remembers the topmost ancestor for the fallback.
			Form ret = null;
			Control fl = null;
			Control parentControl = targetControl.Parent;

			while (parentControl != null)
			{
				try
				{
					if (parentControl.GetType().FullName == "System.Windows.Forms.Form" || parentControl.GetType().FullName == "sydetro.Win.Forms.Form")
					{
						ret = (Form)parentControl;
						break;
					}
				}
				catch(Exception ex)
				{
					if (Type.Var.DiagnosticsWrite)
						System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				}

				try
				{
					if (parentControl.Parent == null)
						fl = parentControl;

					parentControl = parentControl.Parent;
				}
				catch (Exception ex)
				{
					if (Type.Var.DiagnosticsWrite)
						System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
					break;
				}
			}
			
			// With no match, the topmost ancestor is cast to Form; if it is not a Form the cast
			// throws and the empty catch leaves null. A control without a parent also ends with
			// null.
			if (ret == null)
			{
				try
				{
					ret = (Form)fl;
				}
				catch { }
			}
			return ret;
		}

		public Object[] GetAttachedPaints(string Key, string TypeName="")
		{
			Key = Key.ToTrimLower();
			TypeName = TypeName.ToTrimLower();

			Object[] ret = null;
			// Finds the first entry with the same key. With an empty TypeName that entry is
			// returned; otherwise it is returned only if its kind matches too, and a kind mismatch
			// returns null without looking at later entries. Keys stay unique because the Attach_*
			// methods skip keys already present.
			for (int i = 0; i < AttachedPaints.Count; i++)
			{
				Object[] paintEvent = AttachedPaints[i];
				if (paintEvent[0].ToTrimLower() == Key)
				{
					if (TypeName == "")
					{
						ret = paintEvent;
					}
					if (paintEvent[1].ToTrimLower() == TypeName)
					{
						ret = paintEvent;
					}

					return ret;
				}
			}
			return ret;
		}
		public string GetKey(Control Target)
		{
			// The key is the form name, an underscore and the control name, e.g. "FrmMain_panel1";
			// a control not on a form gives "_panel1". Two controls with the same name on one form
			// share a key and so share one paint entry.
			string ret = "";
			//* 대상 폼 이름 넣기
			Form frm = Target.FindForm();
			if (frm != null)
				ret += frm.Name;
			ret += "_" + Target.Name;

			return ret;
		}
		public void Attach_B_Paint(Control Target, Color spColor = new Color(), int BorderSize = 1)
		{
			string FrmName = GetKey(Target);


			//* 중복체크
			Object[] chk = GetAttachedPaints(FrmName, "");
			// Only the first attach per key is stored and hooked; a later Attach_* call of any
			// kind for the same key is ignored, which also keeps Sender_Paint from being hooked
			// twice.
			if (chk == null)
			{
				AttachedPaints.Add(new object[] { FrmName, "b_paint", spColor, BorderSize });
				Target.Paint += Sender_Paint;
			}
		}
		public void Attach_Border_Paint(Control Target, Color spColor = new Color(),
			int BorderSize = 1, System.Windows.Forms.ButtonBorderStyle borderStyle = System.Windows.Forms.ButtonBorderStyle.Solid)
		{
			string FrmName = GetKey(Target);
			

			//* 중복체크
			Object[] chk = GetAttachedPaints(FrmName, "");
			if (chk == null)
			{
				// Entry layout: key, kind, client rectangle at attach time, color, width, style.
				// Sender_Paint reads color, width and style from positions 3 to 5 and draws on the
				// control's current ClientRectangle.
				AttachedPaints.Add(new object[] { FrmName, "border_paint1", Target.ClientRectangle, spColor, BorderSize, borderStyle });
				Target.Paint += Sender_Paint;
			}
		}
		public void Attach_Border_Paint(Control Target, Color spColor = new Color())
		{
			string FrmName = GetKey(Target);



			//* 중복체크
			Object[] chk = GetAttachedPaints(FrmName, "");
			if (chk == null)
			{
				// Entry layout: key, kind, color; drawn by the sender overload of Border_Paint.
				AttachedPaints.Add(new object[] { FrmName, "border_paint2", spColor });
				Target.Paint += Sender_Paint;
			}
		}
		private void Sender_Paint(object sender, PaintEventArgs e)
		{
			// One handler serves every attached control: it rebuilds the key from the control,
			// looks up the entry and dispatches on the stored kind. Renaming the control or moving
			// it to another form after attaching changes the key, and then nothing is drawn.
			Control me = ((Control)sender);

			string FrmName = GetKey(me);

			//* 중복체크
			Object[] getPaint = GetAttachedPaints(FrmName, "");
			if (getPaint != null)
			{
				string AttachType = getPaint[1].ToTrimLower();
				//* 기본 사이즈, 소중선 보더
				if (AttachType == "b_paint")
				{
					this.B_Paint(me, e, (Color)getPaint[2], (int)getPaint[3]);
				}
				//* 사각형내의 보더선
				else if (AttachType == "border_paint1")
				{
					this.Border_Paint(e, me.ClientRectangle, (Color)getPaint[3], (int)getPaint[4], (ButtonBorderStyle)getPaint[5]);
				}
				//* 컨트롤의 보더선
				else if (AttachType == "border_paint2")
				{
					this.Border_Paint(me, e, (Color)getPaint[2]);
				}
			}
		}

		/// <summary>
		/// 소중선 보더
		/// </summary>
		public void B_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			// Only the bottom edge is drawn, BorderSize pixels thick; the other three sides have
			// width 0 and style None. An empty spColor falls back to BorderPen's color.
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control ctl = (Control)sender;
			ControlPaint.DrawBorder(e.Graphics, ctl.ClientRectangle,
				borderColor, 0, System.Windows.Forms.ButtonBorderStyle.None,		/* 왼쪽 */
				borderColor, 0, System.Windows.Forms.ButtonBorderStyle.None,		/* 윗쪽 */
				borderColor, 0, System.Windows.Forms.ButtonBorderStyle.None,		/* 오른쪽 */
				borderColor, BorderSize, System.Windows.Forms.ButtonBorderStyle.Solid);	/* 아래쪽 */
		}

		/// <summary>
		/// 대화형폼을 보여준다. Blink가 없이 처리됨. 외부폼에서 불러줄때 사용
		/// </summary>
		public void BuffingDiaglog( Form frm)
		{
			// The form is placed far outside any screen before ShowDialog; where it finally
			// appears depends on its StartPosition and its own load code.
			frm.Left = -100000;
			frm.Top = -100000;
			frm.ShowDialog();
		}

		/// <summary>
		/// 개별폼을 가운데 (현재 모니터 영역 기준으로)
		/// </summary>
		/// <param name="child"></param>
		public void CenterScreen(Form child)
		{
			int ScreenLeft=Screen.PrimaryScreen.WorkingArea.Left;
			int ScreenTop=Screen.PrimaryScreen.WorkingArea.Top;
			int ScreenWidth=Screen.PrimaryScreen.WorkingArea.Width;
			int ScreenHeight=Screen.PrimaryScreen.WorkingArea.Height;

			// The primary-screen values read above are replaced by those of Screen.FromControl,
			// the screen holding the largest part of child. A 0,0 1920x1040 working area and an
			// 800x600 child give Left 560 and Top 220; a child larger than the area gets a
			// negative offset.
			Screen currentScreen = Screen.FromControl(child);
			ScreenLeft = currentScreen.WorkingArea.Left;
			ScreenTop = currentScreen.WorkingArea.Top;
			ScreenWidth = currentScreen.WorkingArea.Width;
			ScreenHeight = currentScreen.WorkingArea.Height;


			child.Left = ScreenLeft + (ScreenWidth-child.Width)/2;
			child.Top = ScreenTop + (ScreenHeight-child.Height)/2;
		}

		/// <summary>
		/// 현재 화면에 없으면 센터에 맞춤.
		/// </summary>
		/// <param name="frm"></param>
		public void CheckScreen(Form frm)
		{
			// Only the top-left corner, Location, is tested against each screen's full Bounds; the
			// form counts as on screen as soon as one screen contains that point, and otherwise it
			// is handed to talroRo.Forms.CenterScreen.
			bool IsLocationInArea = false;

			// 실제 데스크톱 영역 내에 폼이 위치하는지 체크
			for (int i = 0; i < Screen.AllScreens.Length; i++)
			{       // Screen.AllScreens 로 다중 모니터 유무 검사

				GraphicsPath path = new GraphicsPath();
				path.AddRectangle(Screen.AllScreens[i].Bounds);

				if (path.IsVisible(frm.Location))
				{
					IsLocationInArea = true;
					break;
				}
			}
			// 폼이 실제 데스크톱 영역에서 벗어난 경우
			if (!IsLocationInArea)
			{ talroRo.Forms.CenterScreen(frm); }
		}

		/// <summary>
		/// 부모 아래에 자식을 보여준다.
		/// </summary>

		public void CenterParent(Form parent, Form child)
		{
			// Centers on the parent's outer bounds in screen coordinates: a parent at 100,100
			// sized 800x600 with a 400x300 child places the child at 300,250. No screen bounds
			// check is made.
			child.Left = parent.Left + (parent.Width - child.Width) / 2;
			child.Top = parent.Top + (parent.Height - child.Height) / 2;
		}

		public Type.ControlInfo GetControlInfo(Control target, int Dept)
		{
			// Name, ParentName and FormName start as empty strings so they hold text even when
			// target is null, in which case nothing else is filled.
			Type.ControlInfo ret = default(Type.ControlInfo);
			ret.Name = "";
			ret.ParentName = "";
			ret.FormName = "";

			if (target == null)
				return ret;

			ret.Name = target.Name;
			ret.ParentName = "";
			if (target.Parent != null)
				ret.ParentName = target.Parent.Name;
			try
			{
				// FindForm returns null for a control not on a form; the resulting exception is
				// caught and FormName stays empty.
				ret.FormName = target.FindForm().Name;
			}
			catch
			{ }

			ret.Left = target.Left;
			ret.Top = target.Top;
			ret.Width = target.Width;
			ret.Height = target.Height;
			// Dept is stored as passed; this method does not compute depth itself.
			ret.Dept = Dept;
			ret.TypeName = target.GetType().FullName;
			return ret;
		}

		private string GetTypeLastName(string fullName)
		{
			string ret = "";
			// Takes the text after the last dot and removes a leading "skin" compared without
			// case, so "sydetro.Win.Tools.SkinPanel" gives "Panel". A last part shorter than four
			// characters makes Substring throw, which ShowSkinDescPanel catches. A name with no
			// dot gives an empty string.
			if (fullName.LastIndexOf(".") >= 0)
			{
				ret = fullName.Substring(fullName.LastIndexOf(".") + 1);

				if (ret.ToLower().Trim().Substring(0, 4) == "skin")
					ret = ret.Substring(4);
			}
			return ret;
		}

		public Panel MakeSkinDescPanel(Control ContainerObj)
		{
			bool dispTitle = false;
			bool dispPanel = false;
			bool dispHiVision = false;
			// The three flags come from exact full type names and here only pick the label style:
			// bold 10 pt DarkGreen for SkinSystemButton, 7 pt SteelBlue for SkinPanel, 7 pt Gray
			// for everything else.
			string TypeNamei = ContainerObj.GetType().FullName;
			if (TypeNamei == "sydetro.Win.Tools.SkinPanel")
				dispPanel = true;
			if (TypeNamei == "sydetro.Win.Tools.SkinSystemButton")
				dispTitle = true;
			if (TypeNamei == "sydetro.Win.Tools.SkinWorkDot")
				dispHiVision = true;
			Panel pan;
			pan = new Panel();
			// The panel starts hidden and holds exactly one Label; ShowSkinDescPanel relies on
			// that label being Controls[0].
			pan.Name = "NotPrevModePan";
			pan.Left = 0;
			pan.Top = 0;
			pan.BorderStyle = BorderStyle.FixedSingle;
			pan.BackColor = Color.WhiteSmoke;
			pan.Visible = false;

			Label lb = new Label();
			lb.Name = "NotPrevModelbl";
			lb.Left = 0;
			lb.Top = 0;
			if (dispTitle)
			{
				lb.Font = new Font("Verdana", 10, FontStyle.Bold);
				lb.ForeColor = Color.DarkGreen;
			}
			else if (dispPanel)
			{
				lb.Font = new Font("Verdana", 7);
				lb.ForeColor = Color.SteelBlue;
			}
			else
			{
				lb.Font = new Font("Verdana", 7);
				lb.ForeColor = Color.Gray;
			}

			if (dispHiVision)
			{
			}


			pan.Controls.Add(lb);
			return pan;
		}
		/// <summary>
		/// 레이블을 보여준다.
		///  - lbObj Type : NotPrevModelbl
		/// </summary>
		/// <param name="ContainerObj"></param>
		/// <param name="lbObj"></param>
		public void ShowSkinDescPanel(Control ContainerObj, Panel lbObj)
		{
			if (lbObj != null)
			{
				string TypeName = ContainerObj.GetType().FullName;

				bool dispTitle = false;
				bool dispPanel = false;
				bool dispHiVision = false;
				if (TypeName == "sydetro.Win.Tools.SkinPanel")
					dispPanel = true;
				if (TypeName == "sydetro.Win.Tools.SkinSystemButton")
					dispTitle = true;
				if (TypeName == "sydetro.Win.Tools.SkinWorkDot")
					dispHiVision = true;

				// Label text is the container name, a line break and the bracketed short type
				// name, e.g. "panel1\n[Panel]"; if GetTypeLastName throws, the name alone is kept.
				string lbObjText = ContainerObj.Name;
				try
				{
					lbObjText += "\n" + "[" + GetTypeLastName(ContainerObj.GetType().FullName) + "]";
				}
				catch
				{
				}

				// Panel and label take the container's current size on every call, so calling
				// again after a resize brings the overlay up to date.
				lbObj.Width = ContainerObj.Width;
				lbObj.Height = ContainerObj.Height;
				lbObj.Controls[0].Width = lbObj.Width;
				lbObj.Controls[0].Height = lbObj.Height;

				if (dispTitle)
				{
				}

				if (dispHiVision)
				{
					// SkinWorkDot containers get an empty label.
					lbObjText = "";
				}
				// Text and Visible are assigned only when they differ from the current value.
				if (lbObj.Controls[0].Text != lbObjText)
					lbObj.Controls[0].Text = lbObjText;

				if (!lbObj.Visible)
					lbObj.Visible = true;

				if (dispPanel)
				{
				}
			}
		}
		/// <summary>
		/// 지운다.
		/// </summary>
		/// <param name="ContainerObj"></param>
		/// <param name="lbObj"></param>
		public void HideSkinDescPanel(Control ContainerObj, Panel lbObj)
		{

			if (lbObj != null)
			{
				// A null panel is accepted and ignored; ContainerObj is not read.
				if (lbObj.Visible)
				{
					lbObj.Visible = false;
				}
			}
		}

		/// <summary>
		/// 폼의 모든 컨트롤 Enabled값을 준다.
		/// </summary>
		/// <param name="pControl"></param>
		/// <param name="Enabled"></param>
		public void EnableChildControl(Control pControl, bool Enabled)
		{
			// Sets Enabled on every descendant, depth first, but not on pControl itself.
			for (int i = 0; i < pControl.Controls.Count; i++)
			{
				Control ctl = pControl.Controls[i];
				ctl.Enabled = Enabled;

				if (ctl.Controls.Count > 0)
				{
					EnableChildControl(ctl, Enabled);
				}
			}
		}
		/// <summary>
		/// Grid형의 마지막 컬럼의 넓이를 조절해준다.
		/// 실제  보이는 넓이가 결정이 안된 상태에서는 강제 리사이즈 한다.
		/// </summary>
		/// <param name="FlexHeader"></param>
		public void FlexColumnWidth(ColumnHeader FlexHeader, int DefWidth = 0, bool ShowCol = true)
		{
			// Forwards to FlexHeaderWidth, with DefWidth defaulting to 0.
			FlexHeaderWidth(FlexHeader, DefWidth, ShowCol);
		}
		public void FlexHeaderWidth(ColumnHeader FlexHeader, int DefWidth, bool ShowCol = true)
		{
			if (FlexHeader == null)
				return;
			if (FlexHeader.ListView == null)
				return;

			// 16 pixels are set aside for a vertical scrollbar when ShowCol is true.
			int ScrollWidth = 0;	//* 스크롤의 넓이
			if(ShowCol)
				ScrollWidth = 16;

			int ColCnt = 0;		//* 칼럼의 개수
			int ColTotW = 0;		//* 처음 부터 마지막칼럼 하나 앞까지의 넓이

			// ColTotW sums every column except FlexHeader, wherever FlexHeader sits; ColCnt counts
			// all columns.
			for (int i = 0; i < FlexHeader.ListView.Columns.Count; i++)
			{
				//* 전제 칼럼 넓이 구하기
				if (FlexHeader.ListView.Columns[i] != FlexHeader)
				{
					ColTotW += FlexHeader.ListView.Columns[i].Width;
				}

				ColCnt++;
			}

			// The value computed from ColCnt here, and the 12-column case, are replaced by 5
			// below, so 5 pixels are subtracted in every case.
			int ColLine = (ColCnt / 2 + 1);	//* 실제 안쪽 한칸의 선 두께
			if (ColCnt == 12)
				ColLine = 5;
			
			ColLine = 5;

			//* 실제 마지막 필드의 넓이
			int LastColW = FlexHeader.ListView.Width - ColTotW - ColLine - ScrollWidth;


			//* 파일 편집형식의 윈도우에서 양쪽 끝이 붙어 있으므로 상단과 하단선 두께 각 1픽셀씩이고
			//* 좌/우 칼럼은 넓이가 약간 떨어져 있으므로 헤액 전체 넓이의 2%정도의 두께 값을 준다.

			bool bValidSize = true;
			// Worked example: ListView width 500, other columns 100 and 150, ShowCol true gives
			// 500 - 250 - 5 - 16 = 229. The result is rejected when it is 0 or less or smaller
			// than DefWidth.
			if (LastColW <= 0) bValidSize = false;
			if (LastColW < DefWidth) bValidSize = false;

			//* 리스크롤이 발생했을때 강제 리사이즈 하는 문제 발생
			//* 모든 경우에서 폼의 리사이즈 이후에 보일때 정상 조치하도록 한다.

			//* 실제 화면상 콘트롤의 길이 조절

			//* 유효 길이
			if (bValidSize)
			{
				// A failing Width assignment falls back to DefWidth; with DefWidth 0 both
				// fallbacks leave the width unchanged.
				try
				{
					FlexHeader.Width = LastColW;
				}
				catch
				{
					//* 유효 길이
					try
					{
						if (DefWidth > 0)
							FlexHeader.Width = DefWidth;
					}
					catch { }
				}
			}
			else
			{//* 디폴트 길이
				try
				{
					if (DefWidth > 0)
						FlexHeader.Width = DefWidth;
				}
				catch { }
			}
		}

		public FormWindowState GetRestoreFormWindowStatus(string AppID, Form frm)
		{
			string frmName = frm.Name;

			// Reads the state stored as an integer under "<form name>_WinState", with the form's
			// current state as the default value.
			FormWindowState WinState = (FormWindowState)iasm.Registry.GetValue(AppID, frmName + "_WinState", ((int)frm.WindowState).ToString()).ToInteger();
			return WinState;
		}


		/// <summary>
		/// 레지스트리를 이용하여 폼의 상태를 복원한다. 
		/// WinState를 주지 않으면 윈도우 상태는 설정하지 않음.
		/// 단, Maximize나Minimize일때 Left, Top정보가 없을때는 설정하지 않음.
		/// </summary>
		/// <param name="frm"></param>
		public void AutoRestoreFormWindowStatus(string AppID, Form frm, bool includeWinState = true)
		{
			string frmName = frm.Name;

			// Keys use the form name as prefix, matching AutoSaveFormWindowStatus. _Width is read
			// without a default and gates the size and position restore; the other keys default to
			// the form's current values.
			string wspec = iasm.Registry.GetValue(AppID, frmName + "_Width");
			string hspec = iasm.Registry.GetValue(AppID, frmName + "_Height", frm.Height.ToString());
			string lspec = iasm.Registry.GetValue(AppID, frmName + "_Left", frm.Left.ToString());
			string tspec = iasm.Registry.GetValue(AppID, frmName + "_Top", frm.Top.ToString());
			string lspecMax = iasm.Registry.GetValue(AppID, frmName + "_LeftMax", frm.Left.ToString());
			string tspecMax = iasm.Registry.GetValue(AppID, frmName + "_TopMax", frm.Top.ToString());
			FormWindowState WinState = (FormWindowState)iasm.Registry.GetValue(AppID, frmName + "_WinState", ((int)frm.WindowState).ToString()).ToInteger();

			// Saved Width, Height, Left and Top are applied together, giving the form the bounds
			// it had when last saved in Normal state.
			if (wspec != "")
			{//* 레지스트리에 폼데이터가 저장되어 있다면
				frm.Width = wspec.ToInteger();
				frm.Height = hspec.ToInteger();
				frm.Left = lspec.ToInteger();
				frm.Top = tspec.ToInteger();
			}

			//* 최대화일때 다이얼로그시 센터픽셀 좌표로 보이게 하기 위해
			if (lspecMax != "" && WinState == FormWindowState.Maximized)
			{
				// When the saved state is Maximized, the position recorded while maximized is
				// applied before the state change.
				frm.Left = lspecMax.ToInteger();
				frm.Top = tspecMax.ToInteger();
			}


			// With includeWinState false the saved state only decides which positions are applied;
			// the form's own state is left alone.
			if (includeWinState)
				frm.WindowState = WinState;

			//* Maximize, Minimize형이면 상태 윈도우 적용
			if (wspec != "" && WinState == FormWindowState.Maximized)
			{
				// After the state is set, the Normal-state Left and Top are written again, so they
				// are the last position assigned when the saved state was Maximized.
				frm.Left = lspec.ToInteger();
				frm.Top = tspec.ToInteger();
			}
		}
		/// <summary>
		/// Same sequence for a WPF Window, whose Width, Height, Left and Top are doubles; they were
		/// written as text by the save overload and are read back through ToInteger.
		/// </summary>
		public void AutoRestoreFormWindowStatus(string AppID, System.Windows.Window frm, bool includeWinState = true)
		{
			string frmName = frm.Name;

			string wspec = iasm.Registry.GetValue(AppID, frmName + "_Width");
			string hspec = iasm.Registry.GetValue(AppID, frmName + "_Height", frm.Height.ToString());
			string lspec = iasm.Registry.GetValue(AppID, frmName + "_Left", frm.Left.ToString());
			string tspec = iasm.Registry.GetValue(AppID, frmName + "_Top", frm.Top.ToString());
			string lspecMax = iasm.Registry.GetValue(AppID, frmName + "_LeftMax", frm.Left.ToString());
			string tspecMax = iasm.Registry.GetValue(AppID, frmName + "_TopMax", frm.Top.ToString());
			WindowState WinState = (WindowState)iasm.Registry.GetValue(AppID, frmName + "_WinState", ((int)frm.WindowState).ToString()).ToInteger();

			if (wspec != "")
			{//* 레지스트리에 폼데이터가 저장되어 있다면
				frm.Width = wspec.ToInteger();
				frm.Height = hspec.ToInteger();
				frm.Left = lspec.ToInteger();
				frm.Top = tspec.ToInteger();
			}

			//* 최대화일때 다이얼로그시 센터픽셀 좌표로 보이게 하기 위해
			if (lspecMax != "" && WinState == WindowState.Maximized)
			{
				frm.Left = lspecMax.ToInteger();
				frm.Top = tspecMax.ToInteger();
			}


			if (includeWinState)
				frm.WindowState = WinState;

			//* Maximize, Minimize형이면 상태 윈도우 적용
			if (wspec != "" && WinState == WindowState.Maximized)
			{
				frm.Left = lspec.ToInteger();
				frm.Top = tspec.ToInteger();
			}
		}
		public void AutoRestoreFormWindowStatus(string AppID, Form frm, string GrpName)
		{
			// GrpName is appended to the form name, so one form can keep several saved layouts;
			// this overload always applies the saved window state.
			string frmName = frm.Name + GrpName;

			string wspec = iasm.Registry.GetValue(AppID, frmName + "_Width");
			string hspec = iasm.Registry.GetValue(AppID, frmName + "_Height", frm.Height.ToString());
			string lspec = iasm.Registry.GetValue(AppID, frmName + "_Left", frm.Left.ToString());
			string tspec = iasm.Registry.GetValue(AppID, frmName + "_Top", frm.Top.ToString());
			string lspecMax = iasm.Registry.GetValue(AppID, frmName + "_LeftMax", frm.Left.ToString());
			string tspecMax = iasm.Registry.GetValue(AppID, frmName + "_TopMax", frm.Top.ToString());
			FormWindowState WinState = (FormWindowState)iasm.Registry.GetValue(AppID, frmName + "_WinState", ((int)frm.WindowState).ToString()).ToInteger();

			if (wspec != "")
			{//* 레지스트리에 폼데이터가 저장되어 있다면
				frm.Width = wspec.ToInteger();
				frm.Height = hspec.ToInteger();
				frm.Left = lspec.ToInteger();
				frm.Top = tspec.ToInteger();
			}

			//* 최대화일때 다이얼로그시 센터픽셀 좌표로 보이게 하기 위해
			if (lspecMax != "" && WinState == FormWindowState.Maximized)
			{
				frm.Left = lspecMax.ToInteger();
				frm.Top = tspecMax.ToInteger();
			}

			frm.WindowState = WinState;

			//* Maximize, Minimize형이면 상태 윈도우 적용
			if (wspec != "" && WinState == FormWindowState.Maximized)
			{
				frm.Left = lspec.ToInteger();
				frm.Top = tspec.ToInteger();
			}
		}

		public void AutoSaveFormWindowStatus(string AppID, Form frm)
		{
			string frmName = frm.Name;

			//* Normal 형일때만 저장
			if (frm.WindowState == FormWindowState.Normal)
			{
				// Size and position are saved only in Normal state, so maximized or minimized
				// bounds never overwrite them; Maximized saves its own _LeftMax and _TopMax, and
				// Minimized saves neither.
				iasm.Registry.SetValue(AppID, frmName + "_Width", frm.Width.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Height", frm.Height.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Left", frm.Left.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Top", frm.Top.ToString());
			}
			else if (frm.WindowState == FormWindowState.Maximized)
			{
				// The state itself is stored below as its integer value in every case, e.g.
				// Maximized as 2, which the restore methods cast back.
				iasm.Registry.SetValue(AppID, frmName + "_LeftMax", frm.Left.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_TopMax", frm.Top.ToString());
			}

			//* 어쨌던 상태는 저장하자
			iasm.Registry.SetValue(AppID, frmName + "_WinState", ((int)frm.WindowState).ToString());
		}
		public void AutoSaveFormWindowStatus(string AppID, System.Windows.Window frm)
		{
			// WPF counterpart; it uses the same key names, so a WinForms form and a WPF window
			// with the same Name and AppID share saved values.
			string frmName = frm.Name;

			//* Normal 형일때만 저장
			if (frm.WindowState == WindowState.Normal)
			{
				iasm.Registry.SetValue(AppID, frmName + "_Width", frm.Width.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Height", frm.Height.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Left", frm.Left.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Top", frm.Top.ToString());
			}
			else if (frm.WindowState == WindowState.Maximized)
			{
				iasm.Registry.SetValue(AppID, frmName + "_LeftMax", frm.Left.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_TopMax", frm.Top.ToString());
			}

			//* 어쨌던 상태는 저장하자
			iasm.Registry.SetValue(AppID, frmName + "_WinState", ((int)frm.WindowState).ToString());
		}
		public void AutoSaveFormWindowStatus(string AppID, Form frm, string GrpName)
		{
			// Group variant; pair it with the GrpName overload of AutoRestoreFormWindowStatus so
			// both use the same form-plus-group prefix.
			string frmName = frm.Name + GrpName;

			//* Normal 형일때만 저장
			if (frm.WindowState == FormWindowState.Normal)
			{
				iasm.Registry.SetValue(AppID, frmName + "_Width", frm.Width.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Height", frm.Height.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Left", frm.Left.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Top", frm.Top.ToString());
			}
			else if (frm.WindowState == FormWindowState.Maximized)
			{
				iasm.Registry.SetValue(AppID, frmName + "_LeftMax", frm.Left.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_TopMax", frm.Top.ToString());
			}

			//* 어쨌던 상태는 저장하자
			iasm.Registry.SetValue(AppID, frmName + "_WinState", ((int)frm.WindowState).ToString());
		}
		public void AutoSaveFormWindowStatus(string AppID, System.Windows.Window frm, string GrpName)
		{
			// WPF group variant, using the same form-plus-group prefix.
			string frmName = frm.Name + GrpName;

			//* Normal 형일때만 저장
			if (frm.WindowState == WindowState.Normal)
			{
				iasm.Registry.SetValue(AppID, frmName + "_Width", frm.Width.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Height", frm.Height.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Left", frm.Left.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_Top", frm.Top.ToString());
			}
			else if (frm.WindowState == WindowState.Maximized)
			{
				iasm.Registry.SetValue(AppID, frmName + "_LeftMax", frm.Left.ToString());
				iasm.Registry.SetValue(AppID, frmName + "_TopMax", frm.Top.ToString());
			}

			//* 어쨌던 상태는 저장하자
			iasm.Registry.SetValue(AppID, frmName + "_WinState", ((int)frm.WindowState).ToString());
		}

		public bool HaveSavedFormStatus(string AppID, System.Windows.Forms.Form frm)
		{
			// HaveAnySaved is cleared before the iasm.Forms.AutoFrmStatusWork call with mode 2 and
			// read after it, so the result reflects that call only.
			HaveAnySaved = false;
			iasm.Forms.AutoFrmStatusWork(AppID, frm.Name, frm, 2, null);
			return HaveAnySaved;
		}

		/// <summary>
		/// INI에 저장된 폼상태의 정보를 텍스트로 내보낸다. 비쥬얼웨어등에서 이용됨.
		/// </summary>
		public string AutoRestoreFormStatus(string AppID, Form frm)
		{
			System.IO.StringWriter divi = new System.IO.StringWriter();
			// AutoFrmStatusWork is called with mode 1 and writes its text into divi, which is
			// returned through ToTrim.
			iasm.Forms.AutoFrmStatusWork(AppID, frm.Name, frm, 1, divi);
			return divi.ToTrim("");
		}
		public string AutoSaveFormStatus(string AppID, Form frm)
		{
			System.IO.StringWriter divi = new System.IO.StringWriter();
			// Same call with mode 0; the text written to divi is returned through ToTrim.
			iasm.Forms.AutoFrmStatusWork(AppID, frm.Name, frm, 0, divi);
			return divi.ToTrim("");
		}
		public void AutoRestoreSplitContainer(string AppID, Form frm, SplitContainer Con)
		{
			// An empty FileName selects iasm.Registry, so no collection is needed.
			AutoRestoreSplitContainer(AppID, frm.Name, Con.Name, Con, "", null);
		}
		public void AutoRestoreSplitContainer(string AppID, Form frm, SplitContainer Con, string GroupName)
		{
			// GroupName is appended to the form name in every key.
			AutoRestoreSplitContainer(AppID, frm.Name + GroupName, Con.Name, Con, "", null);
		}

		public NameValueCollection AutoRestoreSplitContainerFromFile(string AppID, Form frm, SplitContainer Con, string FileName)
		{
			// The file is read into a collection first; that same collection is returned so
			// callers can reuse it.
			NameValueCollection nvData = iasm.File.OpenTextNV(FileName);
			AutoRestoreSplitContainer(AppID, frm.Name, Con.Name, Con, FileName, nvData);
			return nvData;
		}

		/// <summary>
		/// 스필터 컨테이너를 레지스트리에서 읽어 위치를 지정한다. 컨트롤의 갯수만큼만 반복되며 컨트롤의 이름이 Visible로 시작하면 보이게 해준다.
		/// </summary>
		private void AutoRestoreSplitContainer(string AppID, string frmName, string spName, Control pCtl, string FileName, NameValueCollection nvData)
		{
			// Walks the descendants of pCtl, not pCtl itself, so only SplitContainers inside Con
			// are handled. Keys are "<form>_<Con name>_<splitter name>_SplitterDistance" plus the
			// two Collapsed variants, e.g. "FrmMain_split1_split2_SplitterDistance".
			for (int i = 0; i < pCtl.Controls.Count; i++)
			{
				Control ctl = pCtl.Controls[i];

				// Exact type test: classes derived from SplitContainer are not restored, but their
				// children are still searched.
				if (ctl.GetType() == typeof(SplitContainer))
				{
					SplitContainer sp = (SplitContainer)ctl;
					string SplitterDistanceKey = frmName + "_" + spName + "_" + ctl.Name + "_SplitterDistance";
					string Panel1CollapsedKey = frmName + "_" + spName + "_" + ctl.Name + "_Panel1Collapsed";
					string Panel2CollapsedKey = frmName + "_" + spName + "_" + ctl.Name + "_Panel2Collapsed";
					string VisibleKey = frmName + "_" + spName + "_" + ctl.Name + "_Visible";

					if (FileName == "")
					{
						// A distance of 0 or less as read skips the container entirely, including
						// its Collapsed flags.
						int SplitterDistance = iasm.Registry.GetValue(AppID, SplitterDistanceKey).ToInteger();
						if (SplitterDistance > 0)
						{
							try
							{
								// SplitterDistance throws when the value does not fit the
								// container's current size; the catch keeps the current distance
								// and the Collapsed flags are still applied.
								sp.SplitterDistance = SplitterDistance;
							}
							catch
							{
							}
							sp.Panel1Collapsed = iasm.Registry.GetValue(AppID, Panel1CollapsedKey).ToBool();
							sp.Panel2Collapsed = iasm.Registry.GetValue(AppID, Panel2CollapsedKey).ToBool();
						}
					}
					else
					{
						// File mode reads the same keys from nvData, so a non-empty FileName
						// requires a non-null collection.
						int SplitterDistance = nvData.Get(SplitterDistanceKey).ToInteger();
						if (SplitterDistance > 0)
						{
							try
							{
								sp.SplitterDistance = SplitterDistance;
							}
							catch
							{
							}
							sp.Panel1Collapsed = nvData.Get(Panel1CollapsedKey).ToBool();
							sp.Panel2Collapsed = nvData.Get(Panel2CollapsedKey).ToBool();
						}

					}
				}

				if (ctl.Controls.Count > 0)
				{
					AutoRestoreSplitContainer(AppID, frmName, spName, ctl, FileName, nvData);
				}
			}
		}

		public void AutoSaveSplitContainer(string AppID, Form frm, SplitContainer Con)
		{
			// Save side of AutoRestoreSplitContainer, with the same key scheme, writing to
			// iasm.Registry.
			AutoSaveSplitContainer(AppID, frm.Name, Con.Name, Con, "", null);
		}
		public void AutoSaveSplitContainer(string AppID, Form frm, SplitContainer Con, string GroupName)
		{
			AutoSaveSplitContainer(AppID, frm.Name + GroupName, Con.Name, Con, "", null);
		}

		public void AutoSaveSplitContainerToFile(string AppID, Form frm, SplitContainer Con, string FileName)
		{
			// A fresh collection is filled and written with iasm.File.SaveTextNV, so the file
			// holds only this container's keys.
			NameValueCollection nvData = new NameValueCollection();
			AutoSaveSplitContainer(AppID, frm.Name, Con.Name, Con, FileName, nvData);
			iasm.File.SaveTextNV(FileName, nvData);
		}
		public void AutoSaveSplitContainerToFile(NameValueCollection nvData, string AppID, Form frm,
			SplitContainer Con, string FileName)
		{
			// The caller's collection is filled and then written whole, so several containers can
			// be saved into one file by passing the same collection each time.
			AutoSaveSplitContainer(AppID, frm.Name, Con.Name, Con, FileName, nvData);
			iasm.File.SaveTextNV(FileName, nvData);
		}
		public void AutoSaveSplitContainerToFile(NameValueCollection nvData, string AppID, Form frm, SplitContainer Con,
			string FileName, string GrpupName)
		{
			AutoSaveSplitContainer(AppID, frm.Name + GrpupName, Con.Name, Con, FileName, nvData);
			iasm.File.SaveTextNV(FileName, nvData);
		}

		private void AutoSaveSplitContainer(string AppID, string frmName, string spName, Control pCtl, string FileName, NameValueCollection nvData)
		{
			for (int i = 0; i < pCtl.Controls.Count; i++)
			{
				Control ctl = pCtl.Controls[i];

				if (ctl.GetType() == typeof(SplitContainer))
				{
					SplitContainer sp = (SplitContainer)ctl;
					string SplitterDistanceKey = frmName + "_" + spName + "_" + ctl.Name + "_SplitterDistance";
					string Panel1CollapsedKey = frmName + "_" + spName + "_" + ctl.Name + "_Panel1Collapsed";
					string Panel2CollapsedKey = frmName + "_" + spName + "_" + ctl.Name + "_Panel2Collapsed";
					string VisibleKey = frmName + "_" + spName + "_" + ctl.Name + "_Visible";

					if (FileName == "")
					{
						// Values are stored as text: the distance as an integer and the flags
						// through bool.ToString, "True" or "False"; the restore reads them back
						// with ToInteger and ToBool.
						iasm.Registry.SetValue(AppID, SplitterDistanceKey, sp.SplitterDistance.ToString());
						iasm.Registry.SetValue(AppID, Panel1CollapsedKey, sp.Panel1Collapsed.ToString());
						iasm.Registry.SetValue(AppID, Panel2CollapsedKey, sp.Panel2Collapsed.ToString());
					}
					else
					{
						nvData.Set(SplitterDistanceKey, sp.SplitterDistance.ToString());
						nvData.Set(Panel1CollapsedKey, sp.Panel1Collapsed.ToString());
						nvData.Set(Panel2CollapsedKey, sp.Panel2Collapsed.ToString());
					}//*file
				}
				if (ctl.Controls.Count > 0)
					AutoSaveSplitContainer(AppID, frmName, spName, ctl, FileName, nvData);

			}
		}

		/// <summary>
		/// 레지스트리에서 저장된 데이터 크기를 적용하여, 데이터 그리드의 칼럼을 보이게/안보이게 하고 폭을 설정한다.
		/// </summary>
		public void ApplySetting(List<DataGridColSetting> _Setting, DataGridView _dg)
		{
			if (_Setting == null) return;
			if (_dg == null) return;

			// 설정으로 그리드의 칼럼을 조정
			for (int i = 0; i < _dg.Columns.Count; i++)
			{
				DataGridViewColumn DC = _dg.Columns[i];
				string field = DC.Name;
				// Columns without a matching setting are hidden, so the setting list also decides
				// which columns show.
				DataGridColSetting Setting = FindSetting(_Setting, field);
				if (Setting == null)
				{
					DC.Visible = false;
					continue;
				}

				DC.Visible = Setting.Visible;
				// The header is changed only when the lowered FieldName differs from Title, taking
				// Title or, for an empty Title, FieldName.
				if (Setting.FieldName.ToTrimLower() != Setting.Title)
				{
					if(Setting.Title=="")
					{
						DC.HeaderText = Setting.FieldName;
					}
					else
					{
						DC.HeaderText = Setting.Title;
					}
				
				}
				DC.HeaderCell.Style.Alignment = Setting.Align;
				DC.DefaultCellStyle.Alignment = Setting.Align;
				// A width of 0 or less keeps the column's current width.
				if (Setting.Width > 0) DC.Width = Setting.Width;
				
			}
		}
		public void SaveSetting(List<DataGridColSetting> _Setting, DataGridView _dg)
		{
			if (_Setting == null) return;
			if (_dg == null) return;

			for (int i = 0; i < _dg.Columns.Count; i++)
			{
				DataGridViewColumn DC = _dg.Columns[i];
				string field = DC.Name;
				DataGridColSetting Setting = FindSetting(_Setting, field);
				if (Setting == null)
				{
					continue;
				}

				// Copies the grid's current visibility and width into the matching setting
				// objects; columns with no setting are skipped and nothing is persisted here.
				Setting.Visible = DC.Visible;
				Setting.Width = DC.Width;
			}
		}

		public DataGridColSetting FindSetting(List<DataGridColSetting> Setting, string field)
		{
			// field passes through ToTrimLower but FieldName is compared as stored, so settings
			// must hold FieldName in that lowered form; the first match or null is returned.
			string fieldLog = field.ToTrimLower();
			DataGridColSetting ret = null;
			for (int i = 0; i < Setting.Count; i++)
			{
				if (Setting[i].FieldName == fieldLog)
				{
					ret = Setting[i];
					break;
				}
			}
			return ret;
		}

		public bool CanFocusComponent(object target)
		{
			bool ret = false;
			if (target == null)
				return ret;
			// The exact runtime type is tested, so a subclass of any listed type returns false.
			// Listed types need Enabled and VisibleREAL, and TextBoxEx also needs ReadOnly to be
			// ReadOnlyMode.False; Panel and every other type return false.
			System.Type tp = target.GetType();
			if (tp == typeof(TextBoxEx))
			{//* 1번
				TextBoxEx tt = (TextBoxEx)target;
				if (tt.Enabled && tt.VisibleREAL() && tt.ReadOnly == ReadOnlyMode.False)
					ret = true;
			}
			else if (tp == typeof(DateTimePicker))
			{//* 2번
				DateTimePicker tt = (DateTimePicker)target;
				if (tt.Enabled && tt.VisibleREAL())
					ret = true;
			}
			else if (tp == typeof(ButtonEx))
			{//* 3번
				ButtonEx tt = (ButtonEx)target;
				if (tt.Enabled && tt.VisibleREAL())
					ret = true;
			}
			else if (tp == typeof(HtmlComponent))
			{//* 3번
				HtmlComponent tt = (HtmlComponent)target;
				if (tt.Enabled && tt.VisibleREAL())
					ret = true;
			}


			else if (tp == typeof(TextBox))
			{//* 4번
				TextBox tt = (TextBox)target;
				if (tt.Enabled && tt.VisibleREAL())
					ret = true;
			}
			else if (tp == typeof(Button))
			{//* 5번
				Button tt = (Button)target;
				if (tt.Enabled && tt.VisibleREAL())
					ret = true;
			}
			else if (tp == typeof(ComboBox))
			{//* 6번
				ComboBox tt = (ComboBox)target;
				if (tt.Enabled && tt.VisibleREAL())
					ret = true;
			}

			else if (tp == typeof(Panel))
			{//* 7번
				Panel tt = (Panel)target;
			}
			else
			{
			}
			return ret;
		}
		public bool DoSelectAll(object target)
		{
			bool ret = false;
			if (target == null) return ret;

			// Text boxes get SelectAll and true; anything else is selected when CanSelect allows.
			// A target that is not a Control fails the cast inside the try and returns false.
			System.Type tp = target.GetType();
			if (tp == typeof(TextBoxEx))
			{
				((TextBoxEx)target).SelectAll();
				ret = true;
			}
			else if (tp == typeof(TextBox))
			{
				((TextBox)target).SelectAll();
				ret = true;
			}
			else if (tp == typeof(MaskedTextBox))
			{
				((MaskedTextBox)target).SelectAll();
				ret = true;
			}
			else
			{
				try
				{
					if (((Control)target).CanSelect)
					{
						((Control)target).Select();
						ret = true;
					}
				}
				catch
				{ }
			}
			return ret;
		}
		public FocusResult DoFocusFirst(Control parent)
		{
			// A null sender makes DoFocus take the first qualifying control from the start.
			return DoFocus(parent, null);
		}

		/// <summary>
		/// 부모 컨트롤의 자식 컨트롤을 닿입하여 sender다음 컨트롤을 포커스 시킨다.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="sender"></param>
		public FocusResult DoFocus(Control parent, object sender, int Dept = 0)
		{
			// Scans children in Controls order. Before sender is met, Panel and GroupBox children
			// are searched with the same sender; once it is met, or from the start when sender is
			// null, the next visible control that qualifies gets focus and is reported in
			// FucusedControl.
			FocusResult dRet = new FocusResult();

			//* NCTC가 없거나 보이지 않거나 Disalbled되었다면 다음 컨트롤
			bool IsNext = false;
			if (sender == null)
				IsNext = true;

			//* 반복
			for (int i = 0; i < parent.Controls.Count; i++)
			{
				Control ctl = parent.Controls[i];
				if (ctl == null) continue;
				// Hidden controls are skipped and their children are not searched.
				if (!ctl.VisibleREAL())
					continue;

				System.Type tp = ctl.GetType();

				//* 다음 콘트롤
				if (IsNext) 
				{
					//* Depth Control
					if (tp == typeof(Panel) || tp == typeof(GroupBox))
					{
						// When the inner search focuses nothing, the code falls through, and the
						// Panel or GroupBox itself then gets Focus and counts as found.
						FocusResult innerJob = DoFocus(ctl, null, Dept + 1);
						if (innerJob.Finded)
							return innerJob;
					}
					else
					{
						if (!CanFocusComponent(ctl))
							continue;
					}
					
					// TextBoxEx is focused through its own DoFocus; every other type through
					// Control.Focus.
					if (tp == typeof(TextBoxEx))
					{
						((TextBoxEx)ctl).DoFocus();
					}
					else
					{
						ctl.Focus();
					}
					
					dRet.Finded = true;
					dRet.FucusedControl = ctl;
					break;
				}
				else
				{
					//* 찾은 콘트롤과 같다면 다음콘트롤
					if (ctl == sender)
					{
						// Sender itself is skipped, and the search goes on from the following
						// sibling.
						IsNext = true;
						continue;
					}

					//* Depth Control
					if (tp == typeof(Panel) || tp == typeof(GroupBox))
					{
						// A nested search with sender returns here only when it focused something
						// after sender inside that container; otherwise the outer scan continues
						// with IsNext unchanged.
						FocusResult innerJob = DoFocus(ctl, sender, Dept + 1);
						if (innerJob.Finded)
							return innerJob;
					}
				}
			}

			//* 최초 단계인데 다음 것을 찾을 수 었다면
			if (Dept == 0 && !dRet.Finded && IsNext==true)
			{
				// Set only in the top-level call, when the next control was being sought but none
				// was found, e.g. sender is the last focusable control; what happens then is left
				// to the caller.
				dRet.NeedOutScreenFocus = true;
			}
			return dRet;
		}

		/// <summary>
		/// 폼의 모든 컨트롤 Text값초기화
		///  - 순환참조
		/// </summary>
		public void ResetControl(Control parent, bool searchAllDept = true)
		{
			// Exact types only: TextBox text is cleared, CheckBox and RadioButton are unchecked,
			// ComboBox selection goes to -1; Labels and all other types keep their state. Children
			// of any control are still visited when searchAllDept is true.
			for (int i = 0; i < parent.Controls.Count; i++)
			{
				Control ctl = parent.Controls[i];

				//* Label을 제외한 컨트롤 Text삭제
				if (ctl.GetType() == typeof(TextBox))
				{
					ctl.Text = "";
				}
				else if (ctl.GetType() == typeof(Label))
				{
					//*Label type은 무시
				}
				else if (ctl.GetType() == typeof(CheckBox))
				{
					((CheckBox)ctl).Checked = false;
				}
				else if (ctl.GetType() == typeof(ComboBox))
				{
					// Any error from setting SelectedIndex is ignored, leaving that combo box as
					// it was.
					try
					{
						((ComboBox)ctl).SelectedIndex = -1;
					}
					catch
					{
					}
				}
				else if (ctl.GetType() == typeof(RadioButton))
				{
					((RadioButton)ctl).Checked = false;
				}

				//* 순환체크
				if (searchAllDept && parent.Controls[i].Controls.Count > 0)
				{
					ResetControl(parent.Controls[i], searchAllDept);
				}
			}
		}

		/// <summary>
		/// 폼의 모든 컨트롤 Text값초기화, Enable또는 Disable
		///  - 순환참조
		/// </summary>
		public void ResetEnableControl(Control parent, bool ctlEnable = true, bool searchAllDept = true)
		{
			for (int i = 0; i < parent.Controls.Count; i++)
			{
				Control ctl = parent.Controls[i];
				// Enabled is set on every child before the type checks, Labels and unlisted types
				// included, but not on parent itself.
				ctl.Enabled = ctlEnable;

				//* Label을 제외한 컨트롤 Text삭제
				if (ctl.GetType() == typeof(TextBox))
				{
					ctl.Text = "";
				}
				else if (ctl.GetType() == typeof(Label))
				{
					//*Label type은 무시
				}
				else if (ctl.GetType() == typeof(CheckBox))
				{
					((CheckBox)ctl).Checked = false;
				}
				else if (ctl.GetType() == typeof(ComboBox))
				{
					try
					{
						((ComboBox)ctl).SelectedIndex = -1;
					}
					catch
					{
					}
				}
				else if (ctl.GetType() == typeof(RadioButton))
				{
					((RadioButton)ctl).Checked = false;
				}

				//* 순환체크
				if (searchAllDept && parent.Controls[i].Controls.Count > 0)
				{
					ResetEnableControl(parent.Controls[i], ctlEnable, searchAllDept);
				}
			}
		}
		public void RaiseControlEvent(Control parent, bool searchAllDept = true)
		{
			for (int i = 0; i < parent.Controls.Count; i++)
			{
				Control ctl = parent.Controls[i];

				if (ctl.GetType() == typeof(TextBox))
				{
					TextBox tt = (TextBox)ctl;
				}
				else if (ctl.GetType() == typeof(Label))
				{
					Label tt = (Label)ctl;
				}
				else if (ctl.GetType() == typeof(CheckBox))
				{
					CheckBox tt = (CheckBox)ctl;
				}
				else if (ctl.GetType() == typeof(ComboBox))
				{
					ComboBox tt = (ComboBox)ctl;
				}
				else if (ctl.GetType() == typeof(RadioButton))
				{
					RadioButton tt = (RadioButton)ctl;
				}

				//* 순환체크
				if (searchAllDept && parent.Controls[i].Controls.Count > 0)
				{
					RaiseControlEvent(parent.Controls[i], searchAllDept);
				}
			}
		}

		public void ControlDebugHTML(Control parent)
		{
			// The ControlDebug report is written to a temp file made from the name
			// "ControlDebug.html", and the path is passed to iasm.Process.RunInternetExplorer.
			string fileName = iasm.File.MakeTempFileName("ControlDebug.html", false);
			iasm.File.SaveText(fileName, ControlDebug(parent, true));
			iasm.Process.RunInternetExplorer(fileName);
		}

		public string ControlDebug(Control parent, bool isHTML = false)
		{
			StringWriter rr = new StringWriter();
			// A null parent writes nothing, so the result is an empty string. In HTML mode the
			// header row goes first and the table is closed after the rows.
			if (parent != null)
			{
				if (isHTML)
				{
					rr.WriteLine("<script type=\"text/javascript\">");
					rr.WriteLine("</script>");
					rr.WriteLine("");
					rr.WriteLine("<table border=\"1\" cellspacing=\"0\" bordercolordark=\"white\" bordercolorlight=\"#CCCCCC\">");
					rr.WriteLine("    <tr height=30>");
					rr.WriteLine("        <td bgcolor=\"#EAEAEA\" align=\"left\" width=\"80\">깊이</td>");
					rr.WriteLine("        <td bgcolor=\"#EAEAEA\" align=\"center\" width=\"50\">Index</td>");
					rr.WriteLine("        <td bgcolor=\"#EAEAEA\" align=\"center\" width=\"90\">이름</td>");
					rr.WriteLine("        <td bgcolor=\"#EAEAEA\" width=\"500\">종류</td>");
					rr.WriteLine("    </tr>");

				}
				ControlDebug(parent, rr, isHTML);
				if (isHTML)
				{
					rr.WriteLine("</table>");
				}
			}

			return rr.ToString();
		}
		public void ControlDebug(Control parent, StringWriter rr, bool isHTML = false, int Dept = 1)
		{
			if (parent == null)
				return;

			for (int i = 0; i < parent.Controls.Count; i++)
			{
				Control ctl = parent.Controls[i];
				System.Type tpp = ctl.GetType();
				// The depth column is indented by one space, or "&nbsp; " in HTML, per level and
				// ends with the level number; top-level children are level 1, giving " 1", then "
				// 2" one level deeper.
				string printSpace = "";
				for (int j = 0; j < Dept; j++)
				{
					if (isHTML)
					{
						printSpace += "&nbsp; ";
					}
					else
					{
						printSpace += " ";
					}
				}
				printSpace += Dept.ToString();

				if (isHTML)
				{
					rr.WriteLine("    <tr height=30>");
					rr.WriteLine("        <td align=left>" + printSpace + "</td>");
					rr.WriteLine("        <td align=center>" + i.ToString() + "</td>");
					rr.WriteLine("        <td align=center>" + ctl.Name + "</td>");
					rr.WriteLine("        <td>" + tpp.FullName + "</td>");
					rr.WriteLine("    </tr>");
				}
				else
				{
					// Text rows are tab-separated: depth, index within the parent, name, full type
					// name.
					rr.WriteLine(printSpace + "\t" + i.ToString() + "\t" + ctl.Name + "\t" + tpp.FullName);
				}

				//* 순환체크
				if (ctl.Controls.Count > 0)
				{
					ControlDebug(ctl, rr, isHTML, Dept + 1);
				}
			}
		}

		/// <summary>
		/// 입력된 개체의 하위개체를 반환한다.
		/// </summary>
		public string DebugContols(Control pControl, StringWriter rr = null, int Dept = 1)
		{
			if (rr == null)
				rr = new System.IO.StringWriter();

			for (int i = 0; i < pControl.Controls.Count; i++)
			{
				Control ctl = pControl.Controls[i];
				// Writes one line per descendant with depth in brackets, TabIndex, name, Text and
				// type. Recursive calls write into the same writer, and the returned string is its
				// whole content so far.
				rr.WriteLine("[" + Dept.ToString() + "] - " + ctl.TabIndex.ToString() + "  \t " + ctl.Name + "\t=\t" + ctl.Text.ToString()
								+ "\t\t(" + ctl.GetType().FullName + ")");


				if (ctl.Controls.Count > 0)
					DebugContols(ctl, rr, Dept + 1);
			}

			return rr.ToString();
		}



		/// <summary>
		/// 버튼의 아이콘을 지정한다. Null지정시 이명치 아이콘을 보이게 한 후 중앙정렬 한다.
		/// 기본 TopCenter
		/// </summary>
		/// <param name="target"></param>
		/// <param name="img"></param>
		/// <param name="ContentAlignment"></param>
		public void SetButtonIcon(Button target, Image img,
			ContentAlignment ImageAlign = ContentAlignment.TopCenter, ContentAlignment TextAlign = ContentAlignment.BottomCenter)
		{
			// Properties are assigned only when they change. Without an image the text is centered
			// and ImageAlign is left as it was; with one, both given alignments apply.
			if (target.Image != img)
				target.Image = img;

			if (img == null)
			{
				target.TextAlign = ContentAlignment.MiddleCenter;

			}
			else
			{
				if (target.ImageAlign != ImageAlign)
					target.ImageAlign = ImageAlign;

				if (target.TextAlign != TextAlign)
					target.TextAlign = TextAlign;
			}
		}
		/// <summary>
		/// 버튼의 아이콘을 지정한다. 이미지가 없이 설정하면 ContentAlignment.MiddleCenter값으로 변경한다.
		/// </summary>
		public void SetButtonIcon(ButtonEx target, Image img,
			ContentAlignment ImageAlign = ContentAlignment.TopCenter, ContentAlignment TextAlign = ContentAlignment.BottomCenter)
		{
			// ButtonEx variant; the image goes to ButtonImage instead of Image.
			if (target.ButtonImage != img)
				target.ButtonImage = img;

			if (img == null)
			{
				target.TextAlign = ContentAlignment.MiddleCenter;
			}
			else
			{
				if (target.ImageAlign != ImageAlign)
					target.ImageAlign = ImageAlign;

				if (target.TextAlign != TextAlign)
					target.TextAlign = TextAlign;
			}
		}

		public void BlinkControl(Control tctrl, int BlinkInterval, int TargetCount, System.Windows.Forms.ToolTip ToolTip = null, string ToolTipText = "")
		{
			//* Timer Start
			System.Timers.Timer KeepAliveChecker = new System.Timers.Timer();
			KeepAliveChecker.Elapsed += new ElapsedEventHandler(KeepAliveChecker_Elapsed);
			KeepAliveChecker.Interval = BlinkInterval;
			KeepAliveChecker.SynchronizingObject = tctrl;

			//* 넘겨줄 정보 구조체
			BlinkData data = new BlinkData();
			data.Key = iasm.Convert.MakeSerialNoString(10, true, false, false);
			data.BlinkInteval = BlinkInterval;
			data.tControl = tctrl;
			data.tTimer = KeepAliveChecker;
			data.CurCount = 0;
			// One blink is two ticks, off then on: TargetCount 3 with a 300 ms interval gives 6
			// ticks, about 1.8 seconds, ending on the original colors.
			data.TargetCount = TargetCount * 2;
			// Original colors are saved so every even tick and the final tick can put them back.
			data.ForeColor = tctrl.ForeColor;
			data.BackColor = tctrl.BackColor;

			data.ToolTip = ToolTip;
			if (data.ToolTip != null)
			{
				// The control's existing tooltip text is kept for the end, and ToolTipText is
				// shown for the duration of the blink.
				data.pToolTipText = data.ToolTip.GetToolTip(data.tControl).ToTrim();
				data.tToolTipText = ToolTipText;

				Point aPoint = data.tControl.PointToScreen(data.tControl.PointToClient(data.tControl.Location));
				// Shown relative to the parent at the converted point, shifted down by the
				// control's height.
				data.ToolTip.Show(ToolTipText, data.tControl.Parent, aPoint.X, aPoint.Y + data.tControl.Height);
			}


			if (tctrl.GetType() == typeof(System.Windows.Forms.Button))
				data.UseVisualStyleBackColor = ((System.Windows.Forms.Button)tctrl).UseVisualStyleBackColor;

			// The entry must be in hBlank before the timer starts, because the tick handler finds
			// its blink by searching hBlank for this timer.
			hBlank.Add(data.Key, data);
			KeepAliveChecker.Enabled = true;
		}

		/// <summary>
		/// Timer callback for BlinkControl. It runs on the UI thread because the timer's
		/// SynchronizingObject is the blinking control. The timer is switched off on
		/// entry and only switched back on at the end of a non-final tick, so ticks for one blink
		/// never overlap.
		/// </summary>
		private void KeepAliveChecker_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			System.Timers.Timer KeepAliveChecker = (System.Timers.Timer)sender;
			KeepAliveChecker.Enabled = false;
			BlinkData blink = null;

			//* 에러키 찾기
			System.Collections.IEnumerator en = hBlank.GetEnumerator();
			// The blink is matched by timer instance, so one handler serves any number of
			// simultaneous blinks.
			while (en.MoveNext())
			{
				DictionaryEntry de = ((DictionaryEntry)en.Current);
				BlinkData item = (BlinkData)de.Value;
				if (item != null && item.tTimer == KeepAliveChecker)
				{
					blink = item;
					break;
				}
			}
			// No entry means the blink has already ended; the timer stays off.
			if (blink == null)
			{
				KeepAliveChecker.Enabled = false;
				return;
			}


			blink.CurCount++;

			// Final tick: colors, the visual-style flag and the tooltip are restored and the entry
			// is removed; the timer is left disabled.
			if (blink.TargetCount <= blink.CurCount)
			{
				blink.tControl.ForeColor = blink.ForeColor;
				blink.tControl.BackColor = blink.BackColor;
				if (blink.tControl.GetType() == typeof(System.Windows.Forms.Button))
					((System.Windows.Forms.Button)blink.tControl).UseVisualStyleBackColor = blink.UseVisualStyleBackColor;

				if (blink.ToolTip != null)
				{
					CallBackHide clb = new CallBackHide(blink.ToolTip.Hide);
					// ToolTip.Hide is called through the parent's Invoke, which runs it on the
					// UI thread. The tooltip text saved before blinking is then put
					// back.
					blink.tControl.Parent.Invoke(clb, new object[] { blink.tControl.Parent });
					blink.ToolTip.SetToolTip(blink.tControl, blink.pToolTipText);
				}

				// After removal, any further tick from this timer finds no entry.
				hBlank.Remove(blink.Key);
				KeepAliveChecker.Enabled = false;
			}
			else
			{
				// Even ticks show the original colors and odd ticks dimmed ones: a white
				// foreground gets a DimGray background, any other a WhiteSmoke one, both with
				// Silver text.
				if (blink.CurCount % 2 == 0)
				{
					blink.tControl.ForeColor = blink.ForeColor;
					blink.tControl.BackColor = blink.BackColor;
				}
				else
				{
					if (blink.ForeColor == Color.White)
					{
						blink.tControl.ForeColor = Color.Silver;
						blink.tControl.BackColor = Color.DimGray;
					}
					else
					{
						blink.tControl.ForeColor = Color.Silver;
						blink.tControl.BackColor = Color.WhiteSmoke;
					}
				}
				KeepAliveChecker.Enabled = true;
			}
		}

		/// <summary>
		/// Sender는 윈도우 폼으로, fnc는 폼삭제시 이벤트를 잡아준다.
		/// </summary>
		public delegate void ClickEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Same signature as EventHandler; handlers given as either delegate are wrapped in a new
		/// EventHandler when attached.
		/// </summary>
		public delegate void VisibleChangedEventHandler(object sender, EventArgs e);
		/// <summary>
		/// 최상위가 되는 가운데 메뉴를 추가한다.
		/// </summary>
		public ToolStripMenuItem AddTopMenu(ToolStrip tParent, string tName, string tText,
																					ClickEventHandler fnc = null)
		{
			ToolStripMenuItem ret = new ToolStripMenuItem();
			ret.Name = tName;
			ret.Text = tText;
			if (fnc != null)
				ret.Click += new EventHandler(fnc);

			// Inserts at MainTopMenuIndex and then advances it: the first call uses index 2, the
			// next 3. The strip needs at least two items before the first call, or Insert throws
			// for an index past the end.
			tParent.Items.Insert(MainTopMenuIndex++, ret);

			return ret;
		}

		/// <summary>
		/// 툴바와 메뉴를 함께 만든다. 메뉴의 이벤트를 툴바에서 사용함.
		/// 단, 툴바가 null이면 툴바는 생성하지 않음.
		/// </summary>
		public ToolStripMenuItem AddTopMenu(ToolStripMenuItem tParent, string tName, string menuText,
			ToolStrip toolParent, string toolText,
			Image tImage, ClickEventHandler fnc = null, Keys ShortCutKey = Keys.None, object Tag = null)
		{
			// Forwards with an empty description and dIndex -1, so the item is appended.
			return AddTopMenu(tParent, tName, menuText, "", toolParent, toolText, tImage, fnc, ShortCutKey, Tag);
		}
		public ToolStripMenuItem AddTopMenu(ToolStripItem tParent, string tName, string menuText, string MenuDesc,
			ToolStrip toolParent, string toolText,
			Image tImage, ClickEventHandler fnc = null, Keys ShortCutKey = Keys.None, object Tag = null, int dIndex = -1)
		{
			ToolStripMenuItem ret = new ToolStripMenuItem();
			ret.Name = tName;
			ret.Text = menuText;
			if (tImage != null)
				ret.Image = tImage;

			if (fnc != null)
				ret.Click += new EventHandler(fnc);
			ret.ToolTipText = MenuDesc;
			ret.ShortcutKeys = ShortCutKey;
			ret.Tag = Tag;
			// Shortcut text is shown only when a shortcut key is given.
			if (ShortCutKey == Keys.None)
			{
				ret.ShowShortcutKeys = false;
			}
			else
			{
				ret.ShowShortcutKeys = true;
			}



			//* 메뉴에 추가한다.
			System.Type ParentType = tParent.GetType();
			// The parent type is tested exactly: only ToolStripMenuItem and
			// ToolStripDropDownButton receive the item, and for any other parent it is created and
			// returned but not attached. A dIndex of 0 or more inserts; otherwise the item is
			// appended.
			if (ParentType == typeof(ToolStripMenuItem))
			{
				ToolStripMenuItem tp = (ToolStripMenuItem)tParent;
				if (dIndex >= 0)
				{
					tp.DropDownItems.Insert(dIndex, ret);
				}
				else
				{
					tp.DropDownItems.Add(ret);
				}
			}
			else if (ParentType == typeof(ToolStripDropDownButton))
			{
				ToolStripDropDownButton tp = (ToolStripDropDownButton)tParent;
				if (dIndex >= 0)
				{
					tp.DropDownItems.Insert(dIndex, ret);
				}
				else
				{
					tp.DropDownItems.Add(ret);
				}
			}

			//* 툴바에 추가한다.
			if (toolParent != null)
			{
				// The toolbar button gets the same fnc, so menu item and button raise the same
				// handler.
				ToolStripButton toolButton = AddTopTool(toolParent, tName, toolText, MenuDesc, tImage, fnc);

				//* 메뉴의 상태가 변경되면 툴바의 상태도 변경해준다.
				ret.Tag = toolButton;
				// Tag now holds the button, replacing the Tag argument; ret_EnabledChanged reads
				// it to copy Enabled from the menu item to the button.
				ret.EnabledChanged += new EventHandler(ret_EnabledChanged);
			}

			return ret;
		}

		public ToolStripButton AddTopTool(ToolStrip toolParent, string tName, string toolText,
			Image tImage, ClickEventHandler fnc, int AddIndex = -1, object Tag = null, int ImgWidth = -1)
		{
			// Forwards with an empty tooltip description.
			return AddTopTool(toolParent, tName, toolText, "", tImage, fnc, AddIndex, Tag, ImgWidth);
		}

		public ToolStripButton AddTopToolLR(ToolStrip toolParent, string tName, string toolText, string toolDesc, Image tImage, ClickEventHandler fnc, int AddIndex = -1, object Tag = null, int ImgWidth = -1)
		{
			ToolStripButton ret = new ToolStripButton();
			ret.Name = "TT_" + tName;
			ret.Text = toolText;
			ret.Tag = Tag;
			ret.ToolTipText = toolDesc;
			ret.AutoSize = false;

			//* 이미지의 위치를 왼쪽으로 해준다.
			ret.ImageAlign = ContentAlignment.MiddleLeft;
			ret.ImageScaling = ToolStripItemImageScaling.None;
			ret.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			ret.TextAlign = ContentAlignment.MiddleRight;
			ret.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;

			//* 아이콘의 폭이 도구바의 크기
			int ImgW = toolParent.Height - 5;
			// ImgW starts as the strip height minus 5, or ImgWidth when given, and bounds the
			// icon.
			int AutoSize = ImgW;
			if (ImgWidth > 0) ImgW = ImgWidth;



			//* Max Width, Image를 넣은 상태에서 타이틀을 넣으면 전체넓이가 변한다.
			Graphics gg = toolParent.CreateGraphics();
			if (toolText == "")
			{//* 글이 없으니 width는 icon의 타입으로 지정
				AutoSize = toolParent.Height + 4;
			}
			else
			{
				// With text the width is text width plus ImgW plus 4: a 40-pixel strip and
				// 50-pixel text give 50 + 35 + 4 = 89. Without text it is the strip height plus 4,
				// 44 here.
				AutoSize = (int)gg.MeasureString(toolText, toolParent.Font).Width + ImgW + 4;
			}



			// Height is the strip height minus 5 in both cases.
			ret.Size = new System.Drawing.Size(AutoSize, toolParent.Height - 5);

			// Icon-only images taller than ImgW - 6 are scaled to that square, and captioned
			// images always are; for the 40-pixel strip the square is 29.
			int LowHeight = ImgW - 6;

			if (tImage != null)
			{
				//* 이텍스트만 있다면
				if (toolText == "")
				{
					ret.DisplayStyle = ToolStripItemDisplayStyle.Image;
					if (tImage.Height > LowHeight)
					{
						ret.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
						ret.Image = tImage.ResizeBitmap(LowHeight, LowHeight, 0, 0);
					}
					else
					{
						ret.Image = tImage;
						ret.ImageAlign = ContentAlignment.MiddleCenter;
					}
				}
				else
				{
					ret.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
					ret.Image = tImage.ResizeBitmap(LowHeight, LowHeight, 0, 0);
				}
			}

			if (fnc != null)
				ret.Click += new EventHandler(fnc);

			//* 추가하기
			if (AddIndex < 0)
			{
				// A negative AddIndex appends; otherwise Insert places the button at that index.
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}

			return ret;
		}


		/// <summary>
		/// 툴버튼의 오른쪽 여백을 Space 만큼 둔다.
		/// </summary>
		public void TransTopToolLR(ToolStripButton btn, int Space = 5)
		{
			//* 왼쪽정렬
			btn.ImageAlign = ContentAlignment.MiddleLeft;
			btn.TextAlign = ContentAlignment.MiddleRight;

			// Width grows by the image width plus Space: a 60-pixel button with a 16-pixel image
			// and Space 5 becomes 81. Without an image only the alignment changes.
			if (btn.Image != null)
				btn.Width = btn.Width + btn.Image.Width + Space;
		}

		public ToolStripButton AddTopTool(ToolStrip toolParent, string tName, string toolText, string toolDesc,
			 Image tImage, ClickEventHandler fnc, int AddIndex = -1, object Tag = null, int ImgWidth = -1)
		{
			ToolStripButton ret = new ToolStripButton();
			ret.Name = "TT_" + tName;
			ret.Text = toolText;
			ret.Tag = Tag;
			ret.ToolTipText = toolDesc;
			ret.AutoSize = false;

			//* 아이콘의 폭이 도구바의 크기
			int ImgW = toolParent.Height - 5;
			// When ImgWidth is given, the button height becomes ImgWidth + 3; otherwise it is the
			// strip height minus 5.
			if (ImgWidth > 0) ImgW = ImgWidth + 3;  /* padding제외 최대  */


			//* Max Width, Image를 넣은 상태에서 타이틀을 넣으면 전체넓이가 변한다.
			int AutoSize = ImgW;
			Graphics gg = toolParent.CreateGraphics();
			// Without text the width is the strip height plus 4, or ImgWidth + 5; with text it is
			// the larger of the measured text width and ImgW. On a 48-pixel strip ImgW is 43, so
			// 60-pixel text gives width 60.
			if (toolText == "")
			{//* 글이 없으니 width는 icon의 타입으로 지정
				AutoSize = toolParent.Height + 4;
				if (ImgWidth > 0)
					AutoSize = ImgWidth + 5;
			}
			else
			{
				SizeF sss = gg.MeasureString(toolText, toolParent.Font);
				if (sss.Width > AutoSize) AutoSize = (int)sss.Width;
			}



			ret.Size = new System.Drawing.Size(AutoSize, ImgW);
			ret.ImageAlign = ContentAlignment.TopCenter;
			ret.ImageScaling = ToolStripItemImageScaling.None;
			ret.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			ret.TextAlign = ContentAlignment.BottomCenter;
			ret.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			ret.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

			if (tImage != null)
			{
				//* 이텍스트만 있다면
				if (toolText == "")
				{
					ret.DisplayStyle = ToolStripItemDisplayStyle.Image;

					// Icon-only: the limit is the strip height minus 6, or ImgWidth; larger images
					// are scaled into that square, smaller ones are used as they are and centered.
					// A failed resize leaves the button without an image.
					int LowHeight = toolParent.Height - 6;
					if (ImgWidth > 0)
						LowHeight = ImgWidth;
					if (tImage.Height > LowHeight)
					{
						try
						{
							ret.Image = tImage.ResizeBitmap(LowHeight, LowHeight, 0, 0);
						}
						catch
						{ }
					}
					else
					{
						ret.Image = tImage;
						ret.ImageAlign = ContentAlignment.MiddleCenter;
					}
				}
				else
				{
					// With text the limit is the strip height minus 24, or ImgWidth: a 48-pixel
					// strip allows 24, so a 32-pixel image is scaled to 24x24.
					int LowHeight = toolParent.Height - 24;
					if (ImgWidth > 0)
						LowHeight = ImgWidth;

					if (tImage.Height > LowHeight)
					{
						ret.Image = tImage.ResizeBitmap(LowHeight, LowHeight, 0, 0);
					}
					else
					{
						int tt = (LowHeight - tImage.Height) / 2;
						ret.Image = tImage;
					}
				}
			}

			if (fnc != null)
				ret.Click += new EventHandler(fnc);

			//* 추가하기
			if (AddIndex < 0)
			{
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}

			return ret;
		}

		public ToolStripSeparator AddTopToolLine(ToolStrip toolParent, string tName = "", int AddIndex = -1)
		{
			// The generated name only advances TopTopLineCnt; the separator itself gets an empty
			// Name. A negative AddIndex appends.
			if (tName == "")
				tName = "ToolLine" + TopTopLineCnt++;

			ToolStripSeparator temp = new ToolStripSeparator();
			temp.Name = "";
			temp.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);

			if (AddIndex < 0)
			{
				toolParent.Items.Add(temp);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, temp);
			}
			return temp;
		}
		public ToolStripSeparator AddTopToolLine(ToolStripDropDownButton toolParent, string tName = "", int AddIndex = -1)
		{
			if (tName == "")
				tName = "ToolLine" + TopTopLineCnt++;

			ToolStripSeparator temp = new ToolStripSeparator();
			temp.Name = "";
			temp.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);


			if (AddIndex < 0)
			{
				toolParent.DropDownItems.Add(temp);
			}
			else
			{
				toolParent.DropDownItems.Insert(AddIndex, temp);
			}

			return temp;
		}
		public ToolStripSeparatorEx AddTopToolLine(ToolStripDropDownButtonEx toolParent, ToolStripSeparatorEx source, string tName = "", int AddIndex = -1)
		{
			if (tName == "")
				tName = "ToolLine" + TopTopLineCnt++;

			ToolStripSeparatorEx panel = new ToolStripSeparatorEx();
			// tName is never empty here after the line above, so the separator takes tName, and
			// only Text and ToolTipText come from source.
			panel.Name = (tName == "") ? source.Name : tName;
			panel.Text = source.Text;
			panel.ToolTipText = source.ToolTipText;
			panel.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);


			if (AddIndex < 0)
			{
				((ToolStripDropDownItem)toolParent).DropDownItems.Add(panel);
			}
			else
			{
				((ToolStripDropDownItem)toolParent).DropDownItems.Insert(AddIndex, panel);
			}

			return panel;
		}
		public ToolStripLabel AddTopToolLabel(ToolStrip toolParent, string tName, string tText, int tWidth, int AddIndex = -1)
		{
			ToolStripLabel ret = new ToolStripLabel();
			ret.Name = "TL" + tName;
			ret.Text = tText;
			ret.Width = tWidth;
			ret.BackColor = Color.Transparent;
			// Name gets the "TL" prefix; with AutoSize off the label keeps tWidth whatever its
			// text.
			ret.AutoSize = false;

			//* 추가하기
			if (AddIndex < 0)
			{
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}

			return ret;
		}

		private void ret_EnabledChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem source = null;
			try
			{
				// Both casts are guarded: a sender that is not a ToolStripMenuItem, or a Tag that
				// is not a ToolStripButton, ends the handler without change.
				source = (ToolStripMenuItem)sender;
			}
			catch
			{
			}
			if (source == null)
				return;

			ToolStripButton target = null;
			try
			{
				target = (ToolStripButton)source.Tag;
			}
			catch
			{
			}
			if (target != null)
				target.Enabled = source.Enabled;
		}
		/// <summary>
		/// 최상위 아래에 부속메뉴를 추가한다.
		/// </summary>
		public ToolStripMenuItem AddTopMenu(ToolStripMenuItem tParent, string tName, string tText,
																					ClickEventHandler fnc = null)
		{
			ToolStripMenuItem ret = new ToolStripMenuItem();
			ret.Name = tName;
			ret.Text = tText;
			if (fnc != null)
				ret.Click += new EventHandler(fnc);

			// Always appends to the parent's drop-down, after any existing items.
			tParent.DropDownItems.Add(ret);

			return ret;
		}

		public void AddTopMenuLine(AddTopDropToolAndMenuResult tParent, int dIndex1 = -1, int dIndex2 = -1)
		{
			// Adds one separator on the menu side and one on the button side; each index applies
			// to its own list.
			AddTopMenuLine(tParent.AddedMenu, dIndex1);
			AddTopMenuLine(tParent.AddedButton, dIndex2);
		}
		public void TopMenuToTopTool(AddTopDropToolAndMenuResult ret, ToolStripMenuItem tool, ToolStrip ToolParent, Image IMG, int AddIndex = -1)
		{
			ret.AddedMenu = tool;
			// A drop-down button is made on ToolParent through talroRo.Forms, then filled in order
			// with copies of the menu's drop-down items.
			ret.AddedButton = talroRo.Forms.AddTopToolDropDownButton(ToolParent, "DDB_" + ret.AddedMenu.ToString()
						, ret.AddedMenu.Text.TransMenuTitle(), IMG, AddIndex);
			for (int i = 0; i < tool.DropDownItems.Count; i++)
			{
				ToolStripItem ctl = tool.DropDownItems[i];
				// Items tagged with Visible "0" through AddTagStringData are left out; an item
				// whose Tag is not PublicData gets the empty default and is kept.
				string v = GetTagStringData(ctl, "Visible", "");
				if (v == "0")
					continue;
				// Exact types: separators become lines and menu items become copies whose clicks
				// are forwarded to the original; other item types are skipped.
				if (ctl.GetType() == typeof(ToolStripSeparator))
				{
					talroRo.Forms.AddTopToolLine(ret.AddedButton, "");
				}
				else if (ctl.GetType() == typeof(ToolStripMenuItem))
				{
					ToolStripMenuItem tt = (ToolStripMenuItem)ctl;
					talroRo.Forms.CopyTopTool(ret.AddedButton, tt, tt.Name.TransMenuTitle(), -1);
				}
				else if (ctl.GetType() == typeof(ToolStripMenuItemEx))
				{
					ToolStripMenuItemEx ee = (ToolStripMenuItemEx)ctl;
					talroRo.Forms.CopyTopTool(ret.AddedButton, (ToolStripMenuItemEx)ee, ee.Name.TransMenuTitle(), -1);
				}
				else
				{
				}


			}
		}
		public void TopMenuToTopToolEx(AddTopDropToolAndMenuResultEx ret, ToolStripMenuItemEx tool, ToolStrip ToolParent, Image IMG, int ButtonSize, int LeftSpace = 0, int TopSpace = 0, int AddIndex = -1, bool isCreateButton = true,
			List<ToolStripMenuItemEx> ALLMENUS = null)
		{
			ret.AddedMenu = tool;

			// With isCreateButton false no button is made, so ret.AddedButton must already hold
			// one.
			if (isCreateButton)
				ret.AddedButton = talroRo.Forms.AddTopToolDropDownButtonEx(ToolParent, "DDB_" + ret.AddedMenu.ToString(), ret.AddedMenu.Text.RemoveShortCutText(), ret.AddedMenu.ToolTipText, IMG, ButtonSize, LeftSpace, TopSpace, AddIndex);

			for (int i = 0; i < tool.DropDownItems.Count; i++)
			{
				ToolStripItem ctl = tool.DropDownItems[i];
				string v = GetTagStringData(ctl, "Visible", "");
				// Items that are not visible according to VisibleREAL are skipped as well.
				if (v == "0" || !ctl.VisibleREAL())
					continue;
				if (ctl.GetType() == typeof(ToolStripSeparator))
				{
					talroRo.Forms.AddTopToolLine((ToolStripDropDownButton)ret.AddedButton, "");
				}
				else if (ctl.GetType() == typeof(ToolStripSeparatorEx))
				{
					talroRo.Forms.AddTopToolLine(ret.AddedButton, (ToolStripSeparatorEx)ctl, "");
				}
				else if (ctl.GetType() == typeof(ToolStripMenuItemEx))
				{
					ToolStripMenuItemEx tt = (ToolStripMenuItemEx)ctl;
					ToolStripMenuItemEx newTool = talroRo.Forms.CopyTopTool(ret.AddedButton, tt, tt.Name.TransMenuTitle(), -1);
					// Each copy keeps a link to its original; copies of leaf items, those without
					// their own drop-down items, are collected into ALLMENUS when a list is given.
					newTool.LinkedMenuItem = tt;
					if (ALLMENUS != null && tt.DropDownItems.Count == 0)
						ALLMENUS.Add(newTool);
				}
				else if (ctl.GetType() == typeof(ToolStripMenuItem))
				{
					ToolStripMenuItem tt = (ToolStripMenuItem)ctl;
					talroRo.Forms.CopyTopTool(ret.AddedButton, tt, tt.Name.TransMenuTitle(), -1);
				}
				else
				{
				}


			}
		}
		public void AddTopMenuLine(ToolStripItem tParent1, ToolStripItem tParent2, int dIndex1 = -1, int dIndex2 = -1)
		{
			AddTopMenuLine(tParent1, dIndex1);
			AddTopMenuLine(tParent2, dIndex2);
		}
		public void AddTopMenuLine(AddMenuAndDropButtonResult target, int dindex1 = -1, int dindex2 = -1)
		{
			AddTopMenuLine(target.AddedMenu, dindex1);
			AddTopMenuLine(target.AddedButton, dindex2);
		}
		public void AddTopMenuLine(ToolStripItem tParent, int dIndex = -1)
		{
			if (tParent == null)
				return;

			// Separator names run TopLine1, TopLine2 and so on across all calls on this instance.
			TopMenuLineCnt++;
			ToolStripSeparator sp = new ToolStripSeparator();
			sp.Name = "TopLine" + TopMenuLineCnt.ToString();

			//* 추가
			System.Type ParentType = tParent.GetType();
			// Only an exact ToolStripMenuItem or ToolStripDropDownButton parent receives the
			// separator; other types, subclasses included, get nothing, and a null parent returns
			// at once.
			if (ParentType == typeof(ToolStripMenuItem))
			{
				ToolStripMenuItem tp = (ToolStripMenuItem)tParent;
				if (dIndex >= 0)
				{
					tp.DropDownItems.Insert(dIndex, sp);
				}
				else
				{
					tp.DropDownItems.Add(sp);
				}
			}
			else if (ParentType == typeof(ToolStripDropDownButton))
			{
				ToolStripDropDownButton tp = (ToolStripDropDownButton)tParent;
				if (dIndex >= 0)
				{
					tp.DropDownItems.Insert(dIndex, sp);
				}
				else
				{
					tp.DropDownItems.Add(sp);
				}
			}
		}

		//* 툴버튼을 탭형태로 만든다.
		public void MakeTabButton(ToolStripButton btn, bool isChecked = false, Color CheckColor = new Color(),
			Color DisCheckColor = new Color(), Font SelFont = null, Font DisSelFont = null, int Alpha = 170, object TagData = null)
		{
			TabImage timg = new TabImage();

			// Colors default to Black when checked and Silver when unchecked; fonts default to the
			// button's own font.
			timg.SelColor = CheckColor;
			if (timg.SelColor.IsEmpty)
				timg.SelColor = Color.Black;
			timg.DisSelColor = DisCheckColor;
			if (timg.DisSelColor.IsEmpty)
				timg.DisSelColor = Color.Silver;

			timg.SelFont = SelFont;
			if (timg.SelFont == null)
				timg.SelFont = btn.Font;
			timg.DisSelFont = DisSelFont;
			if (timg.DisSelFont == null)
				timg.DisSelFont = btn.Font;

			timg.Alpha = Alpha;
			if (btn.Image != null)
			{
				// Checked state shows the original image, unchecked a grayscale copy made once
				// here with Alpha, 170 by default.
				timg.Trans = btn.Image;
				timg.TransGray = new Bitmap(btn.Image, btn.Image.Size).Grayscale(timg.Alpha, 0, 0.3f, 0.59f, 0.11f);
			}

			timg.Tag = TagData;
			// The TabImage replaces any existing Tag, and TabButton depends on it being there.
			btn.Tag = timg;
			TabButton(btn, isChecked);
		}

		public void TabButton(ToolStripButton btn, bool isChecked)
		{
			// btn.Tag must not be null, which MakeTabButton takes care of; a Tag of another type
			// leaves the button unchanged.
			if (btn.Tag.GetType() != typeof(TabImage))
				return;

			TabImage timg = (TabImage)btn.Tag;
			if (isChecked)
			{
				btn.ForeColor = timg.SelColor;
				btn.Font = timg.SelFont;
			}
			else
			{
				btn.ForeColor = timg.DisSelColor;
				btn.Font = timg.DisSelFont;
			}

			if (isChecked)
			{
				if (timg.Trans != null)
					btn.Image = timg.Trans;
			}
			else
			{
				if (timg.TransGray != null)
					btn.Image = timg.TransGray;
			}
		}


		/// <summary>
		/// 그리기 우너픅 넘기고 최대 최소 폰트 사이즈, 증가시킬 비율
		/// </summary>
		public Font CalculateFont(Graphics g, float minFontSize, float maxFontSize, System.Drawing.Size layoutSize, string s, Font f, out SizeF extent,float AddSize=0)
		{
			// With equal limits the font is set to that size, measured and returned; with
			// maxFontSize below minFontSize the given font is returned unchanged.
			if (maxFontSize == minFontSize)
				f = new Font(f.FontFamily, minFontSize, f.Style);

			extent = g.MeasureString(s, f);
			if (maxFontSize <= minFontSize)
				return f;

			float hRatio = layoutSize.Height / extent.Height;
			float wRatio = layoutSize.Width / extent.Width;

			// The smaller of the height and width ratios keeps the text inside both: a 200x40
			// layout and text measured 100x20 at 10 pt give ratios 2 and 2, so 20 pt before
			// clamping to the limits.
			float Ratio = (hRatio < wRatio ? hRatio : wRatio);
			float newSize = f.Size * Ratio;

			//* 축소는 상관없고 크기를 키울때만 사용된다.
			if (newSize < minFontSize)
				newSize = minFontSize;
			else if (newSize > maxFontSize)
				newSize = maxFontSize;

			// AddSize is added after clamping, so the final size can exceed maxFontSize; extent is
			// measured again with the final font.
			f = new Font(f.FontFamily, newSize + AddSize, f.Style);
			extent = g.MeasureString(s, f);

			return f;
		}

		public LabelEx MakeLabelExBullet(string name, string title, Image ImageBullet)
		{
			// Creates a visible LabelEx in FnBullet mode with the given image as ImageBullet; size
			// and position are left to the caller.
			LabelEx label = new LabelEx();
			label.Name = name;
			label.Text = title;
			//* 기본 FnBullet 수평정렬TopCenter
			label.BulletLeft = 0;
			label.BulletNo = 0;					/* 숫자가 아니면 아래 248픽셀을 기준으로 찍음 */
			label.BulletRight = 5;
			label.BulletSize = 20;				/* 숫자가 아니면 사이즈 무시 */

			label.ImageBullet = ImageBullet;		//* 원본이미지를 이용한다. 비트맵이면 기본 수평정렬 Left
			label.ImageBottomPixel = 1;
			label.ImageRightPixel = 1;
			label.Mode = LabelMode.FnBullet;
			label.Visible = true;
			return label;
		}

		private void MakeLoopWebSubMenu(Graphics g, PanelEx pp, ToolStripMenuItem pMenu,
			int SubMenuSpace, ref int curLeft, Color SubMenuGroupForeColor, Color SubMenuForeColor)
		{
			//*1 단계
			for (int i = 0; i < pMenu.DropDownItems.Count; i++)
			{
				// Only ToolStripMenuItem entries become labels; separators and other items add
				// nothing. curLeft is shared by ref through the recursion, so every level is laid
				// out on one row.
				if (pMenu.DropDownItems[i].GetType() == typeof(ToolStripMenuItem))
				{
					ToolStripMenuItem dm = (ToolStripMenuItem)pMenu.DropDownItems[i];

					LabelEx lbl1 = MakeLabelExBullet("WBS_"
						+ dm.Name, dm.Text, dm.Image);
					int LabelWidth = (int)g.MeasureString(lbl1.Text, lbl1.Font).Width;
					int btnW = 0;

					if (dm.Image != null)
					{
						// With an image the label width is text width + ImageRightPixel * 2 +
						// BulletSize + 2: 40-pixel text gives 40 + 22 + 2 = 64 with the values set
						// by MakeLabelExBullet.
						btnW = lbl1.ImageRightPixel * 2 + lbl1.BulletSize;
					}

					lbl1.Size = new Size(LabelWidth + btnW + 2, pp.Height - 3);
					lbl1.Location = new Point(curLeft, 2);

					// Leaf items are clickable: Tag holds the menu item and lbl_Click runs it.
					if (dm.DropDownItems.Count == 0)
					{
						lbl1.Cursor = Cursors.Hand;
						lbl1.Click += new EventHandler(lbl_Click);
						lbl1.Tag = dm;
						if (!SubMenuForeColor.IsEmpty)
							lbl1.TextColorBullet = SubMenuForeColor;


						//* 최종항목에만 영역처리 적용
						curLeft += lbl1.Width + SubMenuSpace;
						// After Add, SetChildIndex 0 moves the label to the front of the panel's
						// z-order, ahead of the border lines that MakeWebMenuPanel adds later.
						pp.Controls.Add(lbl1);
						//* 가장 아래로 보낸다.
						pp.Controls.SetChildIndex(lbl1, 0);
					}
					else
					{
						//* 그룹항목이면 여백을 가지고
						if (i != 0)
						{
							// Group items after the first get an extra SubMenuSpace in front,
							// widening the gap between groups.
							curLeft += SubMenuSpace;
						}

						lbl1.Left = curLeft;

						//* 폰트색 지정
						if (!SubMenuGroupForeColor.IsEmpty)
							lbl1.TextColorBullet = SubMenuGroupForeColor;

						//* 다음 항목으로 보낸다.
						curLeft += lbl1.Width + SubMenuSpace;
						// A group label is placed first, then its children follow to its right
						// through the recursive call.
						pp.Controls.Add(lbl1);
						//* 가장 아래로 보낸다.
						pp.Controls.SetChildIndex(lbl1, 0);

						//* 하위항목이 있으면 재귀 형태로 호출한다.
						MakeLoopWebSubMenu(g, pp, dm, SubMenuSpace, ref curLeft, SubMenuGroupForeColor, SubMenuForeColor);
					}
				}
			}
		}

		private void lbl_Click(object sender, EventArgs e)
		{
			//* 해당 레이블
			LabelEx lbl = (LabelEx)sender;
			// Follows the Tag chain set when the menu was built: label to menu item, its panel to
			// the toolbar button, that button to WebMenuStyleData; PerformClick then runs the menu
			// item's own Click handlers.
			ToolStripMenuItem ddi = (ToolStripMenuItem)lbl.Tag;
			PanelEx pp = (PanelEx)lbl.Parent;
			ToolStripButton tt = (ToolStripButton)pp.Tag;
			WebMenuStyleData data = (WebMenuStyleData)tt.Tag;

			//* 하위메뉴를 클릭시 부모 서브메뉴를 숨긴다. (퀵메뉴)
			if (data.OnSubClickHideMenus)
				lbl.Parent.Visible = false;

			//* 링크걸린 메뉴 실행
			ddi.PerformClick();
		}

		private PanelEx MakeWebMenuPanel(ToolStrip toolParent, ToolStripButton btn, ToolStripMenuItem pMenu, int BottomAreaHeight,
			int SubMenuSpace, int SubMenuStartLeft, Color SubMenuGroupForeColor, Color SubMenuForeColor, Color BgColor,
			Image SubMenuBgImage, bool SubMenuFullSize)
		{
			//* 서브메뉴 패널 생성
			PanelEx panel = new PanelEx();
			// The panel starts hidden; ShowSubButton positions and shows it.
			panel.Name = "WBS_" + pMenu.Name;
			panel.Visible = false;
			if (!BgColor.IsEmpty) panel.BackColor = BgColor;

			//* 하위 메뉴 나열하여 컨트롤에 넣기 
			if (SubMenuBgImage != null)
			{
				panel.ImageBack = SubMenuBgImage;
			}

			int curLeft = SubMenuStartLeft;
			panel.Height = BottomAreaHeight;


			// Labels are measured with the panel's own Graphics before the panel has a parent.
			MakeLoopWebSubMenu(panel.CreateGraphics(), panel, pMenu, SubMenuSpace, ref curLeft, SubMenuGroupForeColor, SubMenuForeColor);

			if (SubMenuFullSize)
			{
				if (!HaveWebMenuResize)
				{
					// Full-size panels follow the toolbar width; the Resize handler is hooked once
					// per instance whatever the number of full-size menus.
					toolParent.Resize += new EventHandler(toolParent_Resize);
					HaveWebMenuResize = true;
				}
			}
			else
			{
				// Otherwise the width ends where layout stopped, curLeft including the trailing
				// SubMenuSpace.
				panel.Width = curLeft;
			}


			//* 윗테두리 두줄과 좌우 라인 + 투명
			if (SubMenuBgImage == null)
			{
				// Without a background image six 1-pixel Labels draw the frame, sized from the
				// panel's width and height at this point.
				Label Line1 = new Label();
				Line1.BackColor = Color.Silver;
				Line1.Size = new Size(panel.Width, 1);
				Line1.Location = new Point(0, 0);

				Label Line2 = new Label();
				Line2.BackColor = Color.White;
				Line2.Size = new Size(panel.Width, 1);
				Line2.Location = new Point(0, 1);

				Label Line3 = new Label();
				Line3.BackColor = Color.Gainsboro;
				Line3.Size = new Size(1, panel.Height);
				Line3.Location = new Point(0, 0);

				Label Line4 = new Label();
				Line4.BackColor = Color.White;
				Line4.Size = new Size(1, panel.Height);
				Line4.Location = new Point(1, 1);

				Label Line5 = new Label();
				Line5.BackColor = Color.Gainsboro;
				Line5.Size = new Size(1, panel.Height);
				Line5.Location = new Point(panel.Width - 1, 0);

				Label Line6 = new Label();
				Line6.BackColor = Color.Gainsboro;
				Line6.Size = new Size(panel.Width, 1);
				Line6.Location = new Point(0, 0);


				panel.Controls.Add(Line5);
				panel.Controls.Add(Line3);
				panel.Controls.Add(Line4);
				panel.Controls.Add(Line1);
				panel.Controls.Add(Line2);
				panel.Controls.Add(Line6);
			}
			return panel;
		}

		public bool AnyShowWebSubMenu(ToolStrip toolParent)
		{
			bool ret = false;

			for (int i = 0; i < toolParent.Items.Count; i++)
			{
				ToolStripItem ctl = toolParent.Items[i];
				// Web-menu buttons are recognised by exact ToolStripButton type with a
				// WebMenuStyleData Tag; the first visible panel found answers true.
				if (ctl.GetType() == typeof(ToolStripButton) && ctl.Tag != null && ctl.Tag.GetType() == typeof(WebMenuStyleData))
				{
					WebMenuStyleData data = (WebMenuStyleData)ctl.Tag;
					if (data.PanSub.VisibleREAL())
					{
						ret = true;
						break;
					}
				}
			}

			return ret;
		}
		public void HideAllWebSubMenu(ToolStrip toolParent)
		{
			for (int i = 0; i < toolParent.Items.Count; i++)
			{
				ToolStripItem ctl = toolParent.Items[i];
				if (ctl.GetType() == typeof(ToolStripButton) && ctl.Tag != null && ctl.Tag.GetType() == typeof(WebMenuStyleData))
				{
					WebMenuStyleData data = (WebMenuStyleData)ctl.Tag;
					if (data.PanSub.VisibleREAL())
					{
						data.PanSub.Visible = false;
						// Stops after hiding the first visible panel it finds.
						break;
					}
				}
			}

			return;
		}

		private void toolParent_Resize(object sender, EventArgs e)
		{
			ToolStrip toolParent = (ToolStrip)sender;
			for (int i = 0; i < toolParent.Items.Count; i++)
			{
				ToolStripItem ctl = toolParent.Items[i];
				if (ctl.GetType() == typeof(ToolStripButton) && ctl.Tag != null && ctl.Tag.GetType() == typeof(WebMenuStyleData))
				{
					WebMenuStyleData data = (WebMenuStyleData)ctl.Tag;
					if (data.PanSub.Visible)
					{
						// Keeps equal margins on both sides: client width 1000 and panel Left 10
						// give width 980. Only the first visible panel is resized.
						data.PanSub.Width = toolParent.ClientRectangle.Width - data.PanSub.Left * 2;
						data.PanSub.Invalidate();
						break;
					}
				}
			}

			return;
		}
		public ToolStripButton AddTopToolWebMenu(ToolStrip toolParent, ToolStripMenuItem pMenu, Bitmap img, bool OnTheTopTool,
			int ImgWidth = 26, int BottomAreaHeight = 20, int ButtonSpace = 3, int AddIndex = -1, bool MouseHoverShowAction = true,
			bool AfterLine = false, int FixSubLeft = -1, int SubMenuSpace = 5, int SubMenuStartLeft = 2, Color SubMenuGroupForeColor = new Color(),
			Color SubMenuForeColor = new Color(), Color SubMenuBgColor = new Color(),
			Image SubMenuBgImage = null, bool SubMenuFullSize = false, bool firstShow = false,
			VisibleChangedEventHandler fnc = null, bool OnSubClickHideMenus = false)
		{
			ToolStripButton ret = new ToolStripButton();
			ret.Name = "WB_" + pMenu.Name;

			string tt = pMenu.Text;
			// Text from "(&" on is dropped, so "File(&F)" becomes "File", then shown with a
			// leading space.
			if (tt.indexOfEx("(&") >= 0)
				tt = tt.Substring(0, tt.indexOfEx("(&"));

			ret.Text = " " + tt;
			ret.ImageScaling = ToolStripItemImageScaling.None;
			ret.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			// The image is scaled to an ImgWidth square, 26 by default.
			ret.Image = (Image)img.ResizeBitmap(ImgWidth, ImgWidth, 0, 0, true);

			//* 큰 메뉴스타일
			if (OnTheTopTool)
			{
				ret.ImageAlign = ContentAlignment.MiddleLeft;
				ret.TextAlign = ContentAlignment.MiddleRight;
				ret.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

				ret.AutoSize = true;
				// The large style reserves BottomAreaHeight under the button through its bottom
				// margin; ShowSubButton places the panel in that space.
				ret.Margin = new System.Windows.Forms.Padding(2, 2, 2, BottomAreaHeight);
			}
			else
			{//* 작은 메뉴스타일
				if (!HaveWebMenuClickClose)
				{
					HaveWebMenuClickClose = true;
				}

				ret.ImageAlign = ContentAlignment.TopCenter;
				ret.TextAlign = ContentAlignment.BottomCenter;
				ret.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;

				ret.AutoSize = true;
				ret.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			}

			//* 버튼간 여백
			ret.Padding = new System.Windows.Forms.Padding(0, 0, ButtonSpace, 0);

			// 마우스가 오버되면 서브메뉴 처리를 시작한다.
			if (MouseHoverShowAction)
				ret.MouseEnter += new EventHandler(btn_MouseEnter);

			// Hovering, when MouseHoverShowAction is set, and clicking both open the sub-menu
			// through btn_MouseEnter.
			ret.MouseLeave += new EventHandler(btn_MouseLeave);

			//* 메뉴를 클릭해도 표시해준다.
			ret.Click += new EventHandler(btn_MouseEnter);

			if (AddIndex < 0)
			{
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}


			//* 서브 메뉴 보여줄 배경 패널, 버튼 위치에 따라 동적 계산
			WebMenuStyleData data = new WebMenuStyleData();
			data.FixSubLeft = FixSubLeft;
			data.tMenu = pMenu;
			data.OnTheTopTool = OnTheTopTool;
			data.SubMenuFullSize = SubMenuFullSize;
			data.OnSubClickHideMenus = OnSubClickHideMenus;

			// The panel is built from pMenu's items at this point; later changes to the menu do
			// not reach it.
			data.PanSub = this.MakeWebMenuPanel(toolParent, ret, pMenu, BottomAreaHeight,
				SubMenuSpace, SubMenuStartLeft, SubMenuGroupForeColor, SubMenuForeColor, SubMenuBgColor, SubMenuBgImage, SubMenuFullSize);

			// Tag links the panel back to its button, as lbl_Click and PanSub_MouseLeave expect.
			data.PanSub.Tag = ret;
			data.PanSub.Click += new EventHandler(PanSub_Click);
			if (fnc != null)
				data.PanSub.VisibleChanged += new EventHandler(fnc);

			// The panel is added to the toolbar's form rather than the toolbar, so the toolbar
			// must already be on a form.
			Form frm = toolParent.FindForm();
			frm.Controls.Add(data.PanSub);
			//* 가장 아래로 보낸다.
			frm.Controls.SetChildIndex(data.PanSub, 0);

			// The button's Tag carries the data that ShowSubButton and the other web-menu helpers
			// cast to WebMenuStyleData.
			ret.Tag = data;

			//* 해당 메뉴의 하단 간격
			if (AfterLine)
			{
				string tName = "ToolLine" + TopTopLineCnt++;
				ToolStripSeparator spa = new ToolStripSeparator();
				spa.Name = "";
				spa.AutoSize = true;

				if (OnTheTopTool)
				{
					spa.Margin = new System.Windows.Forms.Padding(2, 0, 4, BottomAreaHeight);
				}
				else
				{
					spa.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
				}

				// Inserting at the same AddIndex puts the separator before the button just
				// inserted there; appending puts it after.
				if (AddIndex < 0)
				{
					toolParent.Items.Add(spa);
				}
				else
				{
					toolParent.Items.Insert(AddIndex, spa);
				}
			}


			//* 첫번째 서브메뉴를 보여줌
			if (firstShow)
			{
				// firstShow opens this menu's panel now and hides any other web panel on the
				// strip.
				this.ShowSubButton(ret, true);
			}

			return ret;
		}

		private void toolParent_Click(object sender, EventArgs e)
		{
			//* 상위툴바, 서브메뉴 없애기
			ToolStrip toolParent = (ToolStrip)sender;
			// Hides the open web sub-menu of the strip that was clicked.
			this.HideAllWebSubMenu(toolParent);
		}
		/// <summary>
		/// A click on the panel background, not on one of its labels, hides the panel.
		/// </summary>
		private void PanSub_Click(object sender, EventArgs e)
		{
			//* 서브 패널의 좌표
			PanelEx pp = (PanelEx)sender;

			//* 숨기기
			pp.Visible = false;
		}
		private void PanSub_MouseLeave(object sender, EventArgs e)
		{
			PanelEx pp = (PanelEx)sender;
			ToolStripButton btn = (ToolStripButton)pp.Tag;
			WebMenuStyleData data = (WebMenuStyleData)btn.Tag;
			// Only the small style hides on mouse leave; the large style keeps its panel open.
			if (!data.OnTheTopTool)
			{
				pp.Visible = false;
			}
		}

		private void btn_MouseLeave(object sender, EventArgs e)
		{
			ToolStripButton btn = (ToolStripButton)sender;
			WebMenuStyleData data = (WebMenuStyleData)btn.Tag;
		}

		private void btn_MouseEnter(object sender, EventArgs e)
		{
			ToolStripButton btn = (ToolStripButton)sender;


			//* 이기능을 서브메뉴에 적용하면 깜박임 증폭
			this.ShowSubButton(btn, true);
		}

		public void ShowSubButton(ToolStripButton btn, bool vis)
		{
			// btn.Tag must be WebMenuStyleData and btn must be on a strip, since Owner is read
			// below.
			WebMenuStyleData data = (WebMenuStyleData)btn.Tag;

			//* 강제 위치인식
			int FixLeft = data.FixSubLeft;
			// A negative FixSubLeft means the button's left edge within the strip is used.
			if (FixLeft < 0)
				FixLeft = btn.Bounds.Left;

			//* 폭은 제품군업데이트처럼 전파되는 상황이 발생함 되도록 패널 불러오기에서만....
			if (data.SubMenuFullSize)
			{
				// Width uses the panel's Left from before the move below: a 1000-pixel strip and
				// Left 10 give 980.
				data.PanSub.Width = btn.Owner.ClientRectangle.Width - data.PanSub.Left * 2;
			}


			if (data.OnTheTopTool)
			{
				// Large style: under the button, at the strip's Top plus the button's Bottom;
				// small style: directly under the strip.
				data.PanSub.Location = new Point(FixLeft, btn.Owner.Top + btn.Bounds.Bottom);
			}
			else
			{
				data.PanSub.Location = new Point(FixLeft, btn.Owner.Bottom);
			}
			data.PanSub.Visible = vis;

			//* 상위툴바의 다른 버튼에서의 이벤트도 체크해서 서브 메뉴 배경을 숨겨야 함
			for (int i = 0; i < btn.Owner.Items.Count; i++)
			{
				ToolStripItem ctl = btn.Owner.Items[i];
				if (ctl.GetType() == typeof(ToolStripButton) && ctl.Tag != null && ctl.Tag.GetType() == typeof(WebMenuStyleData)
					&& ctl != btn)
				{
					WebMenuStyleData subData = (WebMenuStyleData)ctl.Tag;
					// Every other web panel on the same strip is hidden, so after a call at most
					// one of this strip's panels is open.
					subData.PanSub.Visible = false;
				}
			}
		}

		public AddTopToolAndMenuResult AddTopMenuAndTool(ToolStripMenuItem TopMenu, string MenuText, ToolStrip TopTool, string TopToolText,
			 string objName, string MenuDesc, Image tImage, ClickEventHandler fnc = null, Keys ShortCutKey = Keys.None, object MTag = null, object TTag = null,
			int MIndex = -1, int TIndex = -1, int ImgWidth = -1)
		{
			AddTopToolAndMenuResult ret = new AddTopToolAndMenuResult();
			// The menu item is named "MENU_" + objName and gets no linked toolbar; the button is
			// made separately by AddTopTool, which prefixes "TT_", giving "TT_TOOL_" + objName.
			// Both get fnc.
			ret.AddedMenu = this.AddTopMenu(TopMenu, "MENU_" + objName, MenuText, MenuDesc, null, MenuDesc, tImage, fnc, ShortCutKey, MTag, MIndex);
			ret.AddedButton = this.AddTopTool(TopTool, "TOOL_" + objName, TopToolText, tImage, fnc, TIndex, TTag);
			if (ret.AddedButton != null)
			{
				// The button's tooltip is set to MenuDesc after creation.
				ret.AddedButton.ToolTipText = MenuDesc;
			}

			return ret;
		}
		public AddMenuAndDropButtonResult AddTopMenuAndDropButton(ToolStripItem TopMenu, ToolStripItem DropButton, string MenuText, string TopToolText,
			string objName, Image tImage, ClickEventHandler fnc = null, Keys ShortCutKey = Keys.None, object MTag = null, object TTag = null,
			int MIndex = -1, int TIndex = -1, int ImgWidth = -1)
		{
			AddMenuAndDropButtonResult ret = new AddMenuAndDropButtonResult();
			// Any "{menutext}" in TopToolText is replaced by MenuText, e.g. "Open {menutext}" with
			// "Report" gives "Open Report", used as the tooltip for both items.
			TopToolText = TopToolText.ReplaceEx("{menutext}", MenuText);
			ret.AddedMenu = this.AddTopMenu(TopMenu, objName, MenuText, TopToolText, null, TopToolText, tImage, fnc, ShortCutKey, MTag, MIndex);
			// Both items get the same name and index, each in its own parent; only exact
			// ToolStripMenuItem or ToolStripDropDownButton parents receive one.
			ret.AddedButton = this.AddTopMenu(DropButton, objName, MenuText, TopToolText, null, TopToolText, tImage, fnc, ShortCutKey, MTag, MIndex);

			return ret;
		}

		/// <summary>
		/// 툴버튼의 DropButton을 생성한다.
		/// </summary>
		public ToolStripDropDownButton AddTopToolDropDownButton(ToolStrip toolParent, string tName,
			 string toolText, Image tImage, int AddIndex = -1, object Tag = null, int ImgWidth = -1, bool AutoSizeInNotHangle = true)
		{
			return this.AddTopToolDropDownButton(toolParent, tName, toolText, "", tImage, AddIndex,
				Tag, ImgWidth, AutoSizeInNotHangle);
		}
		public ToolStripDropDownButton AddTopToolDropDownButton(ToolStrip toolParent, string tName, string toolText, string toolDesc,
			 Image tImage, int AddIndex = -1, object Tag = null, int ImgWidth = -1, bool AutoSizeInNotHangle = true)
		{
			ToolStripDropDownButton ret = new ToolStripDropDownButton();
			ret.Name = "TT_" + tName;
			ret.Text = toolText;
			ret.Tag = Tag;
			ret.ToolTipText = toolDesc;
			// AutoSize is turned on only when AutoSizeInNotHangle is set and iasm.Language is not
			// empty; otherwise the fixed size computed below applies.
			if (AutoSizeInNotHangle && iasm.Language != "")
			{//* 자동사이즈는 한글에서는 적용하지 않음
				ret.AutoSize = true;
			}
			else
			{
				ret.AutoSize = false;
			}

			// Extra width added on top of the text or icon width.
			int NotHangleModeDropDownButtonToAdd = 10;

			//* 아이콘의 폭이 도구바의 크기
			int detectWidth = toolParent.Height - 5;
			if (ImgWidth > 0) detectWidth = ImgWidth + 3;  /* padding제외 최대  */



			//* Max Width, Image를 넣은 상태에서 타이틀을 넣으면 전체넓이가 변한다.
			int autoSize = detectWidth;

			Graphics gg = toolParent.CreateGraphics();
			if (toolText == "")
			{//* 글이 없으니 width는 icon의 타입으로 지정
				autoSize = toolParent.Height + 4;
				if (ImgWidth > 0) autoSize = ImgWidth + 5 + NotHangleModeDropDownButtonToAdd;
			}
			else
			{
				SizeF sss = gg.MeasureString(toolText, toolParent.Font);
				// With text the width grows only when text + 10 exceeds detectWidth, to text + 13:
				// a 48-pixel strip (detectWidth 43) and 50-pixel text give 63.
				if (sss.Width + NotHangleModeDropDownButtonToAdd > autoSize) autoSize = (int)sss.Width + 3 + NotHangleModeDropDownButtonToAdd;
			}



			ret.Size = new System.Drawing.Size(autoSize, detectWidth);

			ret.ImageAlign = ContentAlignment.TopCenter;
			ret.ImageScaling = ToolStripItemImageScaling.None;
			ret.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			ret.TextAlign = ContentAlignment.BottomCenter;
			ret.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			ret.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

			// Image handling matches AddTopTool: icon-only images are scaled to the strip height
			// minus 6 or ImgWidth, captioned ones to the strip height minus 24 or ImgWidth.
			if (tImage != null)
			{
				//* 이텍스트만 있다면
				if (toolText == "")
				{
					ret.DisplayStyle = ToolStripItemDisplayStyle.Image;

					int LowHeight = toolParent.Height - 6;
					if (ImgWidth > 0)
						LowHeight = ImgWidth;
					if (tImage.Height > LowHeight)
					{
						try
						{
							ret.Image = tImage.ResizeBitmap(LowHeight, LowHeight, 0, 0);
						}
						catch
						{ }
					}
					else
					{
						ret.Image = tImage;
						ret.ImageAlign = ContentAlignment.MiddleCenter;
					}
				}
				else
				{
					int LowHeight = toolParent.Height - 24;
					if (ImgWidth > 0)
						LowHeight = ImgWidth;

					if (tImage.Height > LowHeight)
					{
						ret.Image = tImage.ResizeBitmap(LowHeight, LowHeight, 0, 0);
					}
					else
					{
						int tt = (LowHeight - tImage.Height) / 2;
						ret.Image = tImage;
					}
				}
			}

			//* 추가하기
			if (AddIndex < 0)
			{
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}

			return ret;
		}
		public ToolStripDropDownButtonEx AddTopToolDropDownButtonEx(ToolStrip toolParent, string tName,
			string toolText, Image tImage, int ButtonSize, int LeftSpace, int TopSpace, int AddIndex = -1, object Tag = null, int ImgWidth = -1, bool AutoSizeInNotHangle = true)
		{
			return this.AddTopToolDropDownButtonEx(toolParent, tName, toolText, "", tImage,
				ButtonSize, LeftSpace, TopSpace, AddIndex, Tag, ImgWidth, AutoSizeInNotHangle);
		}
		public ToolStripDropDownButtonEx AddTopToolDropDownButtonEx(ToolStrip toolParent, string tName, string toolText, string toolDesc,
			Image tImage, int ButtonSize, int LeftSpace, int TopSpace, int AddIndex = -1, object Tag = null, int ImgWidth = -1, bool AutoSizeInNotHangle = true)
		{
			ToolStripDropDownButtonEx ret = new ToolStripDropDownButtonEx();
			ret.Name = "TT_" + tName;
			ret.Text = toolText;
			ret.Tag = Tag;
			ret.ToolTipText = toolDesc;
			if (AutoSizeInNotHangle && iasm.Language != "")
			{//* 자동사이즈는 한글에서는 적용하지 않음
				ret.AutoSize = true;
			}
			else
			{
				ret.AutoSize = false;
			}

			// ButtonSize, LeftSpace, TopSpace and the unscaled image are stored on the Ex button;
			// the sizing below matches the plain drop-down button.
			ret.LeftSpace = LeftSpace;
			ret.TopSpace = TopSpace;
			ret.ButtonImage = tImage;
			ret.ImgWidth = ButtonSize;

			int NotHangleModeDropDownButtonToAdd = 10;

			//* 아이콘의 폭이 도구바의 크기
			int detectWidth = toolParent.Height - 5;
			if (ImgWidth > 0) detectWidth = ImgWidth + 3;  /* padding제외 최대  */



			//* Max Width, Image를 넣은 상태에서 타이틀을 넣으면 전체넓이가 변한다.
			int autoSize = detectWidth;

			Graphics gg = toolParent.CreateGraphics();
			if (toolText == "")
			{//* 글이 없으니 width는 icon의 타입으로 지정
				autoSize = toolParent.Height + 4;
				if (ImgWidth > 0) autoSize = ImgWidth + 5 + NotHangleModeDropDownButtonToAdd;
			}
			else
			{
				SizeF sss = gg.MeasureString(toolText, toolParent.Font);
				if (sss.Width + NotHangleModeDropDownButtonToAdd > autoSize) autoSize = (int)sss.Width + 3 + NotHangleModeDropDownButtonToAdd;
			}



			ret.Size = new System.Drawing.Size(autoSize, detectWidth);

			ret.ImageAlign = ContentAlignment.TopCenter;
			ret.ImageScaling = ToolStripItemImageScaling.None;
			ret.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			ret.TextAlign = ContentAlignment.BottomCenter;
			ret.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			ret.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

			if (tImage != null)
			{
				//* 이텍스트만 있다면
				if (toolText == "")
				{
					ret.DisplayStyle = ToolStripItemDisplayStyle.Image;

					int LowHeight = toolParent.Height - 6;
					if (ImgWidth > 0)
						LowHeight = ImgWidth;
					if (tImage.Height > LowHeight)
					{
						try
						{
							ret.Image = tImage.ResizeBitmap(LowHeight, LowHeight, 0, 0);
						}
						catch
						{ }
					}
					else
					{
						ret.Image = tImage;
						ret.ImageAlign = ContentAlignment.MiddleCenter;
					}
				}
				else
				{
					int LowHeight = toolParent.Height - 24;
					if (ImgWidth > 0)
						LowHeight = ImgWidth;

					if (tImage.Height > LowHeight)
					{
						ret.Image = tImage.ResizeBitmap(LowHeight, LowHeight, 0, 0);
					}
					else
					{
						int tt = (LowHeight - tImage.Height) / 2;
						ret.Image = tImage;
					}
				}
			}

			//* 추가하기
			if (AddIndex < 0)
			{
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}

			return ret;
		}

		private void btn_Copy_Click(object sender, EventArgs e)
		{
			// A copy's Tag holds its source item, so the click is replayed on the source with
			// PerformClick and the source's own handlers run. Dispatch is by exact type, and other
			// types do nothing.
			System.Type type = sender.GetType();
			if (type == typeof(ToolStripButton))
			{
				ToolStripButton from = (ToolStripButton)sender;
				ToolStripButton to = (ToolStripButton)from.Tag;
				to.PerformClick();
			}
			else if (type == typeof(ToolStripButtonEx))
			{
				ToolStripButtonEx from = (ToolStripButtonEx)sender;
				ToolStripButtonEx to = (ToolStripButtonEx)from.Tag;
				to.PerformClick();
			}
			else if (type == typeof(ToolStripLabel))
			{
				ToolStripLabel from = (ToolStripLabel)sender;
				ToolStripLabel to = (ToolStripLabel)from.Tag;
				to.PerformClick();
			}
			else if (type == typeof(ToolStripMenuItem))
			{
				ToolStripMenuItem from = (ToolStripMenuItem)sender;
				ToolStripMenuItem to = (ToolStripMenuItem)from.Tag;
				to.PerformClick();
			}
			else if (type == typeof(ToolStripMenuItemEx))
			{
				ToolStripMenuItemEx from = (ToolStripMenuItemEx)sender;
				ToolStripMenuItemEx to = (ToolStripMenuItemEx)from.Tag;
				to.PerformClick();
			}
			else if (type == typeof(ToolStripSeparator))
			{
				ToolStripSeparator from = (ToolStripSeparator)sender;
				ToolStripSeparator to = (ToolStripSeparator)from.Tag;
				to.PerformClick();
			}
			else if (type == typeof(ToolStripSeparatorEx))
			{
				ToolStripSeparatorEx from = (ToolStripSeparatorEx)sender;
				ToolStripSeparatorEx to = (ToolStripSeparatorEx)from.Tag;
				to.PerformClick();
			}

		}

		public void CopyTopTool(ToolStrip toolParent, ToolStrip toolSource)
		{
			// The index is stepped back after each move so it stays at 0; the loop ends only once
			// assigning Owner has taken every item out of toolSource.Items, moving them in order
			// to toolParent.
			for (int i = 0; i < toolSource.Items.Count; i++)
			{
				toolSource.Items[i].Owner = toolParent;
				i--;
			}
		}

		public void SetItemHeight(ToolStrip toolParent, int Height)
		{
			// Sets Height on every top-level item; drop-down children are not changed.
			for (int i = 0; i < toolParent.Items.Count; i++)
			{
				toolParent.Items[i].Height = Height;
			}
		}
		public ToolStripButton CopyTopTool(ToolStrip toolParent, ToolStripButton Source, string tName, int AddIndex = -1)
		{
			ToolStripButton ret = new ToolStripButton();
			ret.Name = "TT_" + tName;
			ret.Text = Source.Text;
			// Tag keeps the source so btn_Copy_Click can forward clicks, which leaves the copy's
			// Tag unavailable for other data. Appearance is read once here, so later changes to
			// the source do not follow.
			ret.Tag = Source;
			ret.ToolTipText = Source.ToolTipText;
			ret.AutoSize = Source.AutoSize;
			ret.ImageAlign = Source.ImageAlign;
			ret.ImageScaling = Source.ImageScaling;
			ret.DisplayStyle = Source.DisplayStyle;
			ret.TextAlign = Source.TextAlign;
			ret.TextImageRelation = Source.TextImageRelation;
			ret.Image = Source.Image;
			ret.BackColor = Source.BackColor;
			ret.BackgroundImageLayout = Source.BackgroundImageLayout;
			ret.BackgroundImage = Source.BackgroundImage;
			ret.Size = Source.Size;
			ret.Font = Source.Font;
			ret.Alignment = Source.Alignment;
			ret.Margin = Source.Margin;
			ret.ForeColor = Source.ForeColor;
			ret.Padding = Source.Padding;

			ret.Click += new EventHandler(btn_Copy_Click);

			//* 추가하기
			if (AddIndex < 0)
			{
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}

			return ret;
		}
		public ToolStripSeparator CopyTopTool(ToolStrip toolParent, ToolStripSeparator Source, string tName, int AddIndex = -1)
		{
			// Same copy-and-forward scheme for a separator placed on a ToolStrip.
			ToolStripSeparator ret = new ToolStripSeparator();
			ret.Name = "TT_" + tName;
			ret.Text = Source.Text;
			ret.Tag = Source;
			ret.ToolTipText = Source.ToolTipText;
			ret.AutoSize = Source.AutoSize;
			ret.ImageAlign = Source.ImageAlign;
			ret.ImageScaling = Source.ImageScaling;
			ret.DisplayStyle = Source.DisplayStyle;
			ret.TextAlign = Source.TextAlign;
			ret.TextImageRelation = Source.TextImageRelation;
			ret.Image = Source.Image;
			ret.BackColor = Source.BackColor;
			ret.BackgroundImageLayout = Source.BackgroundImageLayout;
			ret.BackgroundImage = Source.BackgroundImage;
			ret.Size = Source.Size;
			ret.Font = Source.Font;
			ret.Alignment = Source.Alignment;
			ret.Margin = Source.Margin;
			ret.ForeColor = Source.ForeColor;
			ret.Padding = Source.Padding;

			ret.Click += new EventHandler(btn_Copy_Click);

			//* 추가하기
			if (AddIndex < 0)
			{
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}

			return ret;
		}
		public ToolStripLabel CopyTopTool(ToolStrip toolParent, ToolStripLabel Source, string tName, int AddIndex = -1)
		{
			// Same copy-and-forward scheme for a label.
			ToolStripLabel ret = new ToolStripLabel();
			ret.Name = "TT_" + tName;
			ret.Text = Source.Text;
			ret.Tag = Source;
			ret.ToolTipText = Source.ToolTipText;
			ret.AutoSize = Source.AutoSize;
			ret.ImageAlign = Source.ImageAlign;
			ret.ImageScaling = Source.ImageScaling;
			ret.DisplayStyle = Source.DisplayStyle;
			ret.TextAlign = Source.TextAlign;
			ret.TextImageRelation = Source.TextImageRelation;
			ret.Image = Source.Image;
			ret.BackColor = Source.BackColor;
			ret.BackgroundImageLayout = Source.BackgroundImageLayout;
			ret.BackgroundImage = Source.BackgroundImage;
			ret.Size = Source.Size;
			ret.Font = Source.Font;
			ret.Alignment = Source.Alignment;
			ret.Margin = Source.Margin;
			ret.ForeColor = Source.ForeColor;
			ret.Padding = Source.Padding;

			ret.Click += new EventHandler(btn_Copy_Click);

			//* 추가하기
			if (AddIndex < 0)
			{
				toolParent.Items.Add(ret);
			}
			else
			{
				toolParent.Items.Insert(AddIndex, ret);
			}

			return ret;
		}
		public ToolStripMenuItem CopyTopTool(ToolStripItem toolParent, ToolStripMenuItem Source, string tName, int AddIndex = -1)
		{
			ToolStripMenuItem ret = new ToolStripMenuItem();
			ret.Name = "TT_" + tName;
			ret.Text = Source.Text;
			ret.Tag = Source;
			ret.ToolTipText = Source.ToolTipText;
			ret.AutoSize = Source.AutoSize;
			ret.ImageAlign = Source.ImageAlign;
			ret.ImageScaling = Source.ImageScaling;
			ret.DisplayStyle = Source.DisplayStyle;
			ret.TextAlign = Source.TextAlign;
			ret.TextImageRelation = Source.TextImageRelation;
			ret.Image = Source.Image;
			ret.BackColor = Source.BackColor;
			ret.BackgroundImageLayout = Source.BackgroundImageLayout;
			ret.BackgroundImage = Source.BackgroundImage;
			ret.Size = Source.Size;
			ret.Font = Source.Font;
			ret.Alignment = Source.Alignment;
			ret.Margin = Source.Margin;
			ret.ForeColor = Source.ForeColor;
			ret.Padding = Source.Padding;

			ret.Click += new EventHandler(btn_Copy_Click);


			//* 메뉴에 추가한다.
			System.Type ParentType = toolParent.GetType();
			// Attached only to an exact ToolStripMenuItem or ToolStripDropDownButton parent; for
			// other parents the copy is returned unattached.
			if (ParentType == typeof(ToolStripMenuItem))
			{
				ToolStripMenuItem tp = (ToolStripMenuItem)toolParent;
				if (AddIndex < 0)
				{
					tp.DropDownItems.Add(ret);
				}
				else
				{
					tp.DropDownItems.Insert(AddIndex, ret);
				}
			}
			else if (ParentType == typeof(ToolStripDropDownButton))
			{
				ToolStripDropDownButton tp = (ToolStripDropDownButton)toolParent;
				if (AddIndex < 0)
				{
					tp.DropDownItems.Add(ret);
				}
				else
				{
					tp.DropDownItems.Insert(AddIndex, ret);
				}
			}

			return ret;
		}
		public ToolStripMenuItemEx CopyTopTool(ToolStripItem toolParent, ToolStripMenuItemEx Source, string tName, int AddIndex = -1)
		{
			ToolStripMenuItemEx ret = new ToolStripMenuItemEx();
			ret.Name = "TT_" + tName;
			ret.Text = Source.Text;
			ret.Tag = Source;
			ret.ToolTipText = Source.ToolTipText;
			ret.AutoSize = Source.AutoSize;
			ret.ImageAlign = Source.ImageAlign;
			ret.ImageScaling = Source.ImageScaling;
			ret.DisplayStyle = Source.DisplayStyle;
			ret.TextAlign = Source.TextAlign;
			ret.TextImageRelation = Source.TextImageRelation;
			ret.Image = Source.Image;
			ret.ButtonImage = Source.ButtonImage;
			ret.BackColor = Source.BackColor;
			ret.BackgroundImageLayout = Source.BackgroundImageLayout;
			ret.BackgroundImage = Source.BackgroundImage;
			ret.Size = Source.Size;
			ret.Font = Source.Font;
			ret.Alignment = Source.Alignment;
			ret.Margin = Source.Margin;
			ret.ForeColor = Source.ForeColor;
			ret.Padding = Source.Padding;
			// Ex-specific settings are copied as well, SkipAuth included.
			ret.ButtonDouble = Source.ButtonDouble;
			ret.ImgWidth = Source.ImgWidth;
			ret.TopSpace = Source.TopSpace;
			ret.LeftSpace = Source.LeftSpace;
			ret.ButtonBgColor = Source.ButtonBgColor;
			ret.SkipAuth = Source.SkipAuth;
			ret.Click += new EventHandler(btn_Copy_Click);


			//* 메뉴에 추가한다.
			System.Type ParentType = toolParent.GetType();
			if (ParentType == typeof(ToolStripMenuItem))
			{
				ToolStripMenuItem tp = (ToolStripMenuItem)toolParent;
				if (AddIndex < 0)
				{
					tp.DropDownItems.Add(ret);
				}
				else
				{
					tp.DropDownItems.Insert(AddIndex, ret);
				}
			}
			else if (ParentType == typeof(ToolStripMenuItemEx))
			{
				ToolStripMenuItemEx tp = (ToolStripMenuItemEx)toolParent;
				// Under a ToolStripMenuItemEx parent the copy's LinkedMenuItem points to that
				// parent.
				ret.LinkedMenuItem = tp;
				if (AddIndex < 0)
				{
					tp.DropDownItems.Add(ret);
				}
				else
				{
					tp.DropDownItems.Insert(AddIndex, ret);
				}
			}
			else if (ParentType == typeof(ToolStripDropDownButton))
			{
				ToolStripDropDownButton tp = (ToolStripDropDownButton)toolParent;
				if (AddIndex < 0)
				{
					tp.DropDownItems.Add(ret);
				}
				else
				{
					tp.DropDownItems.Insert(AddIndex, ret);
				}
			}
			else if (ParentType == typeof(ToolStripDropDownButtonEx))
			{
				ToolStripDropDownButtonEx tp = (ToolStripDropDownButtonEx)toolParent;
				if (AddIndex < 0)
				{
					tp.DropDownItems.Add(ret);
				}
				else
				{
					tp.DropDownItems.Insert(AddIndex, ret);
				}
			}

			return ret;
		}
		public ToolStripSeparator CopyTopTool(ToolStripDropDownButton toolParent, ToolStripSeparator Source, string tName, int AddIndex = -1)
		{
			Label l = new Label();
			// Drop-down variant of the separator copy; the copy goes into DropDownItems.
			ToolStripSeparator ret = new ToolStripSeparator();
			ret.Name = "TT_" + tName;
			ret.Text = Source.Text;
			ret.Tag = Source;
			ret.ToolTipText = Source.ToolTipText;
			ret.AutoSize = Source.AutoSize;
			ret.ImageAlign = Source.ImageAlign;
			ret.ImageScaling = Source.ImageScaling;
			ret.DisplayStyle = Source.DisplayStyle;
			ret.TextAlign = Source.TextAlign;
			ret.TextImageRelation = Source.TextImageRelation;
			ret.Image = Source.Image;
			ret.BackColor = Source.BackColor;
			ret.BackgroundImageLayout = Source.BackgroundImageLayout;
			ret.BackgroundImage = Source.BackgroundImage;
			ret.Size = Source.Size;
			ret.Font = Source.Font;
			ret.Alignment = Source.Alignment;
			ret.Margin = Source.Margin;
			ret.ForeColor = Source.ForeColor;
			ret.Padding = Source.Padding;

			ret.Click += new EventHandler(btn_Copy_Click);

			//* 추가하기
			if (AddIndex < 0)
			{
				toolParent.DropDownItems.Add(ret);
			}
			else
			{
				toolParent.DropDownItems.Insert(AddIndex, ret);
			}

			return ret;
		}

		public ToolStripItem FindControl(ToolStrip WinForm, string controlID)
		{
			// Searches top-level items only, comparing the ToTrimLower forms of both names;
			// drop-down children are not searched, and null means no match.
			controlID = controlID.ToTrimLower();
			ToolStripItem ret = null;
			for (int i = 0; i < WinForm.Items.Count; i++)
			{
				if (WinForm.Items[i].Name.ToTrimLower() == controlID.ToTrimLower())
				{
					return WinForm.Items[i];
				}
			}
			return ret;
		}

		public int ToolStripSize(Graphics g, ToolStripItem item)
		{
			// An item with Width 0 is sized from its measured text, otherwise from Width; margins
			// and paddings on both sides are added, so Width 50 with margin 2+2 and padding 1+1
			// gives 56.
			if (item.Width == 0)
			{
				int retWidth = (int)g.MeasureString(item.Text, item.Font).Width;
				retWidth += item.Margin.Left + item.Margin.Right + item.Padding.Left + item.Padding.Right;
				return retWidth;
			}
			else
			{
				int retWidth = item.Width;
				retWidth += item.Margin.Left + item.Margin.Right + item.Padding.Left + item.Padding.Right;
				return retWidth;
			}
		}


		public void Inner_Paint(Object sender, PaintEventArgs e)
		{
			// Gainsboro top and left edges with WhiteSmoke right and bottom edges one pixel inside
			// the far sides give a sunken frame.
			Control dd = (Control)sender;
			e.Graphics.DrawLine(new Pen(Color.Gainsboro, 1), 0, 0, dd.Width, 0);
			e.Graphics.DrawLine(new Pen(Color.Gainsboro, 1), 0, 0, 0, dd.Height);
			e.Graphics.DrawLine(new Pen(Color.WhiteSmoke, 1), dd.Width - 1, 0, dd.Width - 1, dd.Height);
			e.Graphics.DrawLine(new Pen(Color.WhiteSmoke, 1), 0, dd.Height - 1, dd.Width, dd.Height - 1);
		}

		/// <summary>
		/// 입력된 사각형에 대해 선을 그린다. 좌/상단 선색을 입력하면 이것으로 적용한다.
		/// </summary>
		public void Inner_Paint(PaintEventArgs e, Rectangle r, Color spColor = new Color(), Color spColorRB = new Color(), int BorderSize = 1)
		{
			// Left and top use spColor, right and bottom spColorRB; each empty color falls back to
			// BorderPen's color.
			Color borderColor = this.BorderPen.Color;
			Color borderColorRB = this.BorderPen.Color;

			if (!spColor.IsEmpty)
				borderColor = spColor;
			if (!spColorRB.IsEmpty)
				borderColorRB = spColorRB;

			ControlPaint.DrawBorder(e.Graphics, r,
				borderColor, BorderSize, ButtonBorderStyle.Solid,		/* 왼쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,		/* 윗쪽 */
				borderColorRB, BorderSize, ButtonBorderStyle.Solid,		/* 오른쪽 */
				borderColorRB, BorderSize, ButtonBorderStyle.Solid);	/* 아래쪽 */
		}
		public void Inner_Paint(PaintEventArgs e, RectangleF r, Color spColor = new Color(), Color spColorRB = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			Color borderColorRB = this.BorderPen.Color;

			if (!spColor.IsEmpty)
				borderColor = spColor;
			if (!spColorRB.IsEmpty)
				borderColorRB = spColorRB;

			// The RectangleF variant draws on r's own edges, with the right and bottom lines at
			// r.X + r.Width and r.Y + r.Height.
			e.Graphics.DrawLine(new Pen(borderColor, BorderSize), r.X, r.Y, r.X + r.Width, r.Y);
			e.Graphics.DrawLine(new Pen(borderColor, BorderSize), r.X, r.Y, r.X, r.Y + r.Height);
			e.Graphics.DrawLine(new Pen(borderColorRB, BorderSize), r.X + r.Width, r.Y, r.X + r.Width, r.Y + r.Height);
			e.Graphics.DrawLine(new Pen(borderColorRB, BorderSize), r.X, r.Y + r.Height, r.X + r.Width, r.Y + r.Height);
		}
		public void Border_Paint(PaintEventArgs e, Rectangle c, Color spColor = new Color(),
			int BorderSize = 1, ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid)
		{
			// Draws all four sides of c with one color, width and style.
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;

			ControlPaint.DrawBorder(e.Graphics, c,
				borderColor, BorderSize, borderStyle,       /* 왼쪽 */
				borderColor, BorderSize, borderStyle,       /* 윗쪽 */
				borderColor, BorderSize, borderStyle,       /* 오른쪽 */
				borderColor, BorderSize, borderStyle);      /* 아래쪽 */
		}
		public void Border_Paint(Object sender, PaintEventArgs e, Color spColor = new Color())
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;

			// ToolStripButton is not a Control, so it is handled first, using its
			// ContentRectangle; any other sender must be a Control.
			if (sender.GetType() == typeof(ToolStripButton))
			{
				ToolStripButton dd = (ToolStripButton)sender;
				ControlPaint.DrawBorder(e.Graphics, dd.ContentRectangle,
					borderColor, ButtonBorderStyle.Solid);
			}
			else
			{
				Control dd = (Control)sender;
				ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
					borderColor, ButtonBorderStyle.Solid);
			}
		}
		/// <summary>
		/// 소중선 보더
		/// </summary>
		public void L_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Only the left side shows, 1 pixel wide; the right side is given width 0.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, 1, ButtonBorderStyle.Solid,	/* 왼쪽 */
				borderColor, 0, ButtonBorderStyle.None,		/* 윗쪽 */
				borderColor, 0, ButtonBorderStyle.Solid,	/* 오른쪽 */
				borderColor, 0, ButtonBorderStyle.None);	/* 아래쪽 */
		}
		public void R_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Right side only, BorderSize wide.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, 0, ButtonBorderStyle.None,		/* 왼쪽 */
				borderColor, 0, ButtonBorderStyle.None,		/* 윗쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,		/* 오른쪽 */
				borderColor, 0, ButtonBorderStyle.None);	/* 아래쪽 */
		}
		public void TB_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Top and bottom sides only, BorderSize wide.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, 0, ButtonBorderStyle.None,				/* 왼쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 윗쪽 */
				borderColor, 0, ButtonBorderStyle.None,				/* 오른쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid);	/* 아래쪽 */
		}
		public void RB_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Right and bottom sides only.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, 0, ButtonBorderStyle.None,		/* 왼쪽 */
				borderColor, 0, ButtonBorderStyle.None,		/* 윗쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,		/* 오른쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid);	/* 아래쪽 */
		}
		public void LB_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Left and bottom sides only.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 왼쪽 */
				borderColor, 0, ButtonBorderStyle.None,				/* 윗쪽 */
				borderColor, 0, ButtonBorderStyle.None,				/* 오른쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid);	/* 아래쪽 */
		}
		public void T_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Top side only.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, 0, ButtonBorderStyle.None,				/* 왼쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 윗쪽 */
				borderColor, 0, ButtonBorderStyle.None,				/* 오른쪽 */
				borderColor, 0, ButtonBorderStyle.None);			/* 아래쪽 */
		}
		public void RT_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Top and right sides only.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, 0, ButtonBorderStyle.None,				/* 왼쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 윗쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 오른쪽 */
				borderColor, 0, ButtonBorderStyle.None);			/* 아래쪽 */
		}
		public void TRB_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Top, right and bottom sides; the left is left open.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, 0, ButtonBorderStyle.None,				/* 왼쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 윗쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 오른쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid);	/* 아래쪽 */
		}
		public void LRB_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color borderColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				borderColor = spColor;
			Control dd = (Control)sender;
			// Left, right and bottom sides; the top is left open.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 왼쪽 */
				borderColor, 0, ButtonBorderStyle.None,				/* 윗쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid,	/* 오른쪽 */
				borderColor, BorderSize, ButtonBorderStyle.Solid);	/* 아래쪽 */
		}
		public void LR_Paint(Object sender, PaintEventArgs e, Color spColor = new Color(), int BorderSize = 1)
		{
			Color sssColor = this.BorderPen.Color;
			if (!spColor.IsEmpty)
				sssColor = spColor;

			Control dd = (Control)sender;
			// Left and right sides only.
			ControlPaint.DrawBorder(e.Graphics, dd.ClientRectangle,
				sssColor, BorderSize, ButtonBorderStyle.Solid,		/* 왼쪽 */
				sssColor, 0, ButtonBorderStyle.None,				/* 윗쪽 */
				sssColor, BorderSize, ButtonBorderStyle.Solid,		/* 오른쪽 */
				sssColor, 0, ButtonBorderStyle.None);	/* 아래쪽 */
		}

		public void AddTagStringData(Control ctl, string Key, string Value)
		{

			PublicData pd = null;
			// A Tag that is not PublicData is replaced by a new PublicData, so any earlier Tag
			// value, such as a copy's link to its source, is lost; Set overwrites an existing key.
			if (ctl.Tag != null && ctl.Tag.GetType() == typeof(PublicData))
			{
				pd = (PublicData)ctl.Tag;
			}
			else
			{
				pd = new PublicData();
				ctl.Tag = pd;
			}

			pd.StringData.Set(Key, Value);
		}
		public string GetTagStringData(Control ctl, string Key, string DefValue = "")
		{
			string ret = null;
			// The value read is passed through ToTrim, and DefValue is used when the result is
			// null or Tag is not PublicData.
			if (ctl.Tag != null && ctl.Tag.GetType() == typeof(PublicData))
			{
				PublicData pd = (PublicData)ctl.Tag;
				ret = pd.StringData.Get(Key).ToTrim();
			}

			if (ret == null)
			{
				ret = DefValue;
			}

			return ret;
		}
		public void AddTagStringData(ToolStripItem ctl, string Key, string Value)
		{

			PublicData pd = null;
			if (ctl.Tag != null && ctl.Tag.GetType() == typeof(PublicData))
			{
				pd = (PublicData)ctl.Tag;
			}
			else
			{
				pd = new PublicData();
				ctl.Tag = pd;
			}

			pd.StringData.Set(Key, Value);
		}
		public string GetTagStringData(ToolStripItem ctl, string Key, string DefValue = "")
		{
			string ret = null;
			// ToolStripItem variant; unlike the Control one it returns the stored value without
			// ToTrim.
			if (ctl.Tag != null && ctl.Tag.GetType() == typeof(PublicData))
			{
				PublicData pd = (PublicData)ctl.Tag;
				ret = pd.StringData.Get(Key);
			}

			if (ret == null)
			{
				ret = DefValue;
			}

			return ret;
		}
		#region :: 자식폼 처리 ::
		/// <summary>
		/// 입력된 컨트롤의 부모로 폼을 밀어 넣는다. Border가 없이 만들어지고 입력컨트롤에 강제로 크기를 맞추게 된다.
		/// 이벤트를 지정하지 않으면 기본 이벤트를 넣어두지 않음
		/// </summary>
		public void AddFormNone(Control Target, Form TargetForm)
		{
			TargetForm.Dock = DockStyle.None;
			TargetForm.TopMost = false;
			// TopLevel must be false before a Form can be parented to another control; size and
			// position are left as they are.
			TargetForm.TopLevel = false;
			TargetForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

			TargetForm.Parent = Target;
			TargetForm.Show();
		}

		/// <summary>
		/// 입력된 컨트롤의 부모로 폼을 밀어 넣는다. Border가 없이 만들어지고 입력컨트롤에 강제로 크기를 맞추게 된다.
		/// 이벤트를 지정하지 않으면 기본 이벤트를 넣어두지 않음
		/// </summary>
		public void AddFormFull(Control Target, Form TargetForm, bool includeEvents = true)
		{
			TargetForm.Dock = DockStyle.None;
			TargetForm.TopMost = false;
			TargetForm.TopLevel = false;
			TargetForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			TargetForm.Location = new Point(0, 0);
			// The form covers Target from its top-left corner at Target's current size.
			TargetForm.Size = Target.Size;


			TargetForm.Parent = Target;
			TargetForm.Show();

			if (includeEvents)
			{
				// Removing before adding keeps a single Target_Resize subscription however often
				// this runs for the same Target.
				Target.Resize -= Target_Resize;
				Target.Resize += Target_Resize;
			}
		}
		/// <summary>
		/// 입력된 개체로 폼을 밀어 넣는다.
		/// </summary>
		public void AddForm(Control Target, Form TargetForm, DockStyle dock)
		{
			// A null form is ignored; with Fill the size is set up front, and other dock styles
			// keep the form's own size.
			if (TargetForm == null) return;
			TargetForm.Dock = dock;
			TargetForm.TopMost = false;
			TargetForm.TopLevel = false;
			TargetForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			TargetForm.Location = new Point(0, 0);

			if (dock == DockStyle.Fill)
				TargetForm.Size = Target.Size;

			TargetForm.Parent = Target;
			TargetForm.Show();
		}
		/// <summary>
		/// AM폼에 CM폼을 붙인다.
		/// </summary>
		public void AddForm(Form Target, Form TargetForm, DockStyle dock, bool doShow = true)
		{
			// doShow false parents the form without showing it, leaving Show to the caller.
			TargetForm.Dock = dock;
			TargetForm.TopMost = false;
			TargetForm.TopLevel = false;
			TargetForm.FormBorderStyle = FormBorderStyle.None;
			TargetForm.Location = new Point(0, 0);

			if (dock == DockStyle.Fill)
				TargetForm.Size = Target.Size;

			TargetForm.Parent = Target;
			if (doShow)
				TargetForm.Show();
		}
		/// <summary>
		/// 입력된 개체로 폼을 밀어 넣는다.
		/// </summary>
		public void AddForm(Form Target, Control ParentControl, DockStyle dock)
		{
			// Here Target is the form being embedded and ParentControl the host.
			Target.Dock = dock;
			Target.TopMost = false;
			Target.TopLevel = false;
			Target.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Target.Location = new Point(0, 0);

			Target.Size = Target.Size;


			Target.Parent = ParentControl;
			Target.Show();
		}
		private void Target_Resize(object sender, EventArgs e)
		{
			Control target = (Control)sender;
			// Every child of the resized control, not only the embedded form, is set to the
			// control's full size when its size differs.
			for (int i = 0; i < target.Controls.Count; i++)
				if (target.Controls[i].Size.Width != target.Size.Width || target.Controls[i].Size.Height != target.Size.Height)
				{
					target.Controls[i].Size = target.Size;
				}
		}

		#endregion

		#region :: 간단차트 ::

		/// <summary>
		/// Matches ToolTip.Hide(IWin32Window); BlinkControl's final tick uses it to call Hide
		/// through Invoke.
		/// </summary>
		public delegate void CallBackHide(System.Windows.Forms.IWin32Window win);
		public void ShowSimpleChartWindow(string title, Series SeriesData, FormWindowState winstate)
		{
			// A null series shows nothing; otherwise a modal chart window opens.
			if (SeriesData == null)
				return;

			sydetro.Win.Forms.FrmSimpleChart frm = new sydetro.Win.Forms.FrmSimpleChart(title, SeriesData, winstate);
			frm.ShowDialog();
		}
		public void ShowSimpleChartWindow(string title, Series m_TargetControl, FormWindowState winstate,
			bool isBlockDialog = true, bool isTopMost = true, Action<Form> closingEvent = null, Action<Form> loadEvent = null, Control ClickedButton = null, object TAGDATA = null)
		{
			// A single series is wrapped in a one-element list.
			ShowSimpleChartWindow(title, new List<Series>() { m_TargetControl }, winstate,
				isBlockDialog, isTopMost, closingEvent, loadEvent, ClickedButton, TAGDATA);
		}
		public void ShowSimpleChartWindow(string title, List<Series> m_SeriesData, FormWindowState winstate,
			bool isBlockDialog = true, bool isTopMost = true, Action<Form> closingEvent = null, Action<Form> loadEvent = null, Control ClickedButton = null, object TAGDATA = null)
		{
			sydetro.Win.Forms.FrmSimpleChart frm = new sydetro.Win.Forms.FrmSimpleChart(title, m_SeriesData, winstate);
			frm.TopMost = isTopMost;
			// Tag positions: 0 load callback, 1 closing callback, 2 the button to hide while the
			// window is open; frm_Load and frm_FormClosing read them back.
			frm.Tag = new object[] { loadEvent, closingEvent, ClickedButton };
			frm.TAGDATA = TAGDATA;
			// Handlers are attached only for callbacks given, so ClickedButton is hidden only when
			// loadEvent is set and shown again only when closingEvent is set.
			if (loadEvent != null)
				frm.Load += frm_Load;
			if (closingEvent != null)
				frm.FormClosing += frm_FormClosing;

			// Modal when isBlockDialog is true, blocking the caller until the window closes;
			// otherwise Show returns at once.
			if (isBlockDialog)
			{
				frm.ShowDialog();
			}
			else
			{
				frm.Show();
			}

		}
		private void frm_Load(object sender, EventArgs e)
		{
			sydetro.Win.Forms.FrmSimpleChart frm = sender as sydetro.Win.Forms.FrmSimpleChart;
			// Hides the clicked button, then runs the load callback with the form.
			if (((object[])frm.Tag)[2] != null)
				((Control)((object[])frm.Tag)[2]).Visible = false;
			Action<Form> loadCallback = ((object[])frm.Tag)[0] as Action<Form>;
			if (loadCallback != null)
				loadCallback(frm);
		}
		private void frm_FormClosing(object sender, FormClosingEventArgs e)
		{
			sydetro.Win.Forms.FrmSimpleChart frm = sender as sydetro.Win.Forms.FrmSimpleChart;
			// Makes the button visible again, then runs the closing callback with the form.
			if (((object[])frm.Tag)[2] != null)
				((Control)((object[])frm.Tag)[2]).Visible = true;
			Action<Form> closingCallback = ((object[])frm.Tag)[1] as Action<Form>;
			if (closingCallback != null)
				closingCallback(frm);
		}
		#endregion
	}
}
