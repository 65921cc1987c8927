/*
 * Enumerations for external components to fetch or run, and for the transfer protocol and
 * direction.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// Unassigned members count on from the last explicit value: MySql_GuiTool5017 is 8 and
    /// MPI_Library_5_1_3 is 17, and Default, set to 8, shares MySql_GuiTool5017's value.
    /// </summary>
    public enum WebComponentExecute { VNC513_Viewer=1,VNC513_Server,VNC513_ServerConfig,SiliconLabDriver=7,
    MySql_GuiTool5017, MsSql_ManagementStudio2008, AdbeRdr, AdbeRdr_ko_KR,AdbeRdr_en_US,
    Flash_Player,Flash_Player_X86,Flash_Player_X64,WinDiff,MPI_Library_5_1_3,
    Default = 8}
    public enum WebProtocol { Http=1,Ftp}
    public enum WebUpDownType { Download=1,Upload}
}
