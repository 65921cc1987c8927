/*
 * Zip extraction outcome: status, message, archive name and target folder.
 */
namespace sydetro.Type
{
    public struct ReadZipResult
    {
        public bool isSuccess;
        public string returnMessage;
        public string zipFileName;
        public string extractDir;
    }
}
