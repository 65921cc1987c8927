/*
 * File name and arguments naming a process to stop.
 */
namespace sydetro.Type
{
    public struct ProcessKillData
    {
        public string fileName;
        public string Arguments;
    }
}
