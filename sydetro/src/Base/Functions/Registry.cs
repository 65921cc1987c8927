/*
 * Reads and writes string settings in the current user's registry. Most members build paths under
 * SOFTWARE, then the company name, then a product name. Parameterless members use one per-product
 * key that is opened once and cached on the instance. Overloads that take a ProductID open their
 * own key and close it when done. Other members manage the current user's Run entry, copy or
 * delete values under any root key, and register a file extension for Explorer. Nearly every
 * registry call sits in an empty catch, so a failure shows up as an empty string, false, null or
 * no change.
 */
using Microsoft.Win32;
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace sydetro.Base.Functions
{
	public class Registry : CBase
	{
		[DllImport("Shell32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern void SHChangeNotify(uint WEvntid, uint uFlags, System.IntPtr dwitem1, System.IntPtr dwitem2);
		/// <summary>
		/// Names the product subkey used by CheckSubKey, and so by the indexer and the
		/// parameterless GetValue, HaveValue and SetValue calls.
		/// </summary>
		private string ProductID = "velrania";
		/// <summary>
		/// Set once rk has been created, so later calls reuse the same open key rather than opening
		/// it again.
		/// </summary>
		private bool openSubKey = false;
		private RegistryKey rk = null;
		/// <summary>
		/// Same lazy-open pair as openSubKey and rk, but for the company-level key that
		/// SetGlobalValue writes to.
		/// </summary>
		private bool gopenSubKey = false;
		private RegistryKey grk = null;
		public Registry()
		{
		}
		public Registry(CRoot pClass) : base(pClass)
		{
		}
		/// <summary>
		/// Reads and writes strings in the cached product key. A missing or unreadable value reads
		/// as whatever ExtensionObject.Validate returns, or "" if the read throws.
		/// </summary>
		public string this[string fieldName]
		{
			get
			{
				return this.GetValue(fieldName);
			}
			set
			{
				this.SetValue(fieldName, value);
			}
		}
		private void CheckSubKey()
		{
			if (this.openSubKey)
			{
				return;
			}
			// CreateSubKey opens the key for writing and creates it if it is absent. Reads through
			// rk therefore also bring the product key into existence.
			this.rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + this.ProductID + "\\");
			this.openSubKey = true;
		}
		private void CheckGlobalSubKey()
		{
			if (this.gopenSubKey)
			{
				return;
			}
			this.grk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\");
			this.gopenSubKey = true;
		}
		public string GetValue(string fieldName)
		{
			this.CheckSubKey();
			string result = "";
			try
			{
				result = ExtensionObject.Validate(this.rk.GetValue(fieldName));
			}
			catch
			{
			}
			return result;
		}
		public bool HaveValue(string fieldName)
		{
			this.CheckSubKey();
			bool result = false;
			try
			{
				// A value that exists but holds an empty string still counts as present, because
				// only null is tested.
				object value = this.rk.GetValue(fieldName);
				if (value != null)
				{
					result = true;
				}
			}
			catch
			{
			}
			return result;
		}
		public bool HaveValue(string ProductID, string fieldName)
		{
			bool result = false;
			// OpenSubKey returns null for a missing key. The GetValue call then throws inside the
			// try, so the result stays false.
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + ProductID + "\\");
			try
			{
				object value = registryKey.GetValue(fieldName);
				if (value != null)
				{
					result = true;
				}
			}
			catch
			{
			}
			if (registryKey != null)
			{
				registryKey.Close();
			}
			return result;
		}
		public void DeletePath(string PathID)
		{
			try
			{
				// The exception DeleteSubKey raises for a missing key, or for a key that still has
				// subkeys, is swallowed, so nothing reports whether anything was deleted.
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + PathID + "\\");
			}
			catch
			{
			}
		}
		public bool isHaveValue(string ProductID, string fieldName)
		{
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + ProductID + "\\");
			bool result;
			try
			{
				// ToString throws on a null value and GetValue throws on a null key. Both land in
				// the catch, so true means the key and the value both exist.
				string text = registryKey.GetValue(fieldName).ToString();
				result = true;
			}
			catch
			{
				result = false;
			}
			if (registryKey != null)
			{
				registryKey.Close();
			}
			return result;
		}
		/// <summary>
		/// Returns an empty collection, not null, when the key can't be opened. Null values are
		/// stored as "", and other values go through ExtensionObject.ToTrim.
		/// </summary>
		public NameValueCollection GetFieldValueList(RegistryKey regRoot, string Path)
		{
			NameValueCollection nameValueCollection = new NameValueCollection();
			try
			{
				RegistryKey registryKey = regRoot.OpenSubKey(Path);
				string[] valueNames = registryKey.GetValueNames();
				for (int i = 0; i < valueNames.Length; i++)
				{
					object value = registryKey.GetValue(valueNames[i]);
					string value2 = "";
					if (value != null)
					{
						value2 = ExtensionObject.ToTrim(value, "");
					}
					nameValueCollection.Set(valueNames[i], value2);
				}
				registryKey.Close();
			}
			catch
			{
			}
			return nameValueCollection;
		}
		public bool DeleteFields(RegistryKey regRoot, string Path, string Fields)
		{
			return this.DeleteFields(regRoot, Path, new string[]
			{
				Fields
			});
		}
		/// <summary>
		/// Returns true only if the key opened for writing. Each delete has its own try, so one
		/// failing name does not stop the rest, and DeleteValue with false ignores names that don't
		/// exist.
		/// </summary>
		public bool DeleteFields(RegistryKey regRoot, string Path, string[] Fields)
		{
			bool result = false;
			try
			{
				RegistryKey registryKey = regRoot.OpenSubKey(Path, true);
				for (int i = 0; i < Fields.Length; i++)
				{
					try
					{
						registryKey.DeleteValue(Fields[i], false);
					}
					catch
					{
					}
				}
				registryKey.Close();
				result = true;
			}
			catch
			{
			}
			return result;
		}
		public string[] GetFieldList(RegistryKey regRoot, string Path)
		{
			string[] result = null;
			// Path is reshaped with RemoveLeft and AddRight on a backslash before it is opened. A
			// failed open yields null rather than an empty array.
			Path = ExtensionString.AddRight(ExtensionString.RemoveLeft(Path, "\\"), "\\");
			try
			{
				RegistryKey registryKey = regRoot.OpenSubKey(Path);
				result = registryKey.GetValueNames();
				registryKey.Close();
			}
			catch
			{
			}
			return result;
		}
		public string GetValue(string ProductID, string fieldName)
		{
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + ProductID + "\\");
			string result = "";
			try
			{
				if (registryKey != null)
				{
					result = ExtensionObject.Validate(registryKey.GetValue(fieldName));
				}
			}
			catch
			{
			}
			if (registryKey != null)
			{
				registryKey.Close();
			}
			return result;
		}
		/// <summary>
		/// A missing key, a missing value or one that Validate turns into "" all fall back to
		/// DefValue. For example, with no such key, text stays "" and DefValue is returned.
		/// </summary>
		public string GetValue(string ProductID, string fieldName, string DefValue)
		{
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + ProductID + "\\");
			string text = "";
			try
			{
				text = ExtensionObject.Validate(registryKey.GetValue(fieldName));
			}
			catch
			{
			}
			if (registryKey != null)
			{
				registryKey.Close();
			}
			if (text == "")
			{
				text = DefValue;
			}
			return text;
		}
		/// <summary>
		/// Booleans are stored as the strings "1" and "0", and ints as their decimal text, so every
		/// value here is written as a string.
		/// </summary>
		public void SetValue(string fieldName, bool values)
		{
			if (values)
			{
				this.SetValue(fieldName, "1");
				return;
			}
			this.SetValue(fieldName, "0");
		}
		public void SetValue(string fieldName, int values)
		{
			this.SetValue(fieldName, values.ToString());
		}
		public void SetValue(string fieldName, string values)
		{
			this.CheckSubKey();
			try
			{
				this.rk.SetValue(fieldName, values);
			}
			catch
			{
			}
		}
		public void SetValue(string ProductID, string fieldName, bool values)
		{
			if (values)
			{
				this.SetValue(ProductID, fieldName, "1");
				return;
			}
			this.SetValue(ProductID, fieldName, "0");
		}
		public void SetValue(string ProductID, string fieldName, int values)
		{
			this.SetValue(ProductID, fieldName, values.ToString());
		}
		public void SetValue(string ProductID, string fieldName, string values)
		{
			// Unlike the read overloads, CreateSubKey makes the product key if it is absent before
			// the write.
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + ProductID + "\\");
			try
			{
				registryKey.SetValue(fieldName, values);
			}
			catch
			{
			}
			registryKey.Close();
		}
		public void SetGlobalValue(string fieldName, string values)
		{
			this.CheckGlobalSubKey();
			try
			{
				this.grk.SetValue(fieldName, values);
			}
			catch
			{
			}
		}
		public void ClearValue(string ProductID, string fieldName)
		{
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + ProductID + "\\");
			try
			{
				registryKey.DeleteValue(fieldName, false);
			}
			catch
			{
			}
			registryKey.Close();
		}
		public string GetGlobalValue(string fieldName)
		{
			// Creates the company key if it is missing, even though this call only reads.
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\");
			string result = "";
			try
			{
				result = ExtensionObject.Validate(registryKey.GetValue(fieldName));
			}
			catch
			{
			}
			registryKey.Close();
			return result;
		}
		public void AddWinStart(string AppID)
		{
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
			try
			{
				// Writes a value named AppID under the current user's Run key, holding the string
				// from iasm.Module.AppFile().
				registryKey.SetValue(AppID, iasm.Module.AppFile());
			}
			catch
			{
			}
			registryKey.Close();
		}
		public string GetWinStartFile(string AppID)
		{
			string result = "";
			// CreateSubKey is used even for reading, so the Run key is created if absent. A
			// missing AppID value comes back through ToTrim with "" as its fallback.
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
			try
			{
				result = ExtensionObject.ToTrim(registryKey.GetValue(AppID), "");
			}
			catch
			{
			}
			registryKey.Close();
			return result;
		}
		public void RemoveWinStart(string AppID)
		{
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
			try
			{
				registryKey.DeleteValue(AppID, false);
			}
			catch
			{
			}
			registryKey.Close();
		}
		public string GetRegistryValue(RegistryKey RootKey, string Path, string Field)
		{
			string result = "";
			Path = ExtensionString.AddRight(Path, "\\");
			RegistryKey registryKey = RootKey.OpenSubKey(Path);
			try
			{
				// A missing key or value throws on GetValue or ToString, and the catch leaves the
				// result as "".
				result = registryKey.GetValue(Field).ToString();
			}
			catch
			{
			}
			if (registryKey != null)
			{
				registryKey.Close();
			}
			return result;
		}
		public bool SetRegistryValue(RegistryKey RootKey, string Path, string Field, string Value)
		{
			bool result = false;
			Path = ExtensionString.AddRight(Path, "\\");
			RegistryKey registryKey = RootKey.CreateSubKey(Path);
			try
			{
				registryKey.SetValue(Field, Value);
				result = true;
			}
			catch
			{
			}
			if (registryKey != null)
			{
				registryKey.Close();
			}
			return result;
		}
		/// <summary>
		/// Does the same as ClearValue: both create the product key if needed and then delete the
		/// value, ignoring one that is absent.
		/// </summary>
		public void RemoveValue(string ProductID, string fieldName)
		{
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + sydetro.Type.Var.Company + "\\" + ProductID + "\\");
			try
			{
				registryKey.DeleteValue(fieldName, false);
			}
			catch
			{
			}
			registryKey.Close();
		}
		/// <summary>
		/// Rewrites the association only when needed. That is when the extension's FileExts key is
		/// absent, or when its Version subkey holds no "version" or one different from Version. For
		/// example, a stored "1.0" with Version "1.1" updates the stored value and rewrites, while
		/// equal strings leave everything untouched.
		/// </summary>
		public void FileExtendAssociation(string ExtendName, string ExeFileName, string ProgramPath, string Version, string iconPath)
		{
			bool flag = false;
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\." + ExtendName, true);
			if (registryKey != null)
			{
				RegistryKey registryKey2 = registryKey.OpenSubKey("Version", true);
				if (registryKey2 == null)
				{
					registryKey2 = registryKey.CreateSubKey("Version");
				}
				object value = registryKey2.GetValue("version");
				if (value != null)
				{
					string a = value.ToString();
					if (a != Version)
					{
						registryKey2.SetValue("version", Version);
						flag = true;
					}
				}
				else
				{
					registryKey2.SetValue("version", Version);
					flag = true;
				}
			}
			else
			{
				flag = true;
			}
			if (flag)
			{
				RegistryKey registryKey3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\." + ExtendName);
				registryKey3.SetValue("", "");
				// The ProgID is the extension plus "_auto_file". For extension "abc" that gives
				// "abc_auto_file", the name used again under OpenWithProgids and ClassesRoot.
				registryKey3.SetValue("Progid", ExtendName + "_auto_file");
				RegistryKey registryKey4 = registryKey3.CreateSubKey("OpenWithList");
				registryKey4.SetValue("", "");
				// Lists ExeFileName as entry "a", and MRUList "a" names it as the only recent
				// choice.
				registryKey4.SetValue("a", ExeFileName);
				registryKey4.SetValue("MRUList", "a");
				RegistryKey registryKey5 = registryKey3.CreateSubKey("OpenWithProgids");
				registryKey5.SetValue(ExtendName + "_auto_file", "");
				RegistryKey registryKey6 = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(ExtendName + "_auto_file");
				// DefaultIcon is written only for a non-empty iconPath, and the shell notification
				// is sent only in that case.
				if (iconPath.Length > 0)
				{
					RegistryKey registryKey7 = registryKey6.CreateSubKey("DefaultIcon");
					registryKey7.SetValue("", iconPath);
					sydetro.Base.Functions.Registry.SHChangeNotify(134217728u, 0u, System.IntPtr.Zero, System.IntPtr.Zero);
				}
				RegistryKey registryKey8 = registryKey6.CreateSubKey("shell").CreateSubKey("open").CreateSubKey("command");
				// Quotes both the program path and %1, so paths with spaces survive. Explorer puts
				// the opened file's path in place of %1.
				registryKey8.SetValue("", "\"" + ProgramPath + "\" \"%1\"");
				try
				{
					if (registryKey3 != null)
					{
						registryKey3.Close();
					}
					if (registryKey4 != null)
					{
						registryKey4.Close();
					}
					if (registryKey5 != null)
					{
						registryKey5.Close();
					}
					if (registryKey6 != null)
					{
						registryKey6.Close();
					}
				}
				catch
				{
				}
			}
		}
	}
}
