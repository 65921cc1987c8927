/*
 * Converts between NameValueCollection, lists of NameValue or NameBytes, sorted lookups and
 * delimited text. The text forms put Var.spField between name and value and a record separator
 * after each entry. NameValueToString and NameBytesToString replace those separators inside names
 * and values with their Enc forms, and NameValueFromString and NameBytesFromString undo that, so
 * each reader pairs with its writer. The AddWithSortedList methods keep a list and a SortedList
 * index in step while adding or updating entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;

namespace sydetro {
    public static class ExtensionNameValueCollection {

        public static string ToDebug(this NameValueCollection source) {
            return ToStringDebug(source);
        }

        /// <summary>
        /// Writes one "key = value" line per entry, and a null collection gives "". For a key with
        /// several values, NameValueCollection.Get returns them joined by commas.
        /// </summary>
        public static string ToStringDebug(this NameValueCollection source) {
            if(source == null) return "";
            StringWriter sw = new StringWriter();
            for(int i = 0; i < source.Count; i++) {
                sw.WriteLine(source.GetKey(i) + " = " + source.Get(i));
            }
            return sw.ToString();

        }
        /// <summary>
        /// "*none*" is a marker that is replaced by Var.spField, so callers can leave fadd out.
        /// Names and values are written as they are, without the Enc escaping that
        /// NameValueToString applies.
        /// </summary>
        public static string ToStringDebug(this List<sydetro.Type.NameValue> source, string fadd = "*none*", string recordadd = "\r\n") {
            if(source == null) return "";
            if(fadd == "*none*") fadd = sydetro.Type.Var.spField;
            StringWriter sw = new StringWriter();
            for(int i = 0; i < source.Count; i++) {
                sw.Write(source[i].Name + fadd + source[i].Value);
                sw.Write(recordadd);
            }
            return sw.ToString();

        }
        /// <summary>
        /// Entries keep their index order, and a key with several values becomes one NameValue
        /// whose value is the comma-joined list.
        /// </summary>
        public static List<sydetro.Type.NameValue> ToNameValueList(this NameValueCollection source) {
            List<sydetro.Type.NameValue> ret = new List<sydetro.Type.NameValue>();
            for(int i = 0; i < source.Count; i++)
                ret.Add(new sydetro.Type.NameValue(source.GetKey(i), source.Get(i)));
            return ret;

        }
        /// <summary>
        /// Splits into records on recordadd, then each record on fadd. A record with no field
        /// separator becomes a pair whose name and value are both the whole record, so "abc" yields
        /// (abc, abc); fields after the second are ignored and duplicate names are kept.
        /// </summary>
        public static List<sydetro.Type.NameValue> ToNameValueList(this string source, string fadd = "*none*", string recordadd = "\r\n") {
            List<sydetro.Type.NameValue> ret = new List<sydetro.Type.NameValue>();
            if(source == null) return ret;
            if(fadd == "*none*") fadd = sydetro.Type.Var.spField;
            string[] zen = ExtensionString.Split(source, recordadd);
            for(int i = 0; i < zen.Length; i++) {
                string[] kun = ExtensionString.Split(zen[i], fadd);
                string k = kun[0];
                string v = k;
                if(kun.Length >= 2)
                    v = kun[1];
                ret.Add(new sydetro.Type.NameValue(k, v));
            }
            return ret;

        }
        public static NameValueCollection ToNameValue(this string source, string fadd = "*none*", string recordadd = "\r\n") {
            NameValueCollection ret = new NameValueCollection();
            if(source == null) return ret;
            if(fadd == "*none*") fadd = sydetro.Type.Var.spField;
            string[] zen = ExtensionString.Split(source, recordadd);
            for(int i = 0; i < zen.Length; i++)
            {
                string[] kun = ExtensionString.Split(zen[i], fadd);
                string k = kun[0];
                string v = k;
                if(kun.Length >= 2) v = kun[1];
                // Set replaces any earlier value, and the default NameValueCollection compares
                // keys case-insensitively, so a key that appears again in any casing keeps only
                // its last value.
                ret.Set(k, v);
            }
            return ret;
        }

        public static string NameValueToString(this List<sydetro.Type.NameValue> source) {
            StringWriter sw = new StringWriter();
            for(int i = 0; i < source.Count; i++) {
                sydetro.Type.NameValue data = source[i];
                // Separators inside the name and value are first swapped for their Enc forms, so
                // NameValueFromString can split records and fields without confusing them with
                // data.
                sw.Write(ExtensionString.ReplaceEx(data.Name, sydetro.Type.Var.spField, sydetro.Type.Var.spFieldEnc).ReplaceEx(sydetro.Type.Var.spRecord, sydetro.Type.Var.spRecordEnc));
                sw.Write(sydetro.Type.Var.spField);
                sw.Write(ExtensionString.ReplaceEx(data.Value, sydetro.Type.Var.spField, sydetro.Type.Var.spFieldEnc).ReplaceEx(sydetro.Type.Var.spRecord, sydetro.Type.Var.spRecordEnc));
                sw.Write(sydetro.Type.Var.spRecord);
            }
            return sw.ToTrim("");
        }

        /// <summary>
        /// Later entries with the same Name overwrite earlier ones. The default string comparer is
        /// case-sensitive, so "A" and "a" become separate keys, and a null Name throws.
        /// </summary>
        public static SortedList<string, Type.NameValue> ToSortedList_Name(this List<sydetro.Type.NameValue> source) {
            SortedList<string, Type.NameValue> ret = new SortedList<string, Type.NameValue>();
            for(int i = 0; i < source.Count; i++) {
                Type.NameValue data = source[i];
                if(ret.ContainsKey(data.Name)) {
                    ret[data.Name] = data;
                } else {
                    ret.Add(data.Name, data);
                }
            }
            return ret;
        }
        public static SortedList<string, Type.NameValue> ToSortedList_Value(this List<sydetro.Type.NameValue> source) {
            SortedList<string, Type.NameValue> ret = new SortedList<string, Type.NameValue>();
            for(int i = 0; i < source.Count; i++) {
                Type.NameValue data = source[i];
                if(ret.ContainsKey(data.Value)) {
                    ret[data.Value] = data;
                } else {
                    ret.Add(data.Value, data);
                }
            }
            return ret;
        }
        /// <summary>
        /// presamle is expected to index source by Name, for example as built by ToSortedList_Name.
        /// On a hit the index entry is replaced, and the first list entry whose Name matches after
        /// ToTrimLower gets the new Value while its object stays in the list. Otherwise the entry
        /// is added to both.
        /// </summary>
        public static void AddWithSortedList_Name(this List<sydetro.Type.NameValue> source, SortedList<string, sydetro.Type.NameValue> presamle, sydetro.Type.NameValue data)
        {
            if (presamle.ContainsKey(data.Name))
            {
                presamle[data.Name] = data;
                string u = data.Name.ToTrimLower();
                for(int i = 0; i < source.Count; i++) {
                    if (source[i].Name.ToTrimLower() == u) {
                        source[i].Value = data.Value;
                        break;
                    }
                }
            }
            else
            {
                presamle.Add(data.Name, data);
                source.Add(data);
            }
        }
        /// <summary>
        /// Applies the single-entry update to each entry in order, so later duplicates in datas
        /// win.
        /// </summary>
        public static void AddWithSortedList_Name(this List<sydetro.Type.NameValue> source, SortedList<string, sydetro.Type.NameValue> presamle, List<sydetro.Type.NameValue> datas)
        {
            for (int i = 0; i < datas.Count; i++) {
                AddWithSortedList_Name(source, presamle, datas[i]);
            }
        }
        /// <summary>
        /// Mirror of the Name version keyed by Value: on a hit, the first list entry with a
        /// matching Value takes the new Name.
        /// </summary>
        public static void AddWithSortedList_Value(this List<sydetro.Type.NameValue> source, SortedList<string, sydetro.Type.NameValue> presamle, sydetro.Type.NameValue data) {

            if(presamle.ContainsKey(data.Value)) {
                presamle[data.Value] = data;
                string u = data.Value.ToTrimLower();
                for(int i = 0; i < source.Count; i++) {
                    if(source[i].Value.ToTrimLower() == u) {
                        source[i].Name = data.Name;
                        break;
                    }
                }
            } else {
                presamle.Add(data.Value, data);
                source.Add(data);
            }


        }

        /// <summary>
        /// Records with fewer than two fields are skipped. The Enc sequences are turned back into
        /// separators only after splitting, so escaped separators cannot break fields apart.
        /// </summary>
        public static List<sydetro.Type.NameValue> NameValueFromString(this string source) {
            List<sydetro.Type.NameValue> ret = new List<sydetro.Type.NameValue>();
            string[] zen = ExtensionString.Split(source, sydetro.Type.Var.spRecord);
            for(int i = 0; i < zen.Length; i++) {
                string[] kun = ExtensionString.Split(zen[i], sydetro.Type.Var.spField);
                if(kun.Length >= 2) {
                    ret.Add(new sydetro.Type.NameValue(ExtensionString.ReplaceEx(kun[0], sydetro.Type.Var.spFieldEnc, sydetro.Type.Var.spField).ReplaceEx(sydetro.Type.Var.spRecordEnc, sydetro.Type.Var.spRecord), ExtensionString.ReplaceEx(kun[1], sydetro.Type.Var.spFieldEnc, sydetro.Type.Var.spField).ReplaceEx(sydetro.Type.Var.spRecordEnc, sydetro.Type.Var.spRecord)));
                }
            }
            return ret;
        }
        public static string NameBytesToString(this List<sydetro.Type.NameBytes> source) {
            StringWriter sw = new StringWriter();
            for(int i = 0; i < source.Count; i++) {
                sydetro.Type.NameBytes data = source[i];
                string name = ExtensionString.ReplaceEx(data.Name, sydetro.Type.Var.spField, sydetro.Type.Var.spFieldEnc).ReplaceEx(sydetro.Type.Var.spRecord, sydetro.Type.Var.spRecordEnc);
                // The bytes are Base64-encoded first and then escaped like any other text value.
                string value = ExtensionString.ReplaceEx((Convert.ToBase64String(data.Value)), sydetro.Type.Var.spField, sydetro.Type.Var.spFieldEnc).ReplaceEx(sydetro.Type.Var.spRecord, sydetro.Type.Var.spRecordEnc);
                sw.Write(name);
                sw.Write(sydetro.Type.Var.spField);
                sw.Write(value);
                sw.Write(sydetro.Type.Var.spRecord);
            }
            return sw.ToTrim("");
        }
        public static List<sydetro.Type.NameBytes> NameBytesFromString(this string source) {
            List<sydetro.Type.NameBytes> ret = new List<sydetro.Type.NameBytes>();
            string[] zen = ExtensionString.Split(source, sydetro.Type.Var.spRecord);
            for(int i = 0; i < zen.Length; i++) {
                string[] kun = ExtensionString.Split(zen[i], sydetro.Type.Var.spField);
                if(kun.Length >= 2) {
                    string name = ExtensionString.ReplaceEx(kun[0], sydetro.Type.Var.spFieldEnc, sydetro.Type.Var.spField).ReplaceEx(sydetro.Type.Var.spRecordEnc, sydetro.Type.Var.spRecord);
                    string value = ExtensionString.ReplaceEx(kun[1], sydetro.Type.Var.spFieldEnc, sydetro.Type.Var.spField).ReplaceEx(sydetro.Type.Var.spRecordEnc, sydetro.Type.Var.spRecord);
                    // The unescaped value must be valid Base64, or Convert.FromBase64String throws
                    // a FormatException.
                    ret.Add(new sydetro.Type.NameBytes(name, Convert.FromBase64String(value)));
                }
            }
            return ret;
        }
        public static List<sydetro.Type.NameValue> ToNameValueList(this List<sydetro.Type.MessageBoxButtonListinfo> target)
        {
            var ret = new List<sydetro.Type.NameValue>();
            for (int i = 0; i < target.Count; i++)
            {
                // Each button's Name becomes the entry's name and its Key becomes the value.
                ret.Add(new sydetro.Type.NameValue(target[i].Name, target[i].Key));
            }
            return ret;
        }

    }
}
