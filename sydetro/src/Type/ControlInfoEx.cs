/*
 * Captures a serializable snapshot of one WinForms control or ToolStripItem on a form: its name
 * and texts, an input mode chosen from its exact runtime type, list entries for list-like
 * controls, enabled and visibility flags, foreground RGB, a position string relative to the form,
 * and the chain of container or owner names. Each constructor fills the type-specific fields first
 * and then reads the shared state and walks the parent or owner chain. In the control constructor,
 * ProcessingByTag may override the texts from the control's Tag. The live object is kept in an
 * XML-ignored field, and QniqueName joins the parent path with the name to form a lookup key.
 */
using System.Collections.Generic;

namespace sydetro.Type
{

    /// <summary>
    /// 화면 테스트 로그정보중 각 컨트롤의 상세정보를 담을수 있다.
    /// </summary>
    public class ControlInfoEx
    {
        public string Name;
        public string Text;
        /// <summary>
        /// Display starts equal to Text and differs only where a branch or the Tag processing sets
        /// it separately, as for combo boxes and TextBoxEx.
        /// </summary>
        public string Display;
        /// <summary>
        /// Header equals Text unless a TextBoxEx shows a non-empty header text.
        /// </summary>
        public string Header;
        public string TypeName;
        /// <summary>
        /// Holds the names of the containers or owner items above this one, outermost first, each
        /// followed by Var.spField. It is empty when there are none.
        /// </summary>
        public string ParentData;
        public bool isEnabled = false;
        public bool isVisible = true;
        /// <summary>
        /// Becomes false when the control itself or any container or owner item walked reports
        /// VisibleREAL as false, while isVisible keeps only the control's own Visible flag.
        /// </summary>
        public bool isVisibleReal = true;
        /// <summary>
        /// Stays NotSelect for any runtime type that no constructor branch matches exactly.
        /// </summary>
        public InputMode TextInputMode = InputMode.NotSelect;
        /// <summary>
        /// Stays null unless a list-like branch fills it.
        /// </summary>
        public List<NameValue> ListData = null;
        /// <summary>
        /// Holds the red, green and blue bytes of the foreground color; alpha is not stored.
        /// </summary>
        public byte[] ForeColor = { 255, 255, 255 };
        /// <summary>
        /// Holds position and size as "x,y,width,height", with x and y measured from the form's
        /// Left and Top.
        /// </summary>
        public string LocationSize = "";
        /// <summary>
        /// Winform 컨트롤에 대한 실체
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Windows.Forms.Control ControlObject = null;
        /// <summary>
        /// ToolStripItem 컨트롤에 대한 실체
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Windows.Forms.ToolStripItem ToolStripObject = null;
        /// <summary>
        /// 일반적인 생성자
        /// </summary>
        public ControlInfoEx() { }
        /// <summary>
        /// 해당 전체 폼과, 폼에 대한 개별 컨트롤로 초기화
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="ctl"></param>
        public ControlInfoEx(System.Windows.Forms.Form frm, System.Windows.Forms.Control ctl)
        {
            Name = ctl.Name;
            Text = ctl.Text;
            Header = Display = Text;


            System.Type targettype = ctl.GetType();
            // Types are compared exactly, so a class derived from TextBox, Button or the others
            // does not enter the matching branch and keeps NotSelect. Each matching branch calls
            // ProcessingByTag last, so a Tag can override the texts set before it.
            if (ctl.GetType() == typeof(System.Windows.Forms.TextBox))
            {
                System.Windows.Forms.TextBox targetControl = (System.Windows.Forms.TextBox)ctl;
                TextInputMode = InputMode.Normal;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(sydetro.Win.Tool.UI.TextBoxEx))
            {
                sydetro.Win.Tool.UI.TextBoxEx targetControl = (sydetro.Win.Tool.UI.TextBoxEx)ctl;
                TextInputMode = targetControl.TextInputMode;
                ListData = targetControl.ListData;
                // The header replaces Text as Header only when it is shown and not empty.
                if (targetControl.HeaderVisible && targetControl.HeaderText != "")
                    Header = targetControl.HeaderText;
                Display = targetControl.GetDisplay(false);
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.Button))
            {
                System.Windows.Forms.Button targetControl = (System.Windows.Forms.Button)ctl;
                TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(sydetro.Win.Tool.UI.ButtonEx))
            {
                sydetro.Win.Tool.UI.ButtonEx targetControl = (sydetro.Win.Tool.UI.ButtonEx)ctl;
                TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.ComboBox))
            {
                System.Windows.Forms.ComboBox targetControl = (System.Windows.Forms.ComboBox)ctl;
                // Text and Display come from two separate extension calls on the combo box, so the
                // stored value and the shown text can differ.
                Text = targetControl.GetData();
                Display = targetControl.GetText();
                TextInputMode = InputMode.ComboSelect;
                ListData = targetControl.ToListNameValue();
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.ListBox))
            {
                System.Windows.Forms.ListBox targetControl = (System.Windows.Forms.ListBox)ctl;
                Text = targetControl.Text;
                Display = targetControl.Text;
                // Single selection maps to ComboSelect and either multi-selection mode maps to
                // MultiCheck. SelectionMode.None matches neither, so the mode stays NotSelect
                // while ListData is still filled.
                if (targetControl.SelectionMode == System.Windows.Forms.SelectionMode.One)
                {
                    TextInputMode = InputMode.ComboSelect;
                }
                else if (targetControl.SelectionMode == System.Windows.Forms.SelectionMode.MultiSimple ||
                   targetControl.SelectionMode == System.Windows.Forms.SelectionMode.MultiExtended)
                {
                    TextInputMode = InputMode.MultiCheck;
                }
                ListData = new List<NameValue>();
                for (int i = 0; i < targetControl.Items.Count; i++)
                {
                    object li = targetControl.Items[i];
                    // A CCBoxStringItem contributes its own Name and Value. Any other item uses
                    // its ToString() for both, so a plain string "A" becomes the pair ("A", "A").
                    if (li.GetType() == typeof(CCBoxStringItem))
                    {
                        CCBoxStringItem li2 = (CCBoxStringItem)li;
                        ListData.Add(new NameValue(li2.Name, li2.Value));
                    }
                    else
                    {
                        ListData.Add(new NameValue(li.ToString(), li.ToString()));
                    }

                }
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.PictureBox))
            {
                System.Windows.Forms.PictureBox targetControl = (System.Windows.Forms.PictureBox)ctl;
                // Picture boxes, panels and labels, plain or Ex, count as one-button controls only
                // while their cursor is the Hand cursor; with any other cursor their mode stays
                // NotSelect.
                if (targetControl.Cursor == System.Windows.Forms.Cursors.Hand)
                    TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(sydetro.Win.Tool.UI.PictureBoxEx))
            {
                sydetro.Win.Tool.UI.PictureBoxEx targetControl = (sydetro.Win.Tool.UI.PictureBoxEx)ctl;
                if (targetControl.Cursor == System.Windows.Forms.Cursors.Hand)
                    TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.Panel))
            {
                System.Windows.Forms.Panel targetControl = (System.Windows.Forms.Panel)ctl;
                if (targetControl.Cursor == System.Windows.Forms.Cursors.Hand)
                    TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(sydetro.Win.Tool.UI.PanelEx))
            {
                sydetro.Win.Tool.UI.PanelEx targetControl = (sydetro.Win.Tool.UI.PanelEx)ctl;
                if (targetControl.Cursor == System.Windows.Forms.Cursors.Hand)
                    TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.Label))
            {
                System.Windows.Forms.Label targetControl = (System.Windows.Forms.Label)ctl;
                if (targetControl.Cursor == System.Windows.Forms.Cursors.Hand)
                    TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(sydetro.Win.Tool.UI.LabelEx))
            {
                sydetro.Win.Tool.UI.LabelEx targetControl = (sydetro.Win.Tool.UI.LabelEx)ctl;
                if (targetControl.Cursor == System.Windows.Forms.Cursors.Hand)
                    TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.CheckBox))
            {
                System.Windows.Forms.CheckBox targetControl = (System.Windows.Forms.CheckBox)ctl;
                TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.RadioButton))
            {
                System.Windows.Forms.RadioButton targetControl = (System.Windows.Forms.RadioButton)ctl;
                TextInputMode = InputMode.OneBtnMode;
                ProcessingByTag(targetControl.Tag);
            }

            // These shared values are read after the type branches, so they are filled for every
            // control type, matched or not.
            isEnabled = ctl.Enabled;
            isVisible = ctl.Visible;
            isVisibleReal = ctl.VisibleREAL();
            ForeColor = new byte[] { ctl.ForeColor.R, ctl.ForeColor.G, ctl.ForeColor.B };
            // PointToScreen of the origin gives the control's top-left in screen coordinates, and
            // subtracting the form's Left and Top turns it into a form-relative point: a control
            // at screen (350,220) on a form at (300,200) gives "50,20,width,height".
            System.Drawing.Point pt = ctl.PointToScreen(System.Drawing.Point.Empty);
            System.Drawing.Point ptForm = new System.Drawing.Point(pt.X - frm.Left, pt.Y - frm.Top);
            LocationSize = ptForm.X.ToString() + "," + ptForm.Y.ToString() + "," + ctl.Width.ToString() + "," + ctl.Height.ToString();
            TypeName = ctl.GetType().FullName;
            ControlObject = ctl;
            ParentData = "";
            System.Windows.Forms.Control ctrlParent = ctl.Parent;
            // The loop climbs Parent until none is left or the parent's runtime type is exactly
            // Form, prepending each name. For a form holding panel1, which holds groupBox1, which
            // holds the control, ParentData ends as "panel1" + sep + "groupBox1" + sep.
            while (true)
            {
                if (ctrlParent == null)
                    break;
                if (ctrlParent.GetType() == typeof(System.Windows.Forms.Form))
                    break;
                ParentData = ctrlParent.Name + Var.spField + ParentData;
                // A hidden container makes the control count as not really visible even when its
                // own flags say visible.
                if (!ctrlParent.VisibleREAL())
                    isVisibleReal = false;
                ctrlParent = ctrlParent.Parent;
            }

        }
        /// <summary>
        /// Control 중에서 Tag 속성을 가진 컨트롤은 TAG 의 타입에 따라 추가적 처리를 할 수 있다.
        /// </summary>
        /// <param name="tag"></param>
        public void ProcessingByTag(object tag)
        {
            // Only a PictureSelectorData tag has an effect, and it sets both Text and Display to
            // its Text; a null tag or a tag of any other type changes nothing.
            if (tag == null) return;
            System.Type tType = tag.GetType();
            if (tType == typeof(PictureSelectorData))
            {
                PictureSelectorData tData = (PictureSelectorData)tag;
                Text = Display = tData.Text;
            }
        }
        /// <summary>
        /// 해당 전체 폼과,폼에 대한 개별 컨트롤로 초기화
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="ctl"></param>
        public ControlInfoEx(System.Windows.Forms.Form frm, System.Windows.Forms.ToolStripItem ctl)
        {
            // This constructor does not call ProcessingByTag, so an item's Tag never alters its
            // texts.
            Name = ctl.Name;
            Text = ctl.Text;
            Header = Display = Text;

            if (ctl.GetType() == typeof(System.Windows.Forms.ToolStripTextBox))
            {
                System.Windows.Forms.ToolStripTextBox targetControl = (System.Windows.Forms.ToolStripTextBox)ctl;
                TextInputMode = InputMode.Normal;

            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.ToolStripButton))
            {
                TextInputMode = InputMode.OneBtnMode;
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.ToolStripMenuItem))
            {
                TextInputMode = InputMode.OneBtnMode;
            }
            else if (ctl.GetType() == typeof(ToolStripMenuItemEx))
            {
                TextInputMode = InputMode.OneBtnMode;
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.ToolStripComboBox))
            {
                // A tool strip combo box is read through its hosted ComboBox, so it gets the same
                // Text, Display and list handling as a plain ComboBox.
                System.Windows.Forms.ToolStripComboBox ToolStripComboBoxTargetControl = (System.Windows.Forms.ToolStripComboBox)ctl;
                System.Windows.Forms.ComboBox targetControl = ToolStripComboBoxTargetControl.ComboBox;
                Text = targetControl.GetData();
                Display = targetControl.GetText();
                TextInputMode = InputMode.ComboSelect;
                ListData = targetControl.ToListNameValue();
            }

            isEnabled = ctl.Enabled;
            isVisible = ctl.Visible;
            isVisibleReal = ctl.VisibleREAL();
            ForeColor = new byte[] { ctl.ForeColor.R, ctl.ForeColor.G, ctl.ForeColor.B };
            TypeName = ctl.GetType().FullName;
            ToolStripObject = ctl;
            // The offsets stay zero when no item in the owner chain sits on a matching tool strip,
            // and the location is then the item's raw Bounds.
            int offsetX = 0;
            int offsetY = 0;

            ParentData = "";
            // The walk starts at the item itself, so its own visibility is checked, but the name
            // check below leaves its own name out of ParentData. It then climbs through OwnerItem
            // to the drop-down parents.
            System.Windows.Forms.ToolStripItem ctrlParent = ctl;
            while (true)
            {
                if (ctrlParent == null)
                    break;
                // An owner matches when its type is exactly ToolStrip or its type's full name
                // equals the ToolStripEx name. A later, outer match overwrites the offsets, so the
                // outermost matching owner decides them.
                if (ctrlParent != null && ctrlParent.Owner != null &&
                    (ctrlParent.Owner.GetType() == typeof(System.Windows.Forms.ToolStrip) ||
                    ctrlParent.Owner.GetType().FullName == "sydetro.Win.Tool.UI.ToolStripEx"))
                {
                    System.Windows.Forms.ToolStrip tstrip = (System.Windows.Forms.ToolStrip)ctrlParent.Owner;
                    System.Drawing.Point ptTStrip = tstrip.PointToScreen(System.Drawing.Point.Empty);
                    offsetX = ptTStrip.X - frm.Left;
                    offsetY = ptTStrip.Y - frm.Top;
                }
                if (ctrlParent != ctl)
                    ParentData = ctrlParent.Name + Var.spField + ParentData;
                if (!ctrlParent.VisibleREAL())
                    isVisibleReal = false;
                ctrlParent = ctrlParent.OwnerItem;
            }
            // Bounds are relative to the owner, so the offsets move them onto the form. Bounds
            // (40,2) on a strip at screen (310,230) in a form at (300,200) gives offsets 10 and 30
            // and the string "50,32,width,height".
            LocationSize = (ctl.Bounds.Left + offsetX).ToString() + "," + (ctl.Bounds.Top + offsetY).ToString() + "," + ctl.Width.ToString() + "," + ctl.Height.ToString();
        }
        /// <summary>
        /// 유일성이 보장된 Name -> Control 의 ParentData,Name 를 합쳐 Hash Key로 사용할 Name을 만든다.
        /// </summary>
        public string QniqueName
        {
            get
            {
                // ParentData already ends with the separator when it is not empty, so the key
                // reads like "panel1" + sep + "_textBox1". A control with no containers above it
                // gets "_textBox1".
                return ParentData + "_" + Name;
            }
        }
    }
}
