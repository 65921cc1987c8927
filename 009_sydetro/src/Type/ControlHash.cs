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
        public void Add(System.Windows.Forms.Control ctl)
        {
            try
            {
                ControlData.Add(ctl);
                // Add appends to existing keys, so a repeated name stores both indexes joined by a
                // comma, and Get then returns that joined text instead of a single number.
                NameCollection.Add(ctl.Name, (ControlData.Count - 1).ToString());
            }
            catch { }
        }

        public System.Windows.Forms.Control GetControl(string ctlName)
        {
            System.Windows.Forms.Control ctlObject = null;
            ctlName = ctlName.ToTrimLower();
            string strCount = NameCollection.Get(ctlName);
            // Only a missing key returns null; the returned text is then converted to an integer
            // index.
            if (strCount == null) return ctlObject;
            int Count = strCount.ToInteger();
            ctlObject = ControlData[Count];
            return ctlObject;
        }
    }
}
