using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// 지역 (그 지역의 국가 목록)
    /// </summary>
    public class RegionData
    {
        public string DisplayName = "";
        public string DisplayName_Kr = "";
        public List<NationData> Nations = new List<NationData>();
    }

    /// <summary>
    /// 국가
    /// </summary>
    public class NationData
    {
        public string DisplayName = "";
        public string DisplayName_Kr = "";
    }
}
