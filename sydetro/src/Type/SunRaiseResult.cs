/*
 * Holds a success flag and three strings named SunRaise, SunMiddle and SunFall.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class SunRaiseResult
    {
        public bool isSuccess;
        public string SunRaise ;
        public string SunMiddle ;
        public string SunFall;
    }
}
