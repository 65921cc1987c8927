/*
 * Holds key, mode and value parameter entries and the result of loading them. GetParameter looks
 * an entry up by key.
 */
using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    public class ParameterData
    {
        public string Key;
        public string Mode;
        public string Value;

        public ParameterData(string _Key, string _Mode, string _Value)
        {
            Key = _Key;
            Mode = _Mode;
            Value = _Value;
        }
    }
    public class LoadParameterResult
    {
        public bool isSuccess;
        public List<ParameterData> LoadedData = new List<ParameterData>();
        public List<NameObject> LoadedValue = new List<NameObject>();
        /// <summary>
        /// Linear search that normalizes the query and each stored Key with ToTrimLower before
        /// comparing. It returns the first match, or null when none matches; with duplicate keys
        /// the earlier entry wins.
        /// </summary>
        public ParameterData GetParameter(string key)
        {
            key = key.ToTrimLower();
            ParameterData ret = null;
            for (int i = 0; i < LoadedData.Count; i++)
            {
                if(LoadedData[i].Key.ToTrimLower() == key)
                {
                    ret = LoadedData[i];
                    break;
                }
            }
            return ret;

        }
    }
}
