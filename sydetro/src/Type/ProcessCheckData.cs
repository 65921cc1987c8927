/*
 * File name and argument pair identifying a process to check.
 */
namespace sydetro.Type
{
    public struct ProcessCheckData
    {
        public string fileName;
        public string Arguments;
    }
}
