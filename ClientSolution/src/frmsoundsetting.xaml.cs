/*
 * Edits one SoundInfoItem in a dialog. Load binds the file name, sound type and description boxes
 * to the item, and each text change is written straight into it. Changing the type shows the
 * file-load button for AlarmReset and hides it for Capture, Alarm and Speak. The picker keeps the
 * full path as a "FilePath" tag and shows only the short name. OK checks the name by type before
 * closing with a true DialogResult, and the SET_ methods apply multi-language reference data to
 * the controls.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static sydetro.iasm;
using WinForm = System.Windows.Forms;

namespace ClientSolution
{
    /// <summary>
    /// FrmSoundSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmSoundSetting 
	{
		/// <summary>
		/// Handlers write every edit into Data as it is typed, so edits are not held back until OK.
		/// </summary>
		public SoundInfoItem Data;

		private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

		/// <summary>
		/// Name/value pairs for the type box; SET_COMMON_SOUND_SOUNDTYPE passes this list by ref to
		/// be translated.
		/// </summary>
		List<NameValue> SoundTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SoundTypes));

        public FrmSoundSetting()
        {
            InitializeComponent();
        }

		public void Load(SoundInfoItem m_Data, bool isModify = false)
		{
			Data = m_Data;

			txtexfilename.EventTextChanged = new Action<TextBoxEx>(e =>
			{
                Data.SoundFileName = e.Text;
            });
			txtexfilename.Text = Data.SoundFileName;

			txtexSoundType.ListData = SoundTypeListData;
			txtexSoundType.EventTextChanged = new Action<TextBoxEx>(e =>
			{
                // The box text holds the enum's integer code, so text "2" becomes (SoundTypes)2.
                Data.SoundType = (SoundTypes)ExtensionString.ToInteger(e.Text);

				switch (Data.SoundType)
				{
					case SoundTypes.AlarmReset:
						// The IsLoaded check keeps the stored file name while the type is set
						// during Load; once the window is loaded, any type change clears it.
						if(IsLoaded) txtexfilename.Text = "";
						btnfileload.Visibility = Visibility.Visible;
						txtexfilename.IsReadOnly = true;
						break;
					case SoundTypes.Capture:
						if (IsLoaded) txtexfilename.Text = "";
						btnfileload.Visibility = Visibility.Collapsed;
						txtexfilename.IsReadOnly = false;
						break;
					case SoundTypes.Alarm:
						if (IsLoaded) txtexfilename.Text = "";
						btnfileload.Visibility = Visibility.Collapsed;
						txtexfilename.IsReadOnly = false;
						break;
					case SoundTypes.Speak:
						if (IsLoaded) txtexfilename.Text = "";
						btnfileload.Visibility = Visibility.Collapsed;
						txtexfilename.IsReadOnly = false;
						break;
				}
			});
			// Shows the numeric code so it round-trips through the integer parse in the handler.
			txtexSoundType.Text = Data.SoundType.ToInteger().ToString();

			txtexdesc.EventTextChanged = new Action<TextBoxEx>(e =>
			{
				Data.Desc = e.Text;
			});
			txtexdesc.Text = Data.Desc;
		}

		private void btnIMGpath_Click(object sender, MouseButtonEventArgs e)
		{
			WinForm.OpenFileDialog diog = new WinForm.OpenFileDialog();
			diog.Title = Module.GetAppResource("__SYS_2241", "소리파일을 선택하시기 바랍니다.");
			diog.FileName = "";
			diog.Title = "Sound file";
			diog.Filter = "wav|*.wav|mp3|*.mp3";

			if (diog.ShowDialog() == WinForm.DialogResult.OK)
			{
				if (diog.FileNames != null && diog.FileNames.Length != 0)
				{
					// The full path goes into the tag; the box gets the short name, which its
					// handler copies into Data.SoundFileName.
					Data.SetTag("FilePath", diog.FileName);
					txtexfilename.Text = File.GetFileName(diog.FileName);
				}
			}
		}

		private void btnokay_Click(object sender, MouseButtonEventArgs e)
		{
			// AlarmReset needs a non-empty name; Capture and Alarm need a non-empty name with a
			// wav or mp3 extension; Speak checks only the extension. Any failure shows a message
			// and leaves the dialog open.
			switch (Data.SoundType)
			{
				case SoundTypes.AlarmReset:
					if (InvailNameCheck(Data.SoundFileName))
					{
						return;
					}
					break;
				case SoundTypes.Capture:
					if (InvailNameCheck(Data.SoundFileName))
					{
						return;
					}
                    if (InvaildCheck(Data.SoundFileName))
                    {
                        return;
                    }
					break;
				case SoundTypes.Alarm:
					if (InvailNameCheck(Data.SoundFileName))
					{
						return;
					}
                    if (InvaildCheck(Data.SoundFileName))
                    {
                        return;
                    }
					break;
				case SoundTypes.Speak:
					if (InvaildCheck(Data.SoundFileName))
					{
						return;
					}
					break;
			}

            DialogResult = true;
			Close();
		}

		private void btncancel_Click(object sender, MouseButtonEventArgs e)
		{
			DialogResult = false;
			Close();
		}

		/// <summary>
		/// Returns true when the name is invalid, after showing an error.
		/// </summary>
		private bool InvailNameCheck(string FileName)
		{
			bool isInvaild = false;
			if (ExtensionString.IsNullOrEmpty(FileName))
			{
				MessageBoxEx.Show(Module.GetAppResource("__SYS_1920", "파일명을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error,-1);
				isInvaild = true;
			}
			return isInvaild;
		}

		private bool InvaildCheck(string FileName)
		{
			bool isInvaild = false;
			// Exactly one dot is required: "bell.wav" passes, while "my.bell.wav" (three parts)
			// and "bell" (one part) fail.
			string[] FileNameArry = FileName.Split('.');
			if (FileNameArry.Length == 2)
			{
				string Extension = FileNameArry[1];
				// The extension is trimmed, lowercased and matched with Contains, so "WAV " also
				// passes.
				if (ExtensionString.ToTrimLower(Extension).Contains("wav")
					|| ExtensionString.ToTrimLower(Extension).Contains("mp3"))
				{
				}
				else
				{
					MessageBoxEx.Show(Module.GetAppResource("__SYS_1921", "지원하지 않는 확장자 입니다."), MessageBoxButton.OK, MessageBoxImage.Error,-1);
					isInvaild = true;
				}
			}
			else
			{
				MessageBoxEx.Show(Module.GetAppResource("__SYS_2242", "올바른 파일 형식이 아닙니다."), MessageBoxButton.OK, MessageBoxImage.Error,-1);
				isInvaild = true;
			}
			return isInvaild;
		}

		#region [Multi Language]
		public void SET_COMMON_SOUND_SOUNDTYPE(ReferenceStruct data)
		{
			try
			{
				// Each SET_ method returns on null data and ignores any exception.
				if (data == null) return;
				// Translates the list in place before the type box is laid out.
				ReferenceFileFunc.RefTrans_Enum(data, ref SoundTypeListData);
				ReferenceFileFunc.LayoutControl(txtexSoundType, data);
			}
			catch { }
		}
		public void SET_COMMON_SOUND_SOUNDFILENAME(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexfilename, data);
			}
			catch { }
		}
		public void SET_COMMON_SOUND_DESC(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(grdesc, data);
			}
			catch { }
		}
		#endregion
	}
}
