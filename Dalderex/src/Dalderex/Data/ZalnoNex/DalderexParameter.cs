using System;
using System.Data;
using System.Data.Common;

namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// A '?' parameter of a command, bound by its position in the collection. Setting DbType or a
    /// value without a type picks the provider type through DalderexTypeMap.
    /// </summary>
    public class DalderexParameter : DbParameter
    {
        private DalderexType mDalderexType = DalderexType.Unknown;
        private object mValue;

        public DalderexParameter()
        {
            ParameterName = "";
            SourceColumn = "";
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public DalderexParameter(string aName, DalderexType aType) : this()
        {
            ParameterName = aName;
            mDalderexType = aType;
        }

        /// <summary>
        /// The collection that holds this parameter, or null.
        /// </summary>
        internal DalderexParameterCollection Container { get; set; }

        public DalderexType DalderexType
        {
            get { return mDalderexType; }
            set { mDalderexType = value; }
        }

        /// <summary>
        /// The type map entry of this parameter: its own type, else the type of its value, else
        /// NVarChar.
        /// </summary>
        internal DalderexTypeMap TypeMap
        {
            get
            {
                object lMap = null;
                if (mDalderexType != DalderexType.Unknown)
                {
                    lMap = DalderexTypeMap.Maps[mDalderexType];
                }
                else if (mValue != null && !(mValue is DBNull))
                {
                    lMap = DalderexTypeMap.Maps[mValue.GetType()];
                }
                return lMap != null ? (DalderexTypeMap)lMap : (DalderexTypeMap)DalderexTypeMap.Maps[DalderexType.NVarChar];
            }
        }

        public override DbType DbType
        {
            get { return TypeMap.DbType; }
            set
            {
                object lMap = DalderexTypeMap.Maps[value];
                if (lMap == null)
                {
                    throw new ArgumentException("Not supported DbType : " + value);
                }
                mDalderexType = ((DalderexTypeMap)lMap).DalderexType;
            }
        }

        public override void ResetDbType()
        {
            mDalderexType = DalderexType.Unknown;
        }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value
        {
            get { return mValue; }
            set { mValue = value; }
        }
    }
}
