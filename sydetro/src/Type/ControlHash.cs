/*
 * Keeps registered WinForms controls in a list and maps each control's name to its list position,
 * stored as a string, so GetControl can find a control by name with one hash lookup instead of
 * scanning the list.
 */
using sydetro;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// HASH DATA
    /// </summary>
    public class ControlHash
    {
        public List<System.Windows.Forms.Control> ControlData = new List<System.Windows.Forms.Control>();
        public System.Collections.Specialized.NameValueCollection NameCollection = new System.Collections.Specialized.NameValueCollection();
        public ControlHash() { }
        /// <summary>
        /// Any exception raised while adding is swallowed, so the caller gets no signal that a
        /// registration did not complete.
        /// </summary>
        public void Add(System.Windows.Forms.Control ctl)
        {
            try
            {
                ControlData.Add(ctl);
                // A repeated name keeps the index of the first control registered under it, so Get
                // always returns a single number.
                if (NameCollection.Get(ctl.Name) == null)
                    NameCollection.Add(ctl.Name, (ControlData.Count - 1).ToString());
            }
            catch { }
        }

        public System.Windows.Forms.Control GetControl(string ctlName)
        {
            System.Windows.Forms.Control ctlObject = null;
            // The key is trimmed and lowercased before the lookup, and an unknown name returns
            // null instead of throwing.
            ctlName = ctlName.ToTrimLower();
            string strCount = NameCollection.Get(ctlName);
            if (strCount == null) return ctlObject;
            // The stored index string becomes a list position again, e.g. "2" selects
            // ControlData[2].
            int Count = strCount.ToInteger();
            ctlObject = ControlData[Count];
            return ctlObject;
        }
    }
}
