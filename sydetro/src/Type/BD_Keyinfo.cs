/*
 * Identifies which data a graph element reads: a single key or a group key, its version and, for
 * groups, the column name inside the group. GetKeyVesion and GetTimeData both resolve the key with
 * BD_DEFINE.GetKeySetting from Key and Version, then branch on KeyType. For a group, the link
 * entry whose ColumnName matches GroupSubName supplies the answer. isCompare treats two keys as
 * equal when their resolved version strings match. The properties use the same change-tracked
 * setter pattern as the other types and are persisted through protobuf-net tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class BD_Keyinfo : HwCommStruct
    {
        /// <summary>
        /// Equality rests on the resolved version string, not on Key: two keys that both fail to
        /// resolve get an empty string and compare equal. A null argument throws
        /// NullReferenceException when GetKeyVesion is called on it.
        /// </summary>
        public Boolean isCompare(BD_Keyinfo Value)
        {
            bool exits = false;
            if (this.GetKeyVesion() == Value.GetKeyVesion())
                exits = true;
            return exits;
        }

        /// <summary>
        /// Returns an empty string when the setting is missing, when KeyType is neither One nor
        /// Group, or when no group column matches.
        /// </summary>
        public string GetKeyVesion()
        {
            string vesion = "";
            KeySetting tempSetting = BD_DEFINE.GetKeySetting(this.Key, this.Version);
            switch (this.KeyType)
            {
                case BD_KeyTypes.One:
                    // For a single key the resolved setting supplies the version string directly.
                    if (tempSetting != null)
                        vesion = tempSetting.KeyVesion;
                    break;
                case BD_KeyTypes.Group:
                    if (tempSetting != null)
                    {
                        // A group setting with no link keys of its own is resolved through its
                        // LinkGroupKey at version 0. If that lookup returns null, no column
                        // matches.
                        if(tempSetting.LinkKeys.Count == 0)
                            tempSetting = BD_DEFINE.GetKeySetting(tempSetting.LinkGroupKey, 0);
                        // The loop condition checks tempSetting again because the fallback lookup
                        // above may have replaced it with null.
                        for (int i = 0; tempSetting != null && i < tempSetting.LinkKeys.Count; i++)
                        {
                            // Column names are compared in their ToTrimLower form; the first
                            // matching entry wins and ends the loop.
                            if (tempSetting.LinkKeys[i].ColumnName.ToTrimLower() == this.GroupSubName.ToTrimLower())
                            {
                                // Combines the link entry's UKey and Version; for example UKey
                                // "T01" with Version 3 gives "T01:3".
                                vesion = tempSetting.LinkKeys[i].UKey + ":" + tempSetting.LinkKeys[i].Version.ToString();
                                break;
                            }
                        }
                    }
                    break;
            }
            return vesion;
        }

        /// <summary>
        /// Returns the creation time of the resolved setting's real-time data. It falls back to
        /// DateTime.Now when the setting, Real or TimeData is null, so the result alone does not
        /// show whether a stored time was found.
        /// </summary>
        public DateTime GetTimeData()
        {
            DateTime timedata = DateTime.Now;
            KeySetting tempSetting = BD_DEFINE.GetKeySetting(this.Key, this.Version);
            switch (this.KeyType)
            {
                case BD_KeyTypes.One:
                    if (tempSetting != null)
                    {
                        if (tempSetting.Real != null)
                        {
                            if (tempSetting.Real.TimeData != null)
                                timedata = tempSetting.Real.TimeData.TimeCreate;
                        }
                    }
                    break;
                case BD_KeyTypes.Group:
                    if (tempSetting != null)
                    {
                        // The group fallback is the same as in GetKeyVesion. If the linked group
                        // is not found, the default time is kept.
                        if (tempSetting.LinkKeys.Count == 0)
                            tempSetting = BD_DEFINE.GetKeySetting(tempSetting.LinkGroupKey, 0);
                        for (int i = 0; tempSetting != null && i < tempSetting.LinkKeys.Count; i++)
                        {
                            LinkOneKeyInfo setting = tempSetting.LinkKeys[i];
                            // Matching works as in GetKeyVesion, on ToTrimLower forms of
                            // ColumnName and GroupSubName.
                            if (setting.ColumnName.ToTrimLower() == this.GroupSubName.ToTrimLower())
                            {
                                if (setting.Setting != null)
                                {
                                    if (setting.Setting.Real != null)
                                    {
                                        if (setting.Setting.Real.TimeData != null)
                                            timedata = setting.Setting.Real.TimeData.TimeCreate;
                                    }
                                }
                                // The break runs as soon as the column matches, even when that
                                // entry's setting chain is null, so a later entry with the same
                                // column name is never read and the result stays DateTime.Now.
                                break;
                            }
                        }
                    }
                    break;
            }
            return timedata;
        }

        public BD_Keyinfo()
            : base()
        {
            // Sets the metadata for the shared base. Inside this class, Version names the key
            // version property declared below, so this assignment goes through that setter and
            // sets _Version to 1.
            StructID = 391;
            ProductID = "iasm";
            StructVariable = "BD_Keyinfo";
            StructName = "키 정보";
            StructDescription = "데이터를 수집을 위한 매핑키 정보 클래스 입니다.";

            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }


        /// <summary>
        /// With One, Key resolves directly to a setting; with Group, Key names a group and
        /// GroupSubName picks a column inside it.
        /// </summary>
        private BD_KeyTypes _KeyType = BD_KeyTypes.One;
        /// <summary>
        /// 키타입:단일_데이터_또는_그룹_키 : 단일 데이터 또는 그룹 키를 구분 하기 위한 정보 입니다.
        /// </summary>
        [Category("키")]
        [Description("단일 데이터 또는 그룹 키를 구분 하기 위한 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_KeyTypes KeyType
        {
            get { return _KeyType; }
            set
            {
                if (_KeyType != value)
                {
                    if(ChangeObjectDetail(_KeyType, value)) SetChanged("KeyType", _KeyType, value);
                    _KeyType = value;
                }
            }
        }


        private string _Key = "";
        /// <summary>
        /// 키:데이터_고유키 : 데이터 고유키를 나타내는 정보 입니다.
        /// </summary>
        [Category("키")]
        [Description("데이터 고유키를 나타내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public string Key
        {
            get { return _Key; }
            set
            {
                if (_Key != value)
                {
                    if(ChangeObjectDetail(_Key, value)) SetChanged("Key", _Key, value);
                    _Key = value;
                }
            }
        }


        /// <summary>
        /// Passed together with Key to BD_DEFINE.GetKeySetting, so changing it can select a
        /// different setting and change what GetKeyVesion and GetTimeData return.
        /// </summary>
        private Int32 _Version = 0;
        /// <summary>
        /// 버전:데이터_버전 : 데이터의 버전을 나타 내는 정보 입니다.
        /// </summary>
        [Category("키")]
        [Description("데이터의 버전을 나타 내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public Int32 Version
        {
            get { return _Version; }
            set
            {
                if (_Version != value)
                {
                    if(ChangeObjectDetail(_Version, value)) SetChanged("Version", _Version, value);
                    _Version = value;
                }
            }
        }


        /// <summary>
        /// Read only when KeyType is Group, where it selects the link entry by column name.
        /// </summary>
        private string _GroupSubName = null;
        /// <summary>
        /// 하위그룹명 : 데이터가 그룹 되어 있을 경우 하위 그룹 명칭을 나타내는 정보 입니다.
        /// </summary>
        [Category("그룹")]
        [Description("데이터가 그룹 되어 있을 경우 하위 그룹 명칭을 나타내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public string GroupSubName
        {
            get { return _GroupSubName; }
            set
            {
                if (_GroupSubName != value)
                {
                    if(ChangeObjectDetail(_GroupSubName, value)) SetChanged("GroupSubName", _GroupSubName, value);
                    _GroupSubName = value;
                }
            }
        }


        /// <summary>
        /// Writes the fields directly, leaving a single key with an empty Key and version 0, and
        /// then clears the recorded changes. If this runs after the constructor, it replaces the
        /// constructor's Version of 1 with 0.
        /// </summary>
        public override void InitProperty()
        {
            _KeyType = BD_KeyTypes.One;
            _Key = "";
            _Version = 0;
            _GroupSubName = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_Keyinfo));
        }

        /// <summary>
        /// Linear search that compares the ToTrimLower form of the argument with each entry's
        /// Field, returning the first match or null.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i];
            }
            return null;
        }

        /// <summary>
        /// Same search but returns the matching entry's Unit, or an empty string when nothing
        /// matches.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i].Unit;
            }
            return "";
        }
    }
}
