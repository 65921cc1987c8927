using sydetro;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// HASH NEW DATA
    /// </summary>
    public class ControlHashEx
    {
        /// <summary>
        /// 폼에 진열된 컨트롤들에 대한 데이타들을 담고 있다.
        /// 개별 ControlInfoEx 는 Name 또는 Location 을 이용 탐색이 용이하며, 
        /// 성능을 위해 NameCollection 해쉬컬랙션을 이용해 Name, Location 에 개별 해당할 수 있도록
        /// 했으나 Foreach 구문으로의 에러방지를 위해 List 로 전환하였다.
        /// </summary>

        public List<ControlInfoEx> ControlData = new List<ControlInfoEx>();
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Specialized.NameValueCollection NameCollection = new System.Collections.Specialized.NameValueCollection();
        /// <summary>
        /// ControlInfoEx -> QniqueName (Parent,Name) -> 배열인덱스로 바인딩
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Specialized.NameValueCollection QniqueNameCollection = new System.Collections.Specialized.NameValueCollection();
        /// <summary>
        /// 본 클래스 생성자
        /// </summary>
        public ControlHashEx() { }
        /// <summary>
        /// ControlInfoEx 생성자(전체 폼 + 폼에 들어있는 컨트롤)
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="ctl"></param>
        public void Add(System.Windows.Forms.Form frm, System.Windows.Forms.Control ctl)
        {
            try
            {
                ControlInfoEx ci = new ControlInfoEx(frm, ctl);
                ControlData.Add(ci);
                // Set overwrites an existing key, so for duplicate names the lookup points to the
                // last control added, while ControlData keeps every entry.
                NameCollection.Set(ci.Name, (ControlData.Count - 1).ToString());
                QniqueNameCollection.Set(ci.QniqueName, (ControlData.Count - 1).ToString());
            }
            catch { }
        }
        /// <summary>
        /// ControlInfoEx 생성자(전체 폼 + 폼에 들어있는 컨트롤)
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="ctl"></param>
        public void Add(System.Windows.Forms.Form frm, System.Windows.Forms.ToolStripItem ctl)
        {
            try
            {
                ControlInfoEx ci = new ControlInfoEx(frm, ctl);
                ControlData.Add(ci);
                NameCollection.Set(ci.Name, (ControlData.Count - 1).ToString());
                QniqueNameCollection.Set(ci.QniqueName, (ControlData.Count - 1).ToString());
            }
            catch { }
        }
        /// <summary>
        /// 리스트를 이용하여 Control 객체를 접근함.
        /// </summary>
        /// <param name="AnyKey"></param>
        /// <returns></returns>
        public System.Windows.Forms.Control GetControl(string AnyKey)
        {
            System.Windows.Forms.Control ctlObject = null;
            // Keys are lowered before lookup, but NameValueCollection keys are case-insensitive by
            // default, so case does not matter either way.
            AnyKey = AnyKey.ToTrimLower();
            //Name 형식
            string strCount = QniqueNameCollection.Get(AnyKey);
            // The full key (ParentData plus Name) is tried first; the plain name is the fallback
            // and returns the last control added under it.
            if (strCount.ToTrim() == "")
                    strCount = NameCollection.Get(AnyKey);
            if (strCount.ToTrim() == "") return ctlObject;
            int Count = strCount.ToInteger();
            // An entry built from a ToolStripItem has a null ControlObject, so a name that
            // resolves to a tool strip item returns null here.
            ctlObject = ControlData[Count].ControlObject;
            return ctlObject;
        }
        /// <summary>
        /// 리스트를 이용하여 Control 객체를 접근함.
        /// </summary>
        /// <param name="AnyKey"></param>
        /// <returns></returns>
        public System.Windows.Forms.ToolStripItem GetToolStripItem(string AnyKey)
        {
            System.Windows.Forms.ToolStripItem ctlObject = null;
            AnyKey = AnyKey.ToTrimLower();
            //Name 형식
            string strCount = QniqueNameCollection.Get(AnyKey);
            if (strCount.ToTrim() == "")
                strCount = NameCollection.Get(AnyKey);
            if (strCount.ToTrim() == "") return ctlObject;
            int Count = strCount.ToInteger();
            ctlObject = ControlData[Count].ToolStripObject;
            return ctlObject;
        }
    }
}
