/*
 * Builds entries for a picture-based command picker from either a ToolStripMenuItemEx or a
 * FunctionCommand. Each constructor copies the image, name, text and tooltip, builds a group
 * header from the source's grouping, and keeps the source object in SourceData. Favorite,
 * selection and search flags and a linked Panel sit beside these.
 */
using System.IO;
using System;
using System.Windows.Forms;
using System.Drawing;
using sydetro.Win.Tool.UI;

namespace sydetro.Type
{
    public class PictureSelectorData
    {
        public Image Img;
        public string GroupHeader;
        public string Name;
        public string Text;
        public string ToolTipText;
        public object SourceData;
        public bool isSelected;
        public bool isSearched;
        public Panel LinkedControl;
        public bool isFavority;

        /// <summary>
        /// Only a source whose exact type is ToolStripMenuItemEx can report disabled; any other
        /// source counts as enabled. SourceData must be set, because GetType on null throws, and
        /// both constructors leave it null when given null.
        /// </summary>
        public bool isEnabled
        {
            get
            {
                bool isRet = true;

                if (SourceData.GetType() == typeof(ToolStripMenuItemEx))
                {
                    isRet = ((ToolStripMenuItemEx)SourceData).Enabled;
                }

                return isRet;
            }
        }


        public PictureSelectorData()
        {

        }
        public PictureSelectorData(ToolStripMenuItemEx item, bool m_isFavority)
        {
            // A null item leaves every field at its default.
            if (item == null) return;
            Img = item.ButtonImage;
            Name = item.Name;
            Text = item.Text;
            ToolTipText = item.ToolTipText;
            SourceData = item;

            string gName = "";
            ToolStripItem gItem = item.OwnerItem;
            // Walks up the OwnerItem links, putting each ancestor's text in front, so the header
            // reads outermost first. For example, Export under Edit under File gives "Export",
            // then "Edit - Export", then "File - Edit - Export". The RemoveRight and RemoveLeft
            // calls are applied to the separator left at either end.
            while (true)
            {
                if (gItem == null) break;

                gName = (gItem.Text + " - " + gName).RemoveRight(" - ").RemoveLeft(" - ");
                gItem = gItem.OwnerItem;
            }
            GroupHeader = gName;
            isFavority = m_isFavority;
        }
        /// <summary>
        /// GroupHeader joins CommandGroup and, when it is not empty, CommandGroup2 with " - ". The
        /// tooltip puts the group, the subgroup and the command text followed by the action text on
        /// separate lines, skipping empty parts. Img stays null.
        /// </summary>
        public PictureSelectorData(FunctionCommand cmd, bool m_isFavority)
        {
            if (cmd == null) return;
            Img = null;
            GroupHeader = cmd.CommandGroup + (cmd.CommandGroup2 != ""?" - "+cmd.CommandGroup2:"");
            Name = cmd.Command;
            Text = cmd.CommandText;
            System.IO.StringWriter tw = new System.IO.StringWriter();
            if (cmd.CommandGroup != "") tw.WriteLine(cmd.CommandGroup);
            if (cmd.CommandGroup2 != "") tw.WriteLine(cmd.CommandGroup2);
            if (cmd.CommandText != "") tw.WriteLine((cmd.CommandText + " " + cmd.ActionText).RemoveRight(" "));
            ToolTipText = tw.ToString();
            SourceData = cmd;
            isFavority = m_isFavority;
        }
    }
}
