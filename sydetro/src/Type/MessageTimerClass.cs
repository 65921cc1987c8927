/*
 * A WinForms timer that also carries a target control and a caller label.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class MessageTimerClass:System.Windows.Forms.Timer
    {
        public Control targetControl = null;
        public string callFrom = "";
    }
}
