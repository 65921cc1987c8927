/*
 * Pairs a name with a boolean flag; the parameterless constructor leaves the name null and the
 * flag false.
 */
using System;

namespace sydetro.Type
{
    public class NameBool
    {
        public NameBool()
        {
        }

        public NameBool(string m_Name, bool m_Value)
        {
            Name = m_Name;
            Value = m_Value;
        }

        public string Name { get; set; } = null;
        public bool Value { get; set; } = false;
    }
}
