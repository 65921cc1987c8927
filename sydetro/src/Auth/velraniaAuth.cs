/*
 * Holds a fixed, publicly reachable list of VelraniaAuthData records, built once when the class is
 * first used. Every record pairs a name string with the value 0 and
 * VelraniaAuthType.PermenetHaveAuth, so the records differ only in their names.
 */
using System.Collections.Generic;
using sydetro.Type;

namespace sydetro.Auth
{
    /// <summary>
    /// Static class, so there is one shared copy of the list for the whole application domain and
    /// no instance state.
    /// </summary>
    public static class velraniaAuth
    {
        /// <summary>
        /// Public, static and not readonly, so any code can add, remove or replace entries, or
        /// assign a new list, and every reader sees the change. Once the static constructor has run
        /// it is non-null unless something assigns null later.
        /// </summary>
        public static List<VelraniaAuthData> AUTHS;
        /// <summary>
        /// The runtime calls this constructor once, before the first access to any static member of
        /// velraniaAuth. A reader of AUTHS therefore never finds it unset because of initialization
        /// order.
        /// </summary>
        static velraniaAuth()
        {
            // Builds 40 entries in the order written, and List keeps that order. No name appears
            // twice. All entries share the same 0 argument and the same PermenetHaveAuth type. To
            // add a name, append another entry with the same two arguments. To remove a name,
            // delete its line.
            AUTHS = new List<VelraniaAuthData>()
            {
                new VelraniaAuthData("w3wp", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("UBControllerServer", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("BloggerRegister", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("TextBoxExTest", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("DefaultTileSolutionServer", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("Test_Dna", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("Blend", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("VelraniaSocketLauncher", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("DnaAnalysorClient", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("SymemexSystemServer", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("SymemexSystemClient", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("TalviRelServerPC", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("SMSSender", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("SpearERP", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("Setup_Motion", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("HwStructSample", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("FenbeMexNetwork", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("DevWorkerClient", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("DefaultWPFSolutionClient", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("VelraniaSocketServer", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("devenv", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("BWM", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("TextBoxEx", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("VelraniaSocketClient", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("DevWorkerServer", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("DefaultTileSolutionClient", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("CamEncoder", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("LaserWeldingClient", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("BrowserTest", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("PGMEmbedder", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("Test_Processing", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("SocketClient", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("PcILDEBlocker", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("XamlViewer", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("MiledorXMLEditTool", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("Setup_Vision", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("Setup_DIO", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("SmartControl.Service", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("SpearCenter", 0, VelraniaAuthType.PermenetHaveAuth),
                new VelraniaAuthData("Setup_Laser", 0, VelraniaAuthType.PermenetHaveAuth),
            };
        }
    }
}
