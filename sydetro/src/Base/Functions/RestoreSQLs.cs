using System;

namespace sydetro.Type
{
    /// <summary>
    /// ToRestoreSQLArray 의 결과: 행마다 한 문장인 복원 SQL 과 (MakeDelSQL 일 때) 삭제 SQL.
    /// </summary>
    public class RestoreSQLs
    {
        public string[] RestoreSQL = null;
        public string[] RestoreDeleteSQL = null;
    }
}
