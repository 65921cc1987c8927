/*
 * Holds a mutable pair of strings, a name and a value, both starting as "". The constructors fill
 * the value from the name itself, from a separate string, or from an integer converted with
 * ToString.
 */
namespace LibrarySolution
{
    public class ExtendNameValue
    {
        //이름 - 주소
        private string _Name = "";

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Value = "";

        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public ExtendNameValue()
        {

        }

        /// <summary>
        /// Value is copied from the name, so both properties start out equal.
        /// </summary>
        public ExtendNameValue(string m_Name)
        {
            this.Name = m_Name;
            this.Value = m_Name;
        }

        public ExtendNameValue(string m_Name, string m_Value)
        {
            this.Name = m_Name;
            this.Value = m_Value;
        }

        public ExtendNameValue(string m_Name, int m_Value)
        {
            this.Name = m_Name;
            this.Value = m_Value.ToString();
        }
    }
}
