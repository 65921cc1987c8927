/*
 * Declares plain containers. ConvertData holds X and Y average, minimum, maximum, sum and count
 * fields, plus DateTime counterparts for X. ValueData tags a list of ConvertDataInfo points with a
 * ValueDataTypes kind, and ConvertDataInfo is a single point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class ConvertData
    {
        public double XAvg = 0;
        public double XMin = 0;
        public double XMax = 0;
        public double XSum = 0;
        /// <summary>
        /// These DateTime fields have no initializer, so they start as DateTime.MinValue.
        /// </summary>
        public DateTime XAvg_dt;
        public DateTime XMin_dt;
        public DateTime XMax_dt;

        public int Count = 0;
        
        public double YAvg = 0;
        public double YMin = 0;
        public double YMax = 0;
        public double YSum = 0;
        
    }

    public class ValueData
    {
        public List<ConvertDataInfo> DataPT = null;
        public ValueDataTypes Datatype = ValueDataTypes.Point_Data;

        /// <summary>
        /// Both fields come from the arguments, so the Point_Data initializer is replaced on every
        /// construction, and a null list stays null.
        /// </summary>
        public ValueData(List<ConvertDataInfo> m_DataPT, ValueDataTypes m_Type)
        {
            DataPT = m_DataPT;
            Datatype = m_Type;
        }
    }

    public class ConvertDataInfo
    {
        public double X_value= 0;
        public DateTime X_dt= new DateTime();
        public double Y = 0;
    }
}
