/*
 * Outcome of saving an XML file: a success flag, a message and the file name saved to.
 */
using System;

namespace sydetro.Type
{
    public class SaveXMLResult
    {
        public bool isSuccess;
        public string returnMessage = "";
        public string SaveFileName = "";
    }
}
