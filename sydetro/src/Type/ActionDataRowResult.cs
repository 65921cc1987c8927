/*
 * Carries the outcome of an action that yields a DataRow: a success flag, a message and the row.
 * Two helpers report that outcome to the user through MessageBoxEx.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data;

namespace sydetro.Type
{
    public class ActionDataRowResult
    {
        /// <summary>
        /// Defaults to false, so a result that nobody marks successful is reported as an error.
        /// </summary>
        public bool isSuccess;
        public string Message="";
        /// <summary>
        /// Stays null unless a caller assigns it; neither display method reads it.
        /// </summary>
        public DataRow DROW= null;

        #region ActionResult

        /// <summary>
        /// Shows the action text in quotes, with an Asterisk icon on success or an Error icon on
        /// failure.
        /// </summary>
        public void DebugMessageBox(string actionText)
        {
            if (isSuccess)
            {
                MessageBoxEx.Show("'" + actionText + "' 실행 성공.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, -1, "", "", "", "", "", "", "");
            }
            else
            {
                // On failure the action text is followed by a line break and then Message.
                MessageBoxEx.Show("'" + actionText + "' 실행 오류.\r\n" + Message, MessageBoxButtons.OK, MessageBoxIcon.Error, -1, "", "", "", "", "", "", "");
            }
        }

        /// <summary>
        /// Shows only Message. With onlyError set, a success shows nothing, so callers can stay
        /// silent unless something failed.
        /// </summary>
        public void MessageBox(bool onlyError = false)
        {
            if (isSuccess)
            {
                if (!onlyError) MessageBoxEx.Show(Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, -1, "", "", "", "", "", "", "");
            }
            else
            {
                MessageBoxEx.Show(Message, MessageBoxButtons.OK, MessageBoxIcon.Error, -1, "", "", "", "", "", "","");
            }
        }
        #endregion
    
    }
}
