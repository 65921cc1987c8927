/*
 * Holds a search request: a point time or a start and end time, a search type defaulting to
 * PointData, and a list of ObjectKeyDatas entries. Each entry names a key by key type, object key,
 * BD key, version and group sub-name.
 */
using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// 조회 시작하는 기본 구조체
    /// </summary>
    public class SearchBdDataInfo
    { 
        public DateTime Pointdt;
        public DateTime Startdt;
        public DateTime Enddt;
        public SearchBdDataTypes Type = SearchBdDataTypes.PointData;
        public List<ObjectKeyDatas> Datas = new List<ObjectKeyDatas>();
        public SearchBdDataInfo()
        { 
        
        }
    }
    /// <summary>
    /// 조회되어 검색된 결과를 보유하는 구조체
    /// </summary>
    public class ObjectKeyDatas
    { 
        public BD_KeyTypes KeyType;
        public string ObjectKey = "",BD_Key = "";
        public int Version = 0;
        public string GroupSubName = "";
        public bool isMappingKey = false;
        public ObjectKeyDatas()
        { 
        }
    }
}
