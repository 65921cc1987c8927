/*
 * Adds First to a WMI searcher: it runs the query and returns the first result object, or null
 * when the query returns nothing.
 */
using System;
using System.Management;

namespace sydetro.Type
{
    public static class WmiExtensions
    {
        public static ManagementObject First(this ManagementObjectSearcher searcher)
        {
            ManagementObject result = null;
            foreach (ManagementObject item in searcher.Get())
            {
                result = item;
                break;
            }
            return result;
        }
    }
}
