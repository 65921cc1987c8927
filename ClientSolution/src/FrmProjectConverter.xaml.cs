/*
 * Converts a GP editor project (.prj) into a ProjectData for a chosen target model, then writes it
 * as a packed project file. The three picker buttons fill the source, model and save-path boxes.
 * The convert button builds an empty project, unties a single-file archive into a temp folder when
 * needed, then parses the .prj header, the Comment files, Common.scr, the images and the screen
 * files in that order. Each parser reads big-endian fields at fixed offsets, writes into the
 * shared projectData field and clears isComplete to stop the chain. Old device codes and addresses
 * pass through GetDeviceCode on the way.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using sydetro;
using System.Data;
using sydetro.Type;
using System.ComponentModel;
using DevExpress.Xpf.Core;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using System.Text.RegularExpressions;
using System.Drawing;
using DevExpress.Xpf.Editors;
using System.Security.Cryptography;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// FrmProjectConverter.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmProjectConverter : DXWindow
    {
        /// <summary>
        /// Compared with the first 28 bytes of the picked file, decoded as UTF-8, to recognise a
        /// single-file project. Such a file is an archive of 512-byte header blocks, each followed
        /// by its data blocks, which ReadHeadBlock walks.
        /// </summary>
        private const string GP_SINGLE_PROJECT_FILE_FLAG = "__MILEDOR GP PROJECT FILE__";
        /// <summary>
        /// History alarm groups hold up to four lists of up to 16 bit items each, so one group
        /// covers 64 alarms. ConvertCommonFileAlarmHistory sizes its groups and its word addresses
        /// from these two values.
        /// </summary>
        private const int ALARMHISTORY_ALARMLIST = 4;
        private const int ALARMHISTORY_ALARMITEM = 16;
        private const int FLOATINGALARM_ALARMITEM = 8;
        /// <summary>
        /// Width of each fixed name slot in the two .prj tables, and the cap on the number of
        /// recipes read from a Common.scr recipe section.
        /// </summary>
        private const int RECIPE_ITEM = 32;
        private const int RECIPE_DEVICE = 64;
        private const int LINKDEVICE_ITEM = 16;
        private const int MULTISWITCH_ACTITEM = 16;
        private const int REALTREND_DEVICEITEM = 16;

        /// <summary>
        /// Entry types found in the big-endian type word of an archive header block: 0 ends the
        /// archive, 1 is a file whose data blocks follow, 2 is a folder with no data. The 0xFF
        /// value marks the leading project head block. The parsers reuse it as the set value of
        /// flag bytes and as the marker for no station.
        /// </summary>
        private const int GP_TAR_FILE_TYPE_END = 0;
        private const int GP_TAR_FILE_TYPE_FILE = 1;
        private const int GP_TAR_FILE_TYPE_FOLDER = 2;
        private const int GP_TAR_FILE_TYPE_FIRMWARE_HEAD = 0xFE;
        private const int GP_TAR_FILE_TYPE_GPPROJECT_HEAD = 0xFF;
        /// <summary>
        /// Byte offsets inside a 512-byte header block. GetFileName copies 101 bytes from the name
        /// offset, so a name that fills all 100 bytes still ends there: the next byte is the first
        /// byte of the big-endian type word at 100, which is zero for every type value used here.
        /// </summary>
        private const int TAR_POS_FILENAME = 0;
        private const int TAR_POS_TYPEFLAG = 100;
        private const int TAR_POS_FILESIZE = 104;
        private const int TAR_POS_VERSION = 200;
        private const int TAR_POS_PROJECTID = 204;
        private const int TAR_POS_MODELCODE = 234;
        private const int TAR_POS_CHECKSUM = 511;


        /// <summary>
        /// The project being built. Button_Click_Converter replaces it before each run, and every
        /// parser writes its results straight into it, so the parse order decides which values end
        /// up in the saved file.
        /// </summary>
        private ProjectData projectData = new ProjectData();
        /// <summary>
        /// Shared header buffer. ReadHeadBlock fills it, and IsValidHeadBlock, GetFileName and
        /// GetFileSize read whatever it last held. They must therefore be called before UntieFile
        /// or the next ReadHeadBlock reuses it.
        /// </summary>
        private byte[] m_block = new byte[512];
        private bool isGpLp = false;
        private bool bSingleProject = false;
        /// <summary>
        /// Set by ConvertProjectFile from the third .prj byte. It chooses the field layout of the
        /// aux settings and the Comment files, and whether images are copied at all.
        /// </summary>
        private bool is7inchModel = false;
        /// <summary>
        /// Set in ConvertProjectFileBaseInfo from the device type word. When true, GetDeviceCode
        /// rebases addresses given with the old codes 0x7F and 0xEF instead of only mapping the
        /// code.
        /// </summary>
        private bool isLpModel = false;
        /// <summary>
        /// Set by the source picker from the third header byte: 57 when it is C, E or K, otherwise
        /// 44.
        /// </summary>
        private int monoModelInch = 0;
        /// <summary>
        /// 1 when the .prj width byte is '4' and 2 when it is '5'. ConvertProjectFileAuxInfo uses
        /// it to pick between the two is7inchModel layouts.
        /// </summary>
        private int version = 1;
        /// <summary>
        /// Failure flag shared by all steps. The convert button sets it true at the start and any
        /// failing step clears it. The button checks it after each stage, so nothing is saved once
        /// it is false.
        /// </summary>
        private bool isComplete = true;
        private string tempDirRoot = "";
        /// <summary>
        /// Source path without its .prj extension. The parsers read projFolderpath + ".prj" and the
        /// Common.scr, Comment*, base*, Wind* and image entries inside the folder of that name.
        /// </summary>
        private string projFolderpath = "";
        /// <summary>
        /// Copied from the aux settings block. The bitmap kind comes from every layout, the vector
        /// kind only from the is7inchModel layouts.
        /// </summary>
        private byte bitmapFontKind = 1;
        private byte vectorFontKind = 1;

        /// <summary>
        /// Target model chosen in the model dialog; NewProject makes it the project's
        /// TargetMachine.
        /// </summary>
        public ModelSetting selectModel = new ModelSetting();
        /// <summary>
        /// Model list passed in by the caller. ProjectInit takes ReferenceComm from the entry whose
        /// ModelID matches the target model.
        /// </summary>
        public HwCommList<ModelSetting> ALLMODELS = new HwCommList<ModelSetting>();
        /// <summary>
        /// Device definitions loaded by LoadAllDevice. SetPlc looks up the PLC model IDs from
        /// Common.scr here.
        /// </summary>
        public HwCommList<DeviceSetting> ALLDEVICES = new HwCommList<DeviceSetting>();
        /// <summary>
        /// One ARGB value per comment string, in read order across all Comment files.
        /// ConvertCommonFileFloatingAlarm indexes it by string number minus one, so it is cleared
        /// at the start of each run and filled before Common.scr is parsed.
        /// </summary>
        private List<int> commentColor = new List<int>();
        private string convertResultMsg = "";
        public List<ushort> allOverLapNo = new List<ushort>();


        /// <summary>
        /// Label and button texts come from iasm.Module.GetAppResource, each given a resource key
        /// and a Korean text. The model list is kept for the model dialog and for ProjectInit.
        /// </summary>
        public FrmProjectConverter(HwCommList<ModelSetting> modelSettings)
        {
            InitializeComponent();
            label_S_Model.Content = iasm.Module.GetAppResource("__SYS_3028", "S시리즈 모델");
            label_A_Model.Content = iasm.Module.GetAppResource("__SYS_3029", "A시리즈 모델");
            label_savePath.Content = iasm.Module.GetAppResource("__SYS_3030", "변환 파일 저장 위치");
            
            btnConvert.Content = iasm.Module.GetAppResource("__SYS_3031", "변환");
            btnClose.Content = iasm.Module.GetAppResource("__SYS_1238", "닫기");

            ALLMODELS = modelSettings;
        }

        /// <summary>
        /// Lets the user pick the source .prj and classifies it by its first bytes. It sets isGpLp,
        /// bSingleProject, projFolderpath and monoModelInch for the convert button.
        /// </summary>
        private void Button_Click_SetModelSeries(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = iasm.Module.GetAppResource("__SYS_3018", "프로젝트 변환");
            openFileDialog.Filter = "GP Editor Project File|*.prj";

            // When Path.GetDirectoryName throws because the box text is not a usable path, the
            // dialog opens with no initial folder.
            try
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(sSeriesModel.Text);
            }
            catch (Exception exc)
            {
                openFileDialog.InitialDirectory = "";
            }

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileStream fs = File.Open(openFileDialog.FileName, FileMode.Open);
                string strProjectFlag;
                byte[] cProjectFlag = new byte[28];

                using (BinaryReader br = new BinaryReader(fs))
                {
                    // Only the first 28 bytes are needed: enough for the two- and three-letter
                    // prefixes and for the full single-file marker.
                    cProjectFlag = br.ReadBytes(28);
                    br.Close();
                }

                // The prefix tests below use the raw bytes; only the single-file marker is
                // compared as text.
                strProjectFlag = Encoding.UTF8.GetString(cProjectFlag);
                // The three-letter GPP prefix is tested first because it would also pass the
                // two-letter GP test below. Files with it are refused.
                if (cProjectFlag[0] == 'G' && cProjectFlag[1] == 'P' && cProjectFlag[2] == 'P')
                {
                    MessageBoxEx.Show("Old 버전은 컴버터가 지원되지 않습니다.");
                    isComplete = false;
                }
                else if (cProjectFlag[0] == 'G' && cProjectFlag[1] == 'P')
                {
                    // A GP header marks a folder project: the .prj sits beside a folder of the
                    // same name. Cutting the last four characters turns D:\p\Demo.prj into
                    // D:\p\Demo.
                    isGpLp = true;
                    projFolderpath = Path.GetFullPath(openFileDialog.FileName);
                    projFolderpath = projFolderpath.RemoveRight(4);

                    // The third header byte picks the inch value: C, E or K give 57, any other
                    // byte 44.
                    if (cProjectFlag[2] == 'C' || cProjectFlag[2] == 'E' || cProjectFlag[2] == 'K')
                        monoModelInch = 57;
                    else
                        monoModelInch = 44;
                }
                else if (GP_SINGLE_PROJECT_FILE_FLAG.CompareTo(strProjectFlag) == 0)
                {
                    // A single-file project gets its folder path later, after
                    // Button_Click_Converter unties it into a temp folder.
                    isGpLp = true;
                    bSingleProject = true;
                }
                // Only a recognised header fills the source box; otherwise the box keeps its old
                // text and an error is shown.
                if (isGpLp)
                    sSeriesModel.Text = openFileDialog.FileName;
                else
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1128", "올바른 프로젝트 파일이 아닙니다"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    isComplete = false;
                }

                fs.Close();
            }
        }

        /// <summary>
        /// Opens the model dialog with the model list and the current choice. On OK the chosen
        /// model is shown and kept in selectModel for NewProject.
        /// </summary>
        private void Button_Click_SetModelSeriesA(object sender, RoutedEventArgs e)
        {
            FrmConvertModelSetting flsdf = new FrmConvertModelSetting(ALLMODELS, selectModel);
            flsdf.Owner = this;
            if (flsdf.ShowDialog().Value)
            {
                aSeriesModel.Text = flsdf.TargetMachine.ModelName;
                selectModel = flsdf.TargetMachine;
            }
        }

        /// <summary>
        /// Picks the output path. The filter uses the project extension from PROJECTDEFINE, and a
        /// box text that is not a usable path falls back to no initial folder, as in the source
        /// picker.
        /// </summary>
        private void Button_Click_SavePath(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = iasm.Module.GetAppResource("__SYS_3018", "프로젝트 변환");
            saveFileDialog.Filter = "(atDesigner ProjectFile)|*." + PROJECTDEFINE.ProjectExt;

            try
            {
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(savePath.Text);
            }
            catch (Exception exc)
            {
                saveFileDialog.InitialDirectory = "";
            }

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                savePath.Text = saveFileDialog.FileName;
            }
        }

        private void Button_Click_Close(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the whole conversion in a fixed order. The empty project must exist before parsing
        /// starts. The .prj must come before the other files because it sets is7inchModel, version
        /// and isLpModel, and the Comment files must come before Common.scr. Any exception is shown
        /// and ends the run unsaved.
        /// </summary>
        private void Button_Click_Converter(object sender, RoutedEventArgs e)
        {
            // All three boxes must be filled before anything is read.
            if (sSeriesModel.Text == "" || aSeriesModel.Text == "" || savePath.Text == "")
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "변환할 프로젝트, 모델, 저장 위치를 선택하세요."));
                return;
            }

            // State from a previous run is reset here: the failure flag, the project and the
            // comment colours.
            isComplete = true;
            projectData = new ProjectData();
            commentColor.Clear();
            try
            {
                // Builds the empty project around selectModel and loads its key window screens. A
                // key screen that fails to load clears isComplete, and the first check after
                // ConvertProjectFile then ends the run.
                NewProject(projectData);

                // A single project file is an archive of the project folder. It is untied into a
                // temp folder and then converted from the .prj found there, like a folder project.
                if (bSingleProject)
                {
                    // tempDirRoot receives the untied folder tree of the archive.
                    tempDirRoot = iasm.File.CreateTempDirectory("convertProject", true);
                    // The archive is opened read-only and read block by block through m_block.
                    FileStream fstream = new FileStream(sSeriesModel.Text, FileMode.Open, FileAccess.Read);
                    // The first block must be the project head: type 0xFF with a nonzero version.
                    // Otherwise no entry is untied and the later .prj search finds nothing.
                    ReadHeadBlock(fstream);
                    if (IsValidHeadBlock())
                    {
                        int head;
                        // ReadHeadBlock returns 0 both for the end entry and for a short read at
                        // the end of the stream, so either one ends the loop.
                        while ((head = ReadHeadBlock(fstream)) != GP_TAR_FILE_TYPE_END)
                        {
                            // An entry whose name leads outside the temp folder is skipped.
                            bool isInside = System.IO.Path.GetFullPath(tempDirRoot + GetFileName()).StartsWith(System.IO.Path.GetFullPath(tempDirRoot), StringComparison.OrdinalIgnoreCase);
                            // Folder entries carry no data blocks, so one outside the temp folder
                            // is just ignored. A file entry outside still has its data skipped to
                            // keep the stream on a block boundary. GetFileName and GetFileSize are
                            // evaluated before UntieFile runs, since UntieFile reuses m_block.
                            if (head == GP_TAR_FILE_TYPE_FOLDER && isInside)
                                Directory.CreateDirectory(tempDirRoot + GetFileName());
                            else if (head == GP_TAR_FILE_TYPE_FILE && isInside)
                                UntieFile(fstream, tempDirRoot + GetFileName(), GetFileSize());
                            else if (head == GP_TAR_FILE_TYPE_FILE)
                                SkipData(fstream, GetFileSize());
                        }
                    }
                    fstream.Close();
                    // The first .prj that GetFiles returns anywhere under the temp folder sets the
                    // source path, minus its extension. With none, the temp root is used;
                    // ConvertProjectFile then finds no file at that path + ".prj" and stops the
                    // run.
                    string[] prjFiles = Directory.GetFiles(tempDirRoot, "*.prj", System.IO.SearchOption.AllDirectories);
                    projFolderpath = prjFiles.Length > 0 ? prjFiles[0].RemoveRight(4) : tempDirRoot;
                }

                // Reads the .prj header, base info and aux settings. These set the model flags
                // that every later parser relies on.
                ConvertProjectFile();
                if (!isComplete) return;

                // The floating alarm in the common file reads the comment colours, so the comment
                // file is converted first.
                foreach (string commentFilePath in Directory.GetFiles(projFolderpath, "Comment*"))
                    ConvertCommentFile(File.ReadAllBytes(commentFilePath), is7inchModel);
                // Reads Common.scr: the PLC devices and the screen change, barcode, time action,
                // history alarm, floating alarm and recipe sections.
                ConvertCommonFile();
                if (!isComplete) return;

                // The save path is stored in the project information before GetProjectPath is
                // called.
                projectData.CommonSetting.Information.ProjectLocation = savePath.Text;
                ProjectPathData CurPath = ProjectDataFuncEx.GetProjectPath(projectData);
                // Copies images only when is7inchModel is set.
                ImageFileCopy();
                // ConvertScreenFile clears isComplete as soon as one base or window screen file
                // exists. A source with any such file therefore returns here without saving.
                ConvertScreenFile();
                if (!isComplete) return;

                // Saved as MainWindow.SaveCore does: the model's reference data is not stored in
                // the file.
                var referData = projectData.TargetMachine.ReferenceComm;
                projectData.TargetMachine.ReferenceComm = null;
                // The project is serialized into CurPath.ProjectBin. The reference data is put
                // back right after, whatever the save returned.
                bool Saveok = iasm.File.SaveBinary(CurPath.ProjectBin, HwCommStruct.ToByteSW(projectData));
                projectData.TargetMachine.ReferenceComm = referData;
                if (Saveok)
                {
                    // The project folder is packed into the chosen save path, either by the tar
                    // utility with the project key and model ID or by GZip with the project
                    // header, as a PROJECTDEFINE flag selects.
                    if (PROJECTDEFINE.ZipisMiledor)
                        Saveok = new Miledor.TarUtility().Tie(CurPath.ProjectPath, savePath.Text, projectData.CommonSetting.Information.ProjectKey, projectData.TargetMachine.ModelID);
                    else
                        Saveok = iasm.Zip.CompressGZipFile(CurPath.ProjectPath, savePath.Text, PROJECTDEFINE.CompressHeader, false);
                }

                // One result dialog reports both outcomes; the message carries the save path only
                // on success.
                if (Saveok)
                    convertResultMsg = iasm.Module.GetAppResource("", "프로젝트 변환이 완료되었습니다.") + "\r\n" + savePath.Text;
                else
                    convertResultMsg = iasm.Module.GetAppResource("", "프로젝트가 저장되지 않았습니다");
                FrmConverterResult result = new FrmConverterResult(Saveok ? MessageBoxIcon.Information : MessageBoxIcon.Hand, convertResultMsg);
                result.Owner = this;
                result.ShowDialog();
            }
            catch (Exception exc)
            {
                // Exceptions from any parser, such as an index past the end of a short file, end
                // the run here with nothing saved.
                MessageBoxEx.Show(exc.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
                isComplete = false;
            }
        }


        /// <summary>
        /// Reads the .prj header. Bytes 0-1 hold the model type and byte 2 a width character: '4'
        /// for is7inchModel version 1, '5' for version 2, anything else for the other layout.
        /// is7inchModel headers carry one extra byte at 5. Two tables follow, each a count word and
        /// entries of a number word plus a 32-byte name, and then the base info and aux settings
        /// blocks.
        /// </summary>
        private void ConvertProjectFile()
        {
            int iStartIndex = 0;

            string filePath = projFolderpath + ".prj";
            // A missing .prj stops the run before any setting is read.
            if (!File.Exists(filePath))
            {
                MessageBoxEx.Show("projFolderpath 파일 없음");
                isComplete = false;
                return;
            }

            byte[] bytes = File.ReadAllBytes(filePath);
            // BytesToShort reads big-endian, so bytes 01 02 give 0x0102, that is 258.
            ushort modelType = BytesToShort(bytes, iStartIndex);
            iStartIndex = iStartIndex + 2;
            byte pWidth = bytes[iStartIndex];
            if (pWidth == (byte)'4')
            {
                is7inchModel = true;
                version = 1;
            }
            else if (pWidth == (byte)'5')
            {
                is7inchModel = true;
                version = 2;
            }
            else
            {
                is7inchModel = false;
            }
            // The width byte and the two bytes after it are passed over together.
            iStartIndex = iStartIndex + 3;
            byte pHeight = 0;
            // Worked offsets: a header in the other layout has its first count word at 5, an
            // is7inchModel one at 6, after the extra byte. With one 34-byte entry, the second
            // count word of an is7inchModel header is at 42.
            if (is7inchModel)
                pHeight = bytes[iStartIndex++];
            ushort SpecialTableSizeX = BytesToShort(bytes, iStartIndex);
            iStartIndex = iStartIndex + 2;

            // Each entry of the first table is a 2-byte number and a 32-byte name. The whole slot
            // is decoded, so the name keeps any zero padding as characters.
            ushort[] iRecipeNo = new ushort[SpecialTableSizeX];
            List<string> strRecipename = new List<string>();

            for (int i = 0; i < SpecialTableSizeX; i++)
            {
                iRecipeNo[i] = BytesToShort(bytes, iStartIndex);
                iStartIndex = iStartIndex + 2;
                strRecipename.Add(Encoding.UTF8.GetString(bytes, iStartIndex, RECIPE_ITEM));
                iStartIndex = iStartIndex + RECIPE_ITEM;
            }

            ushort SpecialTableSizeY = BytesToShort(bytes, iStartIndex);
            iStartIndex = iStartIndex + 2;

            // The second table has the same 34-byte entry shape.
            ushort[] iDevLegacyCount = new ushort[SpecialTableSizeY];
            List<string> strDevicename = new List<string>();

            for (int i = 0; i < SpecialTableSizeY; i++)
            {
                iDevLegacyCount[i] = BytesToShort(bytes, iStartIndex);
                iStartIndex = iStartIndex + 2;
                strDevicename.Add(Encoding.UTF8.GetString(bytes, iStartIndex, RECIPE_ITEM));
                iStartIndex = iStartIndex + RECIPE_ITEM;
            }

            ////프로젝트 기본 정보 변환
            iStartIndex = ConvertProjectFileBaseInfo(bytes, iStartIndex, is7inchModel, version);

            ////프로젝트 보조 설정 변환
            iStartIndex = ConvertProjectFileAuxInfo(bytes, iStartIndex, is7inchModel, version);
        }

        /// <summary>
        /// Parses the base info block, which starts with the marker 0xA4, and returns the absolute
        /// offset just past it, or 0 on failure. Name, description and author use a mixed scheme: a
        /// byte from 32 to 126 is one ASCII character, and any other byte starts a two-byte EUC-KR
        /// pair (code page 51949). For example, 41 followed by a two-byte pair gives 'A' and one
        /// Korean character.
        /// </summary>
        private int ConvertProjectFileBaseInfo(byte[] bytes, int iStartIndex, bool is7inchModel, int version)
        {
            int iIndex = 1;
            // A block without the 0xA4 marker shows a message and returns 0; isComplete is left as
            // it was.
            if (bytes[iStartIndex] != (byte)0xA4)
            {
                MessageBoxEx.Show("프로젝트 전문 없음");
                return 0;
            }
            // The name length sits at offset 6, after the marker and the four bytes read here.
            int iPasswordLen = BytesToInt(bytes, iStartIndex + iIndex);
            iIndex = 6;

            // The name lives in a fixed 32-byte slot starting at 7. iIndex is therefore not moved
            // by nameLen here but by 32 further down, followed by one more byte.
            byte nameLen = bytes[iStartIndex + iIndex++];
            System.Text.Encoding euckrEncode = System.Text.Encoding.GetEncoding(51949);
            if (nameLen != 0)
            {
                string strValue = "";
                byte[] getName = new byte[nameLen];
                for (int i = 0; i < nameLen; i++)
                    getName[i] = bytes[iStartIndex + iIndex + i];

                for (int charStringPoint = 0; charStringPoint < nameLen;)
                {
                    //utf-8(영대소문숫자특수)
                    if ((getName[charStringPoint] >= 32) && (getName[charStringPoint] <= 126))
                    {
                        strValue = strValue + System.Text.Encoding.UTF8.GetString(getName, charStringPoint, 1);
                        charStringPoint = charStringPoint + 1;
                    }

                    else
                    {
                        strValue = strValue + euckrEncode.GetString(getName, charStringPoint, 2);
                        charStringPoint = charStringPoint + 2;
                    }
                }
                // The name is set only when its length is nonzero; otherwise the project keeps the
                // name it already had.
                this.projectData.CommonSetting.Information.ProjectName = strValue;
            }

            ////파일명 LEN
            iIndex = iIndex + RECIPE_ITEM;
            ////파일명
            iIndex++;
            ////파일버전

            //////프로젝트 설명 Descript Len
            ushort strDescriptLen = BytesToShort(bytes, iStartIndex + iIndex);
            iIndex = iIndex + 2;
            if (strDescriptLen != 0)
            {
                string strValue = "";
                byte[] strDescript = new byte[strDescriptLen];
                for (int i = 0; i < strDescriptLen; i++)
                    strDescript[i] = bytes[iStartIndex + iIndex + i];

                for (int charStringPoint = 0; charStringPoint < strDescriptLen;)
                {
                    //utf-8(영대소문숫자특수)
                    if ((strDescript[charStringPoint] >= 32) && (strDescript[charStringPoint] <= 126))
                    {
                        strValue = strValue + System.Text.Encoding.UTF8.GetString(strDescript, charStringPoint, 1);
                        charStringPoint = charStringPoint + 1;
                    }

                    else
                    {
                        strValue = strValue + euckrEncode.GetString(strDescript, charStringPoint, 2);
                        charStringPoint = charStringPoint + 2;
                    }
                }
                this.projectData.CommonSetting.Information.ProjectDescription = strValue;
                // The description is stored at its own length, so the cursor moves by that length;
                // an empty description takes no bytes.
                iIndex = iIndex + strDescriptLen;
            }
            //////상용안함

            ////프로젝트 개발자
            iIndex++;
            // The author length is one byte, read after one byte that is passed over. The author
            // text then follows at its own length, and one more byte is passed over after it.
            byte strAuthorLen = bytes[iStartIndex + iIndex++];
            if (strAuthorLen != 0)
            {
                string strValue = "";
                byte[] getAuthor = new byte[strAuthorLen];
                for (int i = 0; i < strAuthorLen; i++)
                    getAuthor[i] = bytes[iStartIndex + iIndex + i];

                for (int charStringPoint = 0; charStringPoint < strAuthorLen;)
                {
                    //utf-8(영대소문숫자특수)
                    if ((getAuthor[charStringPoint] >= 32) && (getAuthor[charStringPoint] <= 126))
                    {
                        strValue = strValue + System.Text.Encoding.UTF8.GetString(getAuthor, charStringPoint, 1);
                        charStringPoint = charStringPoint + 1;
                    }

                    else
                    {
                        strValue = strValue + euckrEncode.GetString(getAuthor, charStringPoint, 2);
                        charStringPoint = charStringPoint + 2;
                    }
                }
                this.projectData.CommonSetting.Information.ProjectAuthor = strValue;
                iIndex = iIndex + strAuthorLen;
            }
            iIndex++;

            ////NEW ID
            iIndex = iIndex + 20;
            ////NEW옵션
            iIndex++;
            ////APP ID
            iIndex = iIndex + 16;
            ////APP옵션-use첫
            byte openFirst = bytes[iStartIndex + iIndex++];
            ushort firstScreenID = BytesToShort(bytes, iStartIndex + iIndex);
            iIndex = iIndex + 2;
            // The start screen is set only when the flag byte is exactly 1; otherwise the project
            // keeps its default start screen.
            if (openFirst == 1)
                projectData.CommonSetting.ScreenSetting.StartScreenID = firstScreenID;


            //type 체크
            ushort deviceType = BytesToShort(bytes, iStartIndex + iIndex);
            // Any of these eight device type words sets isLpModel. This changes how GetDeviceCode
            // treats the 0x7F and 0xEF codes for the rest of the run.
            if (deviceType == 0x8201 || deviceType == 0x8202 || deviceType == 0x8203 || deviceType == 0x8204 || deviceType == 0x8241 || deviceType == 0x8242 || deviceType == 0x8243 || deviceType == 0x8244)
            {
                isLpModel = true;
            }
            else
                isLpModel = false;

            iIndex = iIndex + 2;

            ////GP환경변수;
            iPasswordLen = BytesToInt(bytes, iStartIndex + iIndex);
            iIndex = iIndex + 3;

            // The entry size byte must be 2; any other value stops the run with a message.
            byte mFlags = bytes[iStartIndex + iIndex++];
            byte bytesPerEntry = bytes[iStartIndex + iIndex++];
            if (bytesPerEntry != 2)
            {
                MessageBoxEx.Show("프로젝트 보조설정 없음");
                isComplete = false;
                return 0;
            }

            // With an empty description and author, the offsets run: name length 6, name slot
            // 7-38, description length 40-41, author length 43, start screen flag 82, start screen
            // ID 83-84, device type 85-86, flags 90, entry size 91. The method then returns start
            // + 92.
            return iStartIndex + iIndex;
        }

        /// <summary>
        /// Parses the aux settings block, which must start with 0x01. It fills the screen, key
        /// window, buzzer, date and menu key settings, plus the history logging link items. There
        /// are three layouts: is7inchModel version 1, is7inchModel version 2, and the other one,
        /// whose fixed fields sit one byte earlier and lack the text store byte. Flag bytes count
        /// as set only when they equal 0xFF. Returns the offset reached, or 0 after clearing
        /// isComplete.
        /// </summary>
        private int ConvertProjectFileAuxInfo(byte[] bytes, int iStartIndex, bool is7inchModel, int version)
        {
            int iIndex = 0;
            if (bytes[iStartIndex] != 0x01)
            {
                MessageBoxEx.Show("프로젝트 보조설정 없음");
                isComplete = false;
                return 0;
            }
            if (is7inchModel)
            {
                if (version == 1)//구버전
                {
                    // Offsets from the block start: boot screen flag 7, key window flag 11 with
                    // three IDs at 12, 14 and 16, boot wait 24, backlight 25, boot screen ID
                    // 26-27, delay 31, buzzer 32, fonts 33-34, date 35, text store 38, menu keys
                    // 39, history flags 40-41.
                    iIndex = 7;
                    byte useBootScreenFlag = bytes[iStartIndex + iIndex];
                    byte useStaticMemory = bytes[iStartIndex + 8];
                    byte useLoggingTime = bytes[iStartIndex + 10];
                    // Both is7inchModel layouts always get Transverse; only the other layout reads
                    // a direction byte.
                    projectData.CommonSetting.AssistanceSetting.ScreenDirect = ScreenDirect.Transverse;//전 모델 H가로

                    byte useKeyFlag = bytes[iStartIndex + 11];
                    // Only a 0xFF flag replaces the key window screen IDs; otherwise the defaults
                    // set in ProjectInit stay.
                    if (useKeyFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                    {
                        projectData.CommonSetting.KeyWindows.KeyDec = BytesToShort(bytes, iStartIndex + 12);
                        projectData.CommonSetting.KeyWindows.KeyHex = BytesToShort(bytes, iStartIndex + 14);
                        projectData.CommonSetting.KeyWindows.KeyAscii = BytesToShort(bytes, iStartIndex + 16);
                    }

                    byte iWaitTime = bytes[iStartIndex + 24];
                    // The boot screen is used only with a 0xFF flag and a nonzero screen ID. An ID
                    // of 0 turns it off again further down, even when the flag was set.
                    if (useBootScreenFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                    {
                        projectData.CommonSetting.ScreenSetting.UseBootScreen = true;
                        projectData.CommonSetting.ScreenSetting.BootWaitTime = (ushort)iWaitTime;
                    }
                    else
                    {
                        projectData.CommonSetting.ScreenSetting.UseBootScreen = false;
                    }

                    projectData.CommonSetting.AssistanceSetting.BackLightOffTime = (ushort)bytes[iStartIndex + 25];

                    ushort bootScreen = BytesToShort(bytes, iStartIndex + 26);
                    projectData.CommonSetting.ScreenSetting.BootScreenID = bootScreen;
                    if (bootScreen == 0) projectData.CommonSetting.ScreenSetting.UseBootScreen = false;

                    byte iDelayCommTime = bytes[iStartIndex + 31];
                    // The delay byte is stored as StaticNumber.
                    projectData.CommonSetting.AssistanceSetting.StaticNumber = iDelayCommTime;

                    byte useBuzzerFlag = bytes[iStartIndex + 32];
                    if (useBuzzerFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                        projectData.CommonSetting.AssistanceSetting.BuzzerOn = true;
                    else
                        projectData.CommonSetting.AssistanceSetting.BuzzerOn = false;

                    //LCD//
                    byte iText16LQ = bytes[iStartIndex + 33];//비트맵
                    byte bitmapKind = bytes[iStartIndex + 34];
                    bitmapFontKind = bitmapKind;
                    byte dateType = bytes[iStartIndex + 35];
                    // The date byte is cast to AssistanceDateType as it is, with no range check.
                    projectData.CommonSetting.AssistanceSetting.DateType = (AssistanceDateType)dateType;
                    byte keyInfo1 = bytes[iStartIndex + 36];
                    byte keyInfo2 = bytes[iStartIndex + 37];
                    byte textStoreType = bytes[iStartIndex + 38];
                    vectorFontKind = textStoreType;
                    byte nShortcutEnable = bytes[iStartIndex + 39];
                    // Menu key bits from the low end: bit 0 Left, bit 1 Right, bit 2 Up, bit 3
                    // Down. For example, 0x05 adds Left and Up.
                    int v10 = nShortcutEnable;
                    if ((v10 & 1) == 1)
                        projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Left);
                    v10 = v10 >> 1;
                    if ((v10 & 1) == 1)
                        projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Right);
                    v10 = v10 >> 1;
                    if ((v10 & 1) == 1)
                        projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Up);
                    v10 = v10 >> 1;
                    if ((v10 & 1) == 1)
                        projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Down);

                    //HISTORY//170919
                    byte useHistoryLogging = bytes[iStartIndex + 40];
                    byte useBitMode = bytes[iStartIndex + 41];

                    //base전문 길이 끝
                    iIndex = 42;

                    // History logging is present when either flag byte is nonzero, and its record
                    // starts at offset 42. Otherwise 62 bytes are passed over before the end byte.
                    if (useHistoryLogging != 0 || useBitMode != 0)
                    {
                        // Save device record: channel, station, old device code, 4-byte address
                        // and write count, followed by 40 bytes that are passed over.
                        byte historyLogDeviceChannel = bytes[iStartIndex + iIndex];
                        iIndex++;

                        short historyLogDeviceStation = (short)bytes[iStartIndex + iIndex++];
                        byte historyLogDeviceCode = bytes[iStartIndex + iIndex++];
                        int historyLogDeviceAddress = BytesToInt(bytes, iStartIndex + iIndex);
                        iIndex = iIndex + 4;

                        byte historyLogWriteCount = bytes[iStartIndex + iIndex++];
                        AddressData hisSaveAtype = new AddressData();
                        hisSaveAtype.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress hisSaveDevice = new DeviceAddress();

                        hisSaveAtype.Device = hisSaveDevice;
                        hisSaveAtype.Device.ChannelNo = historyLogDeviceChannel;
                        // Station rule used for every device in this block: channel 0 gives
                        // station -1. On other channels, a station byte of 0xFF also gives -1, and
                        // any other byte is kept.
                        if (historyLogDeviceChannel == 0)
                            hisSaveAtype.Device.StationNo = -1;
                        else
                        {
                            if (historyLogDeviceStation == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                                hisSaveAtype.Device.StationNo = -1;
                            else
                                hisSaveAtype.Device.StationNo = historyLogDeviceStation;
                        }

                        // GetDeviceCode may rebase the address through its ref argument, so the
                        // address is stored only after the call.
                        hisSaveAtype.Device.DevCode = GetDeviceCode(historyLogDeviceCode, ref historyLogDeviceAddress);
                        hisSaveAtype.Device.DevAddress = (uint)historyLogDeviceAddress;

                        iIndex = iIndex + 20;

                        iIndex = iIndex + 20;

                        // The time device record follows. After three leading bytes come a use
                        // flag, channel, station, old device code, 4-byte address and write count.
                        int historyLogTimeDeviceAddress = BytesToInt(bytes, iStartIndex + iIndex);
                        iIndex = iIndex + 3;

                        byte historyLogTimeUseFlag = bytes[iStartIndex + iIndex];
                        iIndex++;
                        byte historyLogTimeDeviceChannel = bytes[iStartIndex + iIndex++];
                        short historyLogTimeDeviceStation = (short)bytes[iStartIndex + iIndex++];
                        byte historyLogTimeDeviceCode = bytes[iStartIndex + iIndex++];
                        int iPasswordLen = BytesToInt(bytes, iStartIndex + iIndex);
                        iIndex = iIndex + 4;

                        byte historyLogTimeWriteCount = bytes[iStartIndex + iIndex++];
                        AddressData hisTimeAtype = new AddressData();
                        hisTimeAtype.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress hisTimeDevice = new DeviceAddress();

                        hisTimeAtype.Device = hisTimeDevice;
                        hisTimeAtype.Device.ChannelNo = historyLogTimeDeviceChannel;
                        if (historyLogTimeDeviceChannel == 0)
                            hisTimeAtype.Device.StationNo = -1;
                        else
                        {
                            if (historyLogTimeDeviceStation == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                                hisTimeAtype.Device.StationNo = -1;
                            else
                                hisTimeAtype.Device.StationNo = historyLogTimeDeviceStation;
                        }
                        hisTimeAtype.Device.DevCode = GetDeviceCode(historyLogTimeDeviceCode, ref iPasswordLen);
                        hisTimeAtype.Device.DevAddress = (uint)iPasswordLen;

                        // At most 16 signals are converted. Each signal record is 11 bytes: level,
                        // channel, station, old code, 4-byte address, 2-byte length and log type.
                        ushort historyLogActSignalCount = BytesToShort(bytes, iStartIndex + iIndex);
                        if (historyLogActSignalCount > 16) historyLogActSignalCount = 16;
                        iIndex = iIndex + 2;
                        // Running word offsets for the internal copies. interBit serves signals on
                        // channel 1 and counts from the save device address; interWord serves
                        // signals on other channels and counts from the time device address.
                        uint interBit = 0;
                        uint interWord = 0;

                        //시간 로그
                        for (int i = 0; i < historyLogActSignalCount; i++)
                        {
                            byte activeLevel = bytes[iStartIndex + iIndex++];
                            byte signalDeviceChannel = bytes[iStartIndex + iIndex++];
                            short signalDeviceStation = (short)bytes[iStartIndex + iIndex++];
                            byte signalDeviceCode = bytes[iStartIndex + iIndex++];
                            int signalDeviceAddress = BytesToInt(bytes, iStartIndex + iIndex);
                            iIndex = iIndex + 4;
                            ushort logLength = BytesToShort(bytes, iStartIndex + iIndex);
                            iIndex = iIndex + 2;
                            byte logType = bytes[iStartIndex + iIndex++];
                            AddressData signalAddress = new AddressData();
                            signalAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                            DeviceAddress singDeviceAddress = new DeviceAddress();
                            signalAddress.Device = singDeviceAddress;
                            signalAddress.Device.ChannelNo = signalDeviceChannel;

                            if (signalDeviceChannel == 0)
                                signalAddress.Device.StationNo = -1;
                            else
                            {
                                if (signalDeviceStation == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                                    signalAddress.Device.StationNo = -1;
                                else
                                    signalAddress.Device.StationNo = signalDeviceStation;
                            }

                            signalAddress.Device.DevCode = GetDeviceCode(signalDeviceCode, ref signalDeviceAddress);
                            signalAddress.Device.DevAddress = (uint)signalDeviceAddress;

                            LinkItem item = new LinkItem();

                            // Each signal becomes a time-triggered link item numbered from 1.
                            // Active level 1 makes it a bit transfer, any other level a word
                            // transfer.
                            item.Index = i + 1;
                            item.LinkType = LinkConditions.Time;

                            if (activeLevel == 1)
                                item.CommType = LinkCommTypes.MemoryToDeviceAsBit;
                            else
                                item.CommType = LinkCommTypes.MemoryToDeviceAsWord;
                            AddressData internalAddress = new AddressData();
                            internalAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                            DeviceAddress internalDevice = new DeviceAddress();
                            internalAddress.Device = internalDevice;

                            // Log type 1 gives a bit internal address with device code 31 at (base
                            // + offset) * 16, turning a word position into a bit number. Other
                            // types keep the base device code and use base + offset. Example: base
                            // 100 and offset 2 give bit address 1632 for type 1, and word address
                            // 102 otherwise.
                            if (logType == 1)
                            {
                                if (signalDeviceChannel == 1)
                                {
                                    internalAddress.Device.ChannelNo = hisSaveAtype.Device.ChannelNo;
                                    internalAddress.Device.StationNo = hisSaveAtype.Device.StationNo;
                                    internalAddress.Device.DevCode = 31; //비트
                                    internalAddress.Device.DevAddress = hisSaveAtype.Device.DevAddress;

                                    uint devBit = internalAddress.Device.DevAddress + interBit;
                                    devBit = devBit * 16;
                                    internalAddress.Device.DevAddress = devBit;
                                    item.InternalAddress = internalAddress;
                                }
                                else
                                {
                                    internalAddress.Device.ChannelNo = hisTimeAtype.Device.ChannelNo;
                                    internalAddress.Device.StationNo = hisTimeAtype.Device.StationNo;
                                    internalAddress.Device.DevCode = 31; //비트
                                    internalAddress.Device.DevAddress = hisTimeAtype.Device.DevAddress;
                                    uint devBit = internalAddress.Device.DevAddress + interWord;
                                    devBit = devBit * 16;
                                    internalAddress.Device.DevAddress = devBit;
                                    item.InternalAddress = internalAddress;
                                }
                            }
                            else
                            {
                                if (signalDeviceChannel == 1)
                                {
                                    internalAddress.Device.ChannelNo = hisSaveAtype.Device.ChannelNo;
                                    internalAddress.Device.StationNo = hisSaveAtype.Device.StationNo;
                                    internalAddress.Device.DevCode = hisSaveAtype.Device.DevCode;
                                    internalAddress.Device.DevAddress = hisSaveAtype.Device.DevAddress;
                                    internalAddress.Device.DevAddress = internalAddress.Device.DevAddress + interBit;

                                    item.InternalAddress = internalAddress;
                                }
                                else
                                {
                                    internalAddress.Device.ChannelNo = hisTimeAtype.Device.ChannelNo;
                                    internalAddress.Device.StationNo = hisTimeAtype.Device.StationNo;
                                    internalAddress.Device.DevCode = hisTimeAtype.Device.DevCode;
                                    internalAddress.Device.DevAddress = hisTimeAtype.Device.DevAddress;
                                    internalAddress.Device.DevAddress = internalAddress.Device.DevAddress + interWord;

                                    item.InternalAddress = internalAddress;
                                }
                            }

                            item.ConnectedDeviceAddress = signalAddress;
                            item.CommLength = logLength;
                            // The offset then grows by the words this signal takes. For log type 1
                            // that is one word up to 16 bits, else length / 16 + 1; for other
                            // types it is the length itself. Example: lengths 20 (type 1) then 5
                            // (type 0) on channel 1 leave interBit at 2, then at 7.
                            if (signalDeviceChannel == 1)
                            {
                                if (logType == 1)
                                {
                                    if (logLength > 16)
                                        interBit = interBit + (uint)(logLength / 16 + 1);
                                    else
                                        interBit = interBit + 1;
                                }
                                else
                                    interBit = interBit + (uint)logLength;
                            }
                            else
                            {
                                if (logType == 1)
                                {
                                    if (logLength > 16)
                                        interWord = interWord + (uint)(logLength / 16 + 1);
                                    else
                                        interWord = interWord + 1;
                                }
                                else
                                    interWord = interWord + (uint)logLength;
                            }
                            this.projectData.LinkDevice.Items.Add(item);
                        }
                    }
                    else
                        iIndex = iIndex + 62;

                    // The byte at the cursor is read, but the end check uses the last byte of the
                    // file, which must be 0xDE.
                    byte tmp_endValue = bytes[iStartIndex + iIndex++];
                    tmp_endValue = bytes[bytes.Length - 1];
                    if (tmp_endValue != 0xDE)
                    {
                        MessageBoxEx.Show("프로젝트 보조설정 종료코드 없음");
                        isComplete = false;
                        return 0;
                    }
                    // Returns the block start plus the relative cursor after that byte.
                    return iStartIndex + iIndex;
                }
                else//else 버전
                {
                    // Version 2 shares the fixed fields of version 1 up to the menu key byte at
                    // 39.
                    iIndex = 7;
                    byte useBootScreenFlag = bytes[iStartIndex + iIndex];
                    byte useStaticMemory = bytes[iStartIndex + 8];
                    byte useLoggingTime = bytes[iStartIndex + 10];
                    projectData.CommonSetting.AssistanceSetting.ScreenDirect = ScreenDirect.Transverse;//전 모델 H가로

                    byte useKeyFlag = bytes[iStartIndex + 11];
                    if (useKeyFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                    {
                        projectData.CommonSetting.KeyWindows.KeyDec = BytesToShort(bytes, iStartIndex + 12);
                        projectData.CommonSetting.KeyWindows.KeyHex = BytesToShort(bytes, iStartIndex + 14);
                        projectData.CommonSetting.KeyWindows.KeyAscii = BytesToShort(bytes, iStartIndex + 16);
                    }

                    byte iWaitTime = bytes[iStartIndex + 24];
                    if (useBootScreenFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                    {
                        projectData.CommonSetting.ScreenSetting.UseBootScreen = true;
                        projectData.CommonSetting.ScreenSetting.BootWaitTime = (ushort)iWaitTime;
                    }
                    else
                    {
                        projectData.CommonSetting.ScreenSetting.UseBootScreen = false;
                    }

                    projectData.CommonSetting.AssistanceSetting.BackLightOffTime = (ushort)bytes[iStartIndex + 25];

                    ushort bootScreen = BytesToShort(bytes, iStartIndex + 26);
                    projectData.CommonSetting.ScreenSetting.BootScreenID = bootScreen;
                    if (bootScreen == 0) projectData.CommonSetting.ScreenSetting.UseBootScreen = false;

                    byte iDelayCommTime = bytes[iStartIndex + 31];
                    projectData.CommonSetting.AssistanceSetting.StaticNumber = iDelayCommTime;

                    byte useBuzzerFlag = bytes[iStartIndex + 32];
                    if (useBuzzerFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                        projectData.CommonSetting.AssistanceSetting.BuzzerOn = true;
                    else
                        projectData.CommonSetting.AssistanceSetting.BuzzerOn = false;

                    //LCD//
                    byte iText16LQ = bytes[iStartIndex + 33];//비트맵
                    byte bitmapKind = bytes[iStartIndex + 34];
                    bitmapFontKind = bitmapKind;
                    byte dateType = bytes[iStartIndex + 35];
                    projectData.CommonSetting.AssistanceSetting.DateType = (AssistanceDateType)dateType;
                    byte keyInfo1 = bytes[iStartIndex + 36];
                    byte keyInfo2 = bytes[iStartIndex + 37];
                    byte textStoreType = bytes[iStartIndex + 38];
                    vectorFontKind = textStoreType;
                    byte nShortcutEnable = bytes[iStartIndex + 39];
                    int v10 = nShortcutEnable;
                    if ((v10 & 1) == 1)
                        projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Left);
                    v10 = v10 >> 1;
                    if ((v10 & 1) == 1)
                        projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Right);
                    v10 = v10 >> 1;
                    if ((v10 & 1) == 1)
                        projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Up);
                    v10 = v10 >> 1;
                    if ((v10 & 1) == 1)
                        projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Down);

                    //HISTORY//170919
                    iIndex = iStartIndex + 40;
                    // From here on, iIndex is an absolute file offset, not one relative to the
                    // block. One byte and then a flag word are read; a zero word means no history
                    // logging.
                    byte lengthHisLogging1 = bytes[iIndex++];
                    ushort lengthHisLogging2 = BytesToShort(bytes, iIndex);
                    iIndex = iIndex + 2;
                    if (lengthHisLogging2 != 0)
                    {
                        AddressData hisSaveAtype = new AddressData();
                        hisSaveAtype.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress hisSaveDevice = new DeviceAddress();
                        hisSaveAtype.Device = hisSaveDevice;

                        // Bit 1 of the flag word enables the save device record, and bit 2 the
                        // time device record. For example, 0x0006 enables both, while 0x0002
                        // enables only the save device; the time device fields then stay at their
                        // defaults.
                        int enableFlag = lengthHisLogging2 >> 1;

                        if ((enableFlag & 1) == 1)
                        {
                            // Each enabled record takes 52 bytes: channel, station, old code,
                            // 4-byte address and write count (8 bytes), then 40 bytes passed over,
                            // then 4 more bytes.
                            byte historyLogDeviceChannel = bytes[iIndex++];
                            short historyLogDeviceNumber = bytes[iIndex++];
                            byte historyLogDeviceCode = bytes[iIndex++];
                            int historyLogDeviceAddress = BytesToInt(bytes, iIndex);
                            iIndex = iIndex + 4;
                            byte historyLogWriteCount = bytes[iIndex++];

                            hisSaveAtype.Device.ChannelNo = historyLogDeviceChannel;
                            if (historyLogDeviceChannel == 0)
                                hisSaveAtype.Device.StationNo = -1;
                            else
                            {
                                if (historyLogDeviceNumber == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                                    hisSaveAtype.Device.StationNo = -1;
                                else
                                    hisSaveAtype.Device.StationNo = historyLogDeviceNumber;
                            }

                            hisSaveAtype.Device.DevCode = GetDeviceCode(historyLogDeviceCode, ref historyLogDeviceAddress);
                            hisSaveAtype.Device.DevAddress = (uint)historyLogDeviceAddress;

                            iIndex = iIndex + 20;//읽기영역

                            iIndex = iIndex + 20;//시간장치

                            int historyLogTimeDeviceAddress = BytesToInt(bytes, iIndex);
                            iIndex = iIndex + 3;
                            byte historyLogTimeDeviceChannel = bytes[iIndex];
                            iIndex++;
                        }

                        AddressData hisTimeAtype = new AddressData();
                        hisTimeAtype.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress hisTimeDevice = new DeviceAddress();
                        hisTimeAtype.Device = hisTimeDevice;

                        enableFlag >>= 1;
                        if ((enableFlag & 1) == 1)
                        {
                            byte historyLogDeviceChannel = bytes[iIndex++];
                            short historyLogDeviceNumber = bytes[iIndex++];
                            byte historyLogDeviceCode = bytes[iIndex++];
                            int historyLogDeviceAddress = BytesToInt(bytes, iIndex);
                            iIndex = iIndex + 4;
                            byte historyLogWriteCount = bytes[iIndex++];

                            hisTimeAtype.Device.ChannelNo = historyLogDeviceChannel;
                            if (historyLogDeviceChannel == 0)
                                hisTimeAtype.Device.StationNo = -1;
                            else
                            {
                                if (historyLogDeviceNumber == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                                    hisTimeAtype.Device.StationNo = -1;
                                else
                                    hisTimeAtype.Device.StationNo = historyLogDeviceNumber;
                            }

                            hisTimeAtype.Device.DevCode = GetDeviceCode(historyLogDeviceCode, ref historyLogDeviceAddress);
                            hisTimeAtype.Device.DevAddress = (uint)historyLogDeviceAddress;

                            iIndex = iIndex + 20;//읽기영역
                            iIndex = iIndex + 20;//시간장치

                            int historyLogTimeDeviceAddress = BytesToInt(bytes, iIndex);
                            iIndex = iIndex + 3;
                            byte historyLogTimeDeviceChannel = bytes[iIndex];
                            iIndex++;
                        }

                        // As in version 1, up to 16 signal records of 11 bytes follow, and the
                        // same interBit and interWord rules place their internal copies.
                        ushort historyLogActSignalCount = BytesToShort(bytes, iIndex);
                        if (historyLogActSignalCount > 16) historyLogActSignalCount = 16;
                        iIndex = iIndex + 2;

                        uint interBit = 0;
                        uint interWord = 0;

                        //시간 로그
                        for (int i = 0; i < historyLogActSignalCount; i++)
                        {
                            byte activeLevel = bytes[iIndex++];
                            byte signalDeviceChannel = bytes[iIndex++];
                            short signalDeviceStation = bytes[iIndex++];
                            byte signalDeviceCode = bytes[iIndex++];
                            int signalDeviceAddress = BytesToInt(bytes, iIndex);
                            iIndex = iIndex + 4;

                            ushort logLength = BytesToShort(bytes, iIndex);
                            iIndex = iIndex + 2;

                            byte logType = bytes[iIndex++];
                            AddressData signalAddress = new AddressData();
                            signalAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                            DeviceAddress singDeviceAddress = new DeviceAddress();
                            signalAddress.Device = singDeviceAddress;
                            signalAddress.Device.ChannelNo = signalDeviceChannel;

                            if (signalDeviceChannel == 0)
                                signalAddress.Device.StationNo = -1;
                            else
                            {
                                if (signalDeviceStation == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                                    signalAddress.Device.StationNo = -1;
                                else
                                    signalAddress.Device.StationNo = signalDeviceStation;
                            }

                            signalAddress.Device.DevCode = GetDeviceCode(signalDeviceCode, ref signalDeviceAddress);
                            signalAddress.Device.DevAddress = (uint)signalDeviceAddress;

                            LinkItem item = new LinkItem();

                            item.Index = i + 1;
                            item.LinkType = LinkConditions.Time;

                            if (activeLevel == 1)
                                item.CommType = LinkCommTypes.MemoryToDeviceAsBit;
                            else
                                item.CommType = LinkCommTypes.MemoryToDeviceAsWord;
                            AddressData internalAddress = new AddressData();
                            internalAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                            DeviceAddress internalDevice = new DeviceAddress();
                            internalAddress.Device = internalDevice;

                            if (logType == 1)
                            {
                                if (signalDeviceChannel == 1)
                                {
                                    internalAddress.Device.ChannelNo = hisSaveAtype.Device.ChannelNo;
                                    internalAddress.Device.StationNo = hisSaveAtype.Device.StationNo;
                                    internalAddress.Device.DevCode = 31; //비트
                                    internalAddress.Device.DevAddress = hisSaveAtype.Device.DevAddress;

                                    uint devBit = internalAddress.Device.DevAddress + interBit;
                                    devBit = devBit * 16;
                                    internalAddress.Device.DevAddress = devBit;
                                    item.InternalAddress = internalAddress;
                                }
                                else
                                {
                                    internalAddress.Device.ChannelNo = hisTimeAtype.Device.ChannelNo;
                                    internalAddress.Device.StationNo = hisTimeAtype.Device.StationNo;
                                    internalAddress.Device.DevCode = 31; //비트
                                    internalAddress.Device.DevAddress = hisTimeAtype.Device.DevAddress;
                                    uint devBit = internalAddress.Device.DevAddress + interWord;
                                    devBit = devBit * 16;
                                    internalAddress.Device.DevAddress = devBit;
                                    item.InternalAddress = internalAddress;
                                }
                            }
                            else
                            {
                                if (signalDeviceChannel == 1)
                                {
                                    internalAddress.Device.ChannelNo = hisSaveAtype.Device.ChannelNo;
                                    internalAddress.Device.StationNo = hisSaveAtype.Device.StationNo;
                                    internalAddress.Device.DevCode = hisSaveAtype.Device.DevCode;
                                    internalAddress.Device.DevAddress = hisSaveAtype.Device.DevAddress;
                                    internalAddress.Device.DevAddress = internalAddress.Device.DevAddress + interBit;

                                    item.InternalAddress = internalAddress;
                                }
                                else
                                {
                                    internalAddress.Device.ChannelNo = hisTimeAtype.Device.ChannelNo;
                                    internalAddress.Device.StationNo = hisTimeAtype.Device.StationNo;
                                    internalAddress.Device.DevCode = hisTimeAtype.Device.DevCode;
                                    internalAddress.Device.DevAddress = hisTimeAtype.Device.DevAddress;
                                    internalAddress.Device.DevAddress = internalAddress.Device.DevAddress + interWord;

                                    item.InternalAddress = internalAddress;
                                }
                            }

                            item.ConnectedDeviceAddress = signalAddress;
                            item.CommLength = logLength;
                            if (signalDeviceChannel == 1)
                            {
                                if (logType == 1)
                                {
                                    if (logLength > 16)
                                        interBit = interBit + (uint)(logLength / 16 + 1);
                                    else
                                        interBit = interBit + 1;
                                }
                                else
                                    interBit = interBit + (uint)logLength;
                            }
                            else
                            {
                                if (logType == 1)
                                {
                                    if (logLength > 16)
                                        interWord = interWord + (uint)(logLength / 16 + 1);
                                    else
                                        interWord = interWord + 1;
                                }
                                else
                                    interWord = interWord + (uint)logLength;
                            }
                            this.projectData.LinkDevice.Items.Add(item);
                        }
                    }
                    // Without history logging, two bytes are passed over before the end byte.
                    if (lengthHisLogging2 == 0) iIndex = iIndex + 2;

                    // Again, the end check uses the last byte of the file, not the byte at the
                    // cursor. The value returned here is already absolute.
                    byte tmp_endValue = bytes[iIndex++];
                    tmp_endValue = bytes[bytes.Length - 1];
                    if (tmp_endValue != 0xDE)
                    {
                        MessageBoxEx.Show("프로젝트 보조설정 종료코드 없음");
                        isComplete = false;
                        return 0;
                    }

                    return iIndex;
                }
            }
            else
            {
                // Other layout: boot flag 8, direction byte 9 (1 gives Transverse, any other value
                // Verticality), key window flag 10 with IDs at 11, 13 and 15, boot wait 23,
                // backlight 24, boot screen ID 25-26, delay 30, buzzer 31, fonts 32-33, date 34,
                // menu keys 37, history bytes 38-39.
                iIndex = 8;
                byte useBootScreenFlag = bytes[iStartIndex + iIndex];
                byte useStaticMemory = bytes[iStartIndex + 9];
                if (useStaticMemory == 1)
                    projectData.CommonSetting.AssistanceSetting.ScreenDirect = ScreenDirect.Transverse;
                else
                    projectData.CommonSetting.AssistanceSetting.ScreenDirect = ScreenDirect.Verticality;

                byte useKeyFlag = bytes[iStartIndex + 10];
                if (useKeyFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                {
                    projectData.CommonSetting.KeyWindows.KeyDec = BytesToShort(bytes, iStartIndex + 11);
                    projectData.CommonSetting.KeyWindows.KeyHex = BytesToShort(bytes, iStartIndex + 13);
                    projectData.CommonSetting.KeyWindows.KeyAscii = BytesToShort(bytes, iStartIndex + 15);
                }

                byte iWaitTime = bytes[iStartIndex + 23];
                if (useBootScreenFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                {
                    projectData.CommonSetting.ScreenSetting.UseBootScreen = true;
                    projectData.CommonSetting.ScreenSetting.BootWaitTime = (ushort)iWaitTime;
                }
                else
                {
                    projectData.CommonSetting.ScreenSetting.UseBootScreen = false;
                }

                projectData.CommonSetting.AssistanceSetting.BackLightOffTime = (ushort)bytes[iStartIndex + 24];

                ushort bootScreen = BytesToShort(bytes, iStartIndex + 25);
                projectData.CommonSetting.ScreenSetting.BootScreenID = bootScreen;
                if (bootScreen == 0) projectData.CommonSetting.ScreenSetting.UseBootScreen = false;

                byte iDelayCommTime = bytes[iStartIndex + 30];
                projectData.CommonSetting.AssistanceSetting.StaticNumber = iDelayCommTime;

                byte useBuzzerFlag = bytes[iStartIndex + 31];
                if (useBuzzerFlag == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                    projectData.CommonSetting.AssistanceSetting.BuzzerOn = true;
                else
                    projectData.CommonSetting.AssistanceSetting.BuzzerOn = false;

                byte iText16LQ = bytes[iStartIndex + 32];//비트맵
                byte bitmapKind = bytes[iStartIndex + 33];
                bitmapFontKind = bitmapKind;
                byte dateType = bytes[iStartIndex + 34];
                projectData.CommonSetting.AssistanceSetting.DateType = (AssistanceDateType)dateType;
                byte keyInfo1 = bytes[iStartIndex + 35];
                byte keyInfo2 = bytes[iStartIndex + 36];
                byte nShortcutEnable = bytes[iStartIndex + 37];
                int v10 = nShortcutEnable;
                if ((v10 & 1) == 1)
                    projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Left);
                v10 = v10 >> 1;
                if ((v10 & 1) == 1)
                    projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Right);
                v10 = v10 >> 1;
                if ((v10 & 1) == 1)
                    projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Up);
                v10 = v10 >> 1;
                if ((v10 & 1) == 1)
                    projectData.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(MenuKeyLocation.Down);

                //HISTORY//170919
                byte lengthHisLogging1 = bytes[iStartIndex + 38];
                byte lengthHisLogging2 = bytes[iStartIndex + 39];
                iIndex = 40;
                // When either history byte is nonzero, the history data is not parsed. The method
                // returns the offset of the first 0xDE byte found from block offset 40 onward, or
                // the last index of the file when there is none, and skips the end-code check.
                if (lengthHisLogging1 != 0 || lengthHisLogging2 != 0)
                {
                    iIndex = iStartIndex + iIndex;
                    if (iIndex < bytes.Length && bytes[iIndex] == 0xDE)
                    {
                        return iIndex;
                    }
                    else
                    {
                        while (iIndex < bytes.Length - 1)
                        {
                            iIndex++;
                            if (bytes[iIndex] == 0xDE)
                                return iIndex;
                        }
                        return iIndex;
                    }
                }

                //보전
                byte tmp_RecipeRow = bytes[iStartIndex + iIndex++];

                // Without history, the byte at offset 40 is read and the last byte of the file
                // must be 0xDE. The method then returns block start + 41.
                byte endValue = bytes[bytes.Length - 1];
                if (endValue != 0xDE)
                {
                    MessageBoxEx.Show("프로젝트 보조설정 종료코드 없음");
                    isComplete = false;
                    return 0;
                }

                return iStartIndex + iIndex;
            }
        }

        /// <summary>
        /// Parses Common.scr. Its first four bytes are all 36, all 37 or all 35, and select one of
        /// three header layouts; 37 and 35 set monoModel. The header names up to two PLC models,
        /// which SetPlc adds as target devices. The serial interface of the first device follows
        /// from the power type word at 4. A section count byte and that many sections come next,
        /// each sent by its kind byte to one of the ConvertCommonFile methods.
        /// </summary>
        private void ConvertCommonFile()
        {
            int iStartIndex = 0;
            bool monoModel = false;
            string filePath = projFolderpath + "\\Common.scr";
            if (!File.Exists(filePath))
            {
                MessageBoxEx.Show("Common 파일 없음");
                isComplete = false;
                return;
            }
            byte[] bytes = File.ReadAllBytes(filePath);

            int iOffset = 0;

            // Layout 36: one PLC model ID, read at 6, for channel 1. The section count byte is at
            // 20.
            if (bytes[iOffset] == 36 && bytes[1] == 36 && bytes[2] == 36 && bytes[3] == 36)
            {
                monoModel = false;
                iOffset = 6;
                ushort pwType = BytesToShort(bytes, 4);
                int plcModel1 = BytesToInt(bytes, iOffset);
                iOffset = iOffset + 3;
                byte usePlcFlag1 = bytes[iOffset++];
                if (plcModel1 != 0)
                {
                    SetPlc((uint)plcModel1, 1);
                }

                iOffset = iOffset + 4;

                // Comm details are copied only after the devices are added, because
                // SetPlcSerialCommDetail walks TargetDevices.
                SetPlcSerialCommDetail();

                ushort modelType = projectData.TargetMachine.ModelID;
                if (projectData.TargetDevices.Count != 0)
                {
                    if (projectData.TargetDevices.Count == 1)
                    {
                        // The listed power types make the first device RS485_2W; all others make
                        // it RS232c. A second device, when SetPlc added one, is always RS232c. If
                        // SetPlc found no matching device, no interface is set.
                        if (pwType == 0x8011 || pwType == 0x8013 || pwType == 0x8021 || pwType == 0x8023 || pwType == 0x8201 || pwType == 0x8203)
                            projectData.TargetDevices[0].IF = CommInterface.RS485_2W;
                        else
                            projectData.TargetDevices[0].IF = CommInterface.RS232c;
                    }
                    else
                    {
                        if (pwType == 0x8011 || pwType == 0x8013 || pwType == 0x8021 || pwType == 0x8023 || pwType == 0x8201 || pwType == 0x8203)
                            projectData.TargetDevices[0].IF = CommInterface.RS485_2W;
                        else
                            projectData.TargetDevices[0].IF = CommInterface.RS232c;
                        projectData.TargetDevices[1].IF = CommInterface.RS232c;
                    }
                }

                iOffset = 20;
                iStartIndex = bytes[iOffset];
            }
            else if (bytes[iOffset] == 37 && bytes[1] == 37 && bytes[2] == 37 && bytes[3] == 37)
            {
                // Layout 37: two PLC model IDs, at 6 and 10, for channels 1 and 2. The section
                // count byte is again at 20.
                monoModel = true;
                iOffset = 6;
                ushort pwType = BytesToShort(bytes, 4);
                int plcModel1 = BytesToInt(bytes, iOffset);
                iOffset = iOffset + 3;
                byte usePlcFlag1 = bytes[iOffset++];
                if (plcModel1 != 0)
                {
                    SetPlc((uint)plcModel1, 1);
                }

                int plcModel2 = BytesToInt(bytes, iOffset);
                iOffset = iOffset + 3;
                byte usePlcFlag2 = bytes[iOffset++];
                if (plcModel2 != 0)
                {
                    SetPlc((uint)plcModel2, 2);
                }

                SetPlcSerialCommDetail();
                ushort modelType = projectData.TargetMachine.ModelID;
                if (projectData.TargetDevices.Count != 0)
                {
                    if (projectData.TargetDevices.Count == 1)
                    {
                        if (pwType == 0x8041 || pwType == 0x8241)
                            projectData.TargetDevices[0].IF = CommInterface.RS485_2W;
                        else
                            projectData.TargetDevices[0].IF = CommInterface.RS232c;
                    }
                    else
                    {
                        if (pwType == 0x8041 || pwType == 0x8241)
                            projectData.TargetDevices[0].IF = CommInterface.RS485_2W;
                        else
                            projectData.TargetDevices[0].IF = CommInterface.RS232c;

                        projectData.TargetDevices[1].IF = CommInterface.RS232c;
                    }
                }

                iOffset = 20;
                iStartIndex = bytes[iOffset];
            }
            else if (bytes[iOffset] == 35 && bytes[1] == 35 && bytes[2] == 35 && bytes[3] == 35)
            {
                // Layout 35: bits 1 and 2 of the model code word at 7 each enable a 92-byte PLC
                // block, starting at 9, with the model ID 40 bytes into the block. With both bits
                // set, the IDs are at 49 and 141 and the section count byte at 225. With only bit
                // 2, the channel 2 ID is at 49 and the count at 133.
                monoModel = true;
                ushort tempModelCode = BytesToShort(bytes, 7);
                ushort pwType = BytesToShort(bytes, 4);
                iOffset = 9;
                int enableFlag = tempModelCode >> 1;
                int tmpFlag = enableFlag;
                if ((enableFlag & 1) == 1)
                {
                    iOffset = iOffset + 92;
                    int plcModel = BytesToInt(bytes, iOffset - 52);
                    byte usePlcFlag = bytes[iOffset - 49];
                    if (plcModel != 0)
                    {
                        SetPlc((uint)plcModel, 1);
                    }
                }

                enableFlag = enableFlag >> 1;
                if ((enableFlag & 1) == 1)
                {
                    iOffset = iOffset + 92;
                    if ((tmpFlag & 1) == 1)
                    {
                        int plcModel = BytesToInt(bytes, iOffset - 52);
                        byte usePlcFlag = bytes[iOffset - 49];
                        if (plcModel != 0)
                        {
                            SetPlc((uint)plcModel, 2);
                        }
                    }
                    else
                    {
                        int plcModel = BytesToInt(bytes, iOffset - 52);
                        byte usePlcFlag = bytes[iOffset - 49];
                        if (plcModel != 0)
                        {
                            SetPlc((uint)plcModel, 2);
                        }
                    }
                }

                iOffset = iOffset + 32;
                SetPlcSerialCommDetail();
                ushort modelType = projectData.TargetMachine.ModelID;
                if (projectData.TargetDevices.Count != 0)
                {
                    if (projectData.TargetDevices.Count == 1)
                    {
                        if (pwType == 0x8043 || pwType == 0x8243)
                            projectData.TargetDevices[0].IF = CommInterface.RS485_2W;
                        else
                            projectData.TargetDevices[0].IF = CommInterface.RS232c;
                    }
                    else
                    {
                        if (pwType == 0x8043 || pwType == 0x8243)
                            projectData.TargetDevices[0].IF = CommInterface.RS485_2W;
                        else
                            projectData.TargetDevices[0].IF = CommInterface.RS232c;

                        projectData.TargetDevices[1].IF = CommInterface.RS232c;
                    }
                }
                iStartIndex = bytes[iOffset];
            }

            // When Common.scr starts with none of the three markers, the section count stays 0. No
            // section is read and no device is added.
            byte convertTmp_pwType = 0;
            byte convertTmp_usePlcFlag1 = 0;
            int convertTmp_Index = 0;
            int convertTmp_addSize = 0;

            // Section walk: each section starts one byte after the previous cursor, with a byte, a
            // kind byte and a 4-byte size at offsets 2-5. The size counts the whole section from
            // its first byte. The cursor ends at start + size - 1, so the next section starts at
            // start + size. With the count byte at 20 and a first size of 30, sections begin at 21
            // and 51.
            for (int i = 0; i < iStartIndex; i++)
            {
                iOffset++;

                convertTmp_Index = iOffset;
                convertTmp_pwType = bytes[iOffset++];
                convertTmp_usePlcFlag1 = bytes[iOffset++];
                convertTmp_addSize = BytesToInt(bytes, iOffset);
                iOffset = iOffset + 3;

                // Kinds 17, 19, 21, 22, 23 and 24 are converted; other kinds are passed over by
                // their size. monoModel is what the handlers receive as their is7inchModel
                // parameter. Their first branch therefore serves the 37 and 35 layouts, and the
                // second branch the 36 layout.
                switch (convertTmp_usePlcFlag1)
                {
                    case 17: //화면전환
                        ConvertCommonFileScreenChange(bytes, convertTmp_Index, monoModel);
                        break;
                    case 19: //바코드
                        ConvertCommonFileBarcode(bytes, convertTmp_Index, monoModel);
                        break;
                    case 21: //타임액션
                        ConvertCommonFileTimeAction(bytes, convertTmp_Index, monoModel);
                        break;
                    case 22: //이력알람
                        ConvertCommonFileAlarmHistory(bytes, convertTmp_Index, monoModel);
                        break;
                    case 23: //유동알람
                        ConvertCommonFileFloatingAlarm(bytes, convertTmp_Index, monoModel);
                        break;
                    case 24: //레시피
                        ConvertCommonFileRecipe(bytes, convertTmp_Index, monoModel);
                        break;
                }
                iOffset = iOffset + convertTmp_addSize - 6;
            }
        }

        /// <summary>
        /// Screen change section; offsets are from the section start. With monoModel, the address
        /// is given as channel 9, station 10, old code 11 and address 12-15. Otherwise only code 9
        /// and address 10-13 are stored, and the channel is 1 with station 0xFF, unless the code is
        /// 0x7F or 0xEF, which give channel 0 and station -1.
        /// </summary>
        private void ConvertCommonFileScreenChange(byte[] bytes, int iStartIndex, bool is7inchModel)
        {
            if (is7inchModel)
            {
                byte usePlcFlag1 = bytes[iStartIndex + 9];
                byte stationNum_1 = bytes[iStartIndex + 10];
                byte plcComType1 = bytes[iStartIndex + 11];
                int plcAdd1 = BytesToInt(bytes, iStartIndex + 12);

                AddressData changeScreenAddress = new AddressData();
                changeScreenAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                DeviceAddress changeScreenDA = new DeviceAddress();
                changeScreenAddress.Device = changeScreenDA;
                changeScreenAddress.Device.ChannelNo = usePlcFlag1;
                // Channel 0 gives station -1; other channels keep the station byte as read.
                if (usePlcFlag1 == 0)
                    changeScreenAddress.Device.StationNo = -1;
                else
                    changeScreenAddress.Device.StationNo = (short)stationNum_1;
                changeScreenAddress.Device.DevCode = GetDeviceCode(plcComType1, ref plcAdd1);
                changeScreenAddress.Device.DevAddress = (uint)plcAdd1;

                // Both screen change switches are turned on whenever this section is present.
                projectData.CommonSetting.ScreenSetting.UseScreenChange = true;
                projectData.CommonSetting.ScreenSetting.UseScreenChangeAddress = true;
                projectData.CommonSetting.ScreenSetting.ScreenChangeAddress = changeScreenAddress;
            }
            else
            {
                byte usePlcFlag1 = 1;
                byte goalStationNumber = GP_TAR_FILE_TYPE_GPPROJECT_HEAD;
                byte plcComType1 = bytes[iStartIndex + 9];
                if (plcComType1 == 0x7F || plcComType1 == 0xEF)
                    usePlcFlag1 = 0;
                int plcAdd1 = BytesToInt(bytes, iStartIndex + 10);

                AddressData changeScreenAddress = new AddressData();
                changeScreenAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                DeviceAddress changeScreenDA = new DeviceAddress();
                changeScreenAddress.Device = changeScreenDA;
                changeScreenAddress.Device.ChannelNo = usePlcFlag1;
                if (usePlcFlag1 == 0)
                    changeScreenAddress.Device.StationNo = -1;
                else
                    changeScreenAddress.Device.StationNo = (short)goalStationNumber;
                changeScreenAddress.Device.DevCode = GetDeviceCode(plcComType1, ref plcAdd1);
                changeScreenAddress.Device.DevAddress = (uint)plcAdd1;

                projectData.CommonSetting.ScreenSetting.UseScreenChange = true;
                projectData.CommonSetting.ScreenSetting.UseScreenChangeAddress = true;
                projectData.CommonSetting.ScreenSetting.ScreenChangeAddress = changeScreenAddress;
            }
        }

        /// <summary>
        /// Barcode section: the receive address (monoModel: channel 6, station 7, code 8, address
        /// 9-12; other: code 8, address 9-12) and a length word at 13. ReadByteCount is the word
        /// times 16, so 4 gives 64.
        /// </summary>
        private void ConvertCommonFileBarcode(byte[] bytes, int iStartIndex, bool is7inchModel)
        {
            if (is7inchModel)
            {
                byte usePlcFlag1 = bytes[iStartIndex + 6];
                byte stationNum_1 = bytes[iStartIndex + 7];
                byte plcComType1 = bytes[iStartIndex + 8];
                int plcAdd1 = BytesToInt(bytes, iStartIndex + 9);
                ushort readLenth = BytesToShort(bytes, iStartIndex + 13);

                AddressData barCodeRecieveAddress = new AddressData();
                barCodeRecieveAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                DeviceAddress barCodeRecieveDevice = new DeviceAddress();
                barCodeRecieveAddress.Device = barCodeRecieveDevice;
                barCodeRecieveAddress.Device.ChannelNo = usePlcFlag1;
                if (usePlcFlag1 == 0)
                    barCodeRecieveAddress.Device.StationNo = -1;
                else
                    barCodeRecieveAddress.Device.StationNo = (short)stationNum_1;
                barCodeRecieveAddress.Device.DevCode = GetDeviceCode(plcComType1, ref plcAdd1);
                barCodeRecieveAddress.Device.DevAddress = (uint)plcAdd1;

                projectData.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseBarCode = true;
                projectData.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadByteCount = true;
                projectData.CommonSetting.BarCodeSetting.SerialBarcodeSetting.ReadByteCount = (ushort)(readLenth * 16);
                projectData.CommonSetting.BarCodeSetting.SerialBarcodeSetting.SaveAddress = barCodeRecieveAddress;
            }
            else
            {
                byte usePlcFlag1 = 1;
                byte goalStationNumber = GP_TAR_FILE_TYPE_GPPROJECT_HEAD;
                byte plcComType1 = bytes[iStartIndex + 8];
                if (plcComType1 == 0x7F || plcComType1 == 0xEF)
                    usePlcFlag1 = 0;
                int plcAdd1 = BytesToInt(bytes, iStartIndex + 9);
                ushort readLenth = BytesToShort(bytes, iStartIndex + 13);

                AddressData barCodeRecieveAddress = new AddressData();
                barCodeRecieveAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                DeviceAddress barCodeRecieveDevice = new DeviceAddress();
                barCodeRecieveAddress.Device = barCodeRecieveDevice;
                barCodeRecieveAddress.Device.ChannelNo = usePlcFlag1;
                if (usePlcFlag1 == 0)
                    barCodeRecieveAddress.Device.StationNo = -1;
                else
                    barCodeRecieveAddress.Device.StationNo = (short)goalStationNumber;
                barCodeRecieveAddress.Device.DevCode = GetDeviceCode(plcComType1, ref plcAdd1);
                barCodeRecieveAddress.Device.DevAddress = (uint)plcAdd1;

                projectData.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseBarCode = true;
                projectData.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadByteCount = true;
                projectData.CommonSetting.BarCodeSetting.SerialBarcodeSetting.ReadByteCount = (ushort)(readLenth * 16);
                projectData.CommonSetting.BarCodeSetting.SerialBarcodeSetting.SaveAddress = barCodeRecieveAddress;
            }
        }

        /// <summary>
        /// Time action section: one clock address, then up to eight 7-byte slots from offset 13,
        /// each holding a week mask, an on time and an off time. A zero mask ends the list. Each
        /// slot yields two scheduler items driving the same bit: ON at the on time and OFF at the
        /// off time. They are numbered 1 and 2 for the first slot, 3 and 4 for the second, and so
        /// on.
        /// </summary>
        private void ConvertCommonFileTimeAction(byte[] bytes, int iStartIndex, bool is7inchModel)
        {
            if (is7inchModel)
            {
                byte clockUsePlcFlag1 = bytes[iStartIndex + 6];
                byte stationNum_1 = bytes[iStartIndex + 7];
                byte plcComType1 = bytes[iStartIndex + 8];
                int plcAdd1 = BytesToInt(bytes, iStartIndex + 9);

                int itemCount = 1;
                for (int i = 0; i < 8; i++)
                {
                    // Slot i starts at 13 + 7 * i: mask at +0, on hour, minute and second at +1 to
                    // +3, off hour, minute and second at +4 to +6.
                    byte weekMaskType = bytes[iStartIndex + 13 + 7 * i];
                    if (weekMaskType == 0)
                        break;

                    byte iDay = 0;
                    // Only the lowest set bit among bits 0-6 picks the week day, as bit number +
                    // 1, so mask 0x0C gives 3. A mask with only bit 7 set leaves day 0.
                    for (int j = 0; j < 7; j++)
                    {
                        byte v11 = (byte)(weekMaskType >> j);
                        v11 &= 1;
                        if (v11 == 1)
                        {
                            iDay = (byte)(j + 1);
                            break;
                        }
                    }

                    AddressData clockAddress = new AddressData();
                    clockAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                    DeviceAddress clockDeviceAddress = new DeviceAddress();
                    clockAddress.Device = clockDeviceAddress;
                    clockAddress.Device.ChannelNo = clockUsePlcFlag1;
                    if (clockUsePlcFlag1 == 0)
                        clockAddress.Device.StationNo = -1;
                    else
                        clockAddress.Device.StationNo = (short)stationNum_1;
                    int slotAdd1 = plcAdd1;
                    clockAddress.Device.DevCode = GetDeviceCode(plcComType1, ref slotAdd1);
                    // Slot i drives the bit address slotAdd1 + i. GetDeviceCode runs each pass on
                    // a fresh copy of plcAdd1.
                    clockAddress.Device.DevAddress = (uint)(slotAdd1 + i);

                    LibrarySolution.SchedulerItem item = new LibrarySolution.SchedulerItem();
                    LoggingCondition logCondition = new LoggingCondition();
                    LoggingCyclicTime logCycleTime = new LoggingCyclicTime();
                    logCycleTime.TimeType = LoggingTimeType.WeekCycle;
                    logCycleTime.WeekType = (LoggingWeekType)iDay;

                    logCycleTime.Hour = bytes[iStartIndex + 14 + 7 * i];
                    logCycleTime.Minute = bytes[iStartIndex + 15 + 7 * i];
                    logCycleTime.Sec = bytes[iStartIndex + 16 + 7 * i];
                    logCondition.LoggingType = LoggingConditionType.Time;
                    logCondition.Time = logCycleTime;
                    item.Index = itemCount;
                    item.Conditions = logCondition;
                    SchedulerRun scheduler = new SchedulerRun();
                    scheduler.RunType = SchedulerRunType.ON;
                    scheduler.BitAddress = clockAddress;
                    item.Runinfos.Add(scheduler);

                    // Each OFF item is added right after its ON item, so indexes stay in slot
                    // order.
                    projectData.SchedulerSetting.Items.Add(item);

                    LibrarySolution.SchedulerItem item2 = new LibrarySolution.SchedulerItem();
                    LoggingCondition logCondition2 = new LoggingCondition();
                    LoggingCyclicTime logCycleTime2 = new LoggingCyclicTime();
                    logCycleTime2.TimeType = LoggingTimeType.WeekCycle;
                    logCycleTime2.WeekType = (LoggingWeekType)iDay;

                    logCycleTime2.Hour = bytes[iStartIndex + 17 + 7 * i];
                    logCycleTime2.Minute = bytes[iStartIndex + 18 + 7 * i];
                    logCycleTime2.Sec = bytes[iStartIndex + 19 + 7 * i];
                    logCondition2.LoggingType = LoggingConditionType.Time;
                    logCondition2.Time = logCycleTime2;
                    item2.Index = itemCount + 1;
                    item2.Conditions = logCondition2;
                    SchedulerRun scheduler2 = new SchedulerRun();
                    scheduler2.RunType = SchedulerRunType.OFF;
                    scheduler2.BitAddress = clockAddress;
                    item2.Runinfos.Add(scheduler2);

                    projectData.SchedulerSetting.Items.Add(item2);

                    itemCount = itemCount + 2;
                }
            }
            else
            {
                // Other layout: the clock address is only code 8 and address 9-12, with the
                // 0x7F/0xEF channel rule of the screen change section. The slot layout is the
                // same.
                byte clockUsePlcFlag1 = 1;
                byte goalStationNumber = GP_TAR_FILE_TYPE_GPPROJECT_HEAD;
                byte plcComType1 = bytes[iStartIndex + 8];
                if (plcComType1 == 0x7F || plcComType1 == 0xEF)
                    clockUsePlcFlag1 = 0;
                int plcAdd1 = BytesToInt(bytes, iStartIndex + 9);

                int itemCount = 1;
                for (int i = 0; i < 8; i++)
                {
                    byte weekMaskType = bytes[iStartIndex + 13 + 7 * i];
                    if (weekMaskType == 0)
                        break;

                    byte iDay = 0;
                    for (int j = 0; j < 7; j++)
                    {
                        byte v11 = (byte)(weekMaskType >> j);
                        v11 &= 1;
                        if (v11 == 1)
                        {
                            iDay = (byte)(j + 1);
                            break;
                        }
                    }

                    AddressData clockAddress = new AddressData();
                    clockAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                    DeviceAddress clockDeviceAddress = new DeviceAddress();
                    clockAddress.Device = clockDeviceAddress;
                    clockAddress.Device.ChannelNo = clockUsePlcFlag1;
                    if (clockUsePlcFlag1 == 0)
                        clockAddress.Device.StationNo = -1;
                    else
                        clockAddress.Device.StationNo = (short)goalStationNumber;
                    int slotAdd1 = plcAdd1;
                    clockAddress.Device.DevCode = GetDeviceCode(plcComType1, ref slotAdd1);
                    clockAddress.Device.DevAddress = (uint)(slotAdd1 + i);

                    LibrarySolution.SchedulerItem item = new LibrarySolution.SchedulerItem();
                    LoggingCondition logCondition = new LoggingCondition();
                    LoggingCyclicTime logCycleTime = new LoggingCyclicTime();
                    logCycleTime.TimeType = LoggingTimeType.WeekCycle;
                    logCycleTime.WeekType = (LoggingWeekType)iDay;

                    logCycleTime.Hour = bytes[iStartIndex + 14 + 7 * i];
                    logCycleTime.Minute = bytes[iStartIndex + 15 + 7 * i];
                    logCycleTime.Sec = bytes[iStartIndex + 16 + 7 * i];
                    logCondition.LoggingType = LoggingConditionType.Time;
                    logCondition.Time = logCycleTime;
                    item.Index = itemCount;
                    item.Conditions = logCondition;
                    SchedulerRun scheduler = new SchedulerRun();
                    scheduler.RunType = SchedulerRunType.ON;
                    scheduler.BitAddress = clockAddress;
                    item.Runinfos.Add(scheduler);

                    projectData.SchedulerSetting.Items.Add(item);

                    LibrarySolution.SchedulerItem item2 = new LibrarySolution.SchedulerItem();
                    LoggingCondition logCondition2 = new LoggingCondition();
                    LoggingCyclicTime logCycleTime2 = new LoggingCyclicTime();
                    logCycleTime2.TimeType = LoggingTimeType.WeekCycle;
                    logCycleTime2.WeekType = (LoggingWeekType)iDay;

                    logCycleTime2.Hour = bytes[iStartIndex + 17 + 7 * i];
                    logCycleTime2.Minute = bytes[iStartIndex + 18 + 7 * i];
                    logCycleTime2.Sec = bytes[iStartIndex + 19 + 7 * i];
                    logCondition2.LoggingType = LoggingConditionType.Time;
                    logCondition2.Time = logCycleTime2;
                    item2.Index = itemCount + 1;
                    item2.Conditions = logCondition2;
                    SchedulerRun scheduler2 = new SchedulerRun();
                    scheduler2.RunType = SchedulerRunType.OFF;
                    scheduler2.BitAddress = clockAddress;
                    item2.Runinfos.Add(scheduler2);

                    projectData.SchedulerSetting.Items.Add(item2);

                    itemCount = itemCount + 2;
                }
            }
        }

        /// <summary>
        /// History alarm section: turns a count of bit alarms into groups of up to four lists of up
        /// to 16 items. The count word is at 7, and 0 means none. The poll time word at 9 is capped
        /// at 100 and multiplied by 100, so 5 gives 500 and 150 gives 10000. A zero device code
        /// converts nothing.
        /// </summary>
        private void ConvertCommonFileAlarmHistory(byte[] bytes, int iStartIndex, bool is7inchModel)
        {
            if (is7inchModel)
            {
                int alarmItemCount = ExtensionObject.ToInteger(BytesToShort(bytes, iStartIndex + 7));
                if (alarmItemCount == 0)
                    return;

                int tmp_pullTime = ExtensionObject.ToInteger(BytesToShort(bytes, iStartIndex + 9));
                if (tmp_pullTime >= 101)
                    tmp_pullTime = 100;
                tmp_pullTime = tmp_pullTime * 100;

                byte max_showMessageLength = bytes[iStartIndex + 11];

                // monoModel layout: channel 29, station 30, old code 31, address 32-35, first
                // string number 36.
                byte readOrWrite2 = bytes[iStartIndex + 28];
                byte devChannel_2 = bytes[iStartIndex + 29];
                byte stationNum_2 = bytes[iStartIndex + 30];
                byte plcComType2 = bytes[iStartIndex + 31];
                int plcAdd2 = BytesToInt(bytes, iStartIndex + 32);

                if (plcComType2 != 0)
                {
                    byte stringStartNumber = bytes[iStartIndex + 36];
                    int stringIndex = 0;
                    int alarmItemCount2_1 = 0;
                    // Groups: count / 64 + 1, minus one for the exact multiples 64 to 256, so 70
                    // gives 2 and 64 gives 1. Word addresses: count / 16 + 1, minus one for 16,
                    // 32, 48 and 64, so 40 gives 3 and 32 gives 2.
                    int addrCount = 0, alarmGroupCount = alarmItemCount / (ALARMHISTORY_ALARMLIST * ALARMHISTORY_ALARMITEM) + 1;
                    switch (alarmItemCount)
                    {
                        case 64:
                        case 128:
                        case 192:
                        case 256:
                            --alarmGroupCount;
                            break;
                    }

                    addrCount = alarmItemCount / ALARMHISTORY_ALARMITEM + 1;
                    switch (alarmItemCount)
                    {
                        case 16:
                        case 32:
                        case 48:
                        case 64:
                            --addrCount;
                            break;
                    }

                    byte tmpCode = 0;
                    List<AddressData> addrList = new List<AddressData>();
                    // Word address i is base + i * 16. The device code and any rebasing come from
                    // the single GetDeviceCode call at i = 0, which changes plcAdd2 before the
                    // first address is stored.
                    for (int i = 0; i < addrCount; i++)
                    {
                        AddressData saveAddress1 = new AddressData();
                        saveAddress1.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress saveDeviceAddress = new DeviceAddress();
                        saveAddress1.Device = saveDeviceAddress;
                        saveAddress1.Device.ChannelNo = devChannel_2;
                        if (devChannel_2 == 0)
                            saveAddress1.Device.StationNo = -1;
                        else
                            saveAddress1.Device.StationNo = (short)stationNum_2;

                        if (i == 0)
                            tmpCode = GetDeviceCode(plcComType2, ref plcAdd2);
                        saveAddress1.Device.DevCode = tmpCode;
                        saveAddress1.Device.DevAddress = (uint)(plcAdd2 + i * 16);
                        addrList.Add(saveAddress1);
                    }

                    // iTemp counts down the alarms left and addrCount the word addresses left; a
                    // list is made only while addrCount is still above 0. Example: 20 alarms give
                    // two addresses and two lists of 16 and 4 items; the third pass stops on
                    // addrCount.
                    int iTemp = alarmItemCount;
                    for (int i = 0; i < alarmGroupCount; i++)
                    {
                        HistoryAlarmGroup hIAlarmGroup = new HistoryAlarmGroup();
                        hIAlarmGroup.GroupName = "Alarm Group" + (i + 1).ToString();
                        hIAlarmGroup.AlarmGroupID = i + 1;

                        for (int j = 0; j < ALARMHISTORY_ALARMLIST; j++)
                        {
                            if (addrCount-- == 0)
                                break;

                            HistoryAlarmList hIAlarmlist = new HistoryAlarmList();

                            hIAlarmlist.AlarmListName = "Alarm List" + (j + 1).ToString();
                            hIAlarmlist.AlarmListID = j + 1;
                            hIAlarmlist.DeviceType = AlarmDataType.Bit;
                            hIAlarmlist.PoolTime = (float)tmp_pullTime;
                            hIAlarmlist.VectorTableKey = 1;
                            hIAlarmlist.isLangTableContinue = ContinueTypes.Continue2;
                            hIAlarmlist.isDeviceContinue = ContinueTypes.Continue2;
                            // A list's item count is the number of alarms still left, at most 16.
                            if (iTemp < ALARMHISTORY_ALARMITEM)
                                hIAlarmlist.AlarmItemCount = iTemp;
                            else
                                hIAlarmlist.AlarmItemCount = ALARMHISTORY_ALARMITEM;

                            AddressData saveAddress1 = new AddressData();
                            for (int k = 0; k < ALARMHISTORY_ALARMITEM; k++)
                            {
                                if (iTemp-- == 0)
                                    break;
                                HistoryAlarmItem hIAlarmCondition = new HistoryAlarmItem();
                                // The first item of each list takes the next word address from the
                                // list built above; item k of the list uses that address + k.
                                if (k == 0)
                                {
                                    saveAddress1 = addrList[alarmItemCount2_1++];
                                    hIAlarmCondition.AlarmItemAddress = saveAddress1;
                                }
                                else
                                {
                                    AddressData saveAddress2 = new AddressData();
                                    saveAddress2.AddressType = AddressTargetType.DeviceMemoryAddr;
                                    DeviceAddress saveDeviceAddress = new DeviceAddress();
                                    saveAddress2.Device = saveDeviceAddress;

                                    saveAddress2.Device.ChannelNo = saveAddress1.Device.ChannelNo;
                                    saveAddress2.Device.StationNo = saveAddress1.Device.StationNo;
                                    saveAddress2.Device.DevCode = saveAddress1.Device.DevCode;
                                    saveAddress2.Device.DevAddress = saveAddress1.Device.DevAddress + (uint)k;

                                    hIAlarmCondition.AlarmItemAddress = saveAddress2;
                                }

                                // String numbers run on from the first string number across all
                                // lists and groups, one per alarm.
                                hIAlarmCondition.StringNumber = stringStartNumber + stringIndex++;
                                hIAlarmlist.Conditions.Add(hIAlarmCondition);
                            }
                            hIAlarmGroup.AlarmList.Add(hIAlarmlist);
                        }
                        // Groups are numbered and named from 1, and list names restart at 1 within
                        // each group.
                        projectData.HistoryAlarm.GroupData.Add(hIAlarmGroup);
                    }
                }
                return;
            }
            else
            {
                // Other layout: the channel follows the code at 25 by the 0x7F/0xEF rule of the
                // screen change section, the address is at 26-29 and the first string number at
                // 30. The rest matches the monoModel branch.
                int alarmItemCount = ExtensionObject.ToInteger(BytesToShort(bytes, iStartIndex + 7));
                if (alarmItemCount == 0)
                    return;

                int tmp_pullTime = ExtensionObject.ToInteger(BytesToShort(bytes, iStartIndex + 9));
                if (tmp_pullTime >= 101)
                    tmp_pullTime = 100;
                tmp_pullTime = tmp_pullTime * 100;


                byte max_showMessageLength = bytes[iStartIndex + 11];

                byte devChannel_2 = bytes[iStartIndex + 23];

                byte readOrWrite2, stationNum_2, plcComType2;
                readOrWrite2 = 1;
                stationNum_2 = GP_TAR_FILE_TYPE_GPPROJECT_HEAD;
                plcComType2 = bytes[iStartIndex + 25];
                if (plcComType2 == 0x7F || plcComType2 == 0xEF)
                    readOrWrite2 = 0;
                int plcAdd2 = BytesToInt(bytes, iStartIndex + 26);

                if (plcComType2 != 0)
                {
                    byte stringStartNumber = bytes[iStartIndex + 30];
                    int stringIndex = 0;
                    int alarmItemCount2_1 = 0;
                    int addrCount = 0, alarmGroupCount = alarmItemCount / (ALARMHISTORY_ALARMLIST * ALARMHISTORY_ALARMITEM) + 1;
                    switch (alarmItemCount)
                    {
                        case 64:
                        case 128:
                        case 192:
                        case 256:
                            --alarmGroupCount;
                            break;
                    }

                    addrCount = alarmItemCount / ALARMHISTORY_ALARMITEM + 1;
                    switch (alarmItemCount)
                    {
                        case 16:
                        case 32:
                        case 48:
                        case 64:
                            --addrCount;
                            break;
                    }

                    byte tmpCode = 0;
                    List<AddressData> addrList = new List<AddressData>();
                    for (int i = 0; i < addrCount; i++)
                    {
                        AddressData saveAddress1 = new AddressData();
                        saveAddress1.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress saveDeviceAddress = new DeviceAddress();
                        saveAddress1.Device = saveDeviceAddress;
                        saveAddress1.Device.ChannelNo = readOrWrite2;
                        if (readOrWrite2 == 0)
                            saveAddress1.Device.StationNo = -1;
                        else
                            saveAddress1.Device.StationNo = (short)stationNum_2;

                        if (i == 0)
                            tmpCode = GetDeviceCode(plcComType2, ref plcAdd2);
                        saveAddress1.Device.DevCode = tmpCode;
                        saveAddress1.Device.DevAddress = (uint)(plcAdd2 + i * 16);
                        addrList.Add(saveAddress1);
                    }

                    int iTemp = alarmItemCount;
                    for (int i = 0; i < alarmGroupCount; i++)
                    {
                        HistoryAlarmGroup hIAlarmGroup = new HistoryAlarmGroup();
                        hIAlarmGroup.GroupName = "Alarm Group" + (i + 1).ToString();
                        hIAlarmGroup.AlarmGroupID = i + 1;

                        for (int j = 0; j < ALARMHISTORY_ALARMLIST; j++)
                        {
                            if (addrCount-- == 0)
                                break;

                            HistoryAlarmList hIAlarmlist = new HistoryAlarmList();

                            hIAlarmlist.AlarmListName = "Alarm List" + (j + 1).ToString();
                            hIAlarmlist.AlarmListID = j + 1;
                            hIAlarmlist.DeviceType = AlarmDataType.Bit;
                            hIAlarmlist.PoolTime = (float)tmp_pullTime;
                            hIAlarmlist.VectorTableKey = 1;
                            hIAlarmlist.isLangTableContinue = ContinueTypes.Continue2;
                            hIAlarmlist.isDeviceContinue = ContinueTypes.Continue2;
                            if (iTemp < ALARMHISTORY_ALARMITEM)
                                hIAlarmlist.AlarmItemCount = iTemp;
                            else
                                hIAlarmlist.AlarmItemCount = ALARMHISTORY_ALARMITEM;

                            AddressData saveAddress1 = new AddressData();
                            for (int k = 0; k < ALARMHISTORY_ALARMITEM; k++)
                            {
                                if (iTemp-- == 0)
                                    break;
                                HistoryAlarmItem hIAlarmCondition = new HistoryAlarmItem();
                                if (k == 0)
                                {
                                    saveAddress1 = addrList[alarmItemCount2_1++];
                                    hIAlarmCondition.AlarmItemAddress = saveAddress1;
                                }
                                else
                                {
                                    AddressData saveAddress2 = new AddressData();
                                    saveAddress2.AddressType = AddressTargetType.DeviceMemoryAddr;
                                    DeviceAddress saveDeviceAddress = new DeviceAddress();
                                    saveAddress2.Device = saveDeviceAddress;

                                    saveAddress2.Device.ChannelNo = saveAddress1.Device.ChannelNo;
                                    saveAddress2.Device.StationNo = saveAddress1.Device.StationNo;
                                    saveAddress2.Device.DevCode = saveAddress1.Device.DevCode;
                                    saveAddress2.Device.DevAddress = saveAddress1.Device.DevAddress + (uint)k;

                                    hIAlarmCondition.AlarmItemAddress = saveAddress2;
                                }

                                hIAlarmCondition.StringNumber = stringStartNumber + stringIndex++;
                                hIAlarmlist.Conditions.Add(hIAlarmCondition);
                            }
                            hIAlarmGroup.AlarmList.Add(hIAlarmlist);
                        }
                        projectData.HistoryAlarm.GroupData.Add(hIAlarmGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Floating alarm section: up to eight alarm bits on consecutive addresses, each coloured
        /// with the comment colour of its string. Any exception, such as a string number with no
        /// colour read, is shown in a message box. The run then goes on without clearing
        /// isComplete.
        /// </summary>
        private void ConvertCommonFileFloatingAlarm(byte[] bytes, int iStartIndex, bool is7inchModel)
        {
            try
            {
                if (is7inchModel)
                {
                    // monoModel layout: count 6-7, channel 8, station 9, code 10, address 11-14,
                    // first string number 15-16, font type 17 (1 is bitmap, else vector). Bitmap
                    // width and height are at 18 and 19; the same two bytes are also read together
                    // as the vector size word. Option bits are at 20.
                    ushort alarmItemCount = BytesToShort(bytes, iStartIndex + 6);
                    byte usePlcFlag1 = bytes[iStartIndex + 8];
                    byte stationNum_1 = bytes[iStartIndex + 9];
                    byte plcComType1 = bytes[iStartIndex + 10];
                    int plcAdd1 = BytesToInt(bytes, iStartIndex + 11);
                    ushort vectorStrStartNumber = BytesToShort(bytes, iStartIndex + 15);

                    byte fontType = bytes[iStartIndex + 17];
                    byte bitMapSizeX = bytes[iStartIndex + 18];
                    byte bitMapSizeY = bytes[iStartIndex + 19];
                    ushort vectorSize = BytesToShort(bytes, iStartIndex + 18);
                    byte fontOption = bytes[iStartIndex + 20];

                    // Flow speed, direction and device continuity are fixed values, not read from
                    // the section.
                    projectData.FlowAlarm.FlowSpeed = 100;
                    projectData.FlowAlarm.FlowDirect = FlowDirects.Left;
                    projectData.FlowAlarm.isDeviceContinue = ContinueTypes.Continue2;

                    if (alarmItemCount >= 8)
                        alarmItemCount = 8;

                    projectData.FlowAlarm.DeviceCount = alarmItemCount;

                    if (fontType == 1)
                        projectData.FlowAlarm.FontType = FontTypes.Bitmap;
                    else
                        projectData.FlowAlarm.FontType = FontTypes.TTFVector;
                    projectData.FlowAlarm.MultiLanguageTableIndex = 1;

                    projectData.FlowAlarm.BitmapFontSizeX = bitMapSizeX;
                    projectData.FlowAlarm.BitmapFontSizeY = bitMapSizeY;
                    projectData.FlowAlarm.VectorFontSize = vectorSize;
                    // Option bits: bit 0 bold, bit 1 italic, bit 2 underline, bit 3 strikethrough.
                    // For example, 0x05 gives bold and underline.
                    int v16 = ExtensionObject.ToInteger(fontOption);
                    if ((v16 & 1) == 1)
                        projectData.FlowAlarm.VectorFontBold = true;//0x1;
                    v16 = fontOption >> 1;
                    if ((v16 & 1) == 1)
                        projectData.FlowAlarm.VectorFontItalic = true;//2;
                    v16 = fontOption >> 2;
                    if ((v16 & 1) == 1)
                        projectData.FlowAlarm.VectorFontUnderLine = true;//4;
                    v16 = fontOption >> 3;
                    if ((v16 & 1) == 1)
                        projectData.FlowAlarm.VectorFontStrikeThought = true;//8;

                    projectData.FlowAlarm.isLangTableContinue = ContinueTypes.Continue2;
                    for (int i = 0; i < alarmItemCount; i++)
                    {
                        FlowAlarmItem alarmItem = new FlowAlarmItem();
                        AddressData alarmItemAddress = new AddressData();
                        alarmItemAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress alarmItemDeviceAdress = new DeviceAddress();

                        alarmItemAddress.Device = alarmItemDeviceAdress;
                        alarmItemAddress.Device.ChannelNo = usePlcFlag1;
                        if (usePlcFlag1 == 0)
                            alarmItemAddress.Device.StationNo = -1;
                        else
                            alarmItemAddress.Device.StationNo = (short)stationNum_1;
                        // The code lookup runs on a fresh copy of the base address on each pass,
                        // so alarm i sits at the rebased address + i.
                        int itemAdd1 = plcAdd1;
                        alarmItemAddress.Device.DevCode = GetDeviceCode(plcComType1, ref itemAdd1);
                        alarmItemAddress.Device.DevAddress = (uint)(itemAdd1 + i);

                        alarmItem.Device = alarmItemAddress;
                        alarmItem.TextBackColor = System.Drawing.Color.FromArgb(0);
                        // The colour index is first string number - 1 + i. With first string 5,
                        // the third alarm takes commentColor[6], the seventh comment read.
                        alarmItem.TextForeColor = System.Drawing.Color.FromArgb(commentColor[vectorStrStartNumber - 1 + i]);
                        alarmItem.LangTableIndex = i + 1;
                        FlowAlarmSound sound = new FlowAlarmSound();
                        alarmItem.SoundInfo = sound;
                        projectData.FlowAlarm.Items.Add(alarmItem);
                    }
                }
                else
                {
                    // Other layout: count 6-7, code 8 (0 ends the section; 0x7F and 0xEF give
                    // channel 0), address 9-12, first string number 13-14, bitmap sizes 15 and 16.
                    // The font is always vector.
                    ushort alarmItemCount = BytesToShort(bytes, iStartIndex + 6);
                    byte usePlcFlag1 = 1;
                    byte goalStationNumber = GP_TAR_FILE_TYPE_GPPROJECT_HEAD;
                    byte plcComType1 = bytes[iStartIndex + 8];
                    if (plcComType1 == 0x7F || plcComType1 == 0xEF)
                        usePlcFlag1 = 0;

                    if (plcComType1 == 0)
                        return;

                    int plcAdd1 = BytesToInt(bytes, iStartIndex + 9);
                    ushort vectorStrStartNumber = BytesToShort(bytes, iStartIndex + 13);

                    byte bitMapSizeX = bytes[iStartIndex + 15];
                    byte bitMapSizeY = bytes[iStartIndex + 16];

                    projectData.FlowAlarm.FlowSpeed = 100;
                    projectData.FlowAlarm.FlowDirect = FlowDirects.Left;

                    projectData.FlowAlarm.isDeviceContinue = ContinueTypes.Continue2;

                    if (alarmItemCount >= 8)
                        alarmItemCount = 8;

                    projectData.FlowAlarm.DeviceCount = alarmItemCount;


                    projectData.FlowAlarm.FontType = FontTypes.TTFVector;
                    projectData.FlowAlarm.MultiLanguageTableIndex = 1;

                    projectData.FlowAlarm.BitmapFontSizeX = bitMapSizeX;
                    projectData.FlowAlarm.BitmapFontSizeY = bitMapSizeY;

                    projectData.FlowAlarm.isLangTableContinue = ContinueTypes.Continue2;

                    for (int i = 0; i < alarmItemCount; i++)
                    {
                        FlowAlarmItem alarmItem = new FlowAlarmItem();
                        AddressData alarmItemAddress = new AddressData();
                        alarmItemAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress alarmItemDeviceAdress = new DeviceAddress();

                        alarmItemAddress.Device = alarmItemDeviceAdress;
                        alarmItemAddress.Device.ChannelNo = usePlcFlag1;
                        if (usePlcFlag1 == 0)
                            alarmItemAddress.Device.StationNo = -1;
                        else
                            alarmItemAddress.Device.StationNo = (short)goalStationNumber;
                        int itemAdd1 = plcAdd1;
                        alarmItemAddress.Device.DevCode = GetDeviceCode(plcComType1, ref itemAdd1);
                        alarmItemAddress.Device.DevAddress = (uint)(itemAdd1 + i);

                        alarmItem.Device = alarmItemAddress;
                        alarmItem.TextBackColor = System.Drawing.Color.FromArgb(0);
                        alarmItem.TextForeColor = System.Drawing.Color.FromArgb(commentColor[vectorStrStartNumber - 1 + i]);
                        alarmItem.LangTableIndex = i + 1;
                        FlowAlarmSound sound = new FlowAlarmSound();
                        alarmItem.SoundInfo = sound;

                        projectData.FlowAlarm.Items.Add(alarmItem);
                    }
                }
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Recipe section: byte 6 is the recipe count, capped at 32, and nothing happens when it is
        /// 0. The read and write start addresses, their edges and a fixed work address are set.
        /// Then each recipe record gives an ID, a name, a target address, a sign flag and a run of
        /// data words.
        /// </summary>
        private void ConvertCommonFileRecipe(byte[] bytes, int iStartIndex, bool is7inchModel)
        {
            if (bytes[iStartIndex + 6] >= 1)
            {
                if (is7inchModel)
                {
                    // monoModel layout: read edge 7, read start device 8-14, write edge 15, write
                    // start device 16-22, data word count 23-24, records from 25.
                    byte refreshEvent = bytes[iStartIndex + 7];

                    byte readLabelUsePlcFlag = bytes[iStartIndex + 8];
                    byte readLabelStationType = bytes[iStartIndex + 9];
                    byte readLabelCommType = bytes[iStartIndex + 10];
                    int readLabelAdd = BytesToInt(bytes, iStartIndex + 11);

                    AddressData readLabelAddress = new AddressData();
                    readLabelAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                    DeviceAddress readLabelAddressDevice = new DeviceAddress();
                    readLabelAddress.Device = readLabelAddressDevice;
                    readLabelAddress.Device.ChannelNo = readLabelUsePlcFlag;
                    if (readLabelUsePlcFlag == 0)
                        readLabelAddress.Device.StationNo = -1;
                    else
                        readLabelAddress.Device.StationNo = (short)readLabelStationType;
                    readLabelAddress.Device.DevCode = GetDeviceCode(readLabelCommType, ref readLabelAdd);
                    readLabelAddress.Device.DevAddress = (uint)readLabelAdd;

                    byte liftingOn = bytes[iStartIndex + 15];

                    byte useRecipeKeyFlag = bytes[iStartIndex + 16];
                    byte recipeKeyStationType = bytes[iStartIndex + 17];
                    byte recipeKeyCommType = bytes[iStartIndex + 18];
                    int recipeKeyAdd = BytesToInt(bytes, iStartIndex + 19);
                    AddressData writeLabelAddress = new AddressData();
                    writeLabelAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                    DeviceAddress writeLabelAddressDevice = new DeviceAddress();
                    writeLabelAddress.Device = writeLabelAddressDevice;
                    writeLabelAddress.Device.ChannelNo = useRecipeKeyFlag;
                    if (useRecipeKeyFlag == 0)
                        writeLabelAddress.Device.StationNo = -1;
                    else
                        writeLabelAddress.Device.StationNo = (short)recipeKeyStationType;
                    writeLabelAddress.Device.DevCode = GetDeviceCode(recipeKeyCommType, ref recipeKeyAdd);
                    writeLabelAddress.Device.DevAddress = (uint)recipeKeyAdd;

                    ushort recipeCount = BytesToShort(bytes, iStartIndex + 23);
                    byte recipeDataCount = bytes[iStartIndex + 6];
                    if (recipeDataCount >= RECIPE_ITEM)
                        recipeDataCount = RECIPE_ITEM;

                    if (readLabelCommType != 0)
                        projectData.Recipe.UseReadStart = true;
                    else
                        projectData.Recipe.UseReadStart = false;

                    // Edge bytes: 0 gives BitLow, 0xFF BitHigh, and any other value leaves the
                    // edge as it was.
                    if (refreshEvent == 0)
                        projectData.Recipe.ReadStartEdge = EdgeTrigger.BitLow;
                    else if (refreshEvent == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                        projectData.Recipe.ReadStartEdge = EdgeTrigger.BitHigh;
                    projectData.Recipe.ReadStartAddress = readLabelAddress;

                    // The write start is always enabled, unlike the read start, which needs a
                    // nonzero read device code.
                    projectData.Recipe.UseWriteStart = true;
                    if (liftingOn == 0)
                        projectData.Recipe.WriteStartEdge = EdgeTrigger.BitLow;
                    else if (liftingOn == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                        projectData.Recipe.WriteStartEdge = EdgeTrigger.BitHigh;
                    projectData.Recipe.WriteStartAddress = writeLabelAddress;

                    AddressData recipeWriteAddress = new AddressData();
                    recipeWriteAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                    DeviceAddress recipeWriteDeviceAddresss = new DeviceAddress();
                    recipeWriteAddress.Device = recipeWriteDeviceAddresss;
                    recipeWriteAddress.Device.ChannelNo = 0;
                    recipeWriteAddress.Device.StationNo = -1;
                    recipeWriteAddress.Device.DevCode = 0x5F;
                    recipeWriteAddress.Device.DevAddress = 0x800;
                    projectData.Recipe.RecipeWorkAddress = recipeWriteAddress;

                    int tmp_iCount = 0;
                    System.Text.Encoding euckrEncode = System.Text.Encoding.GetEncoding(51949);
                    // monoModel record: ID, name length, name, channel, station, code, 4-byte
                    // address, sign byte and the data words. It takes 10 + name length + 2 * words
                    // bytes, so a 4-byte name with 3 words takes 20. tmp_iCount moves by the name
                    // length first and by the rest after the words.
                    for (int i = 0; i < recipeDataCount; i++)
                    {
                        RecipeItem recipe = new RecipeItem();
                        // Fields are read at 25 + tmp_iCount, so the first record starts at 25 and
                        // each later one right after the previous.
                        recipe.RecipeID = bytes[iStartIndex + 25 + tmp_iCount];

                        byte nameLen = bytes[iStartIndex + 26 + tmp_iCount];
                        recipe.RecipeName = "";
                        byte[] getName = new byte[nameLen];
                        for (int j = 0; j < nameLen; j++)
                            getName[j] = bytes[iStartIndex + 27 + tmp_iCount + j];

                        for (int charStringPoint = 0; charStringPoint < nameLen;)
                        {
                            //utf-8(영대소문숫자특수)
                            if ((getName[charStringPoint] >= 32) && (getName[charStringPoint] <= 126))
                            {
                                recipe.RecipeName = recipe.RecipeName + System.Text.Encoding.UTF8.GetString(getName, charStringPoint, 1);
                                charStringPoint = charStringPoint + 1;
                            }

                            else
                            {
                                recipe.RecipeName = recipe.RecipeName + euckrEncode.GetString(getName, charStringPoint, 2);
                                charStringPoint = charStringPoint + 2;
                            }
                        }


                        // Moving by the name length first lets the fixed offsets that follow count
                        // from the end of the name.
                        tmp_iCount = tmp_iCount + ExtensionObject.ToInteger(nameLen);

                        recipe.AddressCount = recipeCount;
                        recipe.AddressCountType = (byte)1;
                        byte usePlcFlag7 = bytes[iStartIndex + 27 + tmp_iCount];
                        byte stationNum_7 = bytes[iStartIndex + 28 + tmp_iCount];
                        byte plcComType7 = bytes[iStartIndex + 29 + tmp_iCount];
                        int plcAdd7 = BytesToInt(bytes, iStartIndex + 30 + tmp_iCount);
                        byte wordBlockSet = bytes[iStartIndex + 34 + tmp_iCount];
                        // A sign byte of 0 turns UseSign on; any other value turns it off.
                        if (wordBlockSet == 0x00)
                            recipe.UseSign = true; // "W/O 부호";
                        else
                            recipe.UseSign = false; // "W/ 부호";

                        for (int k = 0; k < recipeCount; k++)
                        {
                            string strTmp = "";
                            // Data words are stored as decimal text of the unsigned big-endian
                            // value, so bytes 01 2C give "300".
                            strTmp = BytesToShort(bytes, iStartIndex + 35 + tmp_iCount + k * 2).ToString();

                            recipe.ALLDataSW.Add(strTmp);
                        }

                        // Then past the 2 ID and length bytes, the 8 address and sign bytes, and
                        // the data words.
                        tmp_iCount = tmp_iCount + 10 + recipeCount * 2;

                        AddressData aTypeRecipe = new AddressData();
                        aTypeRecipe.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress tmpDevice = new DeviceAddress();
                        aTypeRecipe.Device = tmpDevice;
                        aTypeRecipe.Device.ChannelNo = usePlcFlag7;
                        if (usePlcFlag7 == 0)
                            aTypeRecipe.Device.StationNo = -1;
                        else
                            aTypeRecipe.Device.StationNo = (short)stationNum_7;
                        // GetDeviceCode may rebase plcAdd7 before it is stored.
                        aTypeRecipe.Device.DevCode = GetDeviceCode(plcComType7, ref plcAdd7);
                        aTypeRecipe.Device.DevAddress = (uint)plcAdd7;
                        recipe.WriteStartAddress = aTypeRecipe;

                        projectData.Recipe.DefaultRecipes.Add(recipe);
                    }
                }
                else
                {
                    // Other layout: read edge 7, read code 10 with address 11-14, write edge 13,
                    // write code 14 with address 15-18, word count 19-20, records from 21. Devices
                    // follow the 0x7F/0xEF channel rule of the screen change section.
                    byte refreshEvent = bytes[iStartIndex + 7];

                    byte readLabelUsePlcFlag = 1;
                    byte readLabelGoalStationChannel = GP_TAR_FILE_TYPE_GPPROJECT_HEAD;
                    byte readLabelCommType = bytes[iStartIndex + 10];
                    if (readLabelCommType == 0x7F || readLabelCommType == 0xEF)
                        readLabelUsePlcFlag = 0;
                    int readLabelAdd = BytesToInt(bytes, iStartIndex + 11);
                    AddressData readLabelAddress = new AddressData();
                    readLabelAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                    DeviceAddress readLabelAddressDevice = new DeviceAddress();
                    readLabelAddress.Device = readLabelAddressDevice;
                    readLabelAddress.Device.ChannelNo = readLabelUsePlcFlag;
                    if (readLabelUsePlcFlag == 0)
                        readLabelAddress.Device.StationNo = -1;
                    else
                        readLabelAddress.Device.StationNo = (short)readLabelGoalStationChannel;
                    readLabelAddress.Device.DevCode = GetDeviceCode(readLabelCommType, ref readLabelAdd);
                    readLabelAddress.Device.DevAddress = (uint)readLabelAdd;

                    byte liftingOn = bytes[iStartIndex + 13];

                    byte useRecipeKeyFlag = 1;
                    byte recipeKeyChannel = GP_TAR_FILE_TYPE_GPPROJECT_HEAD;
                    byte recipeKeyCommType = bytes[iStartIndex + 14];
                    if (recipeKeyCommType == 0x7F || recipeKeyCommType == 0xEF)
                        useRecipeKeyFlag = 0;
                    int recipeKeyAdd = BytesToInt(bytes, iStartIndex + 15);
                    AddressData writeLabelAddress = new AddressData();
                    writeLabelAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                    DeviceAddress writeLabelAddressDevice = new DeviceAddress();
                    writeLabelAddress.Device = writeLabelAddressDevice;
                    writeLabelAddress.Device.ChannelNo = useRecipeKeyFlag;
                    if (useRecipeKeyFlag == 0)
                        writeLabelAddress.Device.StationNo = -1;
                    else
                        writeLabelAddress.Device.StationNo = (short)recipeKeyChannel;
                    writeLabelAddress.Device.DevCode = GetDeviceCode(recipeKeyCommType, ref recipeKeyAdd);
                    writeLabelAddress.Device.DevAddress = (uint)recipeKeyAdd;

                    ushort recipeCount = BytesToShort(bytes, iStartIndex + 19);
                    byte recipeDataCount = bytes[iStartIndex + 6];
                    if (recipeDataCount >= RECIPE_ITEM)
                        recipeDataCount = RECIPE_ITEM;

                    if (readLabelCommType != 0)
                        projectData.Recipe.UseReadStart = true;
                    else
                        projectData.Recipe.UseReadStart = false;

                    if (refreshEvent == 0)
                        projectData.Recipe.ReadStartEdge = EdgeTrigger.BitLow;
                    else if (refreshEvent == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                        projectData.Recipe.ReadStartEdge = EdgeTrigger.BitHigh;
                    projectData.Recipe.ReadStartAddress = readLabelAddress;

                    projectData.Recipe.UseWriteStart = true;
                    if (liftingOn == 0)
                        projectData.Recipe.WriteStartEdge = EdgeTrigger.BitLow;
                    else if (liftingOn == GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                        projectData.Recipe.WriteStartEdge = EdgeTrigger.BitHigh;
                    projectData.Recipe.WriteStartAddress = writeLabelAddress;

                    AddressData recipeWriteAddress = new AddressData();
                    recipeWriteAddress.AddressType = AddressTargetType.DeviceMemoryAddr;
                    DeviceAddress recipeWriteDeviceAddresss = new DeviceAddress();
                    recipeWriteAddress.Device = recipeWriteDeviceAddresss;
                    recipeWriteAddress.Device.ChannelNo = 0;
                    recipeWriteAddress.Device.StationNo = -1;
                    recipeWriteAddress.Device.DevCode = 0x5F;
                    recipeWriteAddress.Device.DevAddress = 0x800;
                    projectData.Recipe.RecipeWorkAddress = recipeWriteAddress;

                    int tmp_iCount = 0;

                    System.Text.Encoding euckrEncode = System.Text.Encoding.GetEncoding(51949);
                    // Other record: ID, name length, name, code, 4-byte address, sign byte and the
                    // words, so it takes 8 + name length + 2 * words bytes.
                    for (int i = 0; i < recipeDataCount; i++)
                    {
                        RecipeItem recipe = new RecipeItem();
                        recipe.RecipeID = bytes[iStartIndex + 21 + tmp_iCount];

                        byte nameLen = bytes[iStartIndex + 22 + tmp_iCount];
                        recipe.RecipeName = "";
                        byte[] getName = new byte[nameLen];
                        for (int j = 0; j < nameLen; j++)
                            getName[j] = bytes[iStartIndex + 23 + tmp_iCount + j];

                        for (int charStringPoint = 0; charStringPoint < nameLen;)
                        {
                            //utf-8(영대소문숫자특수)
                            if ((getName[charStringPoint] >= 32) && (getName[charStringPoint] <= 126))
                            {
                                recipe.RecipeName = recipe.RecipeName + System.Text.Encoding.UTF8.GetString(getName, charStringPoint, 1);
                                charStringPoint = charStringPoint + 1;
                            }

                            else
                            {
                                recipe.RecipeName = recipe.RecipeName + euckrEncode.GetString(getName, charStringPoint, 2);
                                charStringPoint = charStringPoint + 2;
                            }
                        }

                        tmp_iCount = tmp_iCount + ExtensionObject.ToInteger(nameLen);
                        recipe.AddressCount = recipeCount;
                        recipe.AddressCountType = (byte)1;

                        byte usePlcFlag7 = 1;
                        byte goalStationNumber7 = GP_TAR_FILE_TYPE_GPPROJECT_HEAD;
                        byte plcComType7 = bytes[iStartIndex + 23 + tmp_iCount];
                        if (plcComType7 == 0x7F || plcComType7 == 0xEF)
                            usePlcFlag7 = 0;
                        int plcAdd7 = BytesToInt(bytes, iStartIndex + 24 + tmp_iCount);
                        byte wordBlockSet = bytes[iStartIndex + 28 + tmp_iCount];

                        if (wordBlockSet == 0x00)
                            recipe.UseSign = true; // "W/O 부호";
                        else
                            recipe.UseSign = false; // "W/ 부호";

                        for (int k = 0; k < recipeCount; k++)
                        {
                            string strTmp = "";
                            strTmp = BytesToShort(bytes, iStartIndex + 29 + tmp_iCount + k * 2).ToString();

                            recipe.ALLDataSW.Add(strTmp);
                        }

                        tmp_iCount = tmp_iCount + 8 + recipeCount * 2;

                        AddressData aTypeRecipe = new AddressData();
                        aTypeRecipe.AddressType = AddressTargetType.DeviceMemoryAddr;
                        DeviceAddress tmpDevice = new DeviceAddress();
                        aTypeRecipe.Device = tmpDevice;
                        aTypeRecipe.Device.ChannelNo = usePlcFlag7;
                        if (usePlcFlag7 == 0)
                            aTypeRecipe.Device.StationNo = -1;
                        else
                            aTypeRecipe.Device.StationNo = (short)goalStationNumber7;
                        aTypeRecipe.Device.DevCode = GetDeviceCode(plcComType7, ref plcAdd7);
                        aTypeRecipe.Device.DevAddress = (uint)plcAdd7;
                        recipe.WriteStartAddress = aTypeRecipe;

                        projectData.Recipe.DefaultRecipes.Add(recipe);
                    }
                }
            }
        }

        /// <summary>
        /// Reads one Comment file: a count word at 0, then that many records from offset 2. Each
        /// record is a row index word, a length word, a colour and the text. Every string goes into
        /// a Korean vector font table and a bitmap font table, both with key 1, and its colour is
        /// appended to commentColor. The text uses the same ASCII/EUC-KR pair decoding as the .prj
        /// names.
        /// </summary>
        private void ConvertCommentFile(byte[] bytes, bool is7inchModel)
        {
            ResouceTable fontTable = new ResouceTable();
            ResourceItem fontTableRes = new ResourceItem();
            ResouceTable bitTable = new ResouceTable();
            ResourceItem bitTableRes = new ResourceItem();

            int iOffset = 2;

            if (is7inchModel)
            {
                // is7inchModel records: row 0-1, length 2-3, colour 4-7, text from 8, so each
                // record takes 8 + length bytes.
                ushort stringCount = BytesToShort(bytes, 0);

                for (int i = 0; i < stringCount; i++)
                {
                    ResourceItemSub source = new ResourceItemSub();
                    ResourceItemSub source2 = new ResourceItemSub();
                    source.RowIndex = BytesToShort(bytes, iOffset);
                    source2.RowIndex = BytesToShort(bytes, iOffset);
                    ushort strLen = BytesToShort(bytes, iOffset + 2);

                    // The byte at offset 4 becomes the alpha byte, which is then forced to 0xFF,
                    // so every comment colour is opaque. Bytes 00 10 20 30 give 0xFF302010.
                    int iColor = BytesToColor(bytes, iOffset + 4);
                    iColor |= unchecked((int)0xFF000000);
                    commentColor.Add(iColor);

                    System.Text.Encoding euckrEncode = System.Text.Encoding.GetEncoding(51949);
                    byte[] getStr = new byte[strLen];
                    for (int j = 0; j < strLen; j++)
                        getStr[j] = bytes[iOffset + 8 + j];

                    for (int charStringPoint = 0; charStringPoint < strLen;)
                    {
                        //utf-8(영대소문숫자특수)
                        if ((getStr[charStringPoint] >= 32) && (getStr[charStringPoint] <= 126))
                        {
                            source.VectorValue = source.VectorValue + System.Text.Encoding.UTF8.GetString(getStr, charStringPoint, 1);
                            source2.VectorValue = source2.VectorValue + System.Text.Encoding.UTF8.GetString(getStr, charStringPoint, 1);
                            charStringPoint = charStringPoint + 1;
                        }

                        else
                        {
                            source.VectorValue = source.VectorValue + euckrEncode.GetString(getStr, charStringPoint, 2);
                            source2.VectorValue = source2.VectorValue + euckrEncode.GetString(getStr, charStringPoint, 2);
                            charStringPoint = charStringPoint + 2;
                        }
                    }


                    // Both tables get one entry per string, in file order.
                    fontTableRes.Items.Add(source);
                    bitTableRes.Items.Add(source2);
                    iOffset = iOffset + 8 + strLen;
                }

                // Each Comment file adds one more pair of Korean tables, both with key 1.
                fontTableRes.Lang = "ko-KR";
                bitTableRes.Lang = "ko-KR";

                fontTable.Key = 1;
                fontTable.DisplayName = "VectorFontTable1";
                fontTable.Items.Add(fontTableRes);

                bitTable.Key = 1;
                bitTable.DisplayName = "BitmapFontTable1";
                bitTable.Items.Add(bitTableRes);

                projectData.AllResource.VectorFontTables.Add(fontTable);
                projectData.AllResource.BitmapFontTables.Add(bitTable);
            }
            else
            {
                // Other records: row 0-1, length 2-3, colour read at 4-7, text from 5, so each
                // record takes 5 + length bytes.
                ushort stringCount = BytesToShort(bytes, 0);

                for (int i = 0; i < stringCount; i++)
                {
                    ResourceItemSub source = new ResourceItemSub();
                    ResourceItemSub source2 = new ResourceItemSub();
                    source.RowIndex = BytesToShort(bytes, iOffset);
                    source2.RowIndex = BytesToShort(bytes, iOffset);
                    ushort strLen = BytesToShort(bytes, iOffset + 2);

                    int iColor = BytesToColor(bytes, iOffset + 4);
                    iColor |= unchecked((int)0xFF000000);
                    commentColor.Add(iColor);

                    System.Text.Encoding euckrEncode = System.Text.Encoding.GetEncoding(51949);
                    byte[] getStr = new byte[strLen];
                    for (int j = 0; j < strLen; j++)
                        getStr[j] = bytes[iOffset + 5 + j];

                    for (int charStringPoint = 0; charStringPoint < strLen;)
                    {
                        //utf-8(영대소문숫자특수)
                        if ((getStr[charStringPoint] >= 32) && (getStr[charStringPoint] <= 126))
                        {
                            source.VectorValue = source.VectorValue + System.Text.Encoding.UTF8.GetString(getStr, charStringPoint, 1);
                            source2.VectorValue = source2.VectorValue + System.Text.Encoding.UTF8.GetString(getStr, charStringPoint, 1);
                            charStringPoint = charStringPoint + 1;
                        }

                        else
                        {
                            source.VectorValue = source.VectorValue + euckrEncode.GetString(getStr, charStringPoint, 2);
                            source2.VectorValue = source2.VectorValue + euckrEncode.GetString(getStr, charStringPoint, 2);
                            charStringPoint = charStringPoint + 2;
                        }
                    }


                    fontTableRes.Items.Add(source);
                    bitTableRes.Items.Add(source);
                    iOffset = iOffset + 5 + strLen;
                }

                fontTableRes.Lang = "ko-KR";
                bitTableRes.Lang = "ko-KR";

                fontTable.Key = 1;
                fontTable.DisplayName = "VectorFontTable1";
                fontTable.Items.Add(fontTableRes);

                bitTable.Key = 1;
                bitTable.DisplayName = "BitmapFontTable1";
                bitTable.Items.Add(bitTableRes);

                projectData.AllResource.VectorFontTables.Add(fontTable);
                projectData.AllResource.BitmapFontTables.Add(bitTable);
            }
        }

        /// <summary>
        /// Passes every base* file as type 1 and every Wind* file as type 2 to
        /// ConvertBaseWindowScreen. The first one clears isComplete and later calls return at once,
        /// so only one message is shown.
        /// </summary>
        private void ConvertScreenFile()
        {
            List<string> listBasePath = new List<string>();
            foreach (string baseFilePath in Directory.GetFiles(projFolderpath, "base*"))
            {
                if (!File.Exists(baseFilePath))
                {
                    MessageBoxEx.Show("base화면 파일 없음");
                    isComplete = false;
                    return;
                }
                byte[] bytes = File.ReadAllBytes(baseFilePath);
                ConvertBaseWindowScreen(bytes, 1);
            }

            List<string> listWinPath = new List<string>();
            foreach (string winFilePath in Directory.GetFiles(projFolderpath, "Wind*"))
            {
                if (!File.Exists(winFilePath))
                {
                    MessageBoxEx.Show("base화면 파일 없음");
                    isComplete = false;
                    return;
                }
                byte[] bytes = File.ReadAllBytes(winFilePath);

                ConvertBaseWindowScreen(bytes, 2);
            }
        }	//화면파일 변환

        // The old binary base (type 1) and window (type 2) screen format is not known here, so no
        // screen is read from it: the user is told once and the conversion stops.
        private void ConvertBaseWindowScreen(byte[] bytes, int type)
        {
            if (!isComplete)
                return;
            MessageBoxEx.Show((type == 1 ? "base" : "window") + "화면 파일은 변환할 수 없습니다.");
            isComplete = false;
        }

        /// <summary>
        /// Copies fileSize bytes from the stream in 512-byte reads. The final block is cut to the
        /// bytes remaining, so padding is never written. A failure to create the output file
        /// skips the file's blocks and returns false.
        /// </summary>
        private bool UntieFile(FileStream fstream, string strFileName, int fileSize)
        {
            int remainSize, readSize1;
            BinaryWriter bWriter;
            try
            {
                bWriter = new BinaryWriter(new FileStream(strFileName, FileMode.Create));
            }
            catch (Exception exc)
            {
                SkipData(fstream, fileSize);
                return false;
            }

            remainSize = fileSize;
            // Example: a 1300-byte file takes three reads of 512, and the last write is cut to 276
            // bytes. 1536 bytes are consumed, the same amount SkipData would skip.
            while (remainSize > 0)
            {
                ClearBlock();
                readSize1 = fstream.Read(m_block, 0, 512);
                // A read of 0 bytes ends the copy with what was written so far.
                if (readSize1 <= 0)
                    break;
                if (remainSize < readSize1)
                    readSize1 = remainSize;
                remainSize -= readSize1;
                bWriter.Write(m_block, 0, readSize1);
            }
            bWriter.Close();

            return true;
        }

        /// <summary>
        /// Moves past a file entry's data, rounded up to whole 512-byte blocks: 1300 becomes 1536
        /// and 512 stays 512. A size of 0 or less moves nothing.
        /// </summary>
        private void SkipData(FileStream fstream, int fileSize)
        {
            if (fileSize > 0)
                fstream.Seek(((long)fileSize + 511) / 512 * 512, SeekOrigin.Current);
        }

        /// <summary>
        /// When is7inchModel is set, copies the source's image folder into the project's IMAGE
        /// folder as PNG files and registers each one as bitmap data. Nothing happens when the
        /// IMAGE folder does not exist.
        /// </summary>
        private void ImageFileCopy() //이미지파일 변환
        {
            if (is7inchModel)
            {
                string imgTempPath = projFolderpath + "\\image";
                // The destination is the project's extract folder plus IMAGE.
                string imgPath = projectData.CommonSetting.Information.ProjectExtractDir + "IMAGE";
                if (!Directory.Exists(imgPath))
                    return;
                string[] files = Directory.GetFiles(imgPath);

                if (Directory.Exists(imgTempPath))
                {
                    string[] fileImages = Directory.GetFiles(imgTempPath);
                    foreach (string imgTmpFile in fileImages)
                    {
                        // The first seven characters of the source name are dropped and 00001 is
                        // put in front. A file named picture12.bmp is saved as 0000112.PNG, and
                        // convertName 0000112 gives the bitmap ID through HexTextToUInteger. A
                        // name shorter than seven characters makes Remove throw.
                        string fileName1 = Path.GetFileNameWithoutExtension(imgTmpFile);
                        string fileName2 = fileName1.Remove(0, 7);
                        string orgFileName = imgPath + "\\00001" + fileName2 + ".PNG";
                        string convertName = "00001" + fileName2;
                        System.Drawing.Bitmap bp = new System.Drawing.Bitmap(imgTmpFile);
                        // Each image is loaded through System.Drawing.Bitmap and saved again as
                        // PNG.
                        bp.Save(orgFileName, System.Drawing.Imaging.ImageFormat.Png);

                        LibrarySolution.BitmapData bData = new LibrarySolution.BitmapData();
                        bData = LibrarySolution.ProjectDataFuncEx.CreateBitmapData((UInt32)convertName.HexTextToUInteger(), LibrarySolution.FillMode.Bitmap, orgFileName, "");
                        projectData.AllBitmap.Add(bData);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the next 512-byte header into m_block and returns its big-endian type word from
        /// offset 100: bytes 00 00 00 02 give 2, a folder. A short read returns 0, the end type.
        /// </summary>
        private int ReadHeadBlock(FileStream fstream)
        {
            int readSize = fstream.Read(m_block, 0, 512);

            if (readSize != 512)
                return 0;

            byte[] FileSize = new byte[4];
            FileSize[0] = m_block[TAR_POS_TYPEFLAG + 3];
            FileSize[1] = m_block[TAR_POS_TYPEFLAG + 2];
            FileSize[2] = m_block[TAR_POS_TYPEFLAG + 1];
            FileSize[3] = m_block[TAR_POS_TYPEFLAG];
            return BitConverter.ToInt32(FileSize, 0);
        }

        /// <summary>
        /// Checks that m_block holds the project head: type 0xFF and a nonzero big-endian version
        /// at offset 200.
        /// </summary>
        private bool IsValidHeadBlock()
        {
            byte[] cFileType = new byte[4];
            cFileType[0] = m_block[TAR_POS_TYPEFLAG + 3];
            cFileType[1] = m_block[TAR_POS_TYPEFLAG + 2];
            cFileType[2] = m_block[TAR_POS_TYPEFLAG + 1];
            cFileType[3] = m_block[TAR_POS_TYPEFLAG];
            int nTmp = BitConverter.ToInt32(cFileType, 0);

            if (nTmp != GP_TAR_FILE_TYPE_GPPROJECT_HEAD)
                return false;

            byte[] cVersion = new byte[4];
            cVersion[0] = m_block[TAR_POS_VERSION + 3];
            cVersion[1] = m_block[TAR_POS_VERSION + 2];
            cVersion[2] = m_block[TAR_POS_VERSION + 1];
            cVersion[3] = m_block[TAR_POS_VERSION];
            int nVersion = BitConverter.ToInt32(cVersion, 0);
            if (nVersion == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the entry name as UTF-8, up to its first zero byte within the 101 bytes copied.
        /// </summary>
        private string GetFileName()
        {
            byte[] FileName = new byte[101];
            Array.Clear(FileName, 0, FileName.Length);
            Array.Copy(m_block, 0, FileName, 0, 101);
            int iArrayIndex = Array.IndexOf(FileName, (byte)0);

            return Encoding.UTF8.GetString(FileName, 0, iArrayIndex);
        }

        /// <summary>
        /// Entry data size, big-endian at offset 104.
        /// </summary>
        private int GetFileSize()
        {
            byte[] FileSize = new byte[4];
            FileSize[0] = m_block[TAR_POS_FILESIZE + 3];
            FileSize[1] = m_block[TAR_POS_FILESIZE + 2];
            FileSize[2] = m_block[TAR_POS_FILESIZE + 1];
            FileSize[3] = m_block[TAR_POS_FILESIZE];
            return BitConverter.ToInt32(FileSize, 0);
        }

        private void ClearBlock()
        {
            Array.Clear(m_block, 0, m_block.Length);
        }
        /// <summary>
        /// Big-endian 4-byte read: the bytes are reversed into a buffer for BitConverter, which
        /// assumes a little-endian host. Bytes 00 00 01 2C give 300. index + 3 must lie inside the
        /// array.
        /// </summary>
        private int BytesToInt(byte[] bt, int index)
        {
            byte[] TempByte = new byte[4];
            TempByte[0] = bt[index + 3];
            TempByte[1] = bt[index + 2];
            TempByte[2] = bt[index + 1];
            TempByte[3] = bt[index];

            return BitConverter.ToInt32(TempByte, 0);
        }

        /// <summary>
        /// Colour read for comment records: the byte at index becomes the top byte and the next
        /// three fill the value from the bottom up. Bytes A B G R give 0xARGB, the form
        /// Color.FromArgb takes.
        /// </summary>
        private int BytesToColor(byte[] bt, int index)
        {
            byte[] TempByte = new byte[4];
            TempByte[0] = bt[index + 1];
            TempByte[1] = bt[index + 2];
            TempByte[2] = bt[index + 3];
            TempByte[3] = bt[index];

            return BitConverter.ToInt32(TempByte, 0);
        }

        /// <summary>
        /// Big-endian 2-byte read: bytes 12 34 give 0x1234, that is 4660.
        /// </summary>
        private ushort BytesToShort(byte[] bt, int index)
        {
            byte[] TempByte = new byte[2];
            TempByte[0] = bt[index + 1];
            TempByte[1] = bt[index];

            return BitConverter.ToUInt16(TempByte, 0);
        }

        /// <summary>
        /// Prepares an empty project for the chosen model. It clears the project's screens, makes a
        /// temp extract folder, sets selectModel as the target with an empty device list and runs
        /// ProjectInit. It then loads the key window screens from the default folder whose name
        /// matches the model ID. The path pairs in PROJECTDEFINE.CopyKeyWindowsLibPaths, reset to
        /// an empty list before the screens load, are copied on a background task.
        /// </summary>
        public void NewProject(LibrarySolution.ProjectData project)
        {
            if (project.AllScreens != null)
                project.AllScreens.Clear();

            string projectName = "newProject_" + LibrarySolution.PROJECTDEFINE.ProjectExt;
            string tmpDir = iasm.File.CreateTempDirectory(projectName, true);

            project.TargetMachine = new LibrarySolution.ModelSetting();
            project.TargetMachine = selectModel;

            project.TargetDevices = new HwCommList<LibrarySolution.DeviceSetting>();

            //여기를 집중(모델 선택 후나 프로젝트 불러 올때 초기화인데 )
            ProjectInit(project, tmpDir);

            PROJECTDEFINE.CopyKeyWindowsLibPaths = new List<string[]>();
            // Each subfolder of the default key window folder stands for one model.
            string[] modelGroupFolder = Directory.GetDirectories(PROJECTDEFINE.AppDefaultKeyWindowsPath);

            foreach (string modelGroup in modelGroupFolder)
            {
                string modelStr = Path.GetFileName(modelGroup);
                // Folder names are turned into a number by HexTextToInteger and compared with the
                // target ModelID; only the first match is loaded.
                ushort model = (ushort)modelStr.HexTextToInteger();

                if (project.TargetMachine.ModelID == model)
                {
                    string[] screenFolder = Directory.GetDirectories(modelGroup);
                    foreach (string screen in screenFolder)
                    {
                        LoadKeyScreenFile(project, screen);
                    }
                    break;
                }
            }

            // Each pair is a source and a destination path, copied with overwrite. The conversion
            // does not wait for this task, and the list is set to null when the task ends.
            Task outerTask = Task.Factory.StartNew(() =>
            {
                foreach (string[] pathSet in PROJECTDEFINE.CopyKeyWindowsLibPaths)
                {
                    iasm.File.CopyFile(pathSet[0], pathSet[1], true);
                }
            }).ContinueWith((t) =>
            {
                PROJECTDEFINE.CopyKeyWindowsLibPaths = null;
            });
        }

        // 프로젝트 초기화 - 최초 생성 (각 프로젝트 파일 변경시마다 공허팅, 템프폴더 체크)
        private void ProjectInit(LibrarySolution.ProjectData Pdata, string tmpDir = "")
        {
            // Takes the reference data from the matching model, then creates each missing part of
            // the project with its defaults; parts that already exist are left as they are. A
            // missing reference only shows a message, and the setup goes on.
            foreach (LibrarySolution.ModelSetting modelSet in ALLMODELS)
            {
                if (modelSet.ModelID == Pdata.TargetMachine.ModelID)
                {
                    Pdata.TargetMachine.ReferenceComm = modelSet.ReferenceComm;
                    break;
                }
            }

            var refTypeSetting = Pdata.TargetMachine.ReferenceComm;

            if (refTypeSetting == null)
            {
                MessageBoxEx.Show("모델의 참조파일 정보가 존재 하지 않습니다. \r\n" + iasm.Module.GetAppResource("__SYS_0002", "관리자에게 문의 하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            LibrarySolution.ReferenceFileFunc.AllRefDatasSet(Pdata.TargetMachine);

            if (Pdata.CommonSetting == null)
                Pdata.CommonSetting = new LibrarySolution.ProjectDataComm();

            if (Pdata.CommonSetting.Information == null)
            {
                Pdata.CommonSetting.Information = new LibrarySolution.ProjectInfo();
                Pdata.CommonSetting.Information.ProjectLocation = "";
                Pdata.CommonSetting.Information.ProjectExtractDir = tmpDir;
                Pdata.CommonSetting.Information.ProjectKey = "446ed5eb-a983-4737-9ab6-fca336809151";
            }

            if (Pdata.CommonSetting.ScreenSetting == null)
                Pdata.CommonSetting.ScreenSetting = new LibrarySolution.ProjectScreen();

            if (Pdata.CommonSetting.AllAuth == null)
            {
                Pdata.CommonSetting.AllAuth = new LibrarySolution.AuthSetting();
                LibrarySolution.ObjectInitFunc.Init_AuthSetting(Pdata);
            }

            if (Pdata.CommonSetting.KeyWindows == null)
            {
                Pdata.CommonSetting.KeyWindows = new LibrarySolution.KeyWindowSetting();
                // Key window screen IDs 65500 to 65503 are the defaults. The aux settings replace
                // the first three when their key flag is 0xFF.
                Pdata.CommonSetting.KeyWindows.KeyDec = 65500;
                Pdata.CommonSetting.KeyWindows.KeyHex = 65501;
                Pdata.CommonSetting.KeyWindows.KeyAscii = 65502;
                Pdata.CommonSetting.KeyWindows.KeyReal = 65503;
            }
            if (Pdata.CommonSetting.ResoruceSetting == null)
            {
                Pdata.CommonSetting.ResoruceSetting = new LibrarySolution.ResourceTableSetting();
            }

            if (Pdata.CommonSetting.SaveDeviceSetting == null)
                Pdata.CommonSetting.SaveDeviceSetting = new LibrarySolution.DeviceSaveSetting();

            if (Pdata.CommonSetting.BarCodeSetting == null)
            {
                Pdata.CommonSetting.BarCodeSetting = new LibrarySolution.BarCodeSetting();
                Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting = new LibrarySolution.SerialBarCodeSetting();
                Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting = new LibrarySolution.USBBarCodeSetting();
            }

            if (Pdata.CommonSetting.AssistanceSetting == null)
                Pdata.CommonSetting.AssistanceSetting = new LibrarySolution.AuxiliarySetting();
            Pdata.CommonSetting.AssistanceSetting.ImageColor = LibrarySolution.ImageColor.ARGB;

            if (Pdata.CommonSetting.SystemLangData == null)
                Pdata.CommonSetting.SystemLangData = new LibrarySolution.SystemLangInfo();
            
            if (Pdata.FlowAlarm == null)
            {
                Pdata.FlowAlarm = new LibrarySolution.FlowAlarmSetting();
            }

            if (Pdata.HistoryAlarm == null)
            {
                Pdata.HistoryAlarm = new LibrarySolution.HistoryAlarmSetting();
            }

            if (Pdata.LinkDevice == null)
                Pdata.LinkDevice = new LibrarySolution.LinkAddressSetting();

            if (Pdata.SchedulerSetting == null)
                Pdata.SchedulerSetting = new LibrarySolution.Scheduler();

            if (Pdata.Recipe == null)
            {
                Pdata.Recipe = new LibrarySolution.RecipeSetting();
            }

            if (Pdata.Logging == null)
            {
                Pdata.Logging = new LibrarySolution.LogSetting();
                Pdata.Logging.Setting = new LibrarySolution.LoggingSetting();
                Pdata.Logging.Setting.BufferSetting = new LibrarySolution.LoggingBufferSetting();
                Pdata.Logging.Setting.BackupSetting = new LibrarySolution.LoggingBackSetting();
                // One logging buffer of 1 * 1024 = 1024 is set up.
                uint bufferSize = 1;
                LibrarySolution.LoggingBufferInfo bufferInfos1 = new LibrarySolution.LoggingBufferInfo();
                bufferInfos1.BufferSize = bufferSize * 1024;
                Pdata.Logging.Setting.BufferSetting.Bufferinfos.Add(bufferInfos1);
            }

            if (Pdata.SystemLogging == null)
            {
                Pdata.SystemLogging = new LibrarySolution.SystemLogSetting();
            }

            if (Pdata.AllResource == null)
                Pdata.AllResource = new LibrarySolution.ResourceSetting();

            if (Pdata.SoundInfos == null)
                Pdata.SoundInfos = new LibrarySolution.SoundInfo();

            if (Pdata.AllScript == null)
                Pdata.AllScript = new LibrarySolution.ScriptDataInfos();

            // Device definitions are loaded last, ready for SetPlc when Common.scr is read.
            LoadAllDevice();
        }	// 프로젝트 초기화

        /// <summary>
        /// Loads one key window screen from FilePath\Screen.&lt;LibExt&gt;. It swaps width and
        /// height for a Verticality project, so 800 x 480 becomes 480 x 800, checks the image
        /// resources and adds the screen to the project. ConvertProjectFile has not run yet at this
        /// point, so the direction is the one ProjectInit left. A failure shows the message and
        /// clears isComplete, which stops the run after the .prj step.
        /// </summary>
        public void LoadKeyScreenFile(LibrarySolution.ProjectData project, string FilePath)
        {
            string project_screen_directory = FilePath + "\\";
            byte[] bytes = iasm.File.OpenBinary(project_screen_directory + "Screen." + LibrarySolution.PROJECTDEFINE.LibExt, false);

            try
            {
                // The screen bytes are deserialized with HwCommStruct.FromByteSW; a bad file
                // throws into the catch below.
                LibrarySolution.ScreenData screenData = HwCommStruct.FromByteSW<LibrarySolution.ScreenData>(bytes) as LibrarySolution.ScreenData;
                LibrarySolution.ProjectPathData projectPath = LibrarySolution.ProjectDataFuncEx.GetProjectPath(project);

                int screenWidth = screenData.ScreenWidth;
                int screenHeight = screenData.ScreenHeight;

                switch (project.CommonSetting.AssistanceSetting.ScreenDirect)
                {
                    case LibrarySolution.ScreenDirect.Transverse:
                        screenData.ScreenWidth = screenWidth;
                        screenData.ScreenHeight = screenHeight;
                        break;

                    case LibrarySolution.ScreenDirect.Verticality:
                        screenData.ScreenWidth = screenHeight;
                        screenData.ScreenHeight = screenWidth;
                        break;
                }

                // Image resources are checked on both the screen's objects and its fill, with the
                // same list of fill modes.
                LibrarySolution.LibraryFunc.LibraryCheckIMGFile(project, projectPath, project_screen_directory, new List<LibrarySolution.FillMode>{LibrarySolution.FillMode.Bitmap, LibrarySolution.FillMode.Film, LibrarySolution.FillMode.IMAGE, LibrarySolution.FillMode.Pattern, LibrarySolution.FillMode.VectorImageFile, LibrarySolution.FillMode.DefaultLibrary}, screenData.AllObjects, LibrarySolution.LibraryFunc.LibModes.B);
                LibrarySolution.LibraryFunc.LibraryCheckIMGFile(project, projectPath, project_screen_directory, new List<LibrarySolution.FillMode>{LibrarySolution.FillMode.Bitmap, LibrarySolution.FillMode.Film, LibrarySolution.FillMode.IMAGE, LibrarySolution.FillMode.Pattern, LibrarySolution.FillMode.VectorImageFile, LibrarySolution.FillMode.DefaultLibrary}, screenData.Fill, LibrarySolution.LibraryFunc.LibModes.B);

                project.AllScreens.Add(screenData);                
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
                isComplete = false;
            }
        }

        /// <summary>
        /// Deserializes every file in the device data folder as a DeviceSetting and adds those that
        /// load. Files that throw are passed over silently.
        /// </summary>
        public void LoadAllDevice()
        {
            string[] fileList = Directory.GetFiles(PROJECTDEFINE.AppDeviceDataRoot);
            foreach (string file in fileList)
            {
                byte[] bytes = iasm.File.OpenBinary(file, false);
                DeviceSetting device = new DeviceSetting();

                bool isDevice = false;
                try
                {
                    device =(DeviceSetting)HwCommStruct.FromByteSW<DeviceSetting>(bytes);
                    isDevice = true;
                }
                catch
                {
                    isDevice = false;
                }

                if (isDevice)
                    ALLDEVICES.Add(device);

            }
        }

        /// <summary>
        /// Adds the first known device whose PlcModelID matches as a target device on channel
        /// chInfo, with an empty comm info for SetPlcSerialCommDetail to fill. An unknown ID adds
        /// nothing.
        /// </summary>
        public void SetPlc(uint plcID, int chInfo)
        {
            DeviceSetting dSet = new DeviceSetting();
            dSet = ALLDEVICES.Find(data => data.PlcModelID == plcID);
            if (dSet == null)
                return;
            dSet.ChannelKey = chInfo;

            DeviceSettingCommInfo tmp = new DeviceSettingCommInfo();
            dSet.SelectedDeviceInfo = tmp;
            projectData.TargetDevices.Add(dSet);
        }

        /// <summary>
        /// Fills each target device's selected comm info from the first Serial entry in its
        /// DeviceCommList; a device without such an entry keeps the empty info. Nothing happens
        /// when no device definitions were loaded.
        /// </summary>
        public void SetPlcSerialCommDetail()
        {
            if (ALLDEVICES.Count != 0)
            {
                for (int i = 0; i < projectData.TargetDevices.Count; i++)
                {
                    DeviceSetting device = projectData.TargetDevices[i];
                    foreach (var item in device.DeviceCommList)
                    {
                        if (item.CommType == CommInterfaceType.Serial)
                        {
                            // Module file names, module names and interface settings are all
                            // copied from that one entry.
                            device.SelectedDeviceInfo.PlcModuleFileName = item.PlcModuleFileName;
                            device.SelectedDeviceInfo.ProtocolModuleFileName = item.ProtocolModuleFileName;
                            device.SelectedDeviceInfo.PortModuleFileName = item.PortModuleFileName;

                            device.SelectedDeviceInfo.PlcModuleName = item.PlcModuleName;
                            device.SelectedDeviceInfo.ProtocolModuleName = item.ProtocolModuleName;
                            device.SelectedDeviceInfo.PortModuleName = item.PortModuleName;
                            device.SelectedDeviceInfo.IFSetting = item.IFSetting;
                            break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps an old device code to the new one. Listed codes map as the table shows, and
        /// unlisted codes come back unchanged. Only 0x7F and 0xEF, when isLpModel is set, also
        /// change the address, by subtracting the start of the range the address falls in. Callers
        /// must store the address after the call.
        /// </summary>
        private byte GetDeviceCode(byte oldCode, ref int address)
        {
            switch (oldCode)
            {
                case 0x10: return oldCode;
                case 0x14: return 0x11;
                case 0x18: return 0x12;
                case 0x19: case 0x1A: return 0x1A;
                case 0x1B: case 0x1C: return 0x13;
                case 0x20: case 0x21: case 0x22: return 0x14;
                case 0x28: case 0x29: return 0x15;
                case 0x2A: return 0x22;
                case 0x2C: return 0x20;
                case 0x30: case 0x31: case 0x32: case 0x33: case 0x34:
                case 0x35: case 0x36: case 0x37: return 0x16;
                case 0x50: case 0x51: case 0x52: case 0x53: return 0x18;
                case 0x61: return 0x21;
                case 0x38: return 0x26;
                // 0x7F with isLpModel: tmp is address / 16 * 10 with integer division, and each
                // range start times 16 / 10 is the amount subtracted, for example 64000 and
                // 102400. Address 112016 gives tmp 70010, which is in 70000-72550, so the address
                // becomes 16 with code 0x10. Out of range, and without isLpModel, the code is
                // 0x1F.
                case 0x7F:
                    if (isLpModel)
                    {
                        int tmp = (int)address / 16 * 10;
                        if (tmp >= 64000 && tmp <= 66550)
                        {
                            address = address - 102400;
                            return 0x13;
                        }
                        else if (tmp >= 70000 && tmp <= 72550)
                        {
                            address = address - 112000;
                            return 0x10;
                        }
                        else if (tmp >= 80000 && tmp <= 82550)
                        {
                            address = address - 128000;
                            return 0x11;
                        }
                        else if (tmp >= 100000 && tmp <= 100150)
                        {
                            address = address - 160000;
                            return 0x16;
                        }
                        else if (tmp >= 150000 && tmp <= 150150)
                        {
                            address = address - 240000;
                            return 0x18;
                        }
                        else if (tmp >= 200000 && tmp <= 299990) //줄임
                        {
                            address = address - 320000;
                            return 0x12;
                        }
                        else if (tmp >= 380000 && tmp <= 389990) //줄임
                        {
                            address = address - 608000;
                            return 0x15;
                        }
                        else
                            return 0x1F;
                    }
                    else
                        return 0x1F;
                case 0x80: return 0x50;
                case 0x84: return 0x51;
                case 0x88: return 0x52;
                case 0x89: case 0x8A: return 0x62;
                case 0x8B: return 0x53;
                case 0x8D: return 0x60;
                case 0x90: case 0x91: case 0x92: return 0x54;
                case 0x99: return 0x65;
                case 0xA0: case 0xA1: case 0xA2: case 0xA3:
                case 0xA4: case 0xA5: case 0xA6: case 0xA7: return 0x56;
                case 0xA8: case 0xA9: case 0xAA: case 0xAB:
                case 0xAC: case 0xAD: case 0xAE: case 0xAF: return 0x57;
                case 0xB0: case 0xB1: case 0xB2: case 0xB3:
                    return 0x58;
                case 0xB8: case 0xB9: case 0xBA: case 0xBB:
                    return 0x59;
                case 0xC0: case 0xC1: return 0x5A;
                case 0xC2: return 0x5B;
                case 0xC3: return 0x63;
                case 0xC8: case 0xC9: return 0x5C;
                case 0xCA: return 0x6A;
                case 0xD0: return 0x66;
                // 0xEF with isLpModel: the ranges are tested on the address itself, so 7005
                // becomes 5 with code 0x50. Out of range, and without isLpModel, the code is 0x5F.
                case 0xEF:
                    if (isLpModel)
                    {
                        if (address >= 2000 && address <= 5999)
                        {
                            address = address - 2000;
                            return 0x5B;
                        }
                        else if (address >= 6400 && address <= 6655)
                        {
                            address = address - 6400;
                            return 0x53;
                        }
                        else if (address >= 7000 && address <= 7255)
                        {
                            address = address - 7000;
                            return 0x50;
                        }
                        else if (address >= 8000 && address <= 8255)
                        {
                            address = address - 8000;
                            return 0x51;
                        }
                        else if (address >= 11000 && address <= 11255)
                        {
                            address = address - 11000;
                            return 0x56;
                        }
                        else if (address >= 16000 && address <= 16255)
                        {
                            address = address - 16000;
                            return 0x58;
                        }
                        else if (address >= 20000 && address <= 29999)
                        {
                            address = address - 20000;
                            return 0x52;
                        }
                        else if (address >= 38000 && address <= 38999)
                        {
                            address = address - 38000;
                            return 0x55;
                        }
                        else if (address >= 40000 && address <= 49999)
                        {
                            address = address - 40000;
                            return 0x5A;
                        }
                        else
                            return 0x5F;
                    }
                    else
                        return 0x5F;
                case 0xF0: return 0x5D;
                case 0xF8: return 0x5E;
                default:
                    return oldCode;
            }
        }

        /// <summary>
        /// Maps the listed old vector font sizes to larger new ones, for example 12 to 18; any
        /// other size is left as it is.
        /// </summary>
        private void ConvertFontSize(ref ushort vectorFontSize)
        {
            if (vectorFontSize == 8) vectorFontSize = 10;
            else if (vectorFontSize == 9) vectorFontSize = 12;
            else if (vectorFontSize == 10) vectorFontSize = 14;
            else if (vectorFontSize == 11) vectorFontSize = 16;
            else if (vectorFontSize == 12) vectorFontSize = 18;
            else if (vectorFontSize == 14) vectorFontSize = 20;
            else if (vectorFontSize == 18) vectorFontSize = 24;
            else if (vectorFontSize == 20) vectorFontSize = 26;
            else if (vectorFontSize == 22) vectorFontSize = 28;
            else if (vectorFontSize == 24) vectorFontSize = 32;
            else if (vectorFontSize == 26) vectorFontSize = 34;
            else if (vectorFontSize == 28) vectorFontSize = 36;
            else if (vectorFontSize == 36) vectorFontSize = 46;
            else if (vectorFontSize == 48) vectorFontSize = 60;
            else if (vectorFontSize == 72) vectorFontSize = 96;
            else if (vectorFontSize == 100) vectorFontSize = 135;
            else if (vectorFontSize == 150) vectorFontSize = 210;
            else if (vectorFontSize == 200) vectorFontSize = 280;
            else if (vectorFontSize == 250) vectorFontSize = 340;
            else if (vectorFontSize == 300) vectorFontSize = 400;
        }
    }
}
