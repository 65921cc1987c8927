/*
 * Pairs a success flag, false by default, with an error message string.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class SuccessFlagResult
    {
        public bool isSuccess;
        public string ErrorMessage;
    }
}
