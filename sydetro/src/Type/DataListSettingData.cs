using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// 데이터 목록의 정렬 설정 (DataAdminInfo.BoardOrder)
    /// </summary>
    public class OrderData
    {
        public string Field = "";
        public string DisplayName = "";
        public OrderDirection Direction = OrderDirection.Asc;
        public bool ApplyInit = false;
    }

    /// <summary>
    /// 데이터 목록의 검색 설정 (DataAdminInfo.Searchs)
    /// </summary>
    public class SearchData
    {
        public string Field = "";
        public string DisplayName = "";
        public bool Checked = false;
    }

    /// <summary>
    /// 데이터 목록의 쿼리 필터 설정 (DataAdminInfo.Filters)
    /// </summary>
    public class FilterData
    {
        public string Field = "";
        public string DisplayName = "";
        public int CmbWidth = 0;
        public bool isFromDB = false;
        public List<NameValue> Datas = new List<NameValue>();
        public string FilteredValue = "";
        public FilterTypeName FilterType;
        public InputMode DateMode;
        public bool isLike = false;
        public string LikeLeft = "";
        public string LikeRight = "";
        public bool isDynamic = false;
        public string DynamicSQL = "";
        public string DynamicDisplayField = "";
        public string DynamicValueField = "";
        /// <summary>
        /// Not saved with the setting (XmlSerializer).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Image FilterImage = null;
    }
}
