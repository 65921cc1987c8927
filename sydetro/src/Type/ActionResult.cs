/*
 * Holds a success flag and message for an operation, marked for both binary and protobuf
 * serialization, and shows that outcome in a dialog.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class ActionResult
    {
        /// <summary>
        /// Protobuf tags 1 and 2 fix the wire layout, so changing them breaks data that has already
        /// been written.
        /// </summary>
        [ProtoMember(1, IsRequired = true)] public bool isSuccess;
        [ProtoMember(2, IsRequired = true)] public string Message="";

        public void DebugMessageBox(string actionText)
        {
            if (isSuccess)
            {
                MessageBoxEx.Show("'" + actionText + "' 실행 성공.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,-1,"","","","","","","");
            }
            else
            {
                MessageBoxEx.Show("'" + actionText + "' 실행 오류.\r\n" + Message, MessageBoxButtons.OK, MessageBoxIcon.Error, -1, "", "", "", "", "", "", "");
            }
        }
        
        public void MessageBox(bool onlyError = false)
        {
            if (isSuccess)
            {
                // With onlyError set, a success shows nothing.
                if(!onlyError)MessageBoxEx.Show(Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, -1, "", "", "", "", "", "", "");
            }
            else
            {
                // The name is fully qualified because inside this class the bare name MessageBox
                // refers to this method. Failures use the standard dialog with an Error caption
                // instead of MessageBoxEx.
                System.Windows.Forms.MessageBox.Show(Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
