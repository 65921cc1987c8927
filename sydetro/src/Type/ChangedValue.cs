/*
 * Records one changed value by name, with its previous and new data, optionally tagged with a
 * sub-index.
 */
using System;


namespace sydetro.Type
{
    public class ChangedValue
    {
        /// <summary>
        /// Stays -1 unless the four-argument constructor supplies an index, so -1 marks a change
        /// with no sub-index.
        /// </summary>
        public int subIndex =-1;
        public string Name;
        public object PrevData;
        public object newData;
        
        public ChangedValue()
        {
        }

        public ChangedValue(string _Name, object _PrevData, object _newData)
        {
            Name = _Name;
            PrevData = _PrevData;
            newData = _newData;
        }

        public ChangedValue(string _Name,int index, object _PrevData, object _newData)
        {
            Name = _Name;
            subIndex = index;
            PrevData = _PrevData;
            newData = _newData;
        }
    }
}
