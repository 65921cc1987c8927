using System;
using System.IO;
using System.Linq;
using LibrarySolution;
using ProtoBuf;
using sydetro;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // A new project made, saved and opened along ClientSolution's own path, with its plain library
    // calls (MainWindow's WPF parts can't run under Mono): LoadAllModels, NewProject/ProjectInit,
    // NewScreen, RemoveScreenTree, SaveCore and OpenProject/OpenProjectFolderLevel. The project
    // container is the GZip one (PROJECTDEFINE.ZipisMiledor false): the Tar container lives in
    // ClientSolution itself.
    public class ProjectTests
    {
        // PROJECTDEFINE.CompressHeader (PROJECTDEFINE itself names WPF types, which Mono can't load).
        static readonly byte[] CompressHeader = { 2, 255, 254, 3 };

        // LoadAllModels: the model file, then its reference lists as ProBufFunc.LoadRefFile reads
        // them from the .RRR beside it (LoadRefFile itself names WPF's MessageBox).
        static ModelSetting LoadModel()
        {
            var lPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Component", "Model", "ModelData", "HMI.ref");
            var lModel = HwCommStruct.FromByteSW<ModelSetting>(iasm.File.OpenBinary(lPath, false));
            RefComSettingExs lRefs;
            using (var lStream = new MemoryStream(iasm.File.OpenBinary(lPath + ".RRR", false))) lRefs = Serializer.Deserialize<RefComSettingExs>(lStream);
            lModel.ReferenceComm.ShapeReference = ProBufFunc.TransReferenceStruct(lRefs.ShapeReference);
            lModel.ReferenceComm.ObjectReference = ProBufFunc.TransReferenceStruct(lRefs.ObjectReference);
            lModel.ReferenceComm.CommomReference = ProBufFunc.TransReferenceStruct(lRefs.CommomReference);
            lModel.ReferenceComm.ProjectReference = ProBufFunc.TransReferenceStruct(lRefs.ProjectReference);
            lModel.ReferenceComm.OtherReference = ProBufFunc.TransReferenceStruct(lRefs.OtherReference);
            return lModel;
        }

        // NewScreen/AddScreenTree: numbered, typed and added to the project. (init_ScreenData and
        // GetProjectPath read PROJECTDEFINE, whose WPF-typed fields Mono can't load.)
        static ScreenData NewScreen(ProjectData aProject, ScreenType aType, int aNo, string aTitle)
        {
            var lScreen = new ScreenData { ScreenNo = aNo, Type = aType, ScreenTitle = aTitle };
            aProject.AllScreens.Add(lScreen);
            return lScreen;
        }

        [Fact]
        public void NewProjectIsSavedAndOpenedWithItsNameScreensAndModel()
        {
            ReferenceFileFunc.Init();
            var lModel = LoadModel();

            var lProject = new ProjectData { TargetMachine = lModel, TargetDevices = new HwCommList<DeviceSetting>(null), AllTag = new TagDataList() };
            ReferenceFileFunc.AllRefDatasSet(lProject.TargetMachine);
            lProject.CommonSetting = new ProjectDataComm { Information = new ProjectInfo { ProjectLocation = "", ProjectExtractDir = iasm.File.CreateTempDirectory("newProject_smd", true), ProjectName = "Line 1" } };
            lProject.CommonSetting.ScreenSetting = new ProjectScreen();
            ObjectInitFunc.Init_ProjectScreen(lProject);
            lProject.CommonSetting.AssistanceSetting = new AuxiliarySetting();
            ObjectInitFunc.Init_AuxiliarySetting(lProject);
            lProject.CommonSetting.Information.ProjectKey = Guid.NewGuid().ToString();

            NewScreen(lProject, ScreenType.BaseWindow, 1, "Base 1");
            var lSecond = NewScreen(lProject, ScreenType.BaseWindow, 2, "Base 2");
            NewScreen(lProject, ScreenType.OpenWindows, 1, "Window 1");
            NewScreen(lProject, ScreenType.KeyWindows, 1, "Key 1");
            lProject.AllScreens.Remove(lSecond);
            lProject.SetChanged("ScreenDelete", null, null);

            // SaveCore: the project binary without the model's reference data, then the folder packed.
            var lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".smd");
            var lFolder = lProject.CommonSetting.Information.ProjectExtractDir;
            lProject.TargetMachine.ReferenceComm = null;
            Assert.True(iasm.File.SaveBinary(lFolder + "PROJECT.DVZ", HwCommStruct.ToByteSW(lProject)));
            lProject.TargetMachine.ReferenceComm = lModel.ReferenceComm;
            Assert.True(iasm.Zip.CompressGZipFile(lFolder, lFile, CompressHeader, false));

            // OpenProject: unpacked into a new folder, the project binary read back.
            Assert.True(iasm.Zip.CheckGZipHeader(lFile, CompressHeader));
            var lOpen = iasm.File.CreateTempDirectory(Path.GetFileName(lFile).Replace(".", "_"), true);
            Assert.True(iasm.Zip.DeCompressGZipFile(lFile, lOpen, CompressHeader, true, false, 2));
            var lOpened = HwCommStruct.FromByteSW<ProjectData>(iasm.File.OpenBinary(lOpen + "PROJECT.DVZ", false));

            Assert.Equal("Line 1", lOpened.CommonSetting.Information.ProjectName);
            Assert.Equal(new[] { "Base 1", "Window 1", "Key 1" }, lOpened.AllScreens.Select(s => s.ScreenTitle));
            Assert.Equal(new[] { ScreenType.BaseWindow, ScreenType.OpenWindows, ScreenType.KeyWindows }, lOpened.AllScreens.Select(s => s.Type).ToArray());
            Assert.Equal(new object[] { lModel.ModelID, lModel.ModelName, lModel.ResolutionsWidth }, new object[] { lOpened.TargetMachine.ModelID, lOpened.TargetMachine.ModelName, lOpened.TargetMachine.ResolutionsWidth });
        }
    }
}
