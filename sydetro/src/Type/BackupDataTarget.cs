/*
 * Holds one backup target's name, description, SQL text for its counts and registration date, the
 * counts themselves, the WHERE clause, and a DoBackUp flag that starts false.
 */
using System;

namespace sydetro.Type
{
    public class BackupDataTarget
    {
        public string Name;
        public string Desc;

        public string TotalCountSQL;
        public string SiteCountSQL;

        public int TotalCount = 0;
        public bool HaveSiteKey = false;
        public int SiteCount = 0;
        public bool HaveRegDate = false;
        public string RegDateSQL = "";


        public string TargetWhere = "";
        public string TargetCountSQL = "";
        public int TargetCount = 0;

        public bool DoBackUp = false;

    }
}
