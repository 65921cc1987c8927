using System.Collections.Generic;
using sydetro.Base.Extension;
using sydetro.Type;

namespace sydetro.Base.BigData.Comm
{
    /// <summary>
    /// 2015년에 매뉴얼 제작을 위해 사용하던 Class, 최신 BigData와 맞지 않아 사실상 폐기 예정
    /// </summary>
    public class BDSampler
    {
        /// <summary>
        /// Holds simulation data keys by name. Nothing in this class reads or fills it.
        /// </summary>
        public SortedList<string, string> SIMDATAKEYS=new SortedList<string, string>();
        public BDSampler()
        {
        }
        /// <summary>
        /// Returns a fresh ActionResult without loading anything, so callers get whatever the
        /// default success state of ActionResult is.
        /// </summary>
        public ActionResult LoadFNCSample()
        {
            ActionResult result = new ActionResult();

            
            return result;
        }
    }
}
