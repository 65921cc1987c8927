/*
 * Checks and completes the settings of a special-function graphic against a table of reference
 * entries keyed by ReferenceFileFunc constants. Parts that already exist are revised, and parts
 * that are missing are built from the reference defaults. The single method starts with the
 * special function. Existing data has its function type and its ID bytes passed through
 * PropertySetFunc checks, while missing data is created and filled from numeric defaults read with
 * GetRefInfo. It then walks the background fill, text, outline, common effect and common settings
 * in turn, always making the same choice: call a TransFunc_ helper when the part is present, or
 * create the part and call the matching Init_ helper when it is absent. The layer lists hold two
 * entries, with index 0 paired with the ON reference keys and index 1 with the OFF keys.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
	public static partial class ObjectInitFunc
    {
		
		/// <summary>
		/// Takes DrawData by ref, so parts replaced here with new instances (Special, Button, the
		/// layer lists, FigureEffects, Common) are seen by the caller once the method returns. The
		/// enum-translation helper also receives DrawData by ref. Pdata and DrawDataRefs are passed
		/// through to the PropertySetFunc helpers. Each ReferenceFileFunc key picked here names the
		/// reference entry that a helper consults for one property.
		/// </summary>
		public static void Trans_GraphicSpecial(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicSpecial DrawData)
		{
			// A non-null Special is existing data to be checked. A null Special sends control to
			// the else branch, which builds a new SpecialFunction and fills it from the reference
			// defaults.
			if (DrawData.FunctionSetting.Special != null)
			{
				// The stored enum is converted to int and given to TransFunc_EnumCheck with the
				// FUNCTIONTYPE reference key. The returned int is cast back to SpecialFunctionType
				// and written over the old value, so the test on the next line sees the returned
				// value, not the one that was stored before.
				DrawData.FunctionSetting.Special.FunctionType = (SpecialFunctionType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE, DrawDataRefs, Convert.ToInt32(DrawData.FunctionSetting.Special.FunctionType));
				// Only the Special type carries a button ID whose bytes are checked. For any other
				// type the rest of this branch is skipped and processing moves on to the
				// background region.
				if (DrawData.FunctionSetting.Special.FunctionType == SpecialFunctionType.Special)
				{
					// Holds the bytes split out of the button's SpecialFunctionID. The code below
					// reads only elements 0 and 1.
					byte[] SetSpitem;
					SpButtonLargeType _spSpitemType;
					byte tmpItemeType;
					byte tmpItemeSubType;

					// GETSpecialFunctionIDByte splits the stored ID into bytes. Element 0 is read
					// as the large type and element 1 as the sub type, so the returned array must
					// have at least two elements. The init branch passes the large type and the
					// sub type in the same order as the first two arguments to
					// SETSpecialFunctionIDByte.
					SetSpitem = SpeicalButtonFunc.GETSpecialFunctionIDByte(DrawData.FunctionSetting.Special.Button.SpecialFunctionID);
					// Byte 0 goes through TransFunc_EnumCheck with the LARGETYPEITEMS key, and the
					// returned value is what selects the switch case below.
					_spSpitemType = (SpButtonLargeType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_LARGETYPEITEMS, DrawDataRefs, SetSpitem[0]);
					// The raw bytes 0 and 1 are what go on to GraphicSpecial_TransFunc_EnumTrans,
					// not the checked large type from the line above. The checked value only
					// decides which SMALLITEM reference key accompanies them.
					tmpItemeType = SetSpitem[0];
					tmpItemeSubType = SetSpitem[1];

					// The cases differ only in the SMALLITEM reference key they give
					// GraphicSpecial_TransFunc_EnumTrans, which takes DrawData by ref to update
					// it. There is no default case, so a checked large type that is not listed
					// leaves DrawData's button untouched here. Example: if the checked large type
					// is FileList, the FILELIST_SUB key is passed together with the two raw bytes.
					switch (_spSpitemType)
					{
						// The HistoryExplore key has no _SUB suffix, unlike the other keys. It is
						// the same key the init branch reads for this large type, so both branches
						// stay in step.
						case SpButtonLargeType.HistoryExplore:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs,ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_HISTORYEXPLORE, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						// From here on each case has the same shape as HistoryExplore, with its
						// own SMALLITEM key. The init switch below uses the same key for the same
						// large type.
						case SpButtonLargeType.AlrarmExplore:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ALRARMEXPLORE_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						case SpButtonLargeType.LoggingTable:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTABLE_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						case SpButtonLargeType.LogginTrend:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTREND_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						case SpButtonLargeType.SystemLoggingTable:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_SYSTEMLOGGINGTABLE_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						case SpButtonLargeType.RecipeEditor:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_RECIPEEDITOR_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						case SpButtonLargeType.FileManager:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILEMANAGER_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						case SpButtonLargeType.FileList:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILELIST_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						case SpButtonLargeType.Multimedia:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_MULTIMEDIA_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						// A new large type needs a case here and a matching case in the init
						// switch below. Otherwise neither branch handles it, because neither
						// switch has a default.
						case SpButtonLargeType.Another:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ANOTHER_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
						case SpButtonLargeType.ControlKey:
							PropertySetFunc.GraphicSpecial_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_CONTROLKEY_SUB, tmpItemeType, tmpItemeSubType, ref DrawData);
							break;
					}
					
				}
			}
			else
			{
				// Reached when no special function exists yet. The object is created first so that
				// the FunctionType and Button assignments that follow have a target.
				DrawData.FunctionSetting.Special = new SpecialFunction();
				
				// Every init case below assigns Button.SpecialFunctionID, so the button is created
				// here before any default is read.
				DrawData.FunctionSetting.Special.Button = new SpecialButton();
				// Looks up the FUNCTIONTYPE entry in DrawDataRefs. The result is tested for null
				// before its Default text is read.
				var RefInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE);
						
				if (RefInfo != null)
				{
					// The default is applied only when three guards pass: the entry exists, its
					// Default text is non-empty, and the text is numeric. If any guard fails,
					// FunctionType keeps whatever value the new SpecialFunction was constructed
					// with.
					if (!RefInfo.Default.IsNullOrEmpty())
					{
						// Example: a Default of "2" is read as integer 2 and cast to
						// SpecialFunctionType. A C# enum cast does not check that 2 names a
						// defined member.
						if (RefInfo.Default.isNumber())
							DrawData.FunctionSetting.Special.FunctionType = (SpecialFunctionType)RefInfo.Default.ToInteger();
					}
				}
						
				// Only a Special type goes on to build a button ID. For any other type the new
				// button keeps its constructed SpecialFunctionID.
				if (DrawData.FunctionSetting.Special.FunctionType == SpecialFunctionType.Special)
				{
					// The same three-step guard, applied to the large-type default under the
					// LARGETYPEITEMS key. The existing-data branch passes this key to its enum
					// check.
					var RefInfo1 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_LARGETYPEITEMS);
					if (RefInfo1 != null)
					{
						if (!RefInfo1.Default.IsNullOrEmpty())
						{
							if (RefInfo1.Default.isNumber())
							{
								// Holds the large type parsed from the default. Each case below
								// uses it both to choose the SMALLITEM key and as the first byte
								// of the new ID.
								SpButtonLargeType tmp;
						
								// The numeric default is cast to SpButtonLargeType without a range
								// check. A number that matches no case falls through the switch,
								// and no ID is written.
								tmp = (SpButtonLargeType)RefInfo1.Default.ToInteger();
								// Each case looks up its own SMALLITEM default. When that
								// default's text is non-empty and numeric, the case builds the ID
								// from the large type and that sub type.
								switch (tmp)
								{
									case SpButtonLargeType.HistoryExplore:
										// Each case declares its lookup under its own name,
										// RefInfo2 through RefInfo12. Variables declared in a C#
										// switch section share the scope of the whole switch
										// block, so the names cannot repeat.
										var RefInfo2 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_HISTORYEXPLORE);
										if (!RefInfo2.Default.IsNullOrEmpty())
										{
											if (RefInfo2.Default.isNumber())
											{
												// The large type goes first and the sub type second,
												// with the last two arguments set to zero. This
												// matches the order in which the existing-data
												// branch reads bytes 0 and 1 back from
												// GETSpecialFunctionIDByte.
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo2.Default.ToInteger(),0,0);
															
											}
										}
										break;
									case SpButtonLargeType.AlrarmExplore:
										var RefInfo3 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ALRARMEXPLORE_SUB);
										if (!RefInfo3.Default.IsNullOrEmpty())
										{
											if (RefInfo3.Default.isNumber())
											{
												// Both values are narrowed with (byte) casts. In
												// C#'s default unchecked context a cast keeps only
												// the low eight bits, so a sub-type Default of "258"
												// would be passed as 2.
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo3.Default.ToInteger(),0,0);
															
											}
										}
										break;
									case SpButtonLargeType.LoggingTable:
										var RefInfo4 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTABLE_SUB);
										if (!RefInfo4.Default.IsNullOrEmpty())
										{
											if (RefInfo4.Default.isNumber())
											{
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo4.Default.ToInteger(),0,0);
											}
										}
										break;
									case SpButtonLargeType.LogginTrend:
										var RefInfo5 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTREND_SUB);
										if (!RefInfo5.Default.IsNullOrEmpty())
										{
											if (RefInfo5.Default.isNumber())
											{
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo5.Default.ToInteger(),0,0);
											}
										}
										break;
									case SpButtonLargeType.SystemLoggingTable:
										// SystemLoggingTable, like each case, repeats the same
										// guarded lookup and assignment, and differs only in the
										// SMALLITEM key that is read.
										var RefInfo6 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_SYSTEMLOGGINGTABLE_SUB);
										if (!RefInfo6.Default.IsNullOrEmpty())
										{
											if (RefInfo6.Default.isNumber())
											{
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte )RefInfo6.Default.ToInteger(),0,0);
											}
										}
										break;
									case SpButtonLargeType.RecipeEditor:
										var RefInfo7 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_RECIPEEDITOR_SUB);
										if (!RefInfo7.Default.IsNullOrEmpty())
										{
											if (RefInfo7.Default.isNumber())
											{
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo7.Default.ToInteger(),0,0);
											}
										}
										break;
									case SpButtonLargeType.FileManager:
										var RefInfo8 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILEMANAGER_SUB);
										if (!RefInfo8.Default.IsNullOrEmpty())
										{
											if (RefInfo8.Default.isNumber())
											{
												
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo8.Default.ToInteger(),0,0);
											}
										}
										break;
									case SpButtonLargeType.FileList:
										var RefInfo9 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILELIST_SUB);
										if (!RefInfo9.Default.IsNullOrEmpty())
										{
											if (RefInfo9.Default.isNumber())
											{
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo9.Default.ToInteger(),0,0);
											}
										}
										break;
									case SpButtonLargeType.Multimedia:
										var RefInfo10 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_MULTIMEDIA_SUB);
										if (!RefInfo10.Default.IsNullOrEmpty())
										{
											if (RefInfo10.Default.isNumber())
											{
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo10.Default.ToInteger(),0,0);
											}
										}
										break;
									case SpButtonLargeType.Another:
										var RefInfo11 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ANOTHER_SUB);
										if (!RefInfo11.Default.IsNullOrEmpty())
										{
											if (RefInfo11.Default.isNumber())
											{
												
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo11.Default.ToInteger(),0,0);
														
											}
										}
										break;
									// ControlKey is the last case. As in the existing-data switch
									// there is no default, so an unlisted large type leaves
									// SpecialFunctionID at its constructed value.
									case SpButtonLargeType.ControlKey:
										var RefInfo12 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_CONTROLKEY_SUB);
										if (!RefInfo12.Default.IsNullOrEmpty())
										{
											if (RefInfo12.Default.isNumber())
											{
												DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Convert.ToInt32(tmp), (byte)RefInfo12.Default.ToInteger(),0,0);
											}
										}
										break;
								}
							}
						}
					}
				}
			}
					
						
            #region 背景
						
			// A non-empty background list is revised in place, and an empty one is rebuilt. Both
			// branches use index 0 with the ON_BACK keys and index 1 with the OFF_BACK keys, so
			// the code assumes a non-empty list holds both entries.
			if (DrawData.GraphicLayer.Background.Count!= 0)
			{
				// Passes the ON fill entry with one reference key for each fill property: type,
				// solid fill, gradient, pattern and its colors, default library, stretch choices,
				// project and file lookup keys for image, vector, GIF and part sources, base
				// shape, mask and blink. All keys are passed by position, so their order must
				// follow the helper's parameter order.
				PropertySetFunc.TransFunc_FillSetting(Pdata,DrawData.GraphicLayer.Background[0],DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
							
				// The same call for the OFF entry at index 1. Its argument list mirrors the ON
				// call key for key, with OFF_BACK in place of ON_BACK, so the two must be changed
				// together when a fill property is added.
				PropertySetFunc.TransFunc_FillSetting(Pdata,DrawData.GraphicLayer.Background[1],DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
			}
			else
			{
				// Replaces the empty list with two new FillSetting entries, ON first and OFF
				// second, so the indexed Init calls below have entries to fill.
				DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting(), new FillSetting() };
						
				// Init_FillSetting takes the same argument list as TransFunc_FillSetting but works
				// on a newly constructed entry rather than existing data.
				PropertySetFunc.Init_FillSetting(Pdata,DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
							
				// Initialises the OFF fill entry with the OFF_BACK keys, mirroring the ON call
				// above.
				PropertySetFunc.Init_FillSetting(Pdata,DrawData.GraphicLayer.Background[1],DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
			}
						
			#endregion
						
            #region 文字
						
			// Text settings follow the same two-entry ON/OFF pattern as the background. Their
			// reference keys cover a use flag, the font type, the vector-font properties, the
			// bitmap-font properties and blink.
			if (DrawData.GraphicLayer.Char.Count != 0)
			{
				// Revises the ON text entry at index 0. The vector keys (name, size, stretch,
				// colors, alignment, bold, italic, strikethrough, underline, margin) come before
				// the bitmap keys (name, X and Y size, colors, alignment, small and large size,
				// margin).
				PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
							
				// Revises the OFF text entry at index 1 with the OFF_CHAR keys, in the same order
				// as the ON call.
				PropertySetFunc.TransFunc_CharSetting(Pdata,DrawData.GraphicLayer.Char[1], DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
			}
			else
			{
				// Unlike the fill and line lists, these entries are not built with a bare
				// constructor. Each comes from its own call to CoreCharSettingFontType with Pdata,
				// false and ModelFontKinds.ALL, and Init_CharSetting then applies the reference
				// keys to that starting value.
				DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL), PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
				// Initialises the ON text entry. Init_CharSetting takes the same key list as
				// TransFunc_CharSetting.
				PropertySetFunc.Init_CharSetting(Pdata,DrawData.GraphicLayer.Char[0], DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
							
				// Initialises the OFF text entry with the OFF_CHAR keys.
				PropertySetFunc.Init_CharSetting(Pdata,DrawData.GraphicLayer.Char[1], DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
			}
						
			
			#endregion
						
            #region 外框
						
			// The outline uses the same two-entry pattern with eight keys per entry: use flag,
			// color, thickness, dash, line style, and the blink group box, use flag and speed.
			if (DrawData.GraphicLayer.OutLine.Count != 0)
			{
				// Revises the ON outline at index 0 with the ON_BACK_FREAME keys.
				PropertySetFunc.TransFunc_LineSetting(Pdata,DrawData.GraphicLayer.OutLine[0],DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
							
				// Revises the OFF outline at index 1 with the OFF_BACK_FREAME keys.
				PropertySetFunc.TransFunc_LineSetting(Pdata,DrawData.GraphicLayer.OutLine[1],DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
			}
			else
			{
				// Two new LineSetting entries, ON first and OFF second, matching the index order
				// the Trans branch relies on.
				DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting(), new LineSetting() };
				PropertySetFunc.Init_LineSetting(Pdata,DrawData.GraphicLayer.OutLine[0],DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
							
				// Initialises the OFF outline with the same eight-key layout as the ON call above.
				PropertySetFunc.Init_LineSetting(Pdata,DrawData.GraphicLayer.OutLine[1],DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
			}
						
			#endregion


            #region 共通特效

            // The common effect is a single object rather than an ON/OFF pair, so its presence is
            // tested with a null check instead of a count, and only one set of shadow and blink
            // keys is used.
            if (DrawData.GraphicLayer.FigureEffects != null)
			{
				// Revises the existing effect from the shadow keys (use flag, group box, color,
				// distance, direction) and the blink keys.
				PropertySetFunc.TransFunc_CommonEffect(Pdata,DrawData.GraphicLayer.FigureEffects,DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_USED,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_COLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DISTANCE,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DIRECT,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_SPEED);
			}
			else
			{
				// Creates the effect object before Init_CommonEffect fills it from the same keys
				// the Trans call uses.
				DrawData.GraphicLayer.FigureEffects = new CommonEffect();
				PropertySetFunc.Init_CommonEffect(Pdata,DrawData.GraphicLayer.FigureEffects,DrawDataRefs,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_USED,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_COLOR,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DISTANCE,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DIRECT,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_SPEED);
			}
            #endregion

            #region 共通設定

			// The common settings hold the security, interlock and script options. Both branches
			// run six helpers in the same order: TransFunc_ versions on an existing CommonSetting,
			// Init_ versions on a new one. Unlike the earlier helpers, these take DrawDataRefs
			// first and are not given Pdata.
			if (DrawData.Common != null)
			{
				// Object authority keys: group box, rank, a single-check flag, hide-on-save, and a
				// no-authority window with its ID and ID-button keys.
				PropertySetFunc.TransFunc_Security_Auth(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_RANK,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_ONLYONECHECK,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USESAVEHIDE,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USENOAUTHWINDOW,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWID,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
				);
				// Click option keys: group box, a flag and value for the minimum click time, and
				// the confirm window with its auto-hide option.
				PropertySetFunc.TransFunc_Security_ClickOption(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTIONGROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_USEMINCLICKTIME,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_MINCLICKTIME,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOW,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
				);
				// The interlock for display uses the same five-key shape as the control interlock
				// below: group box, use-condition flag, trans type, bit number and area number.
				PropertySetFunc.TransFunc_InterLock_Display(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_USECONDITION,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_TRANSTYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_BITNUMBER,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_AREANUMBER
				);
				// The interlock for control, with CONTROL keys in the same order as the display
				// call above.
				PropertySetFunc.TransFunc_InterLock_Control(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_USECONDITION,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_TRANSTYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_BITNUMBER,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_AREANUMBER
				);
				// Script input and output each take only a group box key and a use flag.
				PropertySetFunc.TransFunc_Script_Input(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_USE
				);
				PropertySetFunc.TransFunc_Script_Output(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_USE
				);
            }
			else
			{
				// Created before the six Init calls, since each one receives this object to fill.
				DrawData.Common = new CommonSetting();
				// Initialises the authority options from the same seven keys the Trans call uses.
				PropertySetFunc.Init_Security_Auth(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_RANK,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_ONLYONECHECK,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USESAVEHIDE,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USENOAUTHWINDOW,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWID,
					ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
				);
				// Initialises the click options with the same keys as
				// TransFunc_Security_ClickOption.
				PropertySetFunc.Init_Security_ClickOption(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTIONGROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_USEMINCLICKTIME,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_MINCLICKTIME,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOW,
					ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
				);
				// The display interlock is initialised before the control interlock, the same
				// order used in the Trans branch.
				PropertySetFunc.Init_InterLock_Display(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_USECONDITION,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_TRANSTYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_BITNUMBER,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_AREANUMBER
				);
				PropertySetFunc.Init_InterLock_Control(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_USECONDITION,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_TRANSTYPE,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_BITNUMBER,
					ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_AREANUMBER
				);
				// The script input comes before the output, matching the Trans branch order.
				PropertySetFunc.Init_Script_Input(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_USE
				);
				// The last step of the method. After it, every part handled here, from the special
				// function to the common settings, has either been revised or created and
				// initialised.
				PropertySetFunc.Init_Script_Output(
					DrawDataRefs,
					DrawData.Common,
					ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_GROUPBOX,
					ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_USE
				);
				
            }

            #endregion

        }
		
    }
}
