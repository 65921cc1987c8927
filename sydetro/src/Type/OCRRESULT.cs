/*
 * Holds OCR results in the HAN and ENG text fields, with a message and a success flag that starts
 * false.
 */
using System;

namespace sydetro.Type
{
    public class OCRRESULT
    {
        public string HAN;
        public string ENG;
        public string Message;
        public Boolean isSuccess = false;

        public OCRRESULT()
        {
        }
    }
}
