/*
 * Supplies the drawing editor's menu key strings and their captions, keeps the on-disk image
 * library in step with a bundled archive, and sets which edit menu items are enabled for the
 * current selection. InitKey fills ALLKeyTexts, which both GetKeyText overloads read: one takes a
 * key directly, the other builds a "Menu_" + type-name property name and reads the key through
 * reflection. ImageLibraryInit creates the three library folders, compares a version file in
 * LibSourcePath with the one in LibTargetPath, and then either unzips the archive into the Base
 * folder or raises reload events for all three folders. Each event carries the folder name, the
 * full path and a listing of files per subfolder, and a rename event also rewrites matching
 * ResourcePath values in every loaded project. The edit commands act on LastDrawPanel and
 * LastScreenData, and the Excute* methods take a selection count or list and switch menu items
 * through ChangeMenuEnable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Type;
using static sydetro.iasm;


namespace sydetro.Wpf
{
    namespace Tool.BDEditor
    {
        public partial class DrawEditor : System.Windows.Forms.UserControl
        {
            #region Edit Menu Key Name
            /// <summary>
            /// Each getter returns a fixed string, so every call yields the same key. These keys
            /// index ALLKeyTexts in InitKey, and GetKeyText(System.Type) finds them by property
            /// name, so renaming a property changes which type maps to which caption.
            /// </summary>
            public string Menu_BD_DrawCircle { get { return "MIS6"; } }
            public string Menu_BD_DrawText { get { return "MIS7"; } }
            public string Menu_BD_DrawChord { get { return "MIS8"; } }
            public string Menu_BD_DrawArc { get { return "MIS9"; } }
            public string Menu_BD_DrawFan { get { return "MIS10"; } }
            public string Menu_BD_DrawImage { get { return "MIS11"; } }
            public string Menu_BD_NumberDisplay { get { return "MITEMSNumberDisplay"; } }
            public string Menu_BD_TextDisplay { get { return "MITEMSTextDisplay"; } }
            public string Menu_BD_ImageDisplay { get { return "MITEMSImageDisplay"; } }
            public string Menu_BD_ScreenSwitch { get { return "MITEMSScreenSwitch"; } }
            public string Menu_BD_Pannel { get { return "MITEMSBD_Pannel"; } }
            public string Menu_BD_Datagrid { get { return "MITEMSBD_Datagrid"; } }
            public string Menu_BD_DateTime { get { return "MITEMSBD_DateTime"; } }
            public string Menu_BD_Table { get { return "MITEMSBD_Table"; } }
            public string Menu_BD_Animation { get { return "MITEMSBD_Animation"; } }
            public string Menu_BD_RotateAnimation { get { return "MITEMSBD_RotateAnimation"; } }
            public string Menu_BD_RectBarGraph { get { return "MITEMSRectBarGraph"; } }
            public string Menu_BD_LineGraph { get { return "MITEMSLineGraph"; } }
            public string Menu_BD_TrendGraph { get { return "MITEMSTrendGraph"; } }
            public string Menu_BD_OrbitGraph { get { return "MITEMSOrbitGraph"; } }
            public string Menu_BD_TimebaseXYGraph { get { return "MITEMSTimebaseXYGraph"; } }
            public string Menu_BD_XYGraph { get { return "MITEMSXYGraph"; } }
            public string Menu_BD_PointBar { get { return "MITEMSPointBar"; } }
            public string Menu_BD_RangeBar { get { return "MITEMSRangeBar"; } }
            public string Menu_BD_BodeGraph { get { return "MITEMSBodeGraph"; } }
            public string Menu_BD_3DGraph { get { return "MITEMS3DGraph"; } }
            public string Menu_BD_PolarGraph { get { return "MITEMSPolarGraph"; } }
            public string Menu_BD_StatisticsGraph { get { return "MITEMSStatisticsGraph"; } }
            public string Menu_BD_PannelGraph { get { return "MITEMSPannelGraph"; } }
            public string Menu_BD_PieGraph { get { return "MITEMSPieGraph"; } }
            public string Menu_BD_SingleWireDrawing { get { return "MITEMSSingleWireDrawing"; } }
            public string Menu_BD_TimeBaseGraph { get { return "MITEMSTimeBaseGraph"; } }
            public string Menu_BD_SpectrumGraph { get { return "MITEMSSpectrumGraph"; } }
            public string Menu_BD_RadarGraph { get { return "MITEMSRadarGraph"; } }
            public string Menu_BD_ShaftCenterLine { get { return "MITEMSShaftCenterLine"; } }
            #endregion

            /// <summary>
            /// Maps each menu key to the caption Module.GetAppResource returns for an empty first
            /// argument and the given text. Keys declared elsewhere in the class, such as
            /// Menu_Shape and Menu_BD_DrawLine, are added alongside the ones above. GetKeyText
            /// returns empty strings until this has run.
            /// </summary>
            private void InitKey()
            {
                ALLKeyTexts.Add(Menu_Shape, Module.GetAppResource("", "선택"));
                ALLKeyTexts.Add(Menu_BD_DrawLine, Module.GetAppResource("", "직선"));
                ALLKeyTexts.Add(Menu_BD_DrawMultiLine, Module.GetAppResource("", "다중선"));
                ALLKeyTexts.Add(Menu_BD_DrawRect, Module.GetAppResource("", "사각형"));
                ALLKeyTexts.Add(Menu_BD_DrawRoundRectangle, Module.GetAppResource("", "둥근사각형"));
                ALLKeyTexts.Add(Menu_BD_DrawPolygon, Module.GetAppResource("", "다각형"));
                ALLKeyTexts.Add(Menu_BD_DrawCircle, Module.GetAppResource("", "원"));
                ALLKeyTexts.Add(Menu_BD_DrawText, Module.GetAppResource("", "텍스트"));
                ALLKeyTexts.Add(Menu_BD_DrawChord, Module.GetAppResource("", "현"));
                ALLKeyTexts.Add(Menu_BD_DrawArc, Module.GetAppResource("", "호"));
                ALLKeyTexts.Add(Menu_BD_DrawFan, Module.GetAppResource("", "부채꼴"));
                ALLKeyTexts.Add(Menu_BD_DrawImage, Module.GetAppResource("", "이미지"));
                ALLKeyTexts.Add(Menu_BD_NumberDisplay, Module.GetAppResource("", "수치표시"));
                ALLKeyTexts.Add(Menu_BD_TextDisplay, Module.GetAppResource("", "문자표시"));
                ALLKeyTexts.Add(Menu_BD_ImageDisplay, Module.GetAppResource("", "이미지표시"));
                ALLKeyTexts.Add(Menu_BD_ScreenSwitch, Module.GetAppResource("", "스위치"));
                ALLKeyTexts.Add(Menu_BD_Animation, Module.GetAppResource("", "GIF이미지"));
                ALLKeyTexts.Add(Menu_BD_RotateAnimation, Module.GetAppResource("", "회전애니메이션"));
                ALLKeyTexts.Add(Menu_BD_Pannel, Module.GetAppResource("", "판넬"));
                ALLKeyTexts.Add(Menu_BD_Datagrid, Module.GetAppResource("", "대용량테이블"));
                ALLKeyTexts.Add(Menu_BD_DateTime, Module.GetAppResource("", "시계"));
                ALLKeyTexts.Add(Menu_BD_Table, Module.GetAppResource("", "테이블"));

                // The graph entries follow the same pattern as the shape entries above.
                ALLKeyTexts.Add(Menu_BD_RectBarGraph, Module.GetAppResource("", "막대 그래프"));
                ALLKeyTexts.Add(Menu_BD_LineGraph, Module.GetAppResource("", "직선 그래프"));
                ALLKeyTexts.Add(Menu_BD_OrbitGraph, Module.GetAppResource("", "직선 X-Y 그래프"));
                // This caption is a literal and does not go through Module.GetAppResource, unlike
                // every other entry here.
                ALLKeyTexts.Add(Menu_BD_TimebaseXYGraph, "Orbit");
                ALLKeyTexts.Add(Menu_BD_ShaftCenterLine, Module.GetAppResource("", "ShaftCenterLine"));
                ALLKeyTexts.Add(Menu_BD_TrendGraph, Module.GetAppResource("", "시간 그래프"));
                ALLKeyTexts.Add(Menu_BD_XYGraph, Module.GetAppResource("", "시간 X-Y 그래프"));
                ALLKeyTexts.Add(Menu_BD_PointBar, Module.GetAppResource("", "포인트바"));
                ALLKeyTexts.Add(Menu_BD_RangeBar, Module.GetAppResource("", "범위바"));
                ALLKeyTexts.Add(Menu_BD_BodeGraph, Module.GetAppResource("", "Bode 그래프"));
                ALLKeyTexts.Add(Menu_BD_3DGraph, Module.GetAppResource("", "3D 그래프"));
                ALLKeyTexts.Add(Menu_BD_PolarGraph, Module.GetAppResource("", "POLAR 그래프"));
                ALLKeyTexts.Add(Menu_BD_RadarGraph, Module.GetAppResource("", "방사형 그래프"));
                ALLKeyTexts.Add(Menu_BD_StatisticsGraph, Module.GetAppResource("", "통계 그래프"));
                ALLKeyTexts.Add(Menu_BD_PannelGraph, Module.GetAppResource("", "판넬미터 그래프"));
                ALLKeyTexts.Add(Menu_BD_PieGraph, Module.GetAppResource("", "파이 그래프"));
                ALLKeyTexts.Add(Menu_BD_SingleWireDrawing, Module.GetAppResource("", "단선도 그래프"));
                ALLKeyTexts.Add(Menu_BD_TimeBaseGraph, Module.GetAppResource("", "TimeBase"));
                ALLKeyTexts.Add(Menu_BD_SpectrumGraph, Module.GetAppResource("", "Spectrum"));
            }

            /// <summary>
            /// Returns the caption for a key, or an empty string when the key is absent, so callers
            /// never get an exception for an unknown key. For example, after InitKey has run,
            /// passing "MIS6" returns the caption stored under Menu_BD_DrawCircle.
            /// </summary>
            public string GetKeyText(string Key)
            {
                string RetuenValue = "";
                if (ALLKeyTexts.ContainsKey(Key)) RetuenValue = ALLKeyTexts[Key];
                return RetuenValue;
            }

            /// <summary>
            /// Looks up a public instance property named "Menu_" plus the type's short name and
            /// uses that property's value as the key. For example, a type named BD_DrawCircle
            /// resolves to Menu_BD_DrawCircle, whose value "MIS6" is then looked up in ALLKeyTexts.
            /// Namespaces are ignored because only TData.Name is used.
            /// </summary>
            public string GetKeyText(System.Type TData)
            {
                string RetuenValue = "";
                var View = GetType().GetProperty("Menu_" + TData.Name,
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                var Aa = "";
                // With no matching property, Aa keeps its initial value and the dictionary is
                // queried with that.
                if (View != null)
                    Aa = View.GetValue(this, null).ToString();

                if (ALLKeyTexts.ContainsKey(Aa)) RetuenValue = ALLKeyTexts[Aa];
                return RetuenValue;
            }


            /// <summary>
            /// Returns only the folder name held in the field for the given library type, with no
            /// path prefix. An enum value not covered by the switch gives an empty string.
            /// </summary>
            public string GetImageLibraryFolderName(ImageLibraryTypes DataType)
            {

                string RetuenValue = "";
                switch (DataType)
                {
                    case ImageLibraryTypes.Base:
                        RetuenValue = this.ImageLibraryBase;
                        break;

                    case ImageLibraryTypes.Custom:
                        RetuenValue = this.ImageLibraryCustom;
                        break;

                    case ImageLibraryTypes.Image:
                        RetuenValue = this.ImageLibraryImage;
                        break;
                }
                return RetuenValue;
            }

            /// <summary>
            /// Same mapping as GetImageLibraryFolderName, but prefixed with LibTargetPath by plain
            /// string concatenation with no separator added. Base and Custom therefore resolve to
            /// sibling folders under the same target path.
            /// </summary>
            public string GetImageLibraryFolder(ImageLibraryTypes DataType)
            {
                string RetuenValue = "";
                switch (DataType)
                {
                    case ImageLibraryTypes.Base:
                        RetuenValue = LibTargetPath + this.ImageLibraryBase;
                        break;

                    case ImageLibraryTypes.Custom:
                        RetuenValue = LibTargetPath + this.ImageLibraryCustom;
                        break;

                    case ImageLibraryTypes.Image:
                        RetuenValue = LibTargetPath + this.ImageLibraryImage;
                        break;
                }
                return RetuenValue;
            }

            /// <summary>
            /// Builds one entry for each directory that File.GetDirectory returns for the library
            /// folder. The key is that directory string and the value is its file list from
            /// File.GetFiles, converted with ToHwCommList. SortedList keeps the entries ordered by
            /// directory string, and its Add throws on a repeated key.
            /// </summary>
            public SortedList<string, List<string>> GetImageLibraryALLFile(ImageLibraryTypes DataType)
            {
                SortedList<string, List<string>> RetuenValue = new SortedList<string, List<string>>();
                string Path = GetImageLibraryFolder(DataType);
                string[] ALLFolders = File.GetDirectory(Path);
                for (int i = 0; i < ALLFolders.Length; i++)
                {
                    string InKey = ALLFolders[i];
                    string[] InData = File.GetFiles(ALLFolders[i]);
                    RetuenValue.Add(InKey, InData.ToHwCommList());
                }

                return RetuenValue;
            }

            /// <summary>
            /// 이미지를 처음 로딩할때 경로에 이미지가 있는지 폴더를 체크하고 없으면 기본 이미지 집합을 풀어서 복사를 해준다
            /// </summary>
            public void ImageLibraryInit()
            {
                // The three folders are created first so that the later listing in
                // GetImageLibraryALLFile and the unzip below always have a target directory.
                File.CreateDirectory(GetImageLibraryFolder(ImageLibraryTypes.Base));
                File.CreateDirectory(GetImageLibraryFolder(ImageLibraryTypes.Custom));
                File.CreateDirectory(GetImageLibraryFolder(ImageLibraryTypes.Image));

                bool Check = false;
                // A version file in the target path means the library was installed before, so
                // only a version comparison decides whether to extract again.
                if (File.FileExist(this.LibTargetPath + this.LibVersionFileName))
                {
                    //버전 파일들이 하나라도 틀리다면
                    string Old = File.OpenText(this.LibSourcePath + this.LibVersionFileName);
                    string New = File.OpenText(this.LibTargetPath + this.LibVersionFileName);
                    // New holds the target copy and Old holds the source copy. When
                    // CheckNewVersion returns true, the source text overwrites the target version
                    // file and the archive is extracted again.
                    if (iasm.Version.CheckNewVersion(New, Old))
                    {
                        File.SaveText(this.LibTargetPath + this.LibVersionFileName, Old);
                        Check = true;
                    }
                }
                else
                {
                    //화일이 없으면 
                    Check = true;
                    // On the first run the source version file is copied to the target, and
                    // extraction is forced through Check.
                    string InData = File.OpenText(this.LibSourcePath + this.LibVersionFileName);
                    File.SaveText(this.LibTargetPath + this.LibVersionFileName, InData);
                }
                // Only one branch runs. Extraction raises a single Copy event for Base, while the
                // other branch raises Reload events for all three folders.
                if (Check)
                {
                    string Path = GetImageLibraryFolder(ImageLibraryTypes.Base); ;
                    File.CreateDirectory(Path);

                    string FileName = LibSourcePath + this.LibFileName;
                    // The archive is always extracted into the Base folder. Custom and Image are
                    // never filled from it.
                    Zip.UnZip(FileName, Path, false); //여기에 저장하고 
                    // The event's file listing is taken after UnZip returns, so it already
                    // includes the extracted files.
                    this.FireImageLibraryChangeEvent(ImageLibraryModifyTypes.Copy, ImageLibraryTypes.Base);
                }
                else
                {
                    //업데이트 할 필요가 없다면 새로운 화일로 갱신한다
                    this.FireImageLibraryChangeEvent(ImageLibraryModifyTypes.Reload, ImageLibraryTypes.Base);
                    // Each Reload event rescans its folder on disk through GetImageLibraryALLFile.
                    this.FireImageLibraryChangeEvent(ImageLibraryModifyTypes.Reload, ImageLibraryTypes.Custom);
                    this.FireImageLibraryChangeEvent(ImageLibraryModifyTypes.Reload, ImageLibraryTypes.Image);
                }
            }

            /// <summary>
            /// Subscribers receive every library change built by the private overload, and every
            /// rename after ResourcePath values have been rewritten.
            /// </summary>
            public event ImageLibraryEventArgsHandler ImageLibraryChangeEvent;
            /// <summary>
            /// When the arguments mark a name change, walks every screen of every project in
            /// ALLPROJECT. It collects the BD_FillSetting properties of each screen's objects and
            /// replaces BeforeName with AfterName in their ResourcePath, then notifies subscribers
            /// in every case.
            /// </summary>
            public void FireImageLibraryChangeEvent(ImageLibraryEventArgs Value)
            {
                if (Value.isNameChange)
                {
                    // A null or empty project list skips the rewrite, but subscribers are still
                    // notified below.
                    if (this.ALLPROJECT != null && this.ALLPROJECT.Count != 0)
                    {
                        for (int i = 0; i < this.ALLPROJECT.Count; i++)
                        {
                            //비트맵 이름이 바뀔 경우
                            BD_Project InProject = this.ALLPROJECT[i];
                            for (int j = 0; j < InProject.ALLScreens.Count; j++)
                            {
                                BD_ScreenData InScreenData = InProject.ALLScreens[j];
                                // A new list is created for each screen, so it only ever holds the
                                // fill settings found on that screen's objects.
                                List<PropertyTypeList> InLists = new List<PropertyTypeList>();
                                for (int k = 0; k < InScreenData.AllObjects.Count; k++)
                                {
                                    // GetPropertyListByType appends to InLists for each object, so
                                    // one screen's settings build up across the loop before any
                                    // rewrite happens.
                                    COMMDEFINE.GetPropertyListByType(InLists, InScreenData.AllObjects[k], typeof(BD_FillSetting), true);
                                }

                                if (InLists.Count > 0)
                                {
                                    for (int k = 0; k < InLists.Count; k++)
                                    {
                                        // Null entries are skipped so that one bad entry doesn't
                                        // stop the rest of the screen.
                                        if (InLists[k] == null) continue;
                                        BD_FillSetting Item = (BD_FillSetting)InLists[k].Target;
                                        // A null target skips only that entry, so the remaining
                                        // screens and projects are still rewritten and the event
                                        // at the end is still raised.
                                        if (Item == null) continue;
                                        // Fills without a resource path are left untouched.
                                        if (Item.ResourcePath != null)
                                        {
                                            // Contains is a substring test, so a BeforeName of
                                            // "pump" matches both "pump.png" and "pump2.png", and
                                            // both paths are then passed to ReplaceEx.
                                            if (Item.ResourcePath.Contains(Value.BeforeName))
                                            {
                                                Item.ResourcePath = Item.ResourcePath.ReplaceEx(Value.BeforeName, Value.AfterName, false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The null check keeps the raise from throwing when no handler is attached.
                if (ImageLibraryChangeEvent != null) ImageLibraryChangeEvent(this, Value);
            }
            /// <summary>
            /// Builds the event arguments for one library type from the three helpers above.
            /// Because GetImageLibraryALLFile reads the disk, each call rescans that folder.
            /// </summary>
            private void FireImageLibraryChangeEvent(ImageLibraryModifyTypes State, ImageLibraryTypes Type)
            {
                this.FireImageLibraryChangeEvent(new ImageLibraryEventArgs(
                    State,
                    Type,
                    this.GetImageLibraryFolderName(Type),
                    this.GetImageLibraryFolder(Type),
                    this.GetImageLibraryALLFile(Type)));
            }

            /// <summary>
            /// Asks for a target file, serializes LastScreenData with HwCommStruct.ToByteSW, and
            /// writes the bytes as a binary file. Cancelling the dialog returns without any
            /// message, and a blank name shows an error and writes nothing.
            /// </summary>
            private void FileSave()
            {
                string Msg = "";
                System.Windows.Forms.SaveFileDialog SaveSW = new System.Windows.Forms.SaveFileDialog();
                SaveSW.Title = "Select Save FIle";
                SaveSW.FileName = "";
                SaveSW.Filter = ProjectFileFilter;
                if (SaveSW.ShowDialog() != DialogResult.OK) return;
                if (SaveSW.FileName.ToTrim() == "")
                {
                    Msg = "생성할 파일이 입력되지 않았습니다";
                    System.Windows.Forms.MessageBox.Show(Msg, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // Only the current screen is serialized here, not the whole project.
                var rt = HwCommStruct.ToByteSW(this.LastScreenData);

                File.SaveBinary(SaveSW.FileName, rt);
                System.Windows.Forms.MessageBox.Show(SaveSW.FileName + " 파일로 저장되었습니다.", "저장", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            /// <summary>
            /// Asks for one file, reads its bytes, and deserializes them into a BD_ScreenData with
            /// HwCommStruct.FromByteSW, the counterpart of the ToByteSW call in FileSave.
            /// </summary>
            private void FileLoad()
            {
                string Msg = "";
                System.Windows.Forms.OpenFileDialog OpenSW = new System.Windows.Forms.OpenFileDialog();
                OpenSW.Title = "Select File";
                OpenSW.FileName = "";
                OpenSW.Filter = ProjectFileFilter;
                OpenSW.Multiselect = false;
                if (OpenSW.ShowDialog() != DialogResult.OK) return;

                if (OpenSW.FileName.ToTrim() == "")
                {
                    Msg = "파일이 선택되지 않았습니다";
                    System.Windows.Forms.MessageBox.Show(Msg, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                byte[] InDatas = File.OpenBinary(OpenSW.FileName, false);
                BD_ScreenData rt = HwCommStruct.FromByteSW<BD_ScreenData>(InDatas);

            }


            /// <summary>
            /// Undo runs first and the menu check second, so the Undo and Redo items reflect the
            /// undo stack after the step.
            /// </summary>
            private void Undo()
            {
                Undo(this.LastDrawPanel, this.LastScreenData);
                this.UndoRedoCheck();
            }

            /// <summary>
            /// Same order as Undo: apply the step, then refresh both menu items from the undo
            /// manager.
            /// </summary>
            private void Redo()
            {
                Redo(this.LastDrawPanel, this.LastScreenData);
                this.UndoRedoCheck();
            }

            /// <summary>
            /// Copies CanUndo and CanRedo of the panel's DefaultUndoManager onto the Undo and Redo
            /// items. It reads LastDrawPanel without a null check, so a panel must be active.
            /// </summary>
            private void UndoRedoCheck()
            {
                if (this.LastDrawPanel.DefaultUndoManager.CanUndo)
                    this.ChangeMenuEnable(Menu_Edit_Undo, true);
                else
                    this.ChangeMenuEnable(Menu_Edit_Undo, false);

                if (this.LastDrawPanel.DefaultUndoManager.CanRedo)
                    this.ChangeMenuEnable(Menu_Edit_Redo, true);
                else
                    this.ChangeMenuEnable(Menu_Edit_Redo, false);
            }

            /// <summary>
            /// The group number comes from CreateScreenGroupNo for the current screen. After
            /// grouping, only UnGroup stays enabled, since the selection is now a single group.
            /// </summary>
            private void Group()
            {
                this.LastDrawPanel.Gruop(CreateScreenGroupNo(LastScreenData));
                this.ChangeMenuEnable(Menu_Edit_Group, false);
                this.ChangeMenuEnable(Menu_Edit_UnGroup, true);
            }
            /// <summary>
            /// The reverse of Group: after the group is split apart, Group is enabled and UnGroup
            /// is disabled.
            /// </summary>
            private void UnGroup()
            {
                this.LastDrawPanel.UnGroup();
                this.ChangeMenuEnable(Menu_Edit_Group, true);
                this.ChangeMenuEnable(Menu_Edit_UnGroup, false);
            }

            /// <summary>
            /// Chooses the grouping menu state from the selection. An empty selection disables both
            /// items, and a single plain item (GroupTypes.item) disables both as well. A single
            /// item of any other ItemType enables only UnGroup, and two or more items enable only
            /// Group, even when some of them are already groups.
            /// </summary>
            public void ExcuteGroup(List<ShapeEx> items)
            {
                if (items.Count == 0)
                {
                    ChangeMenuEnable(Menu_Edit_Group, false);
                    ChangeMenuEnable(Menu_Edit_UnGroup, false);
                }
                else if (items.Count == 1)
                {
                    ShapeEx item = items[0];
                    if (item.ItemType == GroupTypes.item)
                    {
                        ChangeMenuEnable(Menu_Edit_Group, false);
                        ChangeMenuEnable(Menu_Edit_UnGroup, false);
                    }
                    else
                    {
                        ChangeMenuEnable(Menu_Edit_Group, false);
                        ChangeMenuEnable(Menu_Edit_UnGroup, true);
                    }
                }
                else
                {
                    ChangeMenuEnable(Menu_Edit_Group, true);
                    ChangeMenuEnable(Menu_Edit_UnGroup, false);
                }
            }

            /// <summary>
            /// Delete always goes through CoreDelete, which does nothing when no panel is active.
            /// </summary>
            private void Delete()
            {
                this.CoreDelete();
            }

            /// <summary>
            /// Any count other than zero, including a negative one, enables Delete.
            /// </summary>
            private void ExcuteDelete(int Count)
            {
                if (Count == 0)
                {
                    ChangeMenuEnable(Menu_Edit_Delete, false);
                }
                else
                {
                    ChangeMenuEnable(Menu_Edit_Delete, true);
                }
            }

            private void CoreDelete()
            {
                if (this.LastDrawPanel != null)
                    this.LastDrawPanel.itemSelectDelete();
            }

            /// <summary>
            /// The ALLDelete item is disabled even when no panel exists and nothing was removed.
            /// </summary>
            private void itemALLDelete()
            {
                if (this.LastDrawPanel != null)
                    this.LastDrawPanel.itemAllRemove();
                this.ChangeMenuEnable(this.Menu_Edit_ALLDelete, false);
            }

            /// <summary>
            /// Same rule as ExcuteDelete: only a count of zero disables the item.
            /// </summary>
            private void ExcuteALLDelete(int Count)
            {
                if (Count == 0)
                {
                    ChangeMenuEnable(Menu_Edit_ALLDelete, false);
                }
                else
                {
                    ChangeMenuEnable(Menu_Edit_ALLDelete, true);
                }
            }

            /// <summary>
            /// Cut acts on the active panel and screen; the helper decides what is selected.
            /// </summary>
            private void itemCut()
            {
                Edit_Cut(this.LastDrawPanel, this.LastScreenData);
            }

            /// <summary>
            /// Cut is enabled for any count other than zero.
            /// </summary>
            private void ExcuteCut(int Count)
            {
                if (Count == 0)
                {
                    ChangeMenuEnable(Menu_Edit_Cut, false);
                }
                else
                {
                    ChangeMenuEnable(Menu_Edit_Cut, true);
                }
            }

            /// <summary>
            /// Copies the panel's current selection. Paste is then enabled at once, without waiting
            /// for Excute_Paste to inspect the clipboard.
            /// </summary>
            private void Copy()
            {
                Edit_Copy(this.LastDrawPanel, this.LastScreenData, this.LastDrawPanel.SelectedItem);
                ChangeMenuEnable(Menu_Edit_Copy, true);
                ChangeMenuEnable(Menu_Edit_Paste, true);
                ChangeMenuEnable(Menu_Edit_Paste, true);
            }

            /// <summary>
            /// Copy is enabled for any count other than zero.
            /// </summary>
            private void ExcuteCopy(int Count)
            {
                if (Count == 0)
                {
                    ChangeMenuEnable(Menu_Edit_Copy, false);
                }
                else
                {
                    ChangeMenuEnable(Menu_Edit_Copy, true);
                }
            }

            /// <summary>
            /// Wraps the clipboard item in a Copyinfo and pastes it onto the active panel, placed
            /// according to CopyPointType.CopyPoint.
            /// </summary>
            private void itemPaste()
            {
                Edit_Paste(this.LastDrawPanel, this.LastScreenData, new Copyinfo(ClipBoardItemGet()), CopyPointType.CopyPoint);
            }

            /// <summary>
            /// Paste depends on the clipboard holding object data, not on the current selection, so
            /// it can stay enabled with nothing selected.
            /// </summary>
            private void Excute_Paste()
            {
                if (ClipBoardisObjectData()) //여기서 체크를 해야함
                {
                    ChangeMenuEnable(Menu_Edit_Paste, true);
                }
                else
                {
                    ChangeMenuEnable(Menu_Edit_Paste, false);
                }
            }

            /// <summary>
            /// Selects every item on the active panel. A panel must exist, because LastDrawPanel is
            /// used without a null check.
            /// </summary>
            private void itemALLSeleced()
            {
                this.LastDrawPanel.SelectAll();
            }

            /// <summary>
            /// Select All is enabled for any count other than zero.
            /// </summary>
            private void Excute_SelectAll(int Count)
            {
                if (Count == 0)
                {
                    ChangeMenuEnable(Menu_Edit_ALLSelected, false);
                }
                else
                {
                    ChangeMenuEnable(Menu_Edit_ALLSelected, true);
                }
            }

            #region Edit Align Text
            /// <summary>
            /// Two or more selected items enable all ten align and spacing items. Exactly one
            /// enables only the two screen-centre alignments, since the other alignments need a
            /// second item as reference. Zero or a negative count disables all of them.
            /// </summary>
            private void ExcuteEditAlign(int Count)
            {
                if (Count >= 2)
                {
                    ChangeMenuEnable(Menu_View_alignTop, true);
                    ChangeMenuEnable(Menu_View_alignLeft, true);
                    ChangeMenuEnable(Menu_View_align_screen_horizontal_center, true);
                    ChangeMenuEnable(Menu_View_align_vertical_center, true);
                    ChangeMenuEnable(Menu_View_align_horizontal_center, true);
                    ChangeMenuEnable(Menu_View_align_screen_vertical_center, true);
                    ChangeMenuEnable(Menu_View_align_bottom_edge, true);
                    ChangeMenuEnable(Menu_View_align_right_edge, true);
                    ChangeMenuEnable(Menu_View_Space_verti, true);
                    ChangeMenuEnable(Menu_View_Space_hori, true);
                }
                else if (Count == 1)
                {
                    ChangeMenuEnable(Menu_View_alignTop, false);
                    ChangeMenuEnable(Menu_View_alignLeft, false);
                    ChangeMenuEnable(Menu_View_align_screen_horizontal_center, true);
                    ChangeMenuEnable(Menu_View_align_vertical_center, false);
                    ChangeMenuEnable(Menu_View_align_horizontal_center, false);
                    ChangeMenuEnable(Menu_View_align_screen_vertical_center, true);
                    ChangeMenuEnable(Menu_View_align_bottom_edge, false);
                    ChangeMenuEnable(Menu_View_align_right_edge, false);
                    ChangeMenuEnable(Menu_View_Space_verti, false);
                    ChangeMenuEnable(Menu_View_Space_hori, false);
                }
                else
                {
                    ChangeMenuEnable(Menu_View_alignTop, false);
                    ChangeMenuEnable(Menu_View_alignLeft, false);
                    ChangeMenuEnable(Menu_View_align_screen_horizontal_center, false);
                    ChangeMenuEnable(Menu_View_align_vertical_center, false);
                    ChangeMenuEnable(Menu_View_align_horizontal_center, false);
                    ChangeMenuEnable(Menu_View_align_screen_vertical_center, false);
                    ChangeMenuEnable(Menu_View_align_bottom_edge, false);
                    ChangeMenuEnable(Menu_View_align_right_edge, false);
                    ChangeMenuEnable(Menu_View_Space_verti, false);
                    ChangeMenuEnable(Menu_View_Space_hori, false);
                }
            }
            #endregion

            #region Edit Size Match Text
            /// <summary>
            /// Matching sizes needs a reference and a target, so all four items need at least two
            /// selected items. One or zero disables them.
            /// </summary>
            public void ExcuteSizeChange(int Counter)
            {
                if (Counter >= 2)
                {
                    ChangeMenuEnable(Menu_View_align_Ssize_verti, true);
                    ChangeMenuEnable(Menu_View_align_Lsize_verti, true);
                    ChangeMenuEnable(Menu_View_align_Ssize_hori, true);
                    ChangeMenuEnable(Menu_View_align_Lsize_hori, true);
                }
                else
                {
                    ChangeMenuEnable(Menu_View_align_Ssize_verti, false);
                    ChangeMenuEnable(Menu_View_align_Lsize_verti, false);
                    ChangeMenuEnable(Menu_View_align_Ssize_hori, false);
                    ChangeMenuEnable(Menu_View_align_Lsize_hori, false);
                }
            }
            #endregion

            #region Edit Rotation Text
            /// <summary>
            /// Rotation is enabled only when at least one selected item has DrawLargeType Group and
            /// ItemType item. An empty list leaves Check false, so all four rotate items are
            /// disabled.
            /// </summary>
            public void ExcuteRotation(List<ShapeEx> items)
            {
                bool Check = false;
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].DrawLargeType == BD_InsertLargeTypes.Group && items[i].ItemType == GroupTypes.item)
                    {
                        Check = true;
                        break;
                    }
                }

                this.ChangeMenuEnable(Menu_Edit_RotateL, Check);
                this.ChangeMenuEnable(Menu_Edit_RotateR, Check);
                this.ChangeMenuEnable(Menu_Edit_RotateH, Check);
                this.ChangeMenuEnable(Menu_Edit_RotateV, Check);
            }
            #endregion
            #region Edit order
            /// <summary>
            /// Enables all four z-order items first, then disables the ones that cannot move. If no
            /// panel exists it returns with all four still enabled.
            /// </summary>
            public void ExcuteOrder(List<ShapeEx> SelectedItem)//Order
            {
                //전부 활성 상태로 만든 뒤 아래 단계에서 비활성해줌
                ChangeMenuEnable(Menu_View_frontTop, true);
                ChangeMenuEnable(Menu_View_front, true);
                ChangeMenuEnable(Menu_View_backTop, true);
                ChangeMenuEnable(Menu_View_back, true);

                if (this.LastDrawPanel == null) return;
                // With a single item, index 0 blocks moving backward and the last index blocks
                // moving forward. A lone shape on the panel (ItemCount 1, index 0) therefore
                // disables all four.
                if (SelectedItem.Count == 1)
                {
                    int i = this.LastDrawPanel.FinditemIndex(SelectedItem[0]);
                    if (i == 0)
                    {
                        ChangeMenuEnable(Menu_View_backTop, false);
                        ChangeMenuEnable(Menu_View_back, false);
                    }
                    if (i == this.LastDrawPanel.ItemCount - 1)
                    {
                        ChangeMenuEnable(Menu_View_frontTop, false);
                        ChangeMenuEnable(Menu_View_front, false);
                    }
                }
                else if (this.LastDrawPanel.SelectedItem.Count == 0)
                {
                    ChangeMenuEnable(Menu_View_frontTop, false);
                    ChangeMenuEnable(Menu_View_front, false);
                    ChangeMenuEnable(Menu_View_backTop, false);
                    ChangeMenuEnable(Menu_View_back, false);
                }
                else
                {
                    // Min and Max start at the opposite extremes so that the first index found
                    // replaces both.
                    int Min = Int32.MaxValue;
                    int Max = Int32.MinValue;

                    foreach (var item in SelectedItem)
                    {
                        int index = this.LastDrawPanel.FinditemIndex(item);
                        if (index > Max) Max = index; //높은 인덱스
                        if (index < Min) Min = index; //낮은 인덱스
                    }

                    // For example, with 5 items and selected indexes 1 and 4, Min is 1 and Max is
                    // 4. Only the forward items are disabled, because the block already reaches
                    // the top.
                    if (Min == 0)
                    {
                        ChangeMenuEnable(Menu_View_backTop, false);
                        ChangeMenuEnable(Menu_View_back, false);
                    }
                    if (Max == this.LastDrawPanel.ItemCount - 1)
                    {
                        ChangeMenuEnable(Menu_View_frontTop, false);
                        ChangeMenuEnable(Menu_View_front, false);
                    }
                }
            }
            #endregion

            public event MenuCreateEventArgsHandler MenuCreateEvent;
        }
    }
}
