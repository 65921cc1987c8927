/*
 * Pairs an untyped data object with a PointDataType tag; the constructor takes both.
 */
using System;

namespace sydetro.Type
{
    public class PointDataObject
    {
        public PointDataType type;
        public object data;
        public PointDataObject(PointDataType m_type , object m_data)
        {
            this.type = m_type;
            this.data = m_data;
        }
    }
}
