/*
 * Wraps Windows API and system services behind an instance class: sound and MP3 playback, cached
 * text-to-speech and web translation, window messages and placement, shutdown control, screen
 * capture with the cursor, a low-level keyboard block, sun-time and weather lookups, and the
 * on-screen keyboard. Much of the work goes through the static API class or through sibling
 * helpers reached via iasm (file, registry, network, process). MP3 playback uses one MCI alias,
 * MediaFile, so StopMP3 must close it before the next PlayMp3 can reopen it, as PlayTTS does. The
 * keyboard hook and the on-screen keyboard keep their state in fields (hhook, the static callback
 * delegate, osk).
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml.Linq;

namespace sydetro.Base.Functions {

	public class Api : CBase
	{
		public Api() { }
		public Api(CRoot pClass) : base(pClass) { }

		public void PlaySound(string pszSound)
		{
			// A missing file falls back to the same null-name call that StopSound makes.
			if (System.IO.File.Exists(pszSound))
				API.PlaySound(pszSound, 0, (int)API.PLAY_FLAGS.SND_ASYNC | (int)API.PLAY_FLAGS.SND_NOWAIT | (int)API.PLAY_FLAGS.SND_FILENAME);
			else
				API.PlaySound(null, 0, (int)API.PLAY_FLAGS.SND_ASYNC | (int)API.PLAY_FLAGS.SND_NOWAIT | (int)API.PLAY_FLAGS.SND_FILENAME);

		}

		/// <summary>
		/// The caller's flags are passed through unchanged, and nothing happens when the file does
		/// not exist.
		/// </summary>
		public void PlaySound(string pszSound, int Flag)
		{
			if (System.IO.File.Exists(pszSound)) API.PlaySound(pszSound, 0, Flag);
		}

		public void StopSound()
		{
			API.PlaySound(null, 0, (int)API.PLAY_FLAGS.SND_ASYNC | (int)API.PLAY_FLAGS.SND_NOWAIT | (int)API.PLAY_FLAGS.SND_FILENAME);
		}

		/// <summary>
		/// 기본적인 Mp3 파일 재생하는방법 
		/// 파일위치:  string MP3_FileName = Application.StartupPath + "\\mp" + "\\" + "main.mp3";
		/// </summary>
		/// <param name="MP3_FileName"></param>
		/// <param name="Repeat"></param>
		public void PlayMp3(string MP3_FileName, bool Repeat = false)
		{
			// The path is quoted so paths with spaces stay one MCI argument, and the alias
			// MediaFile is the name StopMP3 later closes.
			API.mciSendString("open \"" + MP3_FileName + "\" type mpegvideo alias MediaFile", null, 0, IntPtr.Zero);
			// Appending " repeat" makes MCI loop the file until the alias is stopped or closed.
			API.mciSendString("play MediaFile" + (Repeat ? " repeat" : string.Empty), null, 0, IntPtr.Zero);
		}

		/// <summary>
		/// 실행파일에서 리소스로 포함된 Mp3 파일 재생하는 방법
		/// ex)  _cls.API.PlayMp3(Properties.Resources.main);
		/// </summary>
		/// <param name="MP3_EmbeddedResource"></param>
		/// <param name="Repeat"></param>
		public void PlayMp3(byte[] MP3_EmbeddedResource, bool Repeat = false)
		{
			// Every embedded resource is played from the same temp file, resource.tmp, under the
			// user's temp folder.
			extractResource(MP3_EmbeddedResource, System.IO.Path.GetTempPath() + "resource.tmp");
			API.mciSendString("open \"" + System.IO.Path.GetTempPath() + "resource.tmp\" type mpegvideo alias MediaFile", null, 0, IntPtr.Zero);
			API.mciSendString("play MediaFile" + (Repeat ? " repeat" : string.Empty), null, 0, IntPtr.Zero);
			return;
		}

		public void StopMP3()
		{
			API.mciSendString("close MediaFile", null, 0, IntPtr.Zero);
		}

		/// <summary>
		/// Writes the bytes only when filePath is absent, and leaves an existing file untouched.
		/// </summary>
		private void extractResource(byte[] res, string filePath)
		{
			if (!System.IO.File.Exists(filePath))
			{
				var fs = new FileStream(filePath, FileMode.OpenOrCreate);
				BinaryWriter bw = new BinaryWriter(fs);
				foreach (byte b in res) bw.Write(b);
				bw.Close();
				fs.Close();
			}
		}

		public void PlayTTS(string Lang, string TTSText, bool play = true)
		{
			bool isSave = false;
			// Cached speech lives under the component path in TTS\<language prefix>\, for example
			// "en-US" gives the folder TTS\en\.
			string strFile = iasm.Module.iasmComponentPath + "TTS\\";
			string[] strLang = ExtensionString.Split(Lang, "-");
			strFile = strFile + strLang[0] + "\\";
			// This default applies only to the download request, because strFile was already built
			// from the original prefix.
			if (strLang[0] == "") strLang[0] = "ko";
			iasm.File.CreateDirectory(strFile);
			// The registry maps each exact text to a stored file name without folder. An empty
			// value means the text has not been cached, so a new timestamped name is made and
			// isSave marks that the mapping must be written after the download.
			string oldName = iasm.Registry.GetValue("GoogleTTS", TTSText);
			if (oldName == "")
			{
				oldName = iasm.File.GetFileNameRandom(strFile + "TTS" + ExtensionDateTime.ToStringFileName(DateTime.Now) + ".mp3");
				isSave = true;
			}
			else
			{
				oldName = strFile + oldName;
			}

			// A cached file is only replayed. If the registry names a file that no longer exists,
			// the else branch downloads it again under the same name, and isSave stays false.
			if (iasm.File.FileExist(oldName, true))
			{
				if (play)
				{
					iasm.Api.StopMP3();
					iasm.Api.PlayMp3(oldName, false);
				}
			}
			else
			{
				var client = new WebClient();
				client.Headers.Add(HttpRequestHeader.UserAgent, "Mozilla/4.0 (compatible; MSIE 9.0; Windows;)");
				string url = string.Empty;
				url = iasm.Net.UrlEncode(TTSText);

				try
				{
					// Closes the shared MediaFile alias before the download so the later PlayMp3
					// can open it again.
					iasm.Api.StopMP3();
					client.DownloadFile("http://translate.google.com/translate_tts?tl=" + strLang[0] + "&q=" + url, oldName);

					// The mapping is written only after DownloadFile returns, so a failed download
					// leaves no registry entry for the text.
					if (isSave) iasm.Registry.SetValue("GoogleTTS", TTSText, iasm.File.GetFileName(oldName));
					if (play) iasm.Api.PlayMp3(oldName, false);
				}
				catch (Exception e)
				{
					// Download and playback errors are swallowed, and they are logged to debug
					// output only when Var.DiagnosticsWrite is set.
					if (Var.DiagnosticsWrite)
						System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
				}
			}
		}

		public string Translate(string sourceLang, string TargetLang, string sourceText, bool useTransConfirmWin = false)
		{
			string result = "";
			// Codes are cut to two letters, so "ko-KR" becomes "ko".
			if (sourceLang.Length > 2) sourceLang = sourceLang.Left(2);
			if (TargetLang.Length > 2) TargetLang = TargetLang.Left(2);
			WebClient client = new WebClient();
			client.Headers.Add(HttpRequestHeader.UserAgent, "Mozilla/4.0 (compatible; MSIE 9.0; Windows;)");
			string argv = "hl=&ie=UTF-8&text=" + iasm.Net.UrlEncode(sourceText) + "&sl=" + sourceLang + "&tl=" + TargetLang;
			string url = "https://translate.google.com/?" + argv;
			client.Encoding = System.Text.Encoding.UTF8;
			string iHtmlCode = client.DownloadString(url);

			// The translation is the text between the styled span marker and the next </span> in
			// the returned HTML. When the marker is not found the result stays empty and the
			// confirmation dialog is skipped.
			result = ExtensionString.Substring(iHtmlCode, "\"this.style.backgroundColor='#fff'\">", "</span>", false);
			if ((result != "") & useTransConfirmWin)
			{
				sydetro.Base.Forms.FrmTransConfirm frmTransConfirm = new sydetro.Base.Forms.FrmTransConfirm(sourceText, result);
				// OK returns the text as edited in the dialog, and any other close returns the
				// untranslated source text.
				if (frmTransConfirm.ShowDialog() == DialogResult.OK)
				{
					result = frmTransConfirm.Result;
				}
				else
				{
					result = sourceText;
				}
			}
			return result;
		}

		public bool PostMessage(Message m)
		{
			return API.PostMessage(m.HWnd, m.Msg, m.WParam, m.LParam);
		}

		public bool PostMessage(IntPtr hwnd, MessageConst msg, IntPtr wParam, IntPtr lParam)
		{
			return API.PostMessage(hwnd, (int)msg, wParam, lParam);
		}

		public bool PostMessage(IntPtr hwnd, int msg, string wParam, string lParam)
		{
			// Each string is converted to a BSTR with Marshal.StringToBSTR, and the resulting
			// pointers are posted as wParam and lParam.
			IntPtr wParam2 = Marshal.StringToBSTR(wParam);
			IntPtr lParam2 = Marshal.StringToBSTR(lParam);
			return API.PostMessage(hwnd, msg, wParam2, lParam2);
		}

		public bool PostMessage(System.Diagnostics.Process targetProcess, int msg, int wParam, int lParam)
		{
			// Targets the process's main window handle, which is zero when the process has no main
			// window.
			return API.PostMessage(targetProcess.MainWindowHandle, msg, wParam, lParam);
		}

		public IntPtr SendMessage(System.Diagnostics.Process targetProcess, int msg, int wParam, int lParam)
		{
			return API.SendMessage(targetProcess.MainWindowHandle, msg, wParam, lParam);
		}

		public IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
		{
			return API.SendMessage(hWnd, Msg, wParam, lParam);
		}

		/// <summary>
		/// 시스템 제어
		/// </summary>
		/// <param name="flag">종료 방식</param>
		/// <returns></returns>
		public bool ExitWindow(ShutDownFlag flag)
		{
			return SystemControl(flag);
		}

		/// <summary>
		/// mode 1 : 종료 대화상자 표시
		/// mode 2 : 사용자 로그아웃
		/// mode 3 : 지정초(sec) 후에 PC 전원끄기
		/// mode 4 : 지정초(sec) 후에 PC 다시 시작
		/// mode 5 : PC 종료예약 취소
		/// mode 6 : PC 즉시 전원끄기
		/// mode 7 : PC 최대 절전모드(Hibernate)
		/// mode 8 : 예기치 않은 종료 사유 기록
		/// </summary>
		/// <param name="mode"></param>
		/// <param name="sec"></param>
		/// <returns></returns>
		public bool ExitComputer(int mode, int sec = 0)
		{
			// Only the presence of shutdown.exe at this fixed path is checked, while the launch
			// itself uses the bare name "Shutdown.exe".
			string winExePath = "C:\\Windows\\System32\\shutdown.exe";
			try
			{
				// Any running csc.exe processes are killed first, and failures are ignored.
				iasm.Process.KillProcess("csc.exe");
			}
			catch { }
			if (iasm.File.FileExist(winExePath, true))
			{
				// sec is used only by modes 3 and 4. A mode outside 1 to 8 starts nothing but
				// still returns true, and true only means shutdown.exe was present.
				switch (mode)
				{
					case 1:
						System.Diagnostics.Process.Start("Shutdown.exe", "-i");
						break;

					case 2:
						System.Diagnostics.Process.Start("Shutdown.exe", "-l");
						break;

					case 3:
						System.Diagnostics.Process.Start("Shutdown.exe", "-s -t " + sec.ToString());
						break;

					case 4:
						System.Diagnostics.Process.Start("Shutdown.exe", "-r -t " + sec.ToString());
						break;

					case 5:
						System.Diagnostics.Process.Start("Shutdown.exe", "-a");
						break;

					case 6:
						System.Diagnostics.Process.Start("Shutdown.exe", "-p");
						break;

					case 7:
						System.Diagnostics.Process.Start("Shutdown.exe", "-h");
						break;

					case 8:
						System.Diagnostics.Process.Start("Shutdown.exe", "-e");
						break;
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 윈도우 제어(종료)
		/// </summary>
		/// <param name="flag"></param>
		/// <returns></returns>
		private bool SystemControl(ShutDownFlag flag)
		{
			bool bSuccess = false;
			ManagementClass myMc = new ManagementClass("Win32_OperatingSystem");
			// Win32Shutdown needs the shutdown privilege, so privileges must be enabled on the
			// scope before the call.
			myMc.Scope.Options.EnablePrivileges = true;
			ManagementBaseObject inParams, outParams;
			int Result = 0;
			foreach (ManagementObject obj in myMc.GetInstances())
			{
				inParams = obj.GetMethodParameters("Win32Shutdown");
				inParams["Flags"] = flag;
				inParams["Reserved"] = 0;
				outParams = obj.InvokeMethod("Win32Shutdown", inParams, null);
				// Result keeps the returnValue of the last instance enumerated.
				Result = System.Convert.ToInt32(outParams["returnValue"]);
			}
			// bSuccess is true only when that last returnValue is above zero.
			if (Result > 0)
			{
				bSuccess = true;
			}
			return bSuccess;
		}

		public bool ShowWindow(IntPtr hWnd, ShowWindowStyles State)
		{
			return API.ShowWindow(hWnd, (short)State);
		}

		public bool ShowWindowAsync(IntPtr hWnd, ShowWindowStyles State)
		{
			return API.ShowWindowAsync(hWnd, (short)State);
		}

		public bool ShowApplication(IntPtr hWnd)
		{
			// The result is true unless one of the three calls throws, and their own return values
			// are not checked.
			bool iRes = false;
			try
			{
				API.ShowWindow(hWnd, 1); // SW_SHOWNORMAL
				API.BringWindowToTop(hWnd);
				API.SetForegroundWindow(hWnd);
				iRes = true;
			}
			catch { }
			return iRes;
		}

		/// <summary>
		/// Screen에 대한 Bitmap 를 가져옵니다.
		/// Multi Monitor는 감지되지 않습니다.
		/// </summary>
		/// <param name="withCursor">마우스커서 표시 여부</param>
		/// <returns></returns>
		public Bitmap CaptureScreen(bool withCursor = false)
		{
			// Callers that do not need the covered area get it discarded through this local.
			Rectangle screenBounds = default(Rectangle);
			return CaptureScreen(withCursor, ref screenBounds);
		}

		/// <summary>
		/// Screen에 대한 Bitmap 를 가져옵니다.
		/// Multi Monitor를 감지합니다.
		/// Multi Monitor가 연결된 경우, 1번 모니터가 X=0, Y=0에서 시작되지 않습니다.
		/// 시작 좌표를 음수로 반환합니다.(우측 상단이 0,0)
		/// 또 한 창이 표시될 위치와 크기를 정의합니다.(Multi Monitor 인 경우에 한함)
		/// </summary>
		/// <param name="withCursor">마우스커서 표시 여부</param>
		/// <param name="ScreensArea">Multi Monitor인 경우, 창이 표시될 위치와 크기가 반환됩니다.</param>
		/// <returns></returns>
		public Bitmap CaptureScreen(bool withCursor, ref Rectangle ScreensArea)
		{
			Bitmap result = null;
			// Builds the bounding box of all monitors in virtual-screen coordinates. For example,
			// screens at (-1920,0,1920x1080) and (0,0,2560x1440) give Left -1920, Top 0, Right
			// 2560 and Bottom 1440, so the capture is 4480x1440.
			int Left = 1000000;
			int Top = 1000000;
			int Right = 0;
			int Bottom = 0;
			foreach (Screen screen in Screen.AllScreens)
			{
				if (screen.Bounds.X < Left) Left = screen.Bounds.X;
				if (screen.Bounds.Y < Top) Top = screen.Bounds.Y;
				int right = screen.Bounds.Right;
				if (right > Right) Right = right;
				int bottom = screen.Bounds.Bottom;
				if (bottom > Bottom) Bottom = bottom;
			}
			int iWidth = Right - Left;
			int iHeight = Bottom - Top;

			// get handle to the Desktop window-device context
			IntPtr desktopDC = API.GetDC(IntPtr.Zero);

			// create a device context which is compatible with the
			// desktop's DC and select a bitmap into it
			IntPtr captureMemDC = API.CreateCompatibleDC(desktopDC);
			// The bitmap matches the whole bounding box, and BitBlt reads from (Left, Top), which
			// can be negative.
			IntPtr hBmp = API.CreateCompatibleBitmap(desktopDC, iWidth, iHeight);
			IntPtr hOldCaptureBmp = API.SelectObject(captureMemDC, hBmp);

			// copy screen bits to memDC, which is referenced by hBmp (SRCCOPY | CAPTUREBLT)
			API.BitBlt(captureMemDC, 0, 0, iWidth, iHeight, desktopDC, Left, Top, 0x40CC0020);

			// cleanup
			API.SelectObject(captureMemDC, hOldCaptureBmp);
			// The old bitmap is put back into the memory DC before that DC is deleted, so hBmp is
			// no longer selected when it is converted.
			API.DeleteDC(captureMemDC);
			API.ReleaseDC(IntPtr.Zero, desktopDC);

			// The GDI handle is deleted only after FromHbitmap has built the managed Bitmap from
			// it.
			result = System.Drawing.Image.FromHbitmap(hBmp);

			// cleanup bmp hadle
			API.DeleteObject(hBmp);

			// Rect
			ScreensArea = new Rectangle(Left, Top, iWidth, iHeight);

			// x and y will hold the cursor image's top-left corner in screen coordinates.
			int x = 0;
			int y = 0;
			Bitmap bmpCursor = null;
			if (withCursor && result != null)
			{
				CURSORINFO cursorInfo = new CURSORINFO();
				cursorInfo.cbSize = Marshal.SizeOf(cursorInfo);

				//capture the mouse cursor 
				if (API.GetCursorInfo(out cursorInfo))
				{
					// The cursor is drawn only when its flags equal CURSOR_SHOWING exactly.
					if (cursorInfo.flags == API.CURSOR_SHOWING)
					{
						ICONINFO iconInfo;
						if (API.GetIconInfo(cursorInfo.hCursor, out iconInfo))
						{
							// Subtracting the hotspot turns the pointer position into the top-left
							// corner of the cursor image.
							x = cursorInfo.ptScreenPos.x - iconInfo.xHotspot;
							y = cursorInfo.ptScreenPos.y - iconInfo.yHotspot;

							// GetIconInfo hands the caller new mask and color bitmaps, which are
							// deleted here because only the hotspot is needed.
							if (iconInfo.hbmColor != IntPtr.Zero) API.DeleteObject(iconInfo.hbmColor);
							if (iconInfo.hbmMask != IntPtr.Zero) API.DeleteObject(iconInfo.hbmMask);

							Icon ic = Icon.FromHandle(cursorInfo.hCursor);
							bmpCursor = ic.ToBitmap();
							ic.Dispose(); ic = null;
						}
					}
				}
			}

			if (result != null && bmpCursor != null)
			{
				// Screen coordinates are shifted into bitmap coordinates. For example, a cursor at
				// (-100,50) with Left -1920 and Top 0 is drawn at (1820,50).
				Rectangle rect = new Rectangle(x - Left, y - Top, bmpCursor.Width, bmpCursor.Height);
				Graphics g = Graphics.FromImage(result);
				g.DrawImage(bmpCursor, rect);
				g.Flush();
				bmpCursor.Dispose(); bmpCursor = null;
				g.Dispose(); g = null;
			}
			if (bmpCursor != null) bmpCursor.Dispose();

			return result;
		}


		/// <summary>
		/// 키보드를 잠급니다.
		/// </summary>
		public void KeyBoardLock()
		{
			// Installs a system-wide low-level keyboard hook whose callback, hookProc, consumes
			// keystrokes.
			IntPtr hInstance = API.LoadLibrary("User32");

			// The delegate is kept in a static field so the garbage collector cannot collect it
			// while native code still calls it. A second KeyBoardLock from any instance replaces
			// it.
			callbackDelegate = new keyboardHookProc(hookProc);
			hhook = API.SetWindowsHookEx(API.WH_KEYBOARD_LL, callbackDelegate, hInstance, 0);
		}

		/// <summary>
		/// 키보드를 잠근것을 해제합니다.
		/// </summary>
		public void KeyBoardUnLock()
		{
			// Uses the handle from this instance's last KeyBoardLock, so unlocking must go through
			// the same instance.
			API.UnhookWindowsHookEx(hhook);
		}

		IntPtr hhook = IntPtr.Zero;

		static keyboardHookProc callbackDelegate;

		public int hookProc(int code, int wParam, ref keyboardHookStruct lParam)
		{
			// Returning 1 for every non-negative code swallows the key event. Negative codes must
			// be passed on to CallNextHookEx.
			if (code >= 0)
			{
				return 1;
			}
			return API.CallNextHookEx(hhook, code, wParam, ref lParam);
		}

		public string GetSunRaiseTimeURL(string cityName, DateTime dtNow)
		{
			Encoding utf8 = Encoding.UTF8;
			Encoding euckr = Encoding.GetEncoding("ks_c_5601-1987");
			byte[] bytes = euckr.GetBytes(cityName);
			cityName = euckr.GetString(bytes);
			cityName = iasm.Net.UrlEncode(cityName);
			cityName = "%BC%AD%BF%EF";
			// Only the year and month from dtNow go into the URL, and GetSunRaiseTime picks the
			// day out of the returned table.
			string URL = "http://astro.kasi.re.kr/Life/Knowledge/sunmoon_map/sunmoon_popup.php?year=" + dtNow.Year.ToString() + "&month=" + dtNow.Month.ToString() + "&location=" + cityName;
			return URL;
		}

		public SunRaiseResult GetSunRaiseTime(string cityName, DateTime dtNow)
		{
			SunRaiseResult result = new SunRaiseResult();
			string URL = GetSunRaiseTimeURL(cityName, dtNow);
			string HttpText = iasm.Net.GetHttpText(URL, iasm.Convert.HanEncoding(), "", "", true, 10, "", false, false, ForcedThread.AutoSelect);
			// The day's row is found by its two-digit day between tags, so day 5 looks for ">05<"
			// and reads up to the next </tr>.
			string strData = ExtensionString.Substring(HttpText, ">" + dtNow.Day.ToString("00") + "<", "</tr>");
			// After splitting on </td>, cell 0 holds the day and cells 1 to 3 hold the rise,
			// middle and fall times, each being the text after its '>'.
			string[] argv = ExtensionString.Split(strData, "</td>");
			// isSuccess stays false when the row has fewer than four cells or any cell lacks a
			// '>'.
			if (argv.Length >= 4)
			{
				string Raise = argv[1];
				string Mid = argv[2];
				string Fall = argv[3];
				if (ExtensionString.indexOfEx(Raise, ">") >= 0 && ExtensionString.indexOfEx(Mid, ">") >= 0 && ExtensionString.indexOfEx(Fall, ">") >= 0)
				{
					result.SunRaise = Raise.Substring(ExtensionString.indexOfEx(Raise, ">") + 1);
					result.SunMiddle = Mid.Substring(ExtensionString.indexOfEx(Mid, ">") + 1);
					result.SunFall = Fall.Substring(ExtensionString.indexOfEx(Fall, ">") + 1);
					result.isSuccess = true;
				}
			}
			else
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Returns an empty string for an absent attribute, so the weather projections never hold
		/// null fields.
		/// </summary>
		string GetAtribute(XElement item, string key)
		{
			string rt = "";
			XAttribute attr = item.Attribute(key);
			if (attr == null)
			{
				rt = "";
			}
			else
			{
				rt = attr.Value;
			}
			return rt;
		}

		public string GetWeatherURL()
		{
			return "http://www.kma.go.kr/XML/weather/sfc_web_map.xml";
		}

		public WeatherResult GetWeather(string cityName)
		{
			WeatherResult result = new WeatherResult();
			try
			{
				var doc = XElement.Load(GetWeatherURL());
				if (doc != null)
				{
					// "{current}local" selects the local elements in the XML namespace "current",
					// and each element's text is the area name.
					var weathers = from item in doc.Descendants("{current}local")
									 select new
									 {
										 area = item.Value,
										 stn_id = GetAtribute(item, "stn_id"),
										 icon = GetAtribute(item, "icon"),
										 desc = GetAtribute(item, "desc"),
										 ta = GetAtribute(item, "ta")
									 };

					foreach (var item in weathers)
					{
						// The area text must equal cityName exactly, and the first match wins. Any
						// load or parse error leaves isSuccess false.
						if (item.area == cityName.ToString())
						{
							result.CityName = item.area;
							result.Desc = item.desc;
							result.Temperature = item.ta;
							result.ID = item.stn_id;
							result.Icon = item.icon;

							result.isSuccess = true;
							break;
						}
					}
				}
			}
			catch
			{ }
			return result;
		}

		public List<WeatherResult> GetAllWeather()
		{
			List<WeatherResult> results = new List<WeatherResult>();
			try
			{
				// This loads the same feed that GetWeatherURL returns.
				var doc = XElement.Load("http://www.kma.go.kr/XML/weather/sfc_web_map.xml");
				if (doc != null)
				{
					var weathers = from item in doc.Descendants("{current}local")
									 select new
									 {
										 area = item.Value,
										 stn_id = GetAtribute(item, "stn_id"),
										 icon = GetAtribute(item, "icon"),
										 desc = GetAtribute(item, "desc"),
										 ta = GetAtribute(item, "ta")
									 };

					// The query runs lazily inside this loop, so an exception partway through
					// returns the results added so far.
					foreach (var item in weathers)
					{
						WeatherResult result = new WeatherResult();
						result.CityName = item.area;
						result.Desc = item.desc;
						result.Temperature = item.ta;
						result.ID = item.stn_id;
						result.Icon = item.icon;
						result.isSuccess = true;
						results.Add(result);
					}
				}
			}
			catch
			{ }
			return results;
		}

		/// <summary>
		/// This pair is used only by RunKeyBoard, so that a 32-bit process on 64-bit Windows
		/// resolves osk.exe in the native System32 folder instead of the redirected one.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "Wow64DisableWow64FsRedirection", SetLastError = true)]
		static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

		[DllImport("kernel32.dll", EntryPoint = "Wow64RevertWow64FsRedirection", SetLastError = true)]
		static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

		const uint WM_SYSCOMMAND = 0x112;
		const uint SC_RESTORE = 0xF120;

		private string OnScreenKeyboadApplication = "osk.exe";
		private System.Diagnostics.Process osk;
		public void ShowVirualKeyboard()
		{
			// Closes the keyboard this instance started, then waits 100 ms before looking for a
			// running osk process.
			HideVirualKeyboard();
			System.Threading.Thread.Sleep(100);
			string processName = Path.GetFileNameWithoutExtension(OnScreenKeyboadApplication);
			var ProcessList = from process in System.Diagnostics.Process.GetProcesses()
									where process.ProcessName == processName
									select process;

			// Any running osk, including one started elsewhere, is only restored through
			// WM_SYSCOMMAND/SC_RESTORE instead of being started again.
			System.Diagnostics.Process GetProcess = ProcessList.FirstOrDefault();

			if (GetProcess == null)
			{
				if (Environment.Is64BitProcess)
				{
					// When the caller runs on an STA thread, the launch runs on a new MTA thread.
					// Join blocks until that launch returns.
					if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA)
					{
						System.Threading.ThreadStart th = new System.Threading.ThreadStart(RunKeyBoard);
						System.Threading.Thread t = new System.Threading.Thread(th);
						t.SetApartmentState(System.Threading.ApartmentState.MTA);
						t.Start();
						t.Join();
					}
					else
					{
						RunKeyBoard();
					}
				}
				else
				{
					RunKeyBoard();
				}
			}
			else
			{
				IntPtr MainWindowHandle = GetProcess.MainWindowHandle;
				SendMessage(MainWindowHandle, WM_SYSCOMMAND, (IntPtr)SC_RESTORE, (IntPtr)0);
			}
		}

		private void RunKeyBoard()
		{
			IntPtr iOldValue = IntPtr.Zero;
			bool myWowFlag = false;
			if (Environment.Is64BitOperatingSystem)
			{
				// Redirection is per thread, so it is disabled and reverted on the same thread
				// that starts the process.
				myWowFlag = Wow64DisableWow64FsRedirection(ref iOldValue);
			}
			try
			{
				osk = new System.Diagnostics.Process();
				osk.StartInfo.FileName = OnScreenKeyboadApplication;
				osk.StartInfo.CreateNoWindow = true;
				osk.Start();
			}
			catch { }
			// Reverts only when the disable call succeeded, using the value it saved.
			if (Environment.Is64BitOperatingSystem) if (myWowFlag) Wow64RevertWow64FsRedirection(iOldValue);
		}

		public void HideVirualKeyboard()
		{
			// Only the process started by RunKeyBoard is tracked. If it has already exited, osk is
			// left set.
			if (osk != null)
			{
				if (!osk.HasExited)
				{
					osk.CloseMainWindow();
					// Close frees the Process object after CloseMainWindow has asked the keyboard
					// window to close.
					osk.Close();
					osk = null;
				}
			}
		}

		/// <summary>
		/// Under these flags the zero size and insert-after arguments are ignored.
		/// </summary>
		public void SetWindowPos_Move(IntPtr hwnd, int x, int y)
		{
			// SWP_NOSIZE | SWP_NOZORDER
			API.SetWindowPos(hwnd, 0, x, y, 0, 0, (uint)(SetWindowPosFlags.SWP_NOSIZE | SetWindowPosFlags.SWP_NOZORDER));
		}

		/// <summary>
		/// Under these flags the zero x and y and the insert-after arguments are ignored.
		/// </summary>
		public void SetWindowPos_Resize(IntPtr hwnd, int width, int height)
		{
			// SWP_NOMOVE | SWP_NOZORDER
			API.SetWindowPos(hwnd, 0, 0, 0, width, height, (uint)(SetWindowPosFlags.SWP_NOMOVE | SetWindowPosFlags.SWP_NOZORDER));
		}
		
		public void MoveWindowAndReize(IntPtr hwnd, int x, int y, int width, int height)
		{
			// The final true makes the window repaint after the move.
			API.MoveWindow(hwnd, x, y, width, height, true);
		}

		public void MaxmizeWindow(IntPtr hwnd)
		{
			// SendMessage waits until the window has handled the maximize command.
			API.SendMessage(hwnd, WM_SYSCOMMAND, (IntPtr)SysCommands.SC_MAXIMIZE, (IntPtr)0);
		}

		public void RestoreWindow(IntPtr hwnd)
		{
			API.SendMessage(hwnd, WM_SYSCOMMAND, (IntPtr)SC_RESTORE, (IntPtr)0);
		}
	}
}
