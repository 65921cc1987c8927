using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// The input and the results of a key search. TargetKey is used for a plain key search and
    /// ScTargetKey for a script search, depending on KeyType.
    /// </summary>
    public class BD_FindKeyData
    {
        /// <summary>
        /// 기본 키 입력시 사용 - 사용자가 입력한 검색키으 정확한 정보
        /// </summary>
        public BD_Keyinfo TargetKey;
        /// <summary>
        /// 스크립트 언어 입력시 사용 - 사용자가 입력한 검색키으 정확한 정보
        /// </summary>
        public string ScTargetKey;
        /// <summary>
        /// 검색하는 기준이 되는 개체
        /// </summary>
        public EditorCommStruct KeyObjectData = null;
        /// <summary>
        /// 기본값은 Key로 설정
        /// </summary>
        public BD_FindKeyTypes KeyType = BD_FindKeyTypes.Key;
        /// <summary>
        /// 스크립트 키를 검색하려 할 때 사용합니다.
        /// </summary>
        public BD_ScriptLanguage ScType = BD_ScriptLanguage.CSharp;
        /// <summary>
        /// 검색된 총키정보
        /// </summary>
        public List<BD_Keyinfo> TotalKeys = new List<BD_Keyinfo>();
        /// <summary>
        /// 검색된 Rule들
        /// </summary>
        public List<RuleEngineItem> TotalRules = new List<RuleEngineItem>();
        /// <summary>
        /// 검색된 Sc키들
        /// </summary>
        public List<BD_ScriptCommon> TotalScriptKeys = new List<BD_ScriptCommon>();
    }
}
