using System;

namespace sydetro.Type
{
    /// <summary>
    /// 데이터 목록의 정렬 설정 (DataAdminInfo.BoardOrder)
    /// </summary>
    public class OrderData
    {
    }

    /// <summary>
    /// 데이터 목록의 검색 설정 (DataAdminInfo.Searchs)
    /// </summary>
    public class SearchData
    {
    }

    /// <summary>
    /// 데이터 목록의 쿼리 필터 설정 (DataAdminInfo.Filters)
    /// </summary>
    public class FilterData
    {
    }
}
