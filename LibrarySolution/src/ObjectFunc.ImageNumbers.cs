/*
 * Collects and rewrites the image keys stored in the fill settings of screen objects. Eight
 * chart-type ObjectList values, from GraphicPanelRect to GraphicLoggingDistribution, are searched
 * for every FillSetting property, while all other objects offer the FigureFill and Background
 * lists of their GraphicsLayer properties. Reading ends in CoreKeyGetData, which yields unique
 * (key, fill mode) pairs. Writing ends in CoreKeySetData, which remaps one key to another and tags
 * each rewritten fill so it changes at most once. Only fills whose current FillMode is in
 * CheckFillMode are touched, and the key used is PartLibraryKey for PartsLibrary fills and
 * ResourceKey otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using sydetro.Type;
using sydetro;

namespace LibrarySolution
{
    public static partial class ObjectFunc
    {
        #region ImageNumbers

        /// <summary>
        /// findtypes is created anew for each object, so each object's property search starts from
        /// an empty list.
        /// </summary>
        public static List<LibiraryKeyInfo> GetObjectImageNumbers(List<GraphicsCommStruct> infos, List<FillMode> CheckFillMode)
        {
            List<LibiraryKeyInfo> rtn = new List<LibiraryKeyInfo>();
            for (int i = 0; i < infos.Count; i++)
            {
                List<PropertyTypeList> findtypes = new List<PropertyTypeList>();

                GraphicsCommStruct Data = infos[i];
                ObjectList Check = GetObjectObjectList(Data);
                switch (Check)
                {
                    case ObjectList.GraphicPanelRect:
                    case ObjectList.GraphicStatisticsGraph:
                    case ObjectList.GraphicPie:
                    case ObjectList.GraphicPanelCircle:
                    case ObjectList.GraphicRealTrend:
                    case ObjectList.GraphicLoggingTrend:
                    case ObjectList.GraphicRealDistribution:
                    case ObjectList.GraphicLoggingDistribution:
                        // Chart objects are searched for every FillSetting they hold. Each one
                        // found is passed on its own into the shared result, which deduplicates
                        // across objects.
                        COMMDEFINE.GetPropertyListByType(findtypes, infos[i], typeof(FillSetting), true);
                        if (findtypes.Count > 0)
                        {
                            for (int j = 0; j < findtypes.Count; j++)
                            {
                                if (findtypes[j] == null)
                                    continue;

                                // Null list slots and null targets are skipped before the key is
                                // read.
                                FillSetting FillData = (FillSetting)findtypes[j].Target;
                                if (FillData == null)
                                    continue;

                                CoreKeyGetData(rtn, CheckFillMode, new List<FillSetting> { FillData });
                            }
                        }
                        break;
                    default:
                        // Other objects are read through their GraphicsLayer properties.
                        // FigureFill and Background feed the same result, so a key used in both
                        // appears once.
                        COMMDEFINE.GetPropertyListByType(findtypes, infos[i], typeof(GraphicsLayer), true);
                        if (findtypes.Count > 0)
                        {
                            for (int j = 0; j < findtypes.Count; j++)
                            {
                                if (findtypes[j] == null)
                                    continue;

                                GraphicsLayer Data2 = (GraphicsLayer)findtypes[j].Target;
                                if (Data2 == null)
                                    continue;

                                CoreKeyGetData(rtn, CheckFillMode, Data2.FigureFill);
                                CoreKeyGetData(rtn, CheckFillMode, Data2.Background);
                            }
                        }
                        break;
                }
               
            }
            // Result keeps first-seen order and holds no two entries with the same key and mode.
            return rtn;
        }
        

        /// <summary>
        /// Same filtering and deduplication, applied to fills the caller already holds.
        /// </summary>
        public static List<LibiraryKeyInfo> GetObjectImageNumbers(List<FillSetting> infos, List<FillMode> CheckFillMode)
        {
            List<LibiraryKeyInfo> rtn = new List<LibiraryKeyInfo>();
            CoreKeyGetData(rtn, CheckFillMode, infos);
            return rtn;
        }

        /// <summary>
        /// Gathers the same fills the image helpers inspect, without mode filtering or
        /// deduplication.
        /// </summary>
        public static List<FillSetting> GetTotalFillSetting(List<GraphicsCommStruct> infos)
        {
            List<FillSetting> rtn = new List<FillSetting>();
            for (int i = 0; i < infos.Count; i++)
            {
                GraphicsCommStruct Data = infos[i];
                List<PropertyTypeList> findtypes = new List<PropertyTypeList>();
                ObjectList Check = GetObjectObjectList(Data);
                switch (Check)
                {
                    case ObjectList.GraphicPanelRect:
                    case ObjectList.GraphicStatisticsGraph:
                    case ObjectList.GraphicPie:
                    case ObjectList.GraphicPanelCircle:
                    case ObjectList.GraphicRealTrend:
                    case ObjectList.GraphicLoggingTrend:
                    case ObjectList.GraphicRealDistribution:
                    case ObjectList.GraphicLoggingDistribution:
                        COMMDEFINE.GetPropertyListByType(findtypes, infos[i], typeof(FillSetting), true);
                        if (findtypes.Count > 0)
                        {
                            for (int j = 0; j < findtypes.Count; j++)
                            {
                                if (findtypes[j] == null)
                                    continue;

                                FillSetting FillData = (FillSetting)findtypes[j].Target;
                                if (FillData == null)
                                    continue;

                                rtn.Add(FillData);
                            }
                        }
                        break;
                    default:
                        COMMDEFINE.GetPropertyListByType(findtypes, infos[i], typeof(GraphicsLayer), true);
                        if (findtypes.Count > 0)
                        {
                            for (int j = 0; j < findtypes.Count; j++)
                            {
                                if (findtypes[j] == null)
                                    continue;

                                GraphicsLayer Data2 = (GraphicsLayer)findtypes[j].Target;
                                if (Data2 == null)
                                    continue;

                                // The Count checks read FigureFill and Background directly, so
                                // both must be non-null lists.
                                if (Data2.FigureFill.Count >= 1)
                                    rtn.AddRange(Data2.FigureFill);
                                if (Data2.Background.Count >= 1)
                                    rtn.AddRange(Data2.Background);
                            }
                        }
                        break;
                }
            }
            return rtn;
        }
        
        /// <summary>
        /// Replaces CurrentKey with ChangeKey and sets the fill mode to ImageType in every
        /// qualifying fill of the given objects. Chart objects are searched for FillSetting
        /// properties and others for GraphicsLayer properties, as in the readers.
        /// </summary>
        public static void ObjectImageNumberSet(List<GraphicsCommStruct> infos, List<FillMode> CheckFillMode,
            uint CurrentKey, uint ChangeKey, FillMode ImageType,bool ChangeCheck = false)
        {
            List<PropertyTypeList> findtypes = new List<PropertyTypeList>();
         
            for (int i = 0; i < infos.Count; i++)
            {
                GraphicsCommStruct Data = infos[i];
                ObjectList Check = GetObjectObjectList(Data);
                switch (Check)
                {
                    case ObjectList.GraphicPanelRect:
                    case ObjectList.GraphicStatisticsGraph:
                    case ObjectList.GraphicPie:
                    case ObjectList.GraphicPanelCircle:
                    case ObjectList.GraphicRealTrend:
                    case ObjectList.GraphicLoggingTrend:
                    case ObjectList.GraphicRealDistribution:
                    case ObjectList.GraphicLoggingDistribution:
                        COMMDEFINE.GetPropertyListByType(findtypes, infos[i], typeof(FillSetting), true);
                        if (findtypes.Count > 0)
                        {
                            for (int j = 0; j < findtypes.Count; j++)
                            {
                                if (findtypes[j] == null)
                                    continue;

                                FillSetting FillData = null;
                                // Exact runtime-type test, so a target whose class derives from
                                // FillSetting is left unchanged.
                                if (findtypes[j].Target.GetType() == typeof(FillSetting))
                                {
                                    FillData = (FillSetting)findtypes[j].Target;
                                    if (FillData == null)
                                        continue;

                                    CoreKeySetData(new List<FillSetting> { FillData }, CheckFillMode, CurrentKey, ChangeKey, ref ImageType,ChangeCheck);
                                }
                            }
                        }
                        break;
                    default:
                        COMMDEFINE.GetPropertyListByType(findtypes, infos[i], typeof(GraphicsLayer), true);
                        if (findtypes.Count > 0)
                        {
                            for (int j = 0; j < findtypes.Count; j++)
                            {
                                if (findtypes[j] == null)
                                    continue;

                                GraphicsLayer Data2 = null;
                                if (findtypes[j].Target.GetType() == typeof(GraphicsLayer))
                                {
                                    Data2 = (GraphicsLayer)findtypes[j].Target;
                                    if (Data2 == null)
                                        continue;

                                    // FigureFill is remapped before Background, with the same keys
                                    // and target mode.
                                    CoreKeySetData(Data2.FigureFill, CheckFillMode, CurrentKey, ChangeKey, ref ImageType,ChangeCheck);
                                    CoreKeySetData(Data2.Background, CheckFillMode, CurrentKey, ChangeKey, ref ImageType,ChangeCheck);
                                }
                            }
                        }
                        break;
                }
                
            }
        }
        /// <summary>
        /// List form for fills the caller already holds; ChangeCheck takes its default.
        /// </summary>
        public static void ObjectImageNumberSet(List<FillSetting> infos, List<FillMode> CheckFillMode,
        uint CurrentKey, uint ChangeKey, ref FillMode ImageType)
        {
            CoreKeySetData(infos, CheckFillMode, CurrentKey, ChangeKey, ref ImageType);
        }

        /// <summary>
        /// A fill that already carries the tag for its branch is skipped, so remaps in one batch
        /// cannot chain. Once 3→5 has tagged a fill, a later 5→7 leaves it at 5. Nothing in these
        /// files clears the tags. ImageType is only read here.
        /// </summary>
        static void CoreKeySetData(List<FillSetting> Datas, List<FillMode> CheckFillMode, uint CurrentKey, uint ChangeKey, ref FillMode ImageType,bool ChangeCheck = false)
        {
            if (Datas == null)
                return;
            if (Datas.Count == 0)
                return;

            foreach (FillSetting Fdata in Datas)
            {
                if (CheckFillMode.Contains(Fdata.FillMode))
                {
                    // PartsLibrary fills are matched on PartLibraryKey and tagged CheckKeyPart.
                    // Fills in every other mode are matched on ResourceKey and tagged CheckKey.
                    if (Fdata.FillMode == FillMode.PartsLibrary)
                    {
                        if (Fdata.PartLibraryKey == CurrentKey)
                        {
                            if (Fdata.GetTagString("CheckKeyPart") == "1")
                                continue;

                            // The new key goes into the field the target mode reads, then the mode
                            // itself is switched, so a parts fill can become a resource-based
                            // fill.
                            if (ImageType == FillMode.PartsLibrary)
                                Fdata.PartLibraryKey = ChangeKey;
                            else
                                Fdata.ResourceKey = ChangeKey;
                            Fdata.FillMode = ImageType;

                            Fdata.SetTag("CheckKeyPart", "1");
                        }
                    }
                    else
                    {
                        // Non-parts fills always receive the new key in ResourceKey, whatever
                        // ImageType is.
                        if (Fdata.ResourceKey == CurrentKey)
                        {
                            if (Fdata.GetTagString("CheckKey") == "1")
                                continue;

                            Fdata.ResourceKey = ChangeKey;
                            Fdata.FillMode = ImageType;

                            Fdata.SetTag("CheckKey", "1");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a LibiraryKeyInfo for each qualifying fill whose key and mode pair is not yet in
        /// Keys. Two fills in the same mode with ResourceKey 12 give one entry, while a
        /// PartsLibrary fill with PartLibraryKey 12 gives a second.
        /// </summary>
        static void CoreKeyGetData(List<LibiraryKeyInfo> Keys, List<FillMode> CheckFillMode, List<FillSetting> Datas)
        {
            if (Datas == null)
                return;
            if (Datas.Count == 0)
                return;

            foreach (FillSetting Fdata in Datas)
            {
                if (CheckFillMode.Contains(Fdata.FillMode))
                {
                    // Duplicates are judged by the fill's stored key together with the fill mode.
                    if (!Keys.Exists(Check => Check.Key == (Fdata.FillMode == FillMode.PartsLibrary ? Fdata.PartLibraryKey : Fdata.ResourceKey) && Check.ImageFillMode == Fdata.FillMode))
                    {
                        LibiraryKeyInfo addKey = new LibiraryKeyInfo();
                        if (Fdata.FillMode == FillMode.PartsLibrary)
                        {
                            addKey.Key = Fdata.PartLibraryKey;
                        }
                        else
                            addKey.Key = Fdata.ResourceKey;
                        addKey.ImageFillMode = Fdata.FillMode;
                        Keys.Add(addKey);
                    }
                }
            }
        }
        #endregion
        
    }
}
