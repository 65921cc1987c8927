/*
 * Requests an SMS by inserting a row into MSG_DATA in the database named by NproDB through
 * ixlaVel's MS SQL connection, and returns true when no error is reported.
 */
using System;
using sydetro.Type;
using sydetro;

namespace sydetro.DB
{
    public class CSms : CBase
    {
        public CSms()
        {

        }

        public bool SendSMS(string NproDB, string CallFrom, string CallTo, string SMS_TXT)
        {
            string query = "INSERT INTO " + NproDB + "..MSG_DATA (CUR_STATE, CALL_TO, CALL_FROM, SMS_TXT, MSG_TYPE) VALUES (0,";
            // Dashes are stripped from both numbers and single quotes are doubled so each value
            // fits its quoted literal.
            query += "'" + CallTo.Replace("-", "").Replace("'", "''") + "', '" + CallFrom.Replace("-","").Replace("'", "''") + "', '" + SMS_TXT.Replace("'", "''") + "', 4);";
            ExecuteNoneQueryResult iSqlResult = ixlaVel.ExecuteNoneQuery(query,DataBaseType.MsSql);
            return (iSqlResult.Error == false) ? true : false;
        }

    }
}
