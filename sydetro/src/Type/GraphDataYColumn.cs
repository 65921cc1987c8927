namespace sydetro.Type
{
    /// <summary>
    /// 그래프 데이터의 Y 열 하나 (값 종류와 그 행을 고르는 필터, ExtensionDataSet.ToGraphData)
    /// </summary>
    public class GraphDataYColumn
    {
        public System.Type fieldType = null;
        public string yRowFilter = "";
    }
}
