using System;

namespace sydetro.Type
{
    /// <summary>
    /// Key와 Value 형태를 가지는 구조체
    /// </summary>
    [Serializable]
    public struct KEYVALUE
    {
        /// <summary>
        /// Key 정보
        /// </summary>
        public string KEY;
        /// <summary>
        /// Value 정보
        /// </summary>
        public string VALUE;
    }
}
