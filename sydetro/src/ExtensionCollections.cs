/*
 * Adds extension helpers that convert, format, shuffle and search lists, arrays and delimited
 * text. Several pairs work together: Set and Get, GetData, GetString and GetObjectData all find a
 * NameValue or NameObject entry by its name after ToTrimLower, so they agree on which entry a key
 * refers to. SortByFirstInt parses text split by Var.spRecord and Var.spField into IntNameValue
 * pairs. AsRandom, ShuffleResult and Shuffle each create their own Random on every call. The
 * formatting helpers build their text in a StringWriter and finish it with ToTrim or RemoveRight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using System.Runtime.Serialization.Formatters.Binary;

using System.Windows.Forms;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Management;
using System.Security.Cryptography;
using System.Data;
using sydetro.Type;

namespace sydetro
{
	public static class ExtensionCollections
	{
		/// <summary>
		/// Writes each value of the sorted list on its own line, in key order, and returns the text
		/// after ToTrim.
		/// </summary>
		public static string AppendString(this SortedList<string, string> source)
		{
			var sw = new StringWriter();

			for (int i = 0; i < source.Count; i++)
				sw.WriteLine(source.Values[i]);

			return sw.ToTrim();
		}
		public static int[] SortByFirstInt(this string fullText)
		{
			List<IntNameValue> list = new List<IntNameValue>();
			// The text is split before the empty check below, so an empty string still returns
			// null rather than an empty array.
			string[] records = fullText.Split(Var.spRecord);
			if(fullText == null || fullText == "") return null;

			foreach (string record in records)
			{
				// Records that are empty or have no field separator are skipped. So are records
				// with fewer than two fields, so a malformed record never shifts the output.
				if(record == "" || record.IndexOf(Var.spField) < 0) continue;
				string[] fields = record.Split(Var.spField);
				if (fields.Length < 2) continue;
				// The first field becomes the sort key (Name) and the second becomes the returned
				// Value, both through ToInteger. For example, records "3,30" and "1,10" yield [10,
				// 30].
				IntNameValue f = new IntNameValue(fields[0].ToInteger(), fields[1].ToInteger());

				list.Add(f);
			}
			// OrderBy is a stable sort, so records with equal keys keep the order they had in the
			// text.
			list = list.OrderBy(m => m.Name).ToList();

			int[] retVal = new int[list.Count];
			for(int i = 0; i < retVal.Length; i++)
			{
				retVal[i] = list[i].Value;
			}
			return retVal;
		}
		public static string ToStringDebug(this List<RegionData> source, string LineSP = "\r\n")
		{
			var sw = new StringWriter();
			for (int i = 0; i < source.Count; i++)
			{
				RegionData regn = source[i];
				sw.Write(LineSP);
				sw.Write("[" + regn.DisplayName + "]" + LineSP);
				for (int j = 0; j < regn.Nations.Count; j++)
				{
					NationData item = regn.Nations[j];

					sw.Write(item.DisplayName_Kr + " (" + item.DisplayName + ")" + LineSP);
				}
			}
			return sw.ToTrim();
		}
		/// <summary>
		/// Does a lazy partial Fisher–Yates shuffle over an index array, so the source list is not
		/// changed. Each element is yielded once, as long as the list is not modified while it is
		/// being enumerated.
		/// </summary>
		public static IEnumerable<T> AsRandom<T>(this IList<T> list)
		{
			int[] indexes = Enumerable.Range(0, list.Count).ToArray();
			Random generator = new Random();
			for (int i = 0; i < list.Count; ++i)
			{
				// Picks one of the indexes not yet used, from slot i to the end. Moving slot i
				// into the picked position keeps the unused indexes in slots i+1 onward.
				int position = generator.Next(i, list.Count);
				yield return list[indexes[position]];
				indexes[position] = indexes[i];
			}
		}
		/// <summary>
		/// Writes every item followed by AddSP, then passes the result through RemoveRight with the
		/// same separator.
		/// </summary>
		public static string ToStringDebug<T>(this IList<T> list, string AddSP = ",")
		{
			var sw = new StringWriter();
			for (int i = 0; i < list.Count; i++)
				sw.Write(list[i].ToString() + AddSP);
			return sw.ToString().RemoveRight(AddSP);
		}
		public static double[] AppendStringToDoubleArray(this string appendtext, string AddSP = ",")
		{
			string[] list = appendtext.Split(AddSP);
			return list.ToDoubleArray();
		}
		public static List<string> ToStringList(this List<double> list)
		{
			List<string> retVal = new List<string>();
			for (int i = 0; i < list.Count; i++)
				retVal.Add(list[i].ToString());
			return retVal;
		}
		public static string[] ToStringArray(this List<double> list)
		{
			string[] retVal = new string[list.Count];
			for (int i = 0; i < list.Count; i++)
				retVal[i] = list[i].ToString();
			return retVal;
		}
		public static string[] ToStringArray(this double[] list)
		{
			string[] retVal = new string[list.Length];
			for (int i = 0; i < list.Length; i++)
				retVal[i] = list[i].ToString();
			return retVal;
		}
		public static double[] ToDoubleArray(this string[] list)
		{
			double[] retVal = new double[list.Length];
			for (int i = 0; i < list.Length; i++)
				retVal[i] = list[i].ToDouble();
			return retVal;
		}
		public static List<double> ToDoubleList(this string[] list)
		{
			List<double> retVal = new List<double>();
			for (int i = 0; i < list.Length; i++)
				retVal.Add(list[i].ToDouble());
			return retVal;
		}
		public static string[] ToStringArray(this int[] list)
		{
			string[] retVal = new string[list.Length];
			for (int i = 0; i < list.Length; i++)
				retVal[i] = list[i].ToString();
			return retVal;
		}
		public static List<string> ToStringList(this int[] list)
		{
			List<string> retVal = new List<string>();
			for (int i = 0; i < list.Length; i++)
				retVal.Add(list[i].ToString());
			return retVal;
		}
		/// <summary>
		/// Formats each value with toStringFormat, so with the default "0.00", 1.5 becomes "1.50".
		/// The text then goes through ToTrim before RemoveRight with AddSP.
		/// </summary>
		public static string ToStringDebug(this IList<double> list, string AddSP = ",", string toStringFormat = "0.00" )
		{
			var sw = new StringWriter();
			for (int i = 0; i < list.Count; i++)
				sw.Write(list[i].ToString(toStringFormat) + AddSP);
			return sw.ToTrim().RemoveRight(AddSP);
		}
		/// <summary>
		/// 리스트를 섞는다.
		/// </summary>
		public static List<T> ShuffleResult<T>(this IList<T> list)
		{
			// Returns a new shuffled list built by drawing a random remaining element until the
			// copy is empty. The source list is not changed.
			Random rnd = new Random();
			List<T> tempList = new List<T>(list);
			List<T> retVal = new List<T>();
			while (tempList.Count > 0)
			{
				int idx = rnd.Next(tempList.Count);
				retVal.Add(tempList[idx]);
				tempList.RemoveAt(idx);
			}
			return retVal;
		}
		/// <summary>
		/// Shuffles in place: the list is copied, cleared, then refilled in random order. The
		/// caller's instance therefore must support Clear and Add.
		/// </summary>
		public static void Shuffle<T>(this IList<T> list)
		{
			Random rnd = new Random();
			List<T> tempList = new List<T>(list);
			list.Clear();
			while (tempList.Count > 0)
			{
				int idx = rnd.Next(tempList.Count);
				list.Add(tempList[idx]);
				tempList.RemoveAt(idx);
			}
		}
		/// <summary>
		/// 조건에 맞는 첫 항목의 위치 (없으면 -1), List.FindIndex 와 같다
		/// </summary>
		public static int FindIndex<T>(this IList<T> list, Predicate<T> match)
		{
			for (int i = 0; i < list.Count; i++)
				if (match(list[i])) return i;
			return -1;
		}
		/// <summary>
		/// Updates the value of the first entry whose trimmed, lowercased name matches the key. If
		/// none matches, it appends a new entry whose Name is the normalized key, not the key as it
		/// was passed.
		/// </summary>
		public static void Set(this List<NameObject> source, string Key, object Value)
		{
			bool finded = false;
			Key = Key.ToTrimLower();
			for (int i = 0; i < source.Count; i++)
			{
				NameObject item = source[i];
				if (item.Name.ToTrimLower() == Key)
				{
					item.Value = Value;
					finded = true;
					break;
				}
			}
			if (finded == false)
			{
				NameObject item = new NameObject();
				item.Name = Key;
				item.Value = Value;
				source.Add(item);
			}
		}
		/// <summary>
		/// Returns the value of the first matching entry, or null if no entry matches.
		/// </summary>
		public static object Get(this List<NameObject> source, string Key)
		{
			object retVal = null;
			Key = Key.ToTrimLower();

			for (int i = 0; i < source.Count; i++)
			{
				NameObject item = source[i];
				if (item.Name.ToTrimLower() == Key)
				{
					retVal = item.Value;
					break;
				}
			}
			return retVal;
		}
		public static void Set(this List<NameValue> source, string Key, string Value)
		{
			bool finded = false;
			Key = Key.ToTrimLower();
			for (int i = 0; i < source.Count; i++)
			{
				NameValue item = source[i];
				if (item.Name.ToTrimLower() == Key)
				{
					item.Value = Value;
					finded = true;
					break;
				}
			}
			if (finded == false)
			{
				NameValue item = new NameValue();
				item.Name = Key;
				item.Value = Value;
				source.Add(item);
			}
		}
		/// <summary>
		/// Returns null when no entry matches; GetString below returns "" instead.
		/// </summary>
		public static string Get(this List<NameValue> source, string Key)
		{
			string retVal = null;
			Key = Key.ToTrimLower();

			for (int i = 0; i < source.Count; i++)
			{
				NameValue item = source[i];
				if (item.Name.ToTrimLower() == Key)
				{
					retVal = item.Value;
					break;
				}
			}
			return retVal;
		}
		/// <summary>
		/// Counts by walking the whole enumerator, so every element is visited, and it returns 0
		/// for a null source.
		/// </summary>
		public static int Count(this IEnumerable source)
		{
			if (source == null)
			{
				return 0;
			}
			else
			{
				int retVal = 0;
				var enumerator = source.GetEnumerator();
				while (enumerator.MoveNext())
				{
					retVal++;
				}
				return retVal;
			}
		}
		/// <summary>
		/// Returns the entry itself rather than its value, so a caller can change it in place;
		/// returns null when nothing matches.
		/// </summary>
		public static NameValue GetData(this List<NameValue> source, string name)
		{
			NameValue retVal = null;
			name = name.ToTrimLower();
			for (int i = 0; i < source.Count; i++)
			{
				if (source[i].Name.ToTrimLower() == name)
				{
					retVal = source[i];
					break;
				}
			}
			return retVal;
		}
		public static string GetString(this List<NameValue> source, string name)
		{
			string retVal = "";
			name = name.ToTrimLower();
			for (int i = 0; i < source.Count; i++)
			{
				if (source[i].Name.ToTrimLower() == name)
				{
					retVal = source[i].Value;
					break;
				}
			}
			return retVal;
		}
		public static NameObject GetData(this List<NameObject> source, string name)
		{
			NameObject retVal = null;
			name = name.ToTrimLower();
			for (int i = 0; i < source.Count; i++)
			{
				if (source[i].Name.ToTrimLower() == name)
				{
					retVal = source[i];
					break;
				}
			}
			return retVal;
		}
		public static Object GetObjectData(this List<NameObject> source, string name)
		{
			Object retVal = null;
			name = name.ToTrimLower();
			for (int i = 0; i < source.Count; i++)
			{
				if (source[i].Name.ToTrimLower() == name)
				{
					retVal = source[i].Value;
					break;
				}
			}
			return retVal;
		}
		public static HwCommList<T> ToHwCommList<T>(this IEnumerable<T> source)
		{
			// The list is created with a null constructor argument, and the items are added in
			// enumeration order.
			HwCommList<T> list = new HwCommList<T>(null);
			foreach (T item in source)
				list.Add(item);
			return list;
		}
	}
}
