/*
 * Serializable record of one argument's change: its name with the previous and new values as
 * strings. Each field starts as an empty string when the parameterless constructor is used.
 */
using System;

namespace sydetro.Type
{
    [Serializable]
    public class ArgumentChange
    {
        public ArgumentChange()
        {
        }

        public ArgumentChange(string m_Argument, string m_ValuePrev, string m_ValueNew)
        {
            Argument = m_Argument;
            ValuePrev = m_ValuePrev;
            ValueNew = m_ValueNew;
        }

        public string Argument = "";
        public string ValuePrev = "";
        public string ValueNew = "";
    }
}
