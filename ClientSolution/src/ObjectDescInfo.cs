/*
 * Plain data holders used across the client. ObjectDescInfo pairs a screen's number and name with
 * one object's id, name, description and its screen and graphics records. FindDataInfo bundles a
 * project, a find type, a device code list and an address for a device search, with an optional
 * simulation flag. ObjectAddressInfo describes one object's address and carries a keyed tag store
 * that is created lazily by SetTag or GetTag. ObjectAddressInfos just wraps a list of those.
 */
using sydetro;
using System.Collections.Generic;
using System.Linq;

namespace ClientSolution
{
    public class ObjectDescInfo
    {
        public int ScreenNumber = -1;
        public string ScreenName = "";
        public int ObjectId = 0;
        public string ObjectName = "";
        public string Desc = "";

        public LibrarySolution.ScreenData SCData = null;
        public LibrarySolution.GraphicsCommStruct ObjectInfo = null;

        public ObjectDescInfo(int m_ScreenNumber, string m_ScreenName, int m_ObjectId, string m_ObjectName, string m_Desc, LibrarySolution.ScreenData m_SCData, LibrarySolution.GraphicsCommStruct m_ObjectInfo)
        {
            ScreenNumber = m_ScreenNumber;
            ScreenName = m_ScreenName;
            ObjectId = m_ObjectId;
            ObjectName = m_ObjectName;
            Desc = m_Desc;

            SCData = m_SCData;
            ObjectInfo = m_ObjectInfo;
        }
    }

    public class FindDataInfo
    {
        public LibrarySolution.ProjectData Pdata = null;
        public DeviceFindTypes FindDeviceType;

        public List<byte> DevCodeList = null;
        public LibrarySolution.AddressData FindAddress = null;

        public bool IsSimulation = false;
        public FindDataInfo(LibrarySolution.ProjectData m_Pdata, DeviceFindTypes m_FindDeviceType, List<byte> m_DevCodeList, LibrarySolution.AddressData m_FindAddress)
        {
            Pdata = m_Pdata;
            FindDeviceType = m_FindDeviceType;
            DevCodeList = m_DevCodeList;
            FindAddress = m_FindAddress;
        }
        /// <summary>
        /// Same as the four-argument constructor but also sets IsSimulation; the other overload
        /// leaves it false.
        /// </summary>
        public FindDataInfo(LibrarySolution.ProjectData m_Pdata, DeviceFindTypes m_FindDeviceType, List<byte> m_DevCodeList, LibrarySolution.AddressData m_FindAddress, bool m_IsSimulation)
        {
            Pdata = m_Pdata;
            FindDeviceType = m_FindDeviceType;
            DevCodeList = m_DevCodeList;
            FindAddress = m_FindAddress;
            IsSimulation = m_IsSimulation;
        }
    }
    public class ObjectAddressInfo
    {
        public string DeviceName = "";
        public string TagName = "";
        public string Location = "";
        public string ObjectType = "";
        public string Desc = "";

        public int TabIndex = 0;

        public LibrarySolution.AddressData Address = null;

        public object RealAddress = null;

        /// <summary>
        /// Stays null until the first SetTag or GetTag call. Because it is a SortedList, keys are
        /// kept in the default string comparer's order, which is also the order TagKeys returns.
        /// </summary>
        public System.Collections.Generic.SortedList<string, object> TagLists = null;
        /// <summary>
        /// Returns an empty array while no store exists. Otherwise it returns a new array of the
        /// keys, so callers can add or remove tags while looping over the result.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                if (TagLists == null)
                    return new string[0];

                return TagLists.Keys.ToArray();
            }
        }

        /// <summary>
        /// Acts as set-or-delete. For an existing key the old entry is removed and re-added only
        /// when Data is non-null, so SetTag("a", null) deletes "a". For a new key the value is
        /// added even when it is null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null)
                return;

            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);

                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null)
                    return;

                TagLists.Add(Key, Data);
            }
        }
        /// <summary>
        /// A key that is blank after ToTrim returns null. A missing key also returns null, which
        /// can't be told apart from a stored null. Calling this with any non-blank key creates an
        /// empty store as a side effect.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "")
                return null;
            else
            {
                object RetVal = null;

                if (TagLists == null)
                    TagLists = new SortedList<string, object>();

                if (TagLists == null)
                    return RetVal;
                {
                    if (TagLists.ContainsKey(Key))
                        RetVal = TagLists[Key];

                    return RetVal;
                }
            }
        }

        /// <summary>
        /// Returns false both when the store was never created and when the key is absent.
        /// </summary>
        public bool RemoveTag(string Key)
        {
            if (TagLists == null)
                return false;

            return TagLists.Remove(Key);
        }
         
        /// <summary>
        /// Returns "" for a blank key, a missing key or a null value. Otherwise it returns the
        /// value's ToString().
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "")
                return "";
            else
            {
                object retVal = GetTag(Key);
                if (retVal == null)
                    return "";
                else 
                    return retVal.ToString();
             } 
        }
    }
    
    public class ObjectAddressInfos
    {
        public List<ObjectAddressInfo> items = new List<ObjectAddressInfo>(); //ObjectAddressInfo
    }
}
