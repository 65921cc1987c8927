/*
 * Runs the main window's life cycle: startup, login and connection, tray behaviour, shutdown, and
 * loading and saving the client configuration. Window_Loaded sets up the log file, parks the
 * window off-screen, loads the background layers and initialises controls. It then queues the
 * login and connect sequence onto the UI thread, and that sequence ends with AllLoadComplete,
 * sizing, centring and maximising. Window_Closing works with Window_KeyDown, CloseProgram and the
 * FFLAG flags to decide between minimising to the tray and a confirmed shutdown. Registry helpers,
 * tray balloons and status messages are shared by all of these paths.
 */
using Serilog;
using sydetro;
using sydetro.Base.Socket;
using sydetro.Type;
using sydetro.Wpf.Progressbar;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace ClientSolution
{
  /// <summary>
  /// MainWindow.xaml에 대한 상호 작용 논리
  /// </summary>
  public partial class MainWindow
  {
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      PROJECTDEFINE.MessageTest("Main Windows.. 완료",false);
      Message("Main Windows.",BalloonIcon.Info,true);
      var processId = Process.GetCurrentProcess().Id;
      // The log file name holds the launch time and the process id, so two instances started in
      // the same second still write to separate files. The size cap is 1024*1024*1024 =
      // 1,073,741,824 bytes. The Message calls above run before this logger is configured.
      Serilog.Log.Logger = new Serilog.LoggerConfiguration()
          .WriteTo.File(string.Format($"{PROJECTDEFINE.PATH.AppLogPath}/{DateTime.Now.ToString("yyyyMMdd-HHmmss")}_{processId}.txt"),
              fileSizeLimitBytes: 1024 * 1024 * 1024,
              outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}").CreateLogger();
      var name = MethodBase.GetCurrentMethod().Name;
      Serilog.Log.Information("{name}", name);

      // Moves the window far off-screen while loading, so the half-built window is not seen.
      // InitCenter later puts Left back inside the work area.
      Left = -10000;
      PROJECTDEFINE.MessageTest("로딩 시작",false);
      // The native handle is stored here because AllLoadComplete later uses it to bring the window
      // to the foreground.
      Handle = new WindowInteropHelper(this).Handle;

      PROJECTDEFINE.MessageTest("Main Windows..",false);
      Message("Main Windows..",BalloonIcon.Info,true);
      PROJECTDEFINE.MessageTest("LoadBackgroundImage",false);
      LoadBackgroundImage();

      PROJECTDEFINE.MessageTest("InitControl",false);
      // On failure, CloseProgram sets FFLAG.ForcedExit, so Window_Closing skips both the
      // close-to-tray path and the confirmation prompt.
      if (!InitControl())
      {
        CloseProgram();
        return;
      }

      LastWindowState = WindowState;

      // The lambda starts as a task and then marshals back through BeginInvokeEx. The login dialog
      // and the rest of startup therefore run on the UI thread after Window_Loaded has returned,
      // not inside it.
      sydetro.iasm.TaskEx(() =>
      {
        this.BeginInvokeEx(() =>
        {

          PROJECTDEFINE.MessageTest("로그인 진행",false);
          // Only ClientOnly asks for a login here. If DoLogin returns 0 (cancelled, form failed,
          // or isShowLoginForm set), no connect is simulated and MakeScreen(false) builds the
          // screen instead. MultiClient and LocalServer keep doServerStart true but match neither
          // mode below, so they call neither path.
          bool doServerStart = true;
          if (PROJECTDEFINE.ConnectMode == ClientConnectMode.ClientOnly)
          {
            if (DoLogin() == 0) doServerStart = false;
          }

          if (doServerStart)
          {
            if (PROJECTDEFINE.ConnectMode == ClientConnectMode.LocalClient || PROJECTDEFINE.ConnectMode == ClientConnectMode.ClientOnly)
            {
              // Raises the connected handler by hand for the first socket, passing the argument
              // captured from the login form by DoLogin.
              m_Client_OnConnected(PROJECTDEFINE.SOCKET[0], ConnectedEventArgument);
            }
          }
          else
          {
            MakeScreen(false);
          }

          PROJECTDEFINE.MessageTest("AllLoadComplete",false);
          // Order matters. AllLoadComplete closes the splash and focuses the window, CheckInitSize
          // shrinks it to fit, and InitCenter moves it back from Left = -10000. Maximizing comes
          // last, after the window has a sensible normal size and position.
          AllLoadComplete();
          CheckInitSize();
          InitCenter();
          WindowState = WindowState.Maximized;
          Message("All Loading Sequence Complete..",BalloonIcon.Info,true);
        });
      },
      AggregateExceptionHandle.NoneHandle);

      // The timer is always created but only started when main.CONFIG.UseBaseTimer is set. Its
      // Elapsed event fires every 60000 ms (one minute) on a thread-pool thread, not the UI
      // thread.
      BaseTimer = new System.Timers.Timer();
      BaseTimer.Interval = 60000; // ms
      BaseTimer.Elapsed += new System.Timers.ElapsedEventHandler(BaseTimer_Tick);
      if (main.CONFIG.UseBaseTimer)
      {
        BaseTimer.Start();
      }

    }

    private void CheckInitSize()
    {
      // The size only ever shrinks, to leave a 100-pixel margin. For example, with a work area
      // 1920 wide and Width 2000, Width becomes 1820; a Width of 1200 stays as it is. Height is
      // treated the same way.
      if (SystemParameters.WorkArea.Width - 100 < this.Width)
      {
        this.Width = SystemParameters.WorkArea.Width - 100;
      }
      if (SystemParameters.WorkArea.Height - 100 < this.Height)
      {
        this.Height = SystemParameters.WorkArea.Height - 100;
      }
    }

    private void InitCenter()
    {
      // center anyhow
      this.Left = (SystemParameters.WorkArea.Width - this.ActualWidth) / 2 + SystemParameters.WorkArea.Left;
      // Adding WorkArea.Left/Top offsets the result when the taskbar sits on the left or top. For
      // example, a work area 1920 wide starting at 0 with ActualWidth 1200 gives Left = 360.
      this.Top = (SystemParameters.WorkArea.Height - this.ActualHeight) / 2 + SystemParameters.WorkArea.Top;
      // Records the running executable's path in the registry each time the window is centred at
      // startup.
      SetLastProgramLocation();
    }

    private bool InitControl()
    {
      bool result = false;

      // Returns false only when CLIENT_InitControl fails; otherwise true.
      if (!CLIENT_InitControl()) return false;

      result = true;
      return result;
    }

    private void AllLoadComplete()
    {
      // Calls the size handler directly with null arguments, so the handler must not dereference
      // sender or e.
      Window_SizeChanged(null, null);

      FrmSplash.CloseSplash();
      sydetro.iasm.Process.ForegroundWindow(this.Handle);//loading 후에 main window는 focus를 얻어야 함...
      CLIENT_LoadComplete();

      String Message = sydetro.iasm.Module.GetAppGlobalResource("__GLO_0023", "프로그램 로딩을 완료하였습니다.");
      this.Message(Message,BalloonIcon.Info,true);

      // Set last, so that anything checking FFLAG.LoadComplete sees true only after the splash is
      // closed and CLIENT_LoadComplete has run.
      FFLAG.LoadComplete = true;
    }

    private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
    {

    }

    private void Window_StateChanged(object sender, EventArgs e)
    {
      // With the tray enabled, minimizing hides the window, which also removes it from the
      // taskbar. LastWindowState is not updated in this branch, so it keeps the last Normal or
      // Maximized state for restoring from the tray.
      if (PROJECTDEFINE.UseClientTray && WindowState == WindowState.Minimized)
      {
        this.Hide();
        ShowTrayBalloon(sydetro.iasm.Module.GetAppGlobalResource("__GLO_0024", "프로그램이 Tray에서 작동됩니다."), BalloonIcon.Info);          
      }
      else
      {
        LastWindowState = WindowState;
      }
    }

    public void CloseProgram()
    {
      // ForcedExit makes Window_Closing skip close-to-tray and the Yes/No prompt, so Close()
      // proceeds straight to shutdown.
      FFLAG.ForcedExit = true;
      FrmSplash.CloseSplash();
      Close();
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Once FFLAG.isProgramEnd is set, the close goes ahead without any of the cleanup below.
      if (FFLAG.isProgramEnd) return;

      FFLAG.CloseFrom = 0;

      

      // Closing goes to the tray only when both tray options are on, the exit is not forced and
      // the user did not press Alt+F4. Cancelling the close and setting Minimized then triggers
      // Window_StateChanged, which hides the window.
      if (PROJECTDEFINE.UseClientTray && PROJECTDEFINE.ClientCloseToTray && !FFLAG.ForcedExit && !altF4Pressed)
      {
        WindowState = WindowState.Minimized;
        e.Cancel = true;
      }
      else
      {
        // Reset here so that an Alt+F4 which then gets a "No" at the prompt does not bypass the
        // tray on the next close.
        altF4Pressed = false;

        // The {a} placeholder in the resource text is replaced before showing. When ForcedExit is
        // true, the || short-circuits and no dialog is shown.
        if (FFLAG.ForcedExit || sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppGlobalResource("__SYS_2972", "{a} 프로그램을 종료하시겠습니까?").Replace("{a}", "atDesigner"), MessageBoxButton.YesNo, MessageBoxImage.Question, -1, "", "", "", "", "", "", "") == System.Windows.Forms.DialogResult.Yes)
        {
          Message(sydetro.iasm.Module.GetAppGlobalResource("__SYS_2973", "프로그램을 종료 합니다."), BalloonIcon.Info, true);

          this.Hide();
          var LoadingForm = new ProgressBar_Wait(sydetro.iasm.Module.GetAppGlobalResource("__SYS_2973", "프로그램을 종료 합니다."));
          LoadingForm.Show();
          sydetro.iasm.Process.Sleep(100, true);

          // Each socket's work is terminated in its own try. An exception from one socket is
          // swallowed so the remaining sockets, the config save and CLIENT_Close still run.
          for (int i = 0; i < PROJECTDEFINE.SOCKET.Count; i++)
          {
            try
            {
              PROJECTDEFINE.SOCKET[i].m_Client.Manager.TerminateWork();
            }
            catch { }
          }

          notifyIcon1?.Dispose();

          // Uses the default argument, so AbnormalProjectList is cleared before the config is
          // written on every confirmed exit.
          SaveConfig();

          if (WindowState != WindowState.Normal) WindowState = WindowState.Normal;
          // move to program normal size (save before close state...)
          sydetro.ixsaFen.Windows.AutoSaveFormWindowStatus(PROJECTDEFINE.AppIDS, this, false);

          CLIENT_Close();

          LoadingForm?.Close();
        }
        else
        {
          // Answering No cancels the close and the window stays open.
          e.Cancel = true;
        }
      }
    }

 
    private void Window_KeyDown(object sender, KeyEventArgs e)
    {

      // Alt combinations arrive as system keys, so F4 is read from SystemKey rather than Key. The
      // exact Alt match means that, for example, Ctrl+Alt+F4 does not set the flag.
      if (Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.F4)
      {
        altF4Pressed = true;
      }
    }

    public static ClientConfig LoadProgramConfig()
    {
      ClientConfig result = null;
      // The two parts are joined with no separator, so ConfigPath must already end with one.
      string configFile = PROJECTDEFINE.ConfigPath + PROJECTDEFINE.ConfigFIleName;

      // On first run a default config is written, so the ReadXML below always has a file to read.
      if (!sydetro.iasm.File.FileExist(configFile))
      {
        ClientConfig newConfig = new ClientConfig();
        InitProgramConfig(newConfig);
        sydetro.iasm.Xml.SaveXML(configFile, newConfig);
      }

      ReadXMLResult readResult = sydetro.iasm.Xml.ReadXML(configFile, typeof(ClientConfig));
      if (readResult.isSuccess)
      {
        result = (ClientConfig)readResult.result;
      }
      else
      {
        // An unreadable or invalid file is overwritten with defaults instead of aborting startup.
        ClientConfig defaultConfig = new ClientConfig();
        InitProgramConfig(defaultConfig);
        sydetro.iasm.Xml.SaveXML(configFile, defaultConfig);
        result = defaultConfig;
      }

      if (result != null)
      {
        // Runs again on a successfully read config, so paths, language and folders are rebuilt and
        // a backup copy is made on every load.
        InitProgramConfig(result);
        sydetro.iasm.Xml.SaveBackupConfig(configFile);
      }

      return result;
    }
    public static void InitProgramConfig(ClientConfig config)
    {
      // PATH is replaced by a fresh GlobalPathData, so the checks for "" below test that
      // constructor's values and never values read from the file.
      config.PATH = new GlobalPathData();
      if (PROJECTDEFINE.useMultiLang) config.Language = sydetro.iasm.Module.CheckLanguage(config.Language, PROJECTDEFINE.MultiLangNation);

      if (config.PATH.AppPath == "") config.PATH.AppPath = sydetro.iasm.Module.AppPath();
      // Order matters: AppDataRoot is filled first because most of the folders below are built
      // from it. For example, IDs A, B and C give c:\A\B\C\, and the log folder becomes
      // c:\A\B\C\Log\. The offline data folder is built from AppPath instead.
      if (config.PATH.AppDataRoot == "") config.PATH.AppDataRoot = "c:\\" + PROJECTDEFINE.CompanyID + "\\" + PROJECTDEFINE.ProgramID + "\\" + PROJECTDEFINE.SolutionClientAppID + "\\";
      if (config.PATH.AppDataPath == "") config.PATH.AppDataPath = config.PATH.AppDataRoot + "Data\\";
      if (config.PATH.AppDataOffLinePath == "") config.PATH.AppDataOffLinePath = config.PATH.AppPath + "Data\\";
      if (config.PATH.AppLogPath == "") config.PATH.AppLogPath = config.PATH.AppDataRoot + "Log\\";
      if (config.PATH.AppHelpPath == "") config.PATH.AppHelpPath = config.PATH.AppDataRoot + "Help\\";
      if (config.PATH.AppBackupPath == "") config.PATH.AppBackupPath = config.PATH.AppDataRoot + "Backup\\";
      if (config.PATH.AppCachePath == "") config.PATH.AppCachePath = config.PATH.AppDataRoot + "Cache\\";

      // A non-null PROJECTDEFINE.PathData replaces every path computed above, and the folders are
      // then created from whichever set is in effect.
      if (PROJECTDEFINE.PathData != null) config.PATH = PROJECTDEFINE.PathData;

      sydetro.iasm.File.CreateDirectory(config.PATH.AppDataRoot);
      sydetro.iasm.File.CreateDirectory(config.PATH.AppDataPath);
      sydetro.iasm.File.CreateDirectory(config.PATH.AppDataOffLinePath);
      sydetro.iasm.File.CreateDirectory(config.PATH.AppLogPath);
      sydetro.iasm.File.CreateDirectory(config.PATH.AppHelpPath);
      sydetro.iasm.File.CreateDirectory(config.PATH.AppBackupPath);
      sydetro.iasm.File.CreateDirectory(config.PATH.AppCachePath);

      // Writes a batch file that starts the current executable, quoted, and passes on up to nine
      // arguments. It is rewritten on every call, using Encoding.Default.
      sydetro.iasm.File.SaveText(config.PATH.AppDataRoot + "Command.bat", "\r\n\"" + sydetro.iasm.Module.AppFile() + "\" %1 %2 %3 %4 %5 %6 %7 %8 %9", Encoding.Default);
    }
    public static void SaveProgramConfig(ClientConfig config)
    {
      string configFile = PROJECTDEFINE.ConfigPath + PROJECTDEFINE.ConfigFIleName;
      // Writes the XML first and then makes the backup, so the backup matches what was just saved.
      sydetro.iasm.Xml.SaveXML(configFile, config);
      sydetro.iasm.Xml.SaveBackupConfig(configFile);
    }

    public void SaveConfig(bool bClearAbnormalProjectList = true)
    {
      if (bClearAbnormalProjectList)
      {
        // The abnormal project list is only persisted when a caller passes false.
        CONFIG.AbnormalProjectList.Clear();
      }
      SaveProgramConfig(CONFIG);

      var configIni = sydetro.iasm.Module.AppPath() + "config.ini";
      // config.ini beside the executable is updated only if it already exists; it is never created
      // here.
      if (System.IO.File.Exists(configIni))
      {
        IniParser.FileIniDataParser ini = new IniParser.FileIniDataParser();

        var data = ini.ReadFile(configIni);
        var lang = "";

        // Comparison is after trimming and lowercasing, so " KO-KR " maps to Korean; any other
        // language, including an empty one, maps to English.
        if (CONFIG.Language.ToTrimLower() == "ko-kr")
        {
          lang = "Korean";
        }
        else
        {
          lang = "English";
        }

        data["Config"]["Language"] = lang;
        // Values are written through ToString, so a bool is stored as True or False.
        data["Config"]["UseProjectAutoBackup"] = CONFIG.UseProjectAutoBackup.ToString();
        data["Config"]["ProjectAutoBackupInterval"] = CONFIG.ProjectAutoBackupInterval.ToString();
        ini.WriteFile(configIni, data);
      }
    }

    public bool RefreshProgramConfig()
    {
      bool result = false;

      return result;
    }


    #region 로그인
    public void LoadBackgroundImage()
    {
      // An empty ClientBackIMG skips all background handling, and MainPicture stays null.
      if (PROJECTDEFINE.ClientBackIMG != "")
      {
        // The Splash is created and its click handler attached only once, so repeated calls do not
        // stack handlers.
        if (MainPicture == null)
        {
          MainPicture = new Splash();
          MainPicture.MouseDown += MainPicture_MouseDown;
        }
        bool mkUse = false;
        string backImgFilePath = PROJECTDEFINE.DownloadSystemFile(PROJECTDEFINE.ClientBackIMG, PROJECTDEFINE.useMultiLang, PROJECTDEFINE.MachineKey, mkUse);
        // Three layers are fetched: the base name plus variants with _Middle and _fore inserted by
        // AddFileName. A layer whose file is missing is passed on as null.
        string backImgFilePathM = PROJECTDEFINE.DownloadSystemFile(sydetro.iasm.File.AddFileName(PROJECTDEFINE.ClientBackIMG, "_Middle"), PROJECTDEFINE.useMultiLang, PROJECTDEFINE.MachineKey, mkUse);
        string backImgFilePathF = PROJECTDEFINE.DownloadSystemFile(sydetro.iasm.File.AddFileName(PROJECTDEFINE.ClientBackIMG, "_fore"), PROJECTDEFINE.useMultiLang, PROJECTDEFINE.MachineKey, mkUse);

        BitmapImage bi3 = null;

        if (sydetro.iasm.File.FileExist(backImgFilePath)) bi3 = new BitmapImage(new Uri(backImgFilePath));
        BitmapImage middles = null;
        if (sydetro.iasm.File.FileExist(backImgFilePathM)) middles = new BitmapImage(new Uri(backImgFilePathM));

        BitmapImage forImg = null;
        if (sydetro.iasm.File.FileExist(backImgFilePathF)) forImg = new BitmapImage(new Uri(backImgFilePathF));

        double wid = 0;
        double hei = 0;

        // Size comes from the base image, falling back to the foreground image and otherwise
        // staying 0x0; the middle layer is never used for size. For example, a missing base image
        // with an 800x600 foreground gives 800x600, in pixels.
        if (bi3 != null)
        {
          wid = bi3.PixelWidth;
          hei = bi3.PixelHeight;
        }
        else if (bi3 == null && forImg != null)
        {
          wid = forImg.PixelWidth;
          hei = forImg.PixelHeight;
        }

        Point formBorder = iasm.Forms.GetFormBorder(this);
        MainPicture.Width = wid;
        MainPicture.Height = hei;

        MainPicture.SplashBackGoundImageAdd(bi3, middles, forImg);
      }
    }

    private void MainPicture_MouseDown(object sender, MouseButtonEventArgs e)
    {
      // Clicking the background hides it only after at least one socket is connected.
      if (PROJECTDEFINE.AnyConnected) ShowMainPic(false);
    }

    public void ShowMainPic(bool Show)
    {
      if (MainPicture == null) return;
      if (Show)
      {
        MainPicture.Visibility = Visibility.Visible;
      }
      else
      {
        // Hidden, unlike Collapsed, keeps the picture's layout space.
        MainPicture.Visibility = Visibility.Hidden;
      }
    }



    #endregion

    public void RefreshTitle(string AddMoreTitle = "")
    {
      Assembly assem = Assembly.GetExecutingAssembly();
      String AppDispVersion = assem.GetName().Version.ToString();
      // Keeps at most the first four dot-separated parts of the assembly version, for example
      // 1.2.3.4.
      var temp = AppDispVersion.Split(".");
      if (temp.Length >= 4)
      {
        AppDispVersion = temp[0] + "." + temp[1] + "." + temp[2] + "." + temp[3];
      }
      this.BeginInvokeEx(() =>
      {

        // The title is built on the UI thread. Suffixes are added in a fixed order: demo tag,
        // caller text, then the admin tag when iasm.ComputerInfo.isWin8() is true.
        this.Title = " " + PROJECTDEFINE.AppName + " Version " + AppDispVersion;
        if (PROJECTDEFINE.isFenbemexDeveloper)
        {
          this.Title += " (Demo)";
        }
        if (AddMoreTitle != "")
        {
          this.Title += AddMoreTitle;
        }
        if (iasm.ComputerInfo.isWin8())
        {
          if (iasm.ComputerInfo.IsAdministrator())
          {
            this.Title += " [Adminsitrator Process]";
          }
          else
          {
            this.Title += " [Normal Admin Process]";
          }
        }
        // LastTitle, ApplicationTitle and the tray tooltip all receive the same finished string.
        LastTitle = this.Title;
        this.ApplicationTitle = LastTitle;

        if (PROJECTDEFINE.UseClientTray)
        {
          if (notifyIcon1 != null) notifyIcon1.ToolTipText = LastTitle;
        }
      });
    }


    public string PacketCode(ushort code)
    {
      string result = code.ToString();

      // Codes above Component_CSharp_Packet_START are named as SocketCommCode. Lower codes get a TcpCommCode
      // name plus the number in brackets, and stay a plain number when the enum has no name for
      // them.
      if (code > (ushort)SocketCommCode.Component_CSharp_Packet_START)
      {
        result = ((SocketCommCode)code).ToString();
      }
      else
      {
        if (!((TcpCommCode)code).ToString().isNumber())
        {
          result = ((TcpCommCode)code).ToString() + "[" + code.ToString() + "]";
        }
      }

      return result;
    }

    public void DevMessage(string txt)
    {
      // Does nothing unless a debugger is attached. Otherwise it forwards to Message with the
      // default tray balloon.
      if (!Debugger.IsAttached) return; //only debug mode work

      if (txt == null) return;

      Message(txt, BalloonIcon.Info);
    }


    public void Message(string txt, BalloonIcon wIcon = BalloonIcon.Info, bool ShowInTray = true)
    {
      if (txt == null) return;

      // All UI and log work is marshalled through InvokeEx, so Message can be called from socket
      // or timer threads.
      this.InvokeEx(() =>
    {
      StatusMessageColor = Colors.Black;
      StatusMessage = " " + txt; // for Tool.UI messagebox

      if (CONFIG.SaveLogText)
      {
        var file = sydetro.iasm.File.GetLogFileName(CONFIG.PATH.AppLogPath, "Message", "Message");

        // Each line is a start marker, the date and time, separator, the colour ("#FF000000" for
        // black), separator, then the text.
        sydetro.iasm.File.AppendLine(file, sydetro.Type.Var.spLogTextStart + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() +
            sydetro.Type.Var.spLog1 + Colors.Black.ToString() + sydetro.Type.Var.spLog1 + txt.ToString());
      }

      FrmSplash.Message(txt);

      // The text is also shown as a balloon only when the tray is enabled and the caller allowed
      // it.
      if (PROJECTDEFINE.UseClientTray & ShowInTray)
      {
        ShowTrayBalloon(txt, wIcon);
      }
    });
    }

    public void ShowTrayBalloon(string txt, BalloonIcon wIcon = BalloonIcon.Info)
    {
      // The time is recorded even when no tray icon exists, but TrayBalloonShowned is only set
      // after a balloon was actually shown.
      LastTrayBoolShown = DateTime.Now;
      if (notifyIcon1 != null)
      {
        notifyIcon1.ShowBalloonTip(PROJECTDEFINE.AppName, txt, wIcon);
        TrayBalloonShowned = true;
      }
    }

    #region 기타

    public void SetRegisty(string Field, string Value)
    {
      // All registry helpers read and write values under PROJECTDEFINE.AppIDS.
      iasm.Registry.SetValue(PROJECTDEFINE.AppIDS, Field, Value);
    }

    public void SetRegisty(string Field, int Value)
    {
      iasm.Registry.SetValue(PROJECTDEFINE.AppIDS, Field, Value);
    }

    public void SetRegisty(string Field, bool Value)
    {
      iasm.Registry.SetValue(PROJECTDEFINE.AppIDS, Field, Value);
    }

    public string GetRegisty(string Field, string DefValue)
    {
      return iasm.Registry.GetValue(PROJECTDEFINE.AppIDS, Field, DefValue);
    }

    public bool GetRegisty(string Field, bool DefValue)
    {
      return sydetro.ExtensionString.ToBool(iasm.Registry.GetValue(PROJECTDEFINE.AppIDS, Field, DefValue.ToString()));
    }

    public int GetRegisty(string Field, int DefValue)
    {
      // The default is stored as text and parsed back, so a missing field with DefValue 5 reads
      // "5" and returns 5.
      return sydetro.ExtensionString.ToInteger(iasm.Registry.GetValue(PROJECTDEFINE.AppIDS, Field, DefValue.ToString()));
    }

    public void ClearRegisty(string Field)
    {
      iasm.Registry.ClearValue(PROJECTDEFINE.AppIDS, Field);
    }


    #endregion

    private void SetLastProgramLocation()
    {
      // A non-empty ClickOnce version selects the ClickOnce key; otherwise the path is stored
      // under the offline key. GetLastProgramLoction reads the same two keys.
      if (sydetro.iasm.Module.GetClickOnceVersion() != "")
      {
        SetRegisty("LastClickLocation", sydetro.iasm.Module.AppFile());
      }
      else
      {
        SetRegisty("LastOffLineLocation", sydetro.iasm.Module.AppFile());
      }
    }

    public string GetLastProgramLoction(bool isClickOnce)
    {
      string result = "";
      if (isClickOnce)
      {
        result = GetRegisty("LastClickLocation", "");
      }
      else
      {
        result = GetRegisty("LastOffLineLocation", "");
      }

      return result;
    }

    #region _first Login Connect_

    public int DoLogin()
    {
      int result = 0;

      // Returns 1 only after the login form was created and confirmed. It returns 0 when
      // isShowLoginForm is set, for LocalServer, for a failed or cancelled form, and for
      // MultiClient.
      if (PROJECTDEFINE.isShowLoginForm) return result;


      if (PROJECTDEFINE.ConnectMode == ClientConnectMode.LocalServer)
      {
        return result;
      }
      if (PROJECTDEFINE.ConnectMode != ClientConnectMode.MultiClient)
      {
        // The splash is hidden so it cannot cover the modal login form; it is shown again at the
        // end.
        FrmSplash.HideSplash();
        FrmLogin form = new FrmLogin(this);
        if (!form.CreateSuccess || form.ShowDialog() != true)
        {
          return result; // login cancel
        }
        // Event wiring and socket settings are applied only for a new connection, not for a
        // reconnect of an existing socket.
        if (!form.isReConnect)
        {
          DoConnectEvents(form.item);
          RefreshSocketConfig(form.item);
        }

        // Stored for the m_Client_OnConnected call made by Window_Loaded or ReLogin.
        ConnectedEventArgument = form.ConnectedEventArgument;

        result = 1;
      }

      // MultiClient skips the form but still reaches this point, so the flag is reset and the
      // splash is shown again.
      LogoffFromMenu = false;
      FrmSplash.ShowSplash();

      return result;
    }

    public void ReLogin()
    {
      if (PROJECTDEFINE.ConnectMode == ClientConnectMode.LocalServer) return;
      if (DoLogin() == 0)
      {
        return;
      }
      // Runs after a successful login, as at startup: for LocalClient and ClientOnly the connect
      // handler is raised for the first socket.
      if (PROJECTDEFINE.ConnectMode == ClientConnectMode.LocalClient || PROJECTDEFINE.ConnectMode == ClientConnectMode.ClientOnly)
      {
        m_Client_OnConnected(PROJECTDEFINE.SOCKET[0], ConnectedEventArgument);
      }
    }

    public int DoLogOff()
    {
      int result = 0;

      if (PROJECTDEFINE.ConnectMode == ClientConnectMode.LocalServer) return result;

      // Returns how many sockets were disconnected. MultiClient checks every socket, other modes
      // check only CurrentSocket, and LocalServer or an already-disconnected socket gives 0.
      if (PROJECTDEFINE.ConnectMode == ClientConnectMode.MultiClient)
      {
        for (int i = 0; i < PROJECTDEFINE.SOCKET.Count; i++)
        {
          if (PROJECTDEFINE.SOCKET[i].m_Client.DATA.isConnected)
          {
            PROJECTDEFINE.SOCKET[i].m_Client.DisConnect(); ;
            result++;
          }
        }
      }
      else
      {
        if (!PROJECTDEFINE.CurrentSocket.m_Client.DATA.isConnected) return result;
        PROJECTDEFINE.CurrentSocket.m_Client.DisConnect();
        result = 1;
      }

      return result;
    }
    #endregion

    public void DoConnectEvents(sydetro.Type.ClientSockets SocketInfo)
    {
      // The isAddedEvents guard stops the handlers being subscribed twice, which would make each
      // event run its handler twice.
      if (!SocketInfo.isAddedEvents)
      {
        SocketInfo.m_Client.OnNeedNetMessageForm += new NeedNetMessageFormEventHandler(m_Client_OnNeedNetMessageForm);
        SocketInfo.m_Client.OnDisConnected += new DisConnectedEventHandler(m_Client_OnDisConnected);

        SocketInfo.m_Client.NeedProgramExit += new NeedProgramExitEventHandler(m_Client_NeedProgramExit);
        SocketInfo.m_Client.OnReceiveClient += new OnReceiveClientEventHandler(m_Client_OnReceiveClient);
        SocketInfo.m_Client.OnSendClient += new OnSendClientEventHandler(m_Client_OnSendClient);

        SocketInfo.m_Client.OnFileRequest += new OnFileRequestEventHandler(m_Client_OnFileRequest);
        SocketInfo.m_Client.OnFileProgress += new OnFileProgressEventHandler(m_Client_OnFileProgress);

        SocketInfo.m_Client.OnUserStateChanged += new EventHandler<OnUserStateChangedArgs>(m_Client_OnUserStateChanged);

        SocketInfo.isAddedEvents = true;
      }
    }

    private void RefreshSocketConfig(sydetro.Type.ClientSockets SocketInfo)
    {
      // The packet config is assigned first and then applied, so ApplyPacketConfig works from the
      // current settings.
      SocketInfo.m_Client.CONFIG.PacketConfig = PROJECTDEFINE.GetPacketConfig();
      SocketInfo.m_Client.ApplyPacketConfig();

      if (PROJECTDEFINE.isClientDemoVersion)
      {
        // Demo builds always turn keep-alive off, whatever CONFIG says. The timing values below
        // are copied in either case.
        SocketInfo.m_Client.CONFIG.UseKeepAlive = false;
      }
      else
      {
        SocketInfo.m_Client.CONFIG.UseKeepAlive = CONFIG.UseKeepAlive;
      }

      SocketInfo.m_Client.CONFIG.KeepAliveTime = CONFIG.KeepAliveTime;
      SocketInfo.m_Client.CONFIG.KeepAliveResponseTime = CONFIG.KeepAliveResponseTime;
      SocketInfo.m_Client.CONFIG.MaxKeepAliveRetry = CONFIG.MaxKeepAliveRetry;
      SocketInfo.m_Client.CONFIG.NoSeatForcedSec = CONFIG.NoSeatForcedSec;
    }
  }
}
