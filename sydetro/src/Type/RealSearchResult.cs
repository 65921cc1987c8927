/*
 * Reports whether a search found anything, along with the BD_DATA found.
 */
using System;

namespace sydetro.Type
{
    public class RealSearchResult
    {
        public bool Finded;
        public BD_DATA data;

        public RealSearchResult()
        { 
        }
    }
}
