using System;
using System.Collections.Specialized;

namespace sydetro.Type
{
    /// <summary>
    /// Module.GetProjectInformation 의 결과: 제품(프로젝트)의 테이블 목록, 프로젝트 정의, 프로그램 정보.
    /// </summary>
    public class ProjectInformation
    {
        public string ProductID = "";
        /// <summary>{ProductID}@TABLE.xml 의 줄들</summary>
        public string[] Tables = null;
        /// <summary>{ProductID}@PROJECTDEFINE.xml 의 이름=값</summary>
        public NameValueCollection ProjectDefine = null;
        public ProgramInfo Program = null;
        public bool Success = false;
    }
}
