/*
 * Adds to the main ribbon window a byte round-trip self-test for project data, upkeep of the
 * recent-project list, the project-setting and print dialogs, and two status texts that show model
 * names. The self-test walks a fixed list of types and asks COMMDEFINE.GetPropertyListByType for
 * matching objects inside a ProjectData. It writes each object with ToBytes in ToFile mode, reads
 * those bytes back into a fresh object of the same type with FromBytes, and shows any error list
 * through ErrorMegShow. RecentPorjectCheck moves or appends a "name,path" entry in
 * CONFIG.CurrentProjectList. InforProject runs the setting dialog, then refreshes
 * StatusProjectName and StatusProjectModel through ProjectModelNameInfo.
 */
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Extension;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using static sydetro.iasm;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using DevExpress.Mvvm;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Shows the errors of one byte conversion of the self-test, one line per error.
        /// </summary>
        private void ErrorMegShow(IEnumerable<ByteConvertResult> ErrorData)
        {
            // All errors of one call are gathered into a single text, so the user sees one message
            // box per failed conversion, not one per error.
            System.Text.StringBuilder meg = new System.Text.StringBuilder();
            // Each line reads "ErrorCode : ErrorMessage"; for example, codes 3 and 7 give two
            // lines. An empty sequence leaves the builder empty, and the box then shows an empty
            // text.
            foreach (ByteConvertResult item in ErrorData)
                meg.AppendLine(item.ErrorCode.ToString() + " : " + item.ErrorMessage);
            // Called from Test each time a ToBytes or FromBytes result reports isSuccess false, so
            // one object can raise two boxes in a row: one for writing and one for reading back.
            MessageBoxEx.Show(meg.ToString());
        }

        /// <summary>
        /// Round-trip check over the data of Pdata: every object found for a listed type is written
        /// to bytes, and for the listed types the bytes are parsed again into a new, empty
        /// instance. Problems are only reported through message boxes; nothing is returned, and
        /// Pdata itself is not changed by the reading step because the read goes into newData, not
        /// into the original object.
        /// </summary>
        private void Test(ProjectData Pdata)
        {
            // The order of this list is the order in which types are probed. Each entry needs a
            // matching else-if branch below; without one, its objects are written but never read
            // back.
            List<Type> ListType = new List<Type>()
             {
                   typeof(NumberData),
                    typeof(NumberAreaValue),
                    typeof(AddressExtend),
                    typeof(NumberTranser),
                    typeof(DBAddress),
                    typeof(StructAddress),
                    typeof(DeviceAddress),
                    typeof(AddressData),
                    typeof(AnimationConditionInfo),
                    typeof(AnimationMovePointInfo),
                    typeof(AnimationRotateAngleinfo),
                    typeof(MoveAnimation),
                    typeof(RotateAnimation),
                    typeof(ShadowSetting),
                    typeof(CommonEffect),
                    typeof(BitmapFontData),
                    typeof(VectorFontData),
                    typeof(CharData),
                    typeof(BitmapFontDisplay),
                    typeof(VectorFontDisplay),
                    typeof(CharDisplay),
                    typeof(CharSetting),
                    typeof(MaskSetting),
                    typeof(PatternSetting),
                    typeof(FillSetting),
                    typeof(BlinkSetting),
                    typeof(LineSetting),
                    typeof(PointSetting),
                    typeof(AngleInfo),
                    typeof(GraphicsLayer),
                    typeof(AnimaionLayer),
                    typeof(DrawLine)
             };
            // One pass per listed type; item is the requested type, and the error boxes in the
            // catch blocks name it by FullName.
            foreach (var item in ListType)
            {
                // A new list per type, so objects found for an earlier type are not tested again
                // under a later one by this list.
                List<PropertyTypeList> ptList = new List<PropertyTypeList>();
                // Fills ptList with the entries found in Pdata for the type item; the results come
                // only through ptList, which is why it is created just before the call.
                COMMDEFINE.GetPropertyListByType(ptList, Pdata, item, true);
                // An empty result skips the type without any message, so a project that holds none
                // of a type passes silently for it.
                if (ptList.Count > 0)
                {
                    // Each entry wraps the real object in Target, which is what gets written and
                    // compared by type below.
                    for (int i = 0; i < ptList.Count; i++)
                    {
                        // Null entries are skipped so the Target access below does not run on
                        // them.
                        if (ptList[i] == null)
                            continue;
                        // Writes the object in ToFile mode; the 0 and null arguments are passed as
                        // they stand. This call is outside every try block, so an exception here
                        // leaves Test entirely and stops the remaining types.
                        ToByteResultALL toByteResultAll = ptList[i].Target.ToBytes(CommWorkMode.ToFile, 0, null);
                        // A failed write is reported, but the code goes on and still hands
                        // toByteResultAll.Result to FromBytes below.
                        if (toByteResultAll.isSuccess == false)
                        {
                            ErrorMegShow(toByteResultAll.ErrorData);
                        }
                        // Exact type match with GetType() == typeof(...): an object of a type
                        // derived from a listed type matches none of these branches and is only
                        // written, not read back.
                        if (ptList[i].Target.GetType() == typeof(NumberData))
                        {
                            // The try covers only creating the new object and reading; any
                            // exception it raises ends in the short box below instead of leaving
                            // Test.
                            try
                            {
                                NumberData newData = new NumberData();
                                // The bytes just produced are read into a freshly constructed
                                // NumberData, through its HwCommStruct view, with the same ToFile
                                // mode used for writing, so the read sees the exact layout the
                                // write made.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Shows a fixed prefix plus the requested type's full name; the
                                // exception object is not shown, so its details are lost here.
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(NumberAreaValue))
                        {
                            try
                            {
                                NumberAreaValue newData = new NumberAreaValue();
                                // Same pattern as the NumberData branch: new instance, FromBytes
                                // on the written bytes, errors shown through ErrorMegShow.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(AddressExtend))
                        {
                            try
                            {
                                AddressExtend newData = new AddressExtend();
                                // AddressExtend is parsed from the bytes its own instance
                                // produced; a mismatch between its write and read layout shows up
                                // as an error list or an exception.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(NumberTranser))
                        {
                            try
                            {
                                NumberTranser newData = new NumberTranser();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(DBAddress))
                        {
                            try
                            {
                                DBAddress newData = new DBAddress();
                                // DBAddress round trip; any exception is shown with the name of
                                // the type being probed, item, which here is the requested type
                                // for this pass.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(StructAddress))
                        {
                            try
                            {
                                StructAddress newData = new StructAddress();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(DeviceAddress))
                        {
                            try
                            {
                                DeviceAddress newData = new DeviceAddress();
                                // DeviceAddress round trip; like every branch, the result of
                                // FromBytes is only checked for success and newData is then
                                // dropped.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(AddressData))
                        {
                            try
                            {
                                AddressData newData = new AddressData();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(AnimationConditionInfo))
                        {
                            try
                            {
                                AnimationConditionInfo newData = new AnimationConditionInfo();
                                // Animation types follow; each one is read into its own new
                                // instance so the read never touches the project's object.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(AnimationMovePointInfo))
                        {
                            try
                            {
                                AnimationMovePointInfo newData = new AnimationMovePointInfo();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(AnimationRotateAngleinfo))
                        {
                            try
                            {
                                AnimationRotateAngleinfo newData = new AnimationRotateAngleinfo();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(MoveAnimation))
                        {
                            try
                            {
                                MoveAnimation newData = new MoveAnimation();
                                // MoveAnimation round trip with the same null arguments as every
                                // other FromBytes call in this method.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(RotateAnimation))
                        {
                            try
                            {
                                RotateAnimation newData = new RotateAnimation();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(ShadowSetting))
                        {
                            try
                            {
                                ShadowSetting newData = new ShadowSetting();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(CommonEffect))
                        {
                            try
                            {
                                CommonEffect newData = new CommonEffect();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(BitmapFontData))
                        {
                            try
                            {
                                BitmapFontData newData = new BitmapFontData();
                                // Font data round trip; BitmapFontData bytes are read back in
                                // ToFile mode like the others.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(VectorFontData))
                        {
                            try
                            {
                                VectorFontData newData = new VectorFontData();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(CharData))
                        {
                            try
                            {
                                CharData newData = new CharData();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(BitmapFontDisplay))
                        {
                            try
                            {
                                BitmapFontDisplay newData = new BitmapFontDisplay();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(VectorFontDisplay))
                        {
                            try
                            {
                                VectorFontDisplay newData = new VectorFontDisplay();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(CharDisplay))
                        {
                            try
                            {
                                CharDisplay newData = new CharDisplay();
                                // CharDisplay round trip, checked the same way as the display
                                // types before it.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(CharSetting))
                        {
                            try
                            {
                                CharSetting newData = new CharSetting();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(MaskSetting))
                        {
                            try
                            {
                                MaskSetting newData = new MaskSetting();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(PatternSetting))
                        {
                            try
                            {
                                PatternSetting newData = new PatternSetting();
                                // Setting types follow; each branch differs only in the type it
                                // constructs.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(FillSetting))
                        {
                            try
                            {
                                FillSetting newData = new FillSetting();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(BlinkSetting))
                        {
                            try
                            {
                                BlinkSetting newData = new BlinkSetting();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(LineSetting))
                        {
                            try
                            {
                                LineSetting newData = new LineSetting();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(PointSetting))
                        {
                            try
                            {
                                PointSetting newData = new PointSetting();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(AngleInfo))
                        {
                            try
                            {
                                AngleInfo newData = new AngleInfo();
                                // AngleInfo round trip.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(GraphicsLayer))
                        {
                            try
                            {
                                GraphicsLayer newData = new GraphicsLayer();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(AnimaionLayer))
                        {
                            try
                            {
                                AnimaionLayer newData = new AnimaionLayer();
                                // AnimaionLayer is used with its name exactly as declared; the
                                // typeof in the list above must name the same type for this branch
                                // to be reached.
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }
                        else if (ptList[i].Target.GetType() == typeof(DrawLine))
                        {
                            try
                            {
                                // DrawLine is the last branch; an object whose type matches none
                                // of the branches falls through here after its ToBytes step.
                                DrawLine newData = new DrawLine();
                                FromByteResultALL fromByte = (newData as HwCommStruct).FromBytes(CommWorkMode.ToFile, toByteResultAll.Result, null, null, null, null);
                                if (fromByte.isSuccess == false)
                                {
                                    ErrorMegShow(fromByte.ErrorData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("에러" + item.FullName);
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Keeps CONFIG.CurrentProjectList up to date for a project whose location ends in ".smd":
        /// a known path moves to the front with the current name, an unknown path is appended at
        /// the end. It then picks a background flag from the OS version, which stays local to this
        /// method.
        /// </summary>
        private void RecentPorjectCheck(ProjectData project)
        {
            // Set once a matching entry has been moved, so the append step below is skipped.
            bool ishave = false;
            // ToLower makes the check case-insensitive, so ".SMD" and ".smd" both pass;
            // ProjectLocation must be set, as the extension is read from it directly.
            var extension = System.IO.Path.GetExtension(project.CommonSetting.Information.ProjectLocation).ToLower();
            // Any other extension leaves the recent list untouched.
            if (extension.Equals(".smd"))
            {
                // Entries are stored as "name,path"; the loop stops at the first entry whose path
                // matches.
                for (int i = 0; i < CONFIG.CurrentProjectList.Count; i++)
                {
                    // Each entry must hold a comma, or index 1 below is out of range; a comma
                    // inside the name would shift the path into a later field, so the comparison
                    // would see part of the name instead.
                    string[] splitdata = CONFIG.CurrentProjectList[i].Split(new char[] { ',' });
                    // Exact, case-sensitive string comparison of the stored path with the project
                    // location.
                    if (splitdata[1] == project.CommonSetting.Information.ProjectLocation)
                    {
                        // The stored path is kept and the name is taken from the project, so a
                        // renamed project shows its new name in the list.
                        string data = project.CommonSetting.Information.ProjectName + "," + splitdata[1];//file name + path
                        // Removing before inserting at 0 keeps one entry per path. Example:
                        // ["A,C:\a.smd","B,C:\b.smd"] and project B at C:\b.smd gives
                        // ["B,C:\b.smd","A,C:\a.smd"].
                        CONFIG.CurrentProjectList.RemoveAt(i);
                        CONFIG.CurrentProjectList.Insert(0, data);
                        ishave = true;
                        // Leaving the loop right after the move matters, because the list indices
                        // shifted when the entry moved to the front.
                        break;
                    }
                }
                if (!ishave)
                {
                    // A new project is added at the end of the list, not at the front, and only
                    // when it has a location.
                    if (!(project.CommonSetting.Information.ProjectLocation.IsNullOrEmpty()))
                        CONFIG.CurrentProjectList.Add(project.CommonSetting.Information.ProjectName + "," + project.CommonSetting.Information.ProjectLocation);//file name + path
                }
            }

            // Environment.OSVersion supplies the Major and Minor numbers tested below.
            var videoInfo = Environment.OSVersion;
            // Starts false and is set on every path below: version 6.0 or 6.1 gives false, 6.2 or
            // 6.3 gives true, and any other major version, such as 10, gives true.
            var background = false;
            //Windows Vista와 win 7 is A background JPEG as the window background
            // See: http://msdn.microsoft.com/en-us/library/windows/desktop/dd163925(v=vs.85).aspx
            if (videoInfo.Version.Major == 6)
            {
                // Minor 0 and 1 keep background false.
                if (videoInfo.Version.Minor <= 1)
                {
                    background = false;
                }
                else
                {
                    // Minor 2 and higher under major 6 set background true.
                    background = true;
                }
            }
            else
            {
                // Windows 8 and above Can do Jpeg background
                background = true;
            }
        }

        /// <summary>
        /// Opens the project communication settings dialog for Pdata in Normal mode and, once it
        /// closes, refreshes the status texts from Pdata.
        /// </summary>
        public void InforProject(ProjectData Pdata)
        {
            // A new dialog per call, so no state is kept between calls.
            var pop = new FrmProjectCommSetting();
            // Setting Owner before ShowDialog ties the dialog to this window.
            pop.Owner = this;
            // Load must run before ShowDialog so the dialog opens with the data of Pdata.
            pop.Load(Pdata, FrmProjectCommSetting.Modes.Normal);
            // ShowDialog blocks until the dialog closes; its result is not checked.
            pop.ShowDialog();
            // Runs on every close, so any change the dialog made to Pdata reaches the status
            // properties.
            ProjectModelNameInfo(Pdata);
        }
             

        /// <summary>
        /// Opens the print dialog for LastProjectData only when Excel is registered on this
        /// machine.
        /// </summary>
        private void PrintProject()
        {
            // Type.GetTypeFromProgID returns null when no class is registered under this ProgID,
            // which is the test used for an Excel install.
            Type objExcel = Type.GetTypeFromProgID("Excel.Application");
            if (objExcel == null) //엑셀이 없는 경우
            {
                // The text comes from the application resources under the key "__SYS_1208", with
                // the given Korean text as its default.
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1208", "엑셀이 설치 되지 않았습니다."),
                 MessageBoxButton.OK, MessageBoxImage.Error);
                // Returning here means no print dialog is created without Excel.
                return;
            }
            // The dialog gets LastProjectData, not a project passed in by the caller.
            var pop = new FrmProjectPrint(LastProjectData);
            pop.Owner = this;
            // Modal; PrintProject returns only after the print dialog closes.
            pop.ShowDialog();
        }

        /// <summary>
        /// Writes the project name into HeaderText2 of the tree item stored on the project under
        /// the tag key "treeitem".
        /// </summary>
        public void ProjectWindowsTitle(ProjectData project)
        {
            // The project is cast to IGetTag to read the tag; if no TreeViewWithIcons is stored
            // under that key, the as-cast gives null and the next line throws.
            var treeview = ((IGetTag)project).GetTag("treeitem") as TreeViewWithIcons;
            treeview.HeaderText2 = project.CommonSetting.Information.ProjectName;
        }

        /// <summary>
        /// Wrapper over the dependency property dStatusProjectName; ProjectModelNameInfo fills it
        /// with the target machine's model name.
        /// </summary>
        public string StatusProjectName
        {
            // The value is read from the dependency property, so bindings and code see the same
            // value.
            get => (string)GetValue(dStatusProjectName);
            set
            {
                // Skips SetValue when the text is unchanged, so an equal value causes no property
                // change.
                if (StatusProjectName != value)
                {
                    // Bindings that write the property go through SetValue directly and do not
                    // pass through this setter.
                    SetValue(dStatusProjectName, value);
                }
            }
        }
        /// <summary>
        /// Wrapper over the dependency property dStatusProjectModel; it holds the PLC model name of
        /// the first target device, or an empty text.
        /// </summary>
        public string StatusProjectModel
        {
            get => (string)GetValue(dStatusProjectModel);
            set
            {
                // Same equality guard as StatusProjectName: an equal value skips the write.
                if (StatusProjectModel != value)
                {
                    SetValue(dStatusProjectModel, value);
                }
            }
        }
        /// <summary>
        /// Fills both status texts from Pdata; it is called after the settings dialog in
        /// InforProject.
        /// </summary>
        public void ProjectModelNameInfo(ProjectData Pdata)
        {
            // With no target devices there is no first device to read, so the model text is
            // cleared instead.
            if (Pdata.TargetDevices.Count != 0)
            {
                // Takes the machine model name, not the project name, despite the property's name.
                // Example: machine model M1 with devices [P1, P2] gives "M1" and "P1".
                StatusProjectName = Pdata.TargetMachine.ModelName;
                // Only the first device counts; later devices are never shown.
                StatusProjectModel = Pdata.TargetDevices[0].PlcModelName;
            }
            else
            {
                StatusProjectName = Pdata.TargetMachine.ModelName;
                // Clearing to "" keeps a device name from an earlier project from staying on
                // screen.
                StatusProjectModel = "";
            }
        }
        /// <summary>
        /// Looks up the display name for a model code in ALLMODELS by linear search.
        /// </summary>
        public string GetModelName(ushort modelcode)
        {
            // Stays "" when no model carries the code, which is what the caller then receives.
            string ModelString = "";
            foreach (var item in ALLMODELS)
            {
                // The first entry with a matching ModelID wins, so if two entries share a code,
                // the later one is never returned.
                if (item.ModelID == modelcode)
                {
                    ModelString = item.ModelName;
                    break;
                }
            }
            // Example: code 5 with entries {3:"X", 5:"Y"} returns "Y"; code 9 returns "".
            return ModelString;
        }
    }
}
