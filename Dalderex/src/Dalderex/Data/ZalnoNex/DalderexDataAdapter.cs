using System.Data.Common;

namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// Fills DataSets through a DalderexCommand.
    /// </summary>
    public class DalderexDataAdapter : DbDataAdapter
    {
        public DalderexDataAdapter()
        {
        }

        public DalderexDataAdapter(DalderexCommand aSelectCommand)
        {
            SelectCommand = aSelectCommand;
        }

        /// <summary>
        /// Builds its own select command from the text; the connection is not opened here.
        /// </summary>
        public DalderexDataAdapter(string aSelectCommandText, DalderexConnection aConnection)
        {
            SelectCommand = new DalderexCommand(aSelectCommandText, aConnection);
        }
    }
}
