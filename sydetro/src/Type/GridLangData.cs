using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// 그리드 다국어 파일 (열 제목, 열 넓이 등을 키-값으로 모아 XML 로 저장)
    /// </summary>
    [Serializable]
    public class GridLangData
    {
        public List<NameValue> Datas = new List<NameValue>();

        /// <summary>
        /// 같은 키가 있으면 값을 바꾸고, 없으면 추가
        /// </summary>
        public void Set(string Name, string Value)
        {
            NameValue item = Datas.Find(m => m.Name == Name);
            if (item == null) Datas.Add(new NameValue(Name, Value));
            else item.Value = Value;
        }
    }
}
