/*
 * Writes merged text query results into pool files on disk, one file per table, and also offers a
 * small field lookup helper. ProcessTextMergeDB walks each merge result and each of its tables. It
 * builds a pool directory from the target database and the table name. It picks a fresh file name
 * under a per-directory lock taken from the shared DirLocks table. Then it saves the serialized
 * record, followed by a ".complete" marker file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Base;
using sydetro.Base.BigData;
using System.IO;
using System.IO.Compression;
using sydetro.Type;

namespace sydetro.DB
{
    public partial class CBigData : CBase
    {
        /// <summary>
        /// Looks up Field after normalising it with ToTrimLower, so keys in DefaultData match only
        /// if stored in that same form; a null list or a missing key yields defaultdata.
        /// </summary>
        public object GetData(SortedList<string, object> DefaultData, string Field, object defaultdata)
        {
            object rObj = null;
            if (DefaultData == null) return defaultdata;
            else
            {
                Field = Field.ToTrimLower();
                if (DefaultData.ContainsKey(Field))
                {
                    return DefaultData[Field];
                }
                else return defaultdata;

            }
        }

        /// <summary>
        /// These are static, so every CBigData instance shares one lock object and one client list.
        /// </summary>
        public static object STClientLock = new object();
        public static SortedList<string, BD_Client> STClient = new SortedList<string, BD_Client>();


        public static BD_Client LineServer_STClient = null;
        public static BD_Client Client_STClient = null;
        public static BD_Client Trasfer_STClient = null;

        public void ProcessTextMergeDB(BD_COMMINFO Info, List<TextMergeResult> AllTextMerge)
        {
            // A null or empty list returns at once, so no directory or file is touched.
            if (AllTextMerge == null || !(AllTextMerge.Count > 0)) return;

            for (int j = 0; j < AllTextMerge.Count; j++)
            {
                TextMergeResult tr = AllTextMerge[j];
                SaveDataSetting setting = tr.dbsetting;
                // The server, database and user form a connection string, and MakeNameToWeb turns
                // it into the folder segment, so each distinct target gets its own pool folder.
                string sConString = CMsSql.MakeConnectionString(setting.MSSQL_ServerAddr, setting.MSSQL_ServerDB, setting.MSSQL_UID, "", false);
                string nConString = iasm.Net.MakeNameToWeb(sConString, true);

                for (int i = 0; i < tr.allquery.Count; i++)
                {
                    string tablename = tr.allquery.Keys[i];
                    string title = tablename;
                    
                    // The layout is DBPoolDir + "PoolData\<segment>\<table>\", and the lowercased
                    // path is the lock key, so paths differing only in case share one lock.
                    string pooldir = BD_DEFINE.SystemInfo.DBPoolDir + "PoolData\\" + nConString + "\\" + title + "\\";
                    string lockkey = pooldir.ToTrimLower();

                    bool dir = true;
                    object dirLock = null;
                    // Get-or-create runs under dirLockObject so that two threads never add
                    // separate lock objects for the same directory.
                    lock (dirLockObject)
                    {
                        if (DirLocks.ContainsKey(lockkey))
                        {
                            dirLock = DirLocks[lockkey];
                        }
                        else
                        {
                            dirLock = new object();
                            DirLocks.Add(lockkey, dirLock);
                        }
                    }

                    if(dir)
                        iasm.File.CreateDirectory(pooldir);

                    string filename = "";
                    string completename = "";

                    lock (dirLock)
                    {
                        while (true)
                        {
                            string jobkey = "";
                            if (Info.HEADERMODE == BD_HEADERTYPE.BD)
                                jobkey = Info.Header3.JobKey + "!";

                            // The name has the form "<table>!<time>!<jobkey!><random>.dbpool",
                            // where the job key part appears only in BD header mode. A new random
                            // number is drawn until no file with that name exists.
                            filename = pooldir + tablename + "!" + Info.dataTime.ToStringFileName(true, true) + "!" + jobkey + Var.RND.Next().ToZeroString(5) + ".dbpool";
                            if (!iasm.File.FileExist(filename, true))
                            {
                                break;
                            }
                        }
                    }

                    TextMergeResultPool TextData = new TextMergeResultPool();
                    TextData.dbsetting = tr.dbsetting;
                    TextData.TableName = tablename;
                    TextData.FileName = filename;
                    // allquery keys and values are read by the same index i, so the table name and
                    // its queries stay paired.
                    TextData.AllQuery = tr.allquery.Values[i];


                    completename = filename + ".complete";

                    byte[] szProtobufData = TextData.ToProtobufBytes();
                    iasm.File.SaveBinary(filename, szProtobufData);
                    // The marker is written only after the data file has been saved, and it holds
                    // the current time.
                    iasm.File.SaveText(completename, DateTime.Now.ToStringDBMIL(true));
                }
            }
        }
    }
}
