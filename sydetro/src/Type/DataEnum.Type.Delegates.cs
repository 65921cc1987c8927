/*
 * Callback signatures for running SQL, reporting progress, writing logs from a list view row or
 * from text, raising system messages, and a low-level keyboard hook.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// fillSCH defaults to false and Mode to CommanderType.AutoInsertUpdate, so a call through the
    /// delegate may leave them out.
    /// </summary>
    public delegate object delegate_ExecuteSQL(ProjectSqlExecuteType type, string SQL, bool fillSCH = false, CommanderType Mode = CommanderType.AutoInsertUpdate);

    public delegate void delegate_Progress(int MaxProgress, int Progress, string curTitle, string Key = "", object MoreData = null);

    public delegate string delegate_SaveLog(ListViewItem nn, ColumnHeader FlexColumn, string LogType, string LogFileOnlyName, string FileDesc);

    public delegate string delegate_SaveLogText(string LogType, string LogFileOnlyName, string tText, Color tColor, bool ShowMessage = true);

    /// <summary>
    /// The ten integer flags all default to 0, so callers pass only the ones they need.
    /// </summary>
    public delegate void delegate_SystemMessage(bool isServer, int MSGID, string SystemTitle, string Message, string DevMessage = "", string MoreInfo = "", int Flag1 = 0, int Flag2 = 0, int Flag3 = 0, int Flag4 = 0, int Flag5 = 0, int Flag6 = 0, int Flag7 = 0, int Flag8 = 0, int Flag9 = 0, int Flag10 = 0);

    /// <summary>
    /// The record arrives by ref as keyboardHookStruct, whose five int fields are laid out in
    /// declaration order.
    /// </summary>
    public delegate int keyboardHookProc(int code, int wParam, ref keyboardHookStruct lParam);
}
