/*
 * Keeps an ordered list of DalderexParameter objects and implements the DbParameterCollection
 * contract over an ArrayList. Every add path ends in Add(DalderexParameter), which sets the
 * parameter's Container to this collection and refuses one that already has a container; Clear,
 * Remove and RemoveAt set Container back to null. Name-based members (Contains, IndexOf,
 * GetParameter, RemoveAt and SetParameter by name) scan the list from the front and take the first
 * ordinal, case-sensitive match. The object and DbParameter overloads cast with `as` and throw
 * InvalidCastException for anything that is not a DalderexParameter.
 */
using System;
using System.Collections;
using System.Data.Common;


namespace Dalderex.Data.ZalnoNex
{
    public class DalderexParameterCollection : DbParameterCollection
    {
        /// <summary>
        /// Parameters in position order; the indexes returned by Add and IndexOf and taken by
        /// Insert and SetParameter are positions in this list.
        /// </summary>
        private ArrayList mParamList;

        // DalderexParameterCollection Constructor
        public DalderexParameterCollection()
        {
            this.mParamList = new ArrayList();
        }

        /// <summary>
        /// Builds a new parameter and sends it through the same ownership check as any other Add,
        /// returning its position.
        /// </summary>
        public int Add (string aName, DalderexType aType)
        {
            DalderexParameter lParameter = new  DalderexParameter (aName, aType );
            return Add(lParameter);
	}

        public int Add (DalderexParameter aParameter)
        {
            // A parameter already owned by any collection, this one included, is rejected, so
            // adding the same object twice throws instead of creating a duplicate entry; a null
            // argument fails here with NullReferenceException.
            if(aParameter.Container != null)
            {
                throw new ArgumentException("The DalderexParameter specified in the value parameter is already added to this or another DalderexParameterCollection");
            }
			
            // Ownership is set before the list add; ArrayList.Add returns the new element's index,
            // so the third parameter added returns 2.
            aParameter.Container = this;
			
            return mParamList.Add(aParameter);
        }
        
        //DbParameterCollection Members
        public override int Add(object aValue)
        {
            DalderexParameter lParameter = aValue as DalderexParameter;

            if(lParameter == null)
            {
                throw new InvalidCastException("The Parameter was not an DalderexParameter");
            }

            return Add(lParameter); 
        }

        /// <summary>
        /// Bulk adding is not supported; callers must add parameters one at a time.
        /// </summary>
        public override void AddRange(Array aValues)
        {
            throw new NotSupportedException();
        }

        public override void Clear()
        {
            // Each Container is reset before the list is emptied so the parameters can later be
            // added to another collection without the ownership check throwing.
            foreach(DalderexParameter  lParamClear in mParamList )
            {
                lParamClear.Container = null;
            }

            this.mParamList.Clear();
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so ":Id" does not match ":ID"; a null
        /// aValue matches a parameter whose name is null.
        /// </summary>
        public override bool Contains(string aValue)
        {
            bool lResult = false;

            foreach(DalderexParameter  lParameter in mParamList )
            {
                if(lParameter.ParameterName == aValue)
                {
                    lResult = true;
                    break;
                }
            }

            return lResult;
        }

        /// <summary>
        /// Membership is decided by name, not by object identity, so a different parameter with the
        /// same name reports true; null returns false instead of throwing.
        /// </summary>
        public bool Contains(DalderexParameter aParameter)
        {
            bool lResult = false;

            if(aParameter != null)
            {
                lResult = this.Contains(aParameter.ParameterName);
            }

            return lResult;
        }

        /// <summary>
        /// `as` turns null and non-DalderexParameter values alike into null, so both throw
        /// InvalidCastException here.
        /// </summary>
        public override bool Contains(object aValue)
        {
            DalderexParameter lParameter = aValue as DalderexParameter;

            if(lParameter == null)
            {
                throw new InvalidCastException("The parameter was not an DalderexParameter.");
            }

            return this.Contains(lParameter.ParameterName);
        }

        public override void CopyTo(Array aArray, int aIndex)
        {
            this.mParamList.CopyTo(aArray, aIndex);
        }

        public override int Count
        {
            get
            {
                return this.mParamList.Count;
            }
        }

        public override IEnumerator GetEnumerator()
        {
            return this.mParamList.GetEnumerator();
        }

        /// <summary>
        /// Returns null when no name matches; with duplicate names only the first in list order is
        /// found.
        /// </summary>
        protected override DbParameter GetParameter( string aParamName)
        {
            DalderexParameter lParam = null;
			
            foreach(DalderexParameter lTemp in mParamList )
            {
                if(lTemp.ParameterName == aParamName)
                {
                    lParam = lTemp;
                    break;
                }
            }

            return lParam;
        }

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the ArrayList.
        /// </summary>
        protected override DbParameter GetParameter(int aParamIndex)
        {
            return this.mParamList[aParamIndex] as DalderexParameter;
        }

        /// <summary>
        /// With entries [":a", ":b"], IndexOf(":b") returns 1 and IndexOf(":c") returns -1.
        /// </summary>
        public override int IndexOf(string aParamName)
        {
            int lRet = -1;
            DalderexParameter  lDalderexParam;

            for(int i = 0; i < mParamList.Count; i++)
            {
                lDalderexParam = mParamList[i] as DalderexParameter;

                // Assumes every entry is a DalderexParameter; any other entry would give null and
                // throw here.
                if(lDalderexParam.ParameterName == aParamName)
                {
                    lRet = i;
                    break;
                }
            }
            return lRet;
        }

        /// <summary>
        /// A null parameter gives -1; otherwise the lookup is by name, as in Contains.
        /// </summary>
        public int IndexOf(DalderexParameter aParameter)
        {
            int lRet = -1;

            if(aParameter != null)
            {
                lRet = this.IndexOf(aParameter.ParameterName);
            }

            return lRet;
        }

        public override int IndexOf(object  aValue)
        {
            DalderexParameter lParam = aValue as DalderexParameter;

            if(lParam == null)
            {
                throw new InvalidCastException("The parameter was not an DalderexParameter.");
            }

            return this.IndexOf(lParam.ParameterName);
        }

        /// <summary>
        /// Later entries shift up by one; aIndex may range from 0 to Count. Container is neither
        /// checked nor set on this path.
        /// </summary>
        public void Insert(int aIndex, DalderexParameter aParameter)
        {
            if (aParameter == null)
            {
                throw new NullReferenceException("The parameter was null value");
            }

            mParamList.Insert(aIndex, aParameter ); 
        }

        public override void Insert(int aIndex, object aValue)
        {
            if(aValue == null)
            {
                throw new NullReferenceException("The parameter was null value");
            }

            DalderexParameter lParameter = aValue as DalderexParameter;
			        

            if(lParameter == null)
            {
                throw new InvalidCastException("The parameter was not an DalderexParameter.");
            }

            this.Insert(aIndex, lParameter);
        }

        public override bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports the list's own flag, which is false for a plain ArrayList.
        /// </summary>
        public override bool IsSynchronized
        {
            get
            {
                return this.mParamList.IsSynchronized;
            }
        }

        /// <summary>
        /// Container is cleared even when the parameter is not in the list; ArrayList.Remove does
        /// nothing when no entry matches.
        /// </summary>
        public void Remove(DalderexParameter aParameter)
        {
            if(aParameter == null)
            {
                throw new NullReferenceException("The parameter was null value");
            }

            aParameter.Container = null;
            mParamList.Remove(aParameter);
        }

        public override void Remove(object aValue)
        {
            if(aValue == null)
            {
                throw new NullReferenceException("The parameter was null value");
            }

            DalderexParameter lParameter = aValue as DalderexParameter;
			        

            if(lParameter == null)
            {
                throw new InvalidCastException("The parameter was not an DalderexParameter.");
            }

            this.Remove(lParameter);
        }

        /// <summary>
        /// An unknown name gives -1 from IndexOf, so the indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override void RemoveAt(string aParamName)
        {
            this.RemoveAt(this.IndexOf(aParamName));
        }

        public override void RemoveAt(int aIndex)
        {
            // Goes through the indexer and Remove(DalderexParameter) so that the removed
            // parameter's Container is cleared.
            DalderexParameter lParameter = (DalderexParameter)this[aIndex];
            this.Remove(lParameter);		
        }

        protected override void SetParameter(string aParamName, DbParameter aValue)
        {
            if(aValue == null)
            {
                throw new NullReferenceException("The parameter was null value");
            }

            DalderexParameter lParameter = aValue as DalderexParameter;

            if(lParameter == null)
            {
                throw new InvalidCastException("The parameter was not an DalderexParameter.");
            }

            // The incoming parameter is renamed before the lookup; when no entry has that name,
            // IndexOf returns -1 and the assignment throws ArgumentOutOfRangeException with the
            // rename already done.
            lParameter.ParameterName = aParamName;
            int lCnt = this.IndexOf(aParamName);
            mParamList[lCnt] = lParameter;
        }

        protected override void SetParameter(int aIndex, DbParameter aValue)
        {
            if(aValue == null)
            {
                throw new NullReferenceException("The parameter was null value");
            }

            DalderexParameter lParameter = aValue as DalderexParameter;

            if(lParameter == null)
            {
                throw new InvalidCastException("The parameter was not an DalderexParameter.");
            }

            // Replaces the entry at an existing position; aIndex must lie in 0..Count-1.
            mParamList[aIndex] = lParameter;
        }

        public override object SyncRoot
        {
            get
            {
                return this.mParamList.SyncRoot;
            }
        }
    }


}
