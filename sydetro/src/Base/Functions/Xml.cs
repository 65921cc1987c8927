/*
 * Serializes objects to and from XML files or strings with XmlSerializer or
 * DataContractSerializer. Saves retry on failure, and loads can fall back to a '.backup' copy that
 * SaveBackupConfig makes and that ReadXML copies back after a good read. The same class dumps a
 * type's public static fields, moves a DataTable through a protobuf stream in a column-then-row
 * layout, writes RSS channel and item elements into a caller-owned XmlTextWriter (open, items,
 * then close), reads schema declarations from validated nodes, and saves and loads an object's
 * public properties as tagged name/value text lines. File arguments may be a plain path or a
 * source string, and the part after Var.spField is taken as the path.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Drawing;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Schema;
using sydetro.Type;
using System.Windows.Forms;
using sydetro.Base;

namespace sydetro.Base.Functions
{
	/// <summary>
	/// The methods shown here keep no state in instance fields, so each call stands alone apart
	/// from the files it shares on disk with other calls.
	/// </summary>
	public class Xml : CBase
	{
		public Xml() : base() {}
		public Xml(CRoot pClass) : base(pClass) {}

		#region /* Static Class to Xml */

		/// <summary>
		/// Saves under a randomized name in the local temp folder, with the error dialog enabled.
		/// Only the final path is returned, and the caller must use it because the requested name
		/// is replaced; an empty object name ends up as a random variant of 'NoName.xml'.
		/// </summary>
		public string SaveXML(object saveObject)
		{
			return SaveXML("", saveObject, true, false, true).SaveFileName;
		}

		/// <summary>
		/// Snapshots the public static fields of a type by reflection; instance fields and
		/// properties are ignored. With useSoap, the whole name/value table, nulls included, is
		/// SOAP-serialized. Otherwise only non-null fields are written as 'Name=value' text lines,
		/// with spData passed to ToStringValue. Returns false when any step outside the per-field
		/// conversion throws.
		/// </summary>
		public bool SaveXML(string filename, System.Type static_class, bool useSoap, string spData = "|@|")
		{
			try
			{
				// Without FlattenHierarchy, public static fields declared on base types are not
				// included.
				var infos = static_class.GetFields(BindingFlags.Static | BindingFlags.Public);

				var sw = new StringWriter();
				// Row i holds the field name in column 0 and its value in column 1, in the order
				// GetFields returned them. This array is what the SOAP branch serializes.
				var values = new object[infos.Length, 2];

				int iLoop = 0;
				foreach (FieldInfo info in infos)
				{
					values[iLoop, 0] = info.Name;
					values[iLoop, 1] = info.GetValue(null);
					// A conversion failure for one field drops only its text line. The field stays
					// in the values table, so the SOAP output still contains it.
					try
					{
						if (values[iLoop, 1] != null)
						{
							string str = iasm.Convert.ToStringValue(values[iLoop, 1], spData);
							sw.WriteLine(values[iLoop, 0] + "=" + str);
						}
					}
					catch
					{
					}
					iLoop++;
				}

				// This is the same preparation call the main SaveXML makes on the target path
				// before opening the file.
				iasm.File.CreateDirectory(filename);

				if (useSoap)
				{
					// FileMode.Create replaces any existing content of the file.
					Stream stream = System.IO.File.Open(filename, FileMode.Create);
					SoapFormatter formatter = new SoapFormatter();
					formatter.Serialize(stream, values);
					stream.Close();
				}
				else
				{
					// Text mode writes only the lines gathered above, so fields whose value was
					// null or whose conversion threw are absent.
					iasm.File.SaveText(filename, sw);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

        #endregion

        #region /* Object to Xml */

        /// <summary>
        /// Plain save to the given path using XmlSerializer and no temp name. It shows an error
        /// dialog on failure and returns only the saved path.
        /// </summary>
        public string SaveXML(string xmlFileName, object saveObject)
        {
            return SaveXML(xmlFileName, saveObject, false, false, true).SaveFileName;
        }

        /// <summary>
        /// The same plain save, but silent on failure. It returns the full result so callers can
        /// read isSuccess and returnMessage instead of a bare path.
        /// </summary>
        public SaveXMLResult SaveXML(object saveObject, string xmlFileName)
        {
            return SaveXML(xmlFileName, saveObject, false, false, false);
        }

        /// <summary>
        /// Serializes saveObject to a file and retries on any serializer or I/O error. The target
        /// is xmlFileName, or 'NoName.xml' when that is empty, or with useRndFile a randomized name
        /// in the local temp folder. ContractSer picks DataContractSerializer over XmlSerializer;
        /// both are built for the object's runtime type, not a declared type. isSuccess and
        /// SaveFileName are set only on the success path.
        /// </summary>
        public SaveXMLResult SaveXML(string xmlFileName, object saveObject, bool useRndFile, bool ContractSer = false, bool ShowErrorMessage = true)
        {
            SaveXMLResult returnResult = new SaveXMLResult();

			// A null object is rejected before any file work, so no directory is prepared and no
			// dialog appears even when ShowErrorMessage is set.
			if (saveObject == null)
			{
				returnResult.returnMessage = "object is null";
				return returnResult;
			}

			if (xmlFileName == "")
				xmlFileName = "NoName.xml";

			string fileName = xmlFileName;

            // Only the file-name part of xmlFileName is kept and any folder in it is dropped. For
            // example, 'cfg/a.xml' leads to whatever GetFileNameRandom makes of the temp folder
            // plus 'a.xml'.
            if ((useRndFile))
            {
				string sFileName = iasm.File.GetFileName(xmlFileName);
                fileName = iasm.File.GetFileNameRandom(iasm.ComputerInfo.GetLocalTempDir() + sFileName);
            }

			iasm.File.CreateDirectory(fileName);		//디렉토리 생성

			try
			{
                // A read-only existing file would make every FileMode.Create attempt below fail,
                // so the attribute is reset to Normal first. Errors here are swallowed and show
                // up, if at all, in the write loop.
                if (iasm.File.FileExist(fileName, true))
                {
                    if ((System.IO.File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        System.IO.File.SetAttributes(fileName, FileAttributes.Normal);
                }
			}
			catch { }

			System.Type objType = saveObject.GetType();
			// Counts failed attempts across iterations. Trace: failures 1 to 5 each pause for a
			// random Var.RND.Next(0, 1000) value (0 to 999) and loop again. The sixth failure
			// makes iTryCnt 6, which is above 5, and ends the method, so at most six attempts are
			// made.
			int iTryCnt = 0;
            while (true)
            {
                if ((ContractSer))
                {
                    try
                    {
                        DataContractSerializer writer = new DataContractSerializer(objType);
                        // FileMode.Create truncates old content, so a write that throws midway can
                        // leave a partial file, and the next attempt rewrites it from empty.
                        // FileShare.ReadWrite lets other handles keep reading or writing the file
                        // while it is open here.
                        using (Stream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                        {
                            writer.WriteObject(fs, saveObject);
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        iTryCnt++;
                        if (iTryCnt > 5)
                        {
							// Only the last exception reaches the result; the messages of earlier
							// failed attempts are not kept.
							returnResult.returnMessage = ex.ToString();

							if (ShowErrorMessage)
								MessageBoxEx.Show(returnResult.returnMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);

							return returnResult;
						}
						else
						{
							// The random pause spreads out retries, so writers contending for the
							// same file are less likely to collide again at the same moment.
							double r = Var.RND.Next(0, 1000);
                            iasm.Process.Sleep(r, true);
                            continue;
                        }
                    }
                }
                else
                {
                    try
                    {
                        // XmlSerializer needs a public type with a parameterless constructor. A
                        // type that breaks this throws here too and goes through the same six
                        // attempts as an I/O error before being reported.
                        XmlSerializer writer = new XmlSerializer(objType);
                        using (Stream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                        {
                            writer.Serialize(fs, saveObject);
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        iTryCnt++;
                        if (iTryCnt > 5)
                        {
                            returnResult.returnMessage = ex.ToString();

                            if (ShowErrorMessage)
                                MessageBoxEx.Show(returnResult.returnMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return returnResult;
                        }
                        else
                        {
                            double r = Var.RND.Next(0, 1000);
                            iasm.Process.Sleep(r, true);
                            continue;
                        }
                    }
                }
				// Reached only when the write did not throw; every failure path either continues
				// or returns.
				break;
			}

			returnResult.isSuccess = true;
            returnResult.SaveFileName = fileName;
            return returnResult;     
		}

        #endregion

        #region /* Xml to Object */

        ////Default, ShowErrorMessageBox=false, ifErrorRestoreBackup=true
        public ReadXMLResult ReadXML(string XmlSourceFile, System.Type returnType)
		{
			return ReadXML(XmlSourceFile, returnType, false);
		}

        public ReadXMLResult ReadXML(string XmlSourceFile, System.Type returnType, bool ShowErrorMessageBox, bool ifErrorRestoreBackup = true, bool ContractSer = false)
        {
            ReadXMLResult xmlReader = new ReadXMLResult();
			xmlReader.isSuccess = false;
			xmlReader.result = null;
			xmlReader.returnMessage = "";
			xmlReader.returnType = returnType;
			xmlReader.fileName = "";

			string fileName = XmlSourceFile;

			//socket://127.0.0.1:9999|@|C\:/xml/1001_20110603.xml

			if (fileName.IndexOf(Var.spField) >= 0)
			{
                // If the string contains the separator but fewer than two pieces come back, the
                // read fails without touching the file system.
                string[] splits = ExtensionString.Split(XmlSourceFile, Var.spField);
				if ((splits.Length < 2))
				{
					xmlReader.returnMessage = "No file part exist in socket information string";
					return xmlReader;
				}
				fileName = splits[1];
			}

			// A missing file fails early with fileName still empty, which makes
			// DeleteXML(ReadXMLResult) do nothing for this result.
			if ((System.IO.File.Exists(fileName) == false))
			{
				xmlReader.returnMessage = "No file exists";
				return xmlReader;
			}

			xmlReader.fileName = fileName;

			// reTryflag marks that the backup is being read. fileNameTry is the path actually
			// opened, switched from fileName to the backup at most once per pass. The loop repeats
			// only through continue, and each continue leaves the using block first, so the stream
			// on the previous file is disposed before the next one is opened.
			bool reTryflag = false;
			string fileNameTry = fileName;
			while (true)
			{
                // DataContract branch. With restore on and no retry yet, a failure moves to the
                // backup if one exists; with no backup, it falls through to the error message and
                // stops. With restore on after the backup also failed, or with restore off, it
                // turns ContractSer off and retries the current path with XmlSerializer. Errors
                // from the constructor or from opening the file are not caught in this branch.
                if ((ContractSer))
                {
                    DataContractSerializer writer = new DataContractSerializer(returnType);
                    using (Stream fs = new FileStream(fileNameTry, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        try
                        {
                            xmlReader.result = writer.ReadObject(fs);
                            xmlReader.isSuccess = true;
                            xmlReader.returnMessage = "Successfully deserialized";
                        }
                        catch (Exception ex)
                        {
                            xmlReader.returnMessage = ex.ToString();
                            if (ifErrorRestoreBackup)
                            {
                                if (!reTryflag)
                                {
                                    // The backup path is always built from the original name, not
                                    // from fileNameTry.
                                    if (iasm.File.FileExist(fileName + ".backup"))
                                    {
                                        fileNameTry = fileName + ".backup";
                                        reTryflag = true;
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Clearing reTryflag lets the XmlSerializer branch make its
                                    // own single switch to the backup. A success reached this way
                                    // does not trigger the copy-back at the end.
                                    ContractSer = false;
                                    reTryflag = false;
                                    continue;
                                }
                            }
                            else
                            {
                                // With restore off, a DataContract failure still gets one
                                // XmlSerializer attempt on the same file before the error is
                                // reported.
                                ContractSer = false;
                                reTryflag = false;
                                continue;
                            }

                            if (ShowErrorMessageBox)
                                MessageBoxEx.Show(ex.ToString());

                            xmlReader.returnMessage = "An error occurs in deserializing\n" + ex.ToString();
                        }
                        finally
                        {
                            fs.Close();
                        }
                    }
                }
                else
                {
                    // The outer try catches serializer construction and file-open failures, which
                    // end the loop with only the exception text. The inner try handles parse
                    // failures with the single switch to the backup.
                    try
                    {
                        XmlSerializer writer = new XmlSerializer(returnType);
                        using (Stream fs = new FileStream(fileNameTry, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            try
                            {
                                xmlReader.result = writer.Deserialize(fs);
                                xmlReader.isSuccess = true;
                                xmlReader.returnMessage = "Successfully deserialized";
                            }
                            catch (Exception ex)
                            {
                                xmlReader.returnMessage = ex.ToString();
                                // The backup is tried only once. After reTryflag is set, a second
                                // parse failure falls through to the message and the loop ends.
                                if (ifErrorRestoreBackup)
                                {
                                    if (!reTryflag)
                                    {
                                        if (iasm.File.FileExist(fileName + ".backup"))
                                        {
                                            fileNameTry = fileName + ".backup";
                                            reTryflag = true;
                                            continue;
                                        }
                                    }
                                }

                                if (ShowErrorMessageBox)
                                    MessageBoxEx.Show(ex.ToString());

                                xmlReader.returnMessage = "An error occurs in deserializing\n" + ex.ToString();
                            }
                            finally
                            {
                                fs.Close();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        xmlReader.returnMessage = ex.ToString();
                    }
                }
                break;
			}

            // The copy-back runs only when the successful read came from the backup. It passes
            // true as the third argument, as SaveBackupConfig does, to put the readable copy back
            // at the original path.
            if ((reTryflag) && (xmlReader.isSuccess == true))
            {
                iasm.File.CopyFile(fileNameTry, fileName, true);
                xmlReader.isBackupRestored = true;
            }

            // The original path is reported even after a backup read, so callers and DeleteXML act
            // on the primary file.
            xmlReader.fileName = fileName;

			return xmlReader;
		}

		////Default, ShowErrorMessageBox=false, ifErrorRestoreBackup=true
		public ReadXMLResult ReadXMLString(string XmlString, System.Type returnType)
		{
			return ReadXMLString(XmlString, returnType, false);
		}
		/// <summary>
		/// Parses XmlString itself as XML. The Var.spField split only decides the fileName recorded
		/// in the result and never changes what is parsed. With no separator, fileName holds the
		/// whole input text.
		/// </summary>
		public ReadXMLResult ReadXMLString(string XmlString, System.Type returnType, bool ShowErrorMessageBox)
		{
			ReadXMLResult xmlReader = new ReadXMLResult();
			xmlReader.isSuccess = false;
			xmlReader.result = null;
			xmlReader.returnMessage = "";
			xmlReader.returnType = returnType;
			xmlReader.fileName = "";

			string fileName = XmlString;

			//socket://127.0.0.1:9999|@|C\:/xml/1001_20110603.xml

			if (fileName.IndexOf(Var.spField) >= 0)
			{
                string[] splits = ExtensionString.Split(XmlString, Var.spField);
				if ((splits.Length < 2))
				{
					xmlReader.returnMessage = "No file part exist in socket information string";
					return xmlReader;
				}
				fileName = splits[1];
			}

			xmlReader.fileName = fileName;

			try
			{
				// Constructor errors, such as a type XmlSerializer cannot handle, go to the outer
				// catch. That catch records only the exception text and shows no message box.
				XmlSerializer reader = new XmlSerializer(returnType);

				//http://msdn.microsoft.com/ko-kr/library/bb412170.aspx
				TextReader textReader = new StringReader(XmlString);
				// Deserialize reads through an XmlReader over the string, and the finally block
				// closes that reader whether or not parsing succeeded.
				var xmlReader2 = XmlReader.Create(textReader);
				try
				{
					try
					{
						xmlReader.result = reader.Deserialize(xmlReader2);
						xmlReader.isSuccess = true;
						xmlReader.returnMessage = "Successfully deserialized";
					}
					catch (Exception ex)
					{
						if (ShowErrorMessageBox)
							MessageBoxEx.Show(ex.ToString());

						xmlReader.returnMessage = "An error occurs in deserializing\n" + ex.ToString();
					}
				}
				finally
				{
					xmlReader2.Close();
				}
			}
			catch (Exception ex)
			{
				xmlReader.returnMessage = ex.ToString();
			}

			return xmlReader;
		}

        #endregion

        #region /* Delete Xml File */

        /// <summary>
        /// 파일 데이터를 가져오는 소스인 경우만 가능
        /// </summary>
        /// <param name="XmlSourceText"></param>
        public void DeleteXML(string XmlSourceText)
		{
			// Accepts the same plain path or separator-prefixed source string as ReadXML. A source
			// string with no path piece is ignored without error.
			string fileName = XmlSourceText;

			//socket://127.0.0.1:9999|@|C\:/xml/1001_20110603.xml

			if (fileName.IndexOf(Var.spField) >= 0)
			{
                string[] splits = ExtensionString.Split(XmlSourceText, Var.spField);
				if ((splits.Length < 2))
				{
					return;
				}
				fileName = splits[1];
			}

			iasm.File.DeleteFile(fileName);
		}

		public void DeleteXML(ReadXMLResult xmlReadData)
		{
			// An empty fileName marks a read that failed before a file was located, because
			// ReadXML sets it only after its existence check. Nothing is deleted in that case.
			if ((xmlReadData.fileName == ""))
				return;

			DeleteXML(xmlReadData.fileName);
		}

        #endregion

        #region /* Xml Node process */
		/// <summary>
		/// Flattens the direct children of pNode into a map from name to inner text after ToTrim.
		/// Repeated child names keep only the last value because Set replaces earlier ones.
		/// Non-element children such as text nodes appear under names like '#text'. A null node
		/// gives an empty collection.
		/// </summary>
		public NameValueCollection GetNodeValues(XmlNode pNode)
		{
			NameValueCollection resultTable = new NameValueCollection();
			if ((pNode == null))
				return resultTable;

            for (int i = 0; i < pNode.ChildNodes.Count; i++)
            {
                string nameN = pNode.ChildNodes[i].Name;
                string valueN = pNode.ChildNodes[i].InnerText.ToTrim();
                resultTable.Set(nameN, valueN);
            }

            return resultTable;
        }

        /// <summary>
        /// Returns the first direct child whose name equals subKey after ToTrimLower is applied to
        /// both sides, or null when none does. Only one level is searched, and pNode must not be
        /// null.
        /// </summary>
        public XmlNode FindNode(XmlNode pNode, string subKey)
        {
            subKey = subKey.ToTrimLower();
            for (int i = 0; i < pNode.ChildNodes.Count; i++)
            {
                string sTemp = "";
                sTemp = pNode.ChildNodes[i].Name.ToTrimLower();

                if (sTemp == subKey)
                    return pNode.ChildNodes[i];
            }
            return null;
        }

        #endregion

        #region /* DATATABLE TO PROTOBUF */

        /// <summary>
        /// Reads the layout DataTableProtoWrite produces. Top-level field 1 is the table name. Each
        /// field 2 is a column group, with sub-field 1 the name and sub-field 2 the MappedType.
        /// Each field 3 is a row group whose field n holds the value of column n - 1. Unknown
        /// fields are skipped, but a column with a missing or unlisted type throws
        /// NotSupportedException.
        /// </summary>
        public DataTable DataTableProtoRead(Stream stream)
        {
            var table = new DataTable();
            object[] values = null;
            int field;
            // readers[i] decodes one value of column i. The lambdas capture the single
            // ProtoReader, so they only work inside the using block.
            List<Func<object>> readers = new List<Func<object>>();
            SubItemToken token;
            // -1 means no type has been read yet. It falls to the default case and throws if a
            // column group has no type field.
            MappedType type = (MappedType)(-1);
            using (var reader = ProtoReader.Create(stream, null, null))
            {
                // ReadFieldHeader returns 0 at the end of the stream and at the end of the current
                // sub-item, which ends both this loop and the nested ones.
                while ((field = reader.ReadFieldHeader()) != 0)
                {
                    switch (field)
                    {
                        case 1:
                            table.TableName = reader.ReadString();
                            break;
                        case 2:
                            string name = null;
                            type = (MappedType)(-1);
                            token = ProtoReader.StartSubItem(reader);
                            while ((field = reader.ReadFieldHeader()) != 0)
                            {
                                switch (field)
                                {
                                    case 1:
                                        name = reader.ReadString();
                                        break;
                                    case 2:
                                        type = (MappedType)reader.ReadInt32();
                                        break;
                                    default:
                                        reader.SkipField();
                                        break;
                                }
                            }
                            System.Type dataType;
                            switch (type)
                            {
                                case MappedType.Byte:
                                    dataType = typeof(byte);
                                    readers.Add(() => reader.ReadByte());
                                    break;
                                case MappedType.Bytes:
                                    dataType = typeof(byte[]);
                                    readers.Add(() =>
                                    {
                                        {
                                            // Passing null to AppendBytes makes it start a new
                                            // array for each value instead of appending to an
                                            // earlier one.
                                            return ProtoReader.AppendBytes(null, reader);
                                        }
                                    });
                                    break;
                                case MappedType.Double:
                                    dataType = typeof(double);
                                    readers.Add(() => reader.ReadDouble());
                                    break;
                                case MappedType.Int64:
                                    dataType = typeof(long);
                                    readers.Add(() => reader.ReadInt64());
                                    break;
                                case MappedType.Int32:
                                    dataType = typeof(int);
                                    readers.Add(() => reader.ReadInt32());
                                    break;
                                case MappedType.Int16:
                                    dataType = typeof(short);
                                    readers.Add(() => reader.ReadInt16());
                                    break;
                                case MappedType.Decimal:
                                    dataType = typeof(decimal);
                                    readers.Add(() => BclHelpers.ReadDecimal(reader));
                                    break;
                                case MappedType.String:
                                    dataType = typeof(string);
                                    readers.Add(() => reader.ReadString());
                                    break;
                                case MappedType.Guid:
                                    dataType = typeof(Guid);
                                    readers.Add(() => BclHelpers.ReadGuid(reader));
                                    break;
                                case MappedType.DateTime:
                                    dataType = typeof(DateTime);
                                    readers.Add(() => BclHelpers.ReadDateTime(reader));
                                    break;
                                default:
                                    throw new NotSupportedException(type.ToString());
                            }
                            // The sub-item is closed before the column is added. Adding a column
                            // whose name the table already has throws and ends the read.
                            ProtoReader.EndSubItem(token, reader);
                            table.Columns.Add(name, dataType);
                            // Dropping the row buffer after each new column makes the next row
                            // allocate one sized to the current column count, so columns that
                            // arrive after rows still get slots.
                            values = null; 
                            break;
                        case 3:
                            // One buffer is reused for every row. Clearing it stops a value the
                            // writer skipped for this row (null or DBNull) from carrying over from
                            // the previous row, so that slot stays null.
                            if (values == null)
                                values = new object[table.Columns.Count];
                            else
                                Array.Clear(values, 0, values.Length);
                            token = ProtoReader.StartSubItem(reader);
                            while ((field = reader.ReadFieldHeader()) != 0)
                            {
                                // Field numbers above the column count belong to no column and are
                                // skipped. For example, with 3 columns, field 2 fills values[1]
                                // through readers[1] and field 5 is skipped. If a row comes before
                                // any column, values has length 0 and every field is skipped.
                                if (field > values.Length) 
                                    reader.SkipField();
                                else
                                {
                                    int i = field - 1;
                                    values[i] = readers[i]();
                                }
                            }
                            ProtoReader.EndSubItem(token, reader);
                            table.Rows.Add(values);
                            break;
                        default:
                            reader.SkipField();
                            break;
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Writes the table name as field 1 when it is non-empty, then one group per column under
        /// field 2 holding its name and MappedType, then one group per row under field 3. Column
        /// i's values go out as field i + 1, which is how DataTableProtoRead indexes its readers. A
        /// column type outside the switch throws NotSupportedException after the name and earlier
        /// columns have already been passed to the writer.
        /// </summary>
        public void DataTableProtoWrite(DataTable table, Stream stream)
        {
            using (var writer = ProtoWriter.Create(stream, null, null))
            {
                if (!string.IsNullOrEmpty(table.TableName))
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(table.TableName, writer);
                }
                DataColumnCollection cols = table.Columns;
                // writers[i] encodes one value of column i. The array is filled in the same column
                // order that is later used to walk each row.
                Action<object>[] writers = new Action<object>[cols.Count];

                int f = 0;
                foreach (DataColumn col in cols)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.StartGroup, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(col, writer);
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(col.ColumnName, writer);

                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    MappedType type;
                    // Single maps to MappedType.Double, so a float column comes back from
                    // DataTableProtoRead as a double column. Guid and byte[] have no TypeCode of
                    // their own and are matched by exact type in the default branch.
                    switch (System.Type.GetTypeCode(col.DataType))
                    {
                        case TypeCode.Decimal:
                            type = MappedType.Decimal;
                            break;
                        case TypeCode.Int16:
                            type = MappedType.Int16;
                            break;
                        case TypeCode.Int32:
                            type = MappedType.Int32;
                            break;
                        case TypeCode.Int64:
                            type = MappedType.Int64;
                            break;
                        case TypeCode.Single:
                            type = MappedType.Double;
                            break;
                        case TypeCode.Double:
                            type = MappedType.Double;
                            break;
                        case TypeCode.String:
                            type = MappedType.String;
                            break;
                        case TypeCode.DateTime:
                            type = MappedType.DateTime;
                            break;
                        case TypeCode.Byte:
                            type = MappedType.Byte;
                            break;
                        default:
                            if (col.DataType == typeof(Guid))
                            {
                                type = MappedType.Guid;
                            }
                            else if (col.DataType == typeof(byte[]))
                            {
                                type = MappedType.Bytes;
                            }
                            else throw new NotSupportedException(col.DataType.Name);
                            break;
                    }
                    ProtoWriter.WriteInt32((int)type, writer);
                    ProtoWriter.EndSubItem(token, writer);

                    // field is a new local in each iteration, so every delegate captures its own
                    // column number; for example, the third column (f = 2) writes field 3. The f++
                    // inside the index moves to the next slot after the assignment.
                    int field = f + 1;
                    switch (type)
                    {
                        case MappedType.Byte:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.Variant, writer);
                                    ProtoWriter.WriteByte((byte)value, writer);
                                };
                            break;
                        case MappedType.String:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.String, writer);
                                    ProtoWriter.WriteString((string)value, writer);
                                };
                            break;
                        case MappedType.Bytes:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.String, writer);
                                    ProtoWriter.WriteBytes((byte[])value, writer);
                                };
                            break;
                        case MappedType.Int16:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.Variant, writer);
                                    ProtoWriter.WriteInt16((short)value, writer);
                                };
                            break;
                        // Decimal, Guid and DateTime are written as groups through BclHelpers,
                        // which matches the BclHelpers reads in DataTableProtoRead.
                        case MappedType.Decimal:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.StartGroup, writer);
                                    BclHelpers.WriteDecimal((decimal)value, writer);
                                };
                            break;
                        case MappedType.Int32:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.Variant, writer);
                                    ProtoWriter.WriteInt32((int)value, writer);
                                };
                            break;
                        case MappedType.Int64:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.Variant, writer);
                                    ProtoWriter.WriteInt64((long)value, writer);
                                };
                            break;
                        case MappedType.Double:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.Fixed64, writer);
                                if (value.GetType() != typeof(double))
                                {
                                    ProtoWriter.WriteDouble(value.ToDouble(), writer);
                                }
                                else
                                {
                                    ProtoWriter.WriteDouble((double)value, writer);
                                }
                            };
                            break;
                        case MappedType.Guid:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.StartGroup, writer);
                                    BclHelpers.WriteGuid((Guid)value, writer);
                                };
                            break;
                        case MappedType.DateTime:
                            writers[f++] = delegate (object value)
                            {
                                ProtoWriter.WriteFieldHeader(field, WireType.StartGroup, writer);
                                    BclHelpers.WriteDateTime((DateTime)value, writer);
                                };
                            break;
                        default:
                            throw new NotSupportedException(col.DataType.Name);
                    }
                }

                // f is reset for each row and advanced for every column, skipped ones included, so
                // the writers stay aligned with their columns.
                foreach (DataRow row in table.Rows)
                {
                    //row
                    f = 0;
                    ProtoWriter.WriteFieldHeader(3, WireType.StartGroup, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(row, writer);
                    foreach (DataColumn col in cols)
                    {
                        object value = row[col];

                        // Null and DBNull values are not written at all, and the reader then
                        // leaves that slot null.
                        if (value != null && value != DBNull.Value)
                            writers[f](value);
                        f++;
                    }
                    ProtoWriter.EndSubItem(token, writer);
                }
                // protobuf-net 3 writes out its buffer only on Close, not on Dispose.
                writer.Close();
            }
        }
        #endregion

        /// <summary>
        /// Makes the '.backup' copy beside SourceFile that ReadXML tries when SourceFile fails to
        /// deserialize and copies back after a good read.
        /// </summary>
        public void SaveBackupConfig(string SourceFile)
        {
            iasm.File.CopyFile(SourceFile, SourceFile + ".backup", true);
        }

        #region Common RSS XML

        /// <summary>
        /// RSS 내용을 생성한다.-시작
        /// </summary>
        public void RSSChannelOpen(XmlTextWriter feedWriter, string Channeltitle, string LinkHref, string Description, string Copyright = "", string webMaster = "", string language = "", string category = "", string ImageUrl = "", string ImageTitle = "", string ImageLink = "", string ImageDescription = "", NameValue[] MoreValue = null, string PubDate = "")
        {
			string sPrefix, sSuffix;
			sPrefix = "";
			sSuffix = "";

			// The channel start tag is left open so items can go inside it, and RSSChannelClose
			// must be called last to close it. Every element after title is written only when its
			// argument is non-empty.
			feedWriter.WriteStartElement("channel");
			feedWriter.WriteElementString("title", sPrefix + Channeltitle + sSuffix);
			if ((LinkHref != "")) feedWriter.WriteElementString("link", LinkHref);
            if ((Description != "")) feedWriter.WriteElementString("description", sPrefix + Description + sSuffix);

            if ((Copyright != "")) feedWriter.WriteElementString("copyright", sPrefix + Copyright + sSuffix);
            if ((webMaster != "")) feedWriter.WriteElementString("webmaster", webMaster);
            if ((language != "")) feedWriter.WriteElementString("language", language);
			if ((category != "")) feedWriter.WriteElementString("category", sPrefix + category + sSuffix);

			// PubDate is parsed by ExtensionString.ToDateTime and written in the ISO 8601
			// round-trip 'o' format.
			if ((PubDate != ""))
			{
        feedWriter.WriteElementString("pubdate", ExtensionString.ToDateTime(PubDate).ToString("o"));
      }

			// MoreValue entries become extra child elements in array order, each named by its
			// Name.
			if ((MoreValue != null) && (MoreValue.Length > 0))
			{
				for (var i = 0; i < MoreValue.Length; i++)
				{
					feedWriter.WriteElementString(MoreValue[i].Name, MoreValue[i].Value);
				}
			}

			// The image block is written only when ImageUrl is given. Its title, link and
			// description elements are then written even when they are empty.
			if ((ImageUrl != ""))
			{
				feedWriter.WriteStartElement("image");
				feedWriter.WriteElementString("title", ImageTitle);
				feedWriter.WriteElementString("url", ImageUrl);
				feedWriter.WriteElementString("link", ImageLink);
				feedWriter.WriteElementString("description", ImageDescription);
				feedWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// RSS 내용을 생성한다.-종료
		/// </summary>
		public void RSSChannelClose(XmlTextWriter feedWriter)
		{
			// Closes whichever element is open at that point. That is the channel only if every
			// item and the image element were closed before.
			feedWriter.WriteEndElement();
		}

		/// <summary>
		/// RSS 내용을 생성한다.
		/// </summary>
		public void RSSItem(XmlTextWriter feedWriter, string Itemtitle, string LinkHref, string Description, string author = "", string category = "", string guid = "", NameValue[] MoreValue = null, string PubDate = "", string MediaTitle = "", string MediaWebHref = "", string MediaFile = "", int PreviewWidth = 200)
		{
			string sPrefix, sSuffix;
			sPrefix = "";
			sSuffix = "";

			// Writes one complete item element, opened and closed here, so calls belong between
			// RSSChannelOpen and RSSChannelClose. A PubDate produces both a pubdate and a dc:date
			// element with the same value.
			feedWriter.WriteStartElement("item");
			feedWriter.WriteElementString("title", sPrefix + Itemtitle + sSuffix);
			if ((LinkHref != "")) feedWriter.WriteElementString("link", LinkHref);
			if ((author != "")) feedWriter.WriteElementString("author", sPrefix + author + sSuffix);
			if ((category != "")) feedWriter.WriteElementString("category", sPrefix + category + sSuffix);
			if ((PubDate != ""))
			{
				feedWriter.WriteElementString("pubdate", ExtensionString.ToDateTime(PubDate).ToString("o"));
				feedWriter.WriteElementString("dc:date", ExtensionString.ToDateTime(PubDate).ToString("o"));
			}

            if ((guid != "")) feedWriter.WriteElementString("guid", guid);
            if ((MoreValue != null) && (MoreValue.Length > 0))
            {
                for (var i = 0; i < MoreValue.Length; i++)
                {
                    feedWriter.WriteElementString(MoreValue[i].Name, MoreValue[i].Value);
                }
            }

            // The media block needs MediaTitle, MediaFile, and a positive width and height read
            // from the local image. Otherwise the item keeps the Description it was given.
            if (MediaTitle != "" && MediaFile != "")
            {
                Size imageSize = iasm.Picture.GetImageWidth(MediaFile);

                if (imageSize.Width > 0 && imageSize.Height > 0)
                {
                    RECTPICTURE previewRect = iasm.Picture.GetPhotoWidth(PreviewWidth, PreviewWidth, imageSize.Width, imageSize.Height, false, false);
                    int tHeight = previewRect.Height;
                    int tWidth = previewRect.Width;

                    // A 'preview_<name>' thumbnail beside MediaFile is generated only when the
                    // image exceeds PreviewWidth in either dimension and no such file exists yet,
                    // so an existing preview is reused. With the default of 200, an 800x150 image
                    // gets a preview and a 150x150 image does not.
                    if (imageSize.Width > PreviewWidth || imageSize.Height > PreviewWidth)
                    {
                        string previewFile = iasm.File.GetFilePath(MediaFile) + "preview_" + iasm.File.GetFileName(MediaFile);

                        if (!iasm.File.FileExist(previewFile))
                        {
                            Image imgSource = Image.FromFile(MediaFile);
                            iasm.Picture.MakeThumbmage(imgSource, previewFile, tWidth, tHeight);
                        }
                    }

                    // The thumbnail URL is built from MediaWebHref with the same 'preview_' rule,
                    // whether or not a preview file was generated above.
                    string thumbnailURL = iasm.File.GetFilePath(MediaWebHref) + "preview_" + iasm.File.GetFileName(MediaWebHref);

                    feedWriter.WriteStartElement("media:content");
                    feedWriter.WriteAttributeString("url", MediaWebHref);
                    feedWriter.WriteAttributeString("type", iasm.Picture.GetImageMine(MediaWebHref));
                    // These height and width attributes describe the full image. The thumbnail
                    // element below carries the scaled size returned by GetPhotoWidth.
                    feedWriter.WriteAttributeString("height", imageSize.Height.ToTrim());
                    feedWriter.WriteAttributeString("width", imageSize.Width.ToTrim());
                    feedWriter.WriteEndElement();

                    feedWriter.WriteElementString("media:title", MediaTitle);
                    feedWriter.WriteElementString("media:description", MediaTitle);

                    feedWriter.WriteStartElement("media:thumbnail");
                    feedWriter.WriteAttributeString("url", thumbnailURL);
                    feedWriter.WriteAttributeString("height", tHeight.ToTrim());
                    feedWriter.WriteAttributeString("width", tWidth.ToTrim());
                    feedWriter.WriteEndElement();

                    feedWriter.WriteStartElement("media:credit");
                    feedWriter.WriteAttributeString("role", "photographer");
                    feedWriter.WriteString("Contoso Photo");
                    feedWriter.WriteEndElement();

                    feedWriter.WriteElementString("creativeCommons:license", "http://creativecommons.org/licenses/by-nc-nd/2.0/deed.ko");

                    // With media present, the Description argument is discarded and replaced by
                    // HTML for the thumbnail, wrapped in a link when LinkHref is set.
                    // WriteElementString escapes it, so it appears as encoded markup inside the
                    // description element.
                    Description = "";
                    if ((LinkHref != ""))
                        Description = "<a href=\"" + LinkHref + "\" target=\"new\">";

                    Description += "<img src=\"" + thumbnailURL + "\" width=\"" + tWidth.ToString() + "\" height=\"" + tHeight.ToString() + "\" border=0>";

                    if ((LinkHref != ""))
                        Description += "</a>";
                }
            }

            if ((Description != ""))
                feedWriter.WriteElementString("description", sPrefix + Description + sSuffix);

            feedWriter.WriteEndElement();
		}

        #endregion

        #region XML Functions

        /// <summary>
        /// Lists the attributes the schema declares for an element node's type, read from the
        /// node's SchemaInfo, which carries a schema element only after schema validation.
        /// Non-element nodes, nodes without a schema element, and simple-typed elements give an
        /// empty array. Only entries whose exact type is XmlSchemaAttribute are kept.
        /// </summary>
        public XmlSchemaAttribute[] GetXmlSchemaAttribute(XmlNode cur)
        {
            List<XmlSchemaAttribute> XmlSchemaAttributelist = new List<XmlSchemaAttribute>();

            if ((cur as XmlElement) != null)
            {
                XmlElement elt = cur as XmlElement;
                XmlSchemaElement es = elt.SchemaInfo.SchemaElement;
                if ((es == null))
                    return XmlSchemaAttributelist.ToArray();
                if ((!(es.ElementSchemaType is XmlSchemaComplexType)))
                    return XmlSchemaAttributelist.ToArray();

                XmlSchemaComplexType ct1 = es.ElementSchemaType as XmlSchemaComplexType;

                if ((ct1.AttributeUses.Count > 0))
                {
                    // AttributeUses is a table keyed by qualified name, and each entry's Value is
                    // the schema object for one attribute use.
                    System.Collections.IDictionaryEnumerator enumerator = ct1.AttributeUses.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        object obj = (object)enumerator.Value;
                        System.Type t = obj.GetType();

                        if ((t == typeof(XmlSchemaAttribute)))
                        {
                            XmlSchemaAttribute o = (XmlSchemaAttribute)enumerator.Value;
                            XmlSchemaAttributelist.Add(o);
                        }
                    }
                }
            }

            return XmlSchemaAttributelist.ToArray();
        }

        /// <summary>
        /// Lists the child element declarations of an element node's complex type. From a sequence
        /// it takes direct element declarations plus the element items of a choice placed directly
        /// in it; from an all group it takes its element declarations. Wildcards, nested sequences
        /// and other top-level particles add nothing. The schema-info preconditions are the same as
        /// in GetXmlSchemaAttribute.
        /// </summary>
        public XmlSchemaElement[] GetXmlSchemaElement(XmlNode cur)
        {
            List<XmlSchemaElement> XmlSchemaElementlist = new List<XmlSchemaElement>();

            if ((cur as XmlElement) != null)
            {
                XmlElement elt = cur as XmlElement;
                XmlSchemaElement es = elt.SchemaInfo.SchemaElement;
                if ((es == null))
                    return XmlSchemaElementlist.ToArray();
                if ((!(es.ElementSchemaType is XmlSchemaComplexType)))
                    return XmlSchemaElementlist.ToArray();

                XmlSchemaComplexType ct1 = es.ElementSchemaType as XmlSchemaComplexType;

                // The exact GetType comparisons mean that subclasses of these particle types are
                // not matched.
                if ((ct1.ContentTypeParticle.GetType() == typeof(XmlSchemaSequence)))
                {
                    XmlSchemaSequence ct2 = ct1.ContentTypeParticle as XmlSchemaSequence;
                    if ((ct2 != null))
                    {
                        foreach (XmlSchemaObject submemObj in ct2.Items)
                        {
                            object obj = submemObj;
                            System.Type t = obj.GetType();
                            //xsd:element : XmlSchemaElement
                            //xsd:any : XmlSchemaAny
                            //xsd:choice : XmlSchemaChoice
                            if ((t == typeof(XmlSchemaElement)))
                            {
                                XmlSchemaElement o = (XmlSchemaElement)obj;
                                XmlSchemaElementlist.Add(o);
                            }
                            else
                            {
                                // Only a choice placed directly in the sequence is expanded, and
                                // only its element items; a sequence or choice nested inside that
                                // choice is skipped.
                                if (!(obj is XmlSchemaChoice))
                                {
                                    continue;
                                }
                                XmlSchemaChoice o = (XmlSchemaChoice)obj;
                                for (int i = 0; i < o.Items.Count; i++)
                                {
                                    XmlSchemaObject obj2 = o.Items[i];
                                    System.Type t2 = obj2.GetType();
                                    if ((t2 == typeof(XmlSchemaElement)))
                                    {
                                        XmlSchemaElement o2 = (XmlSchemaElement)obj2;
                                        XmlSchemaElementlist.Add(o2);
                                    }
                                }
                            }
                        }
                    }
                }
                else if ((ct1.ContentTypeParticle.GetType() == typeof(XmlSchemaAll)))
                {
                    XmlSchemaAll ct2 = ct1.ContentTypeParticle as XmlSchemaAll;
                    if ((ct2 != null))
                    {
                        foreach (XmlSchemaObject submemObj in ct2.Items)
                        {

                            object obj = submemObj;
                            System.Type t = obj.GetType();
                            //xsd:element : XmlSchemaElement
                            //xsd:any : XmlSchemaAny
                            //xsd:choice : XmlSchemaChoice
                            if ((t == typeof(XmlSchemaElement)))
                            {
                                XmlSchemaElement o = (XmlSchemaElement)obj;
                                XmlSchemaElementlist.Add(o);
                            }
                            else if ((t == typeof(XmlSchemaAny)))
                            {
                                continue;
                            }
                        }
                    }
                }
            }

            return XmlSchemaElementlist.ToArray();
        }

        /// <summary>
        /// Uses the declared name. When that is empty or null, as for an element declared by
        /// reference, it falls back to QualifiedName, whose ToString is 'namespace:name', and gives
        /// the node's namespace URI plus a colon to RemoveLeft. For example, 'urn:a:item' on a node
        /// in 'urn:a' passes 'urn:a:', and 'item' remains when that leading text is dropped.
        /// </summary>
        public string GetXmlSchemaElementName(XmlNode cur, XmlSchemaElement ele)
        {
            string sName = "";
            if ((ele.Name == "" || ele.Name == null))
            {
                sName = ele.QualifiedName.ToString().RemoveLeft(cur.NamespaceURI + ":");
            }
            else
            {
                sName = ele.Name;
            }
            return sName;
        }
        #endregion

        #region SaveLoad PARAMETER XML
        /// <summary>
        /// Writes sourceObject's public properties as text: a '[BYTES]' or '[STRING]' header, then
        /// one '[T]Name\t=\tValue' line each, where T tells LoadParameterXML how to decode Value.
        /// targetList, when given, keeps only the listed names, and skipList then drops its names.
        /// MoreData is appended as '[S]' lines filtered by targetList only. A null object returns
        /// false before anything is written.
        /// </summary>
        public bool SaveParameterXML(string file, object sourceObject, bool usebyte, string[] targetList = null, string[] skipList = null, List<NameValue> MoreData = null)
        {
            bool result = false;
            string spValue = "\t=\t";
            string spData = ",";
            StringWriter sw = new StringWriter();

            if (sourceObject == null)
                return result;

            if ((usebyte))
            {
                sw.WriteLine("[BYTES]");
            }
            else
            {
                sw.WriteLine("[STRING]");
            }

            System.Type tp = sourceObject.GetType();
            // Each property is handled in its own try, so one that throws on read or conversion is
            // left out and the rest are still written.
            foreach (PropertyInfo p in tp.GetProperties())
            {
                try {
                    var sName = p.Name;
                    var value = p.GetValue(sourceObject, null);

                    if (targetList != null)
                    {
                        if (!(iasm.Identify.isExistInArray(targetList, sName)))
                        {
                            //not targeting this value name, so skip! 
                            continue;
                        }
                    }

                    if (skipList != null)
                    {
                        if ((iasm.Identify.isExistInArray(skipList, sName)))
                        {
                            //skipping this value name
                            continue;
                        }
                    }

                    string sType = "";
                    // Byte mode tries encoders in a fixed order: X (ToXMLBytes), then M
                    // (StructToMarshalBytes), then B (ObjectToBytes). It moves on only while the
                    // result is still null and ends with a plain string line. The tag names the
                    // encoder that succeeded, and its bytes are written as hex text.
                    if ((usebyte))
                    {
                        byte[] sbytes = null;

                        //[BXML] Always using as fastest and accurate way
                        //-that's why it is default byte type aux
                        if ((sbytes == null))
                        {
                            sType = "[X]";
                            sbytes = ExtensionObject.ToXMLBytes(value);
                        }

                        //[M] Marshal is second -because XmlConvert deal Decimal as "string"
                        if ((sbytes == null))
                        {
                            sType = "[M]";

                            try
                            {
                                sbytes = iasm.Convert.StructToMarshalBytes(value);
                            }
                            catch { }
                        }

                        //[B] Byte Formatter		
                        if ((sbytes == null))
                        {
                            sType = "[B]";
                            try
                            {
                                sbytes = iasm.Convert.ObjectToBytes(value);
                            }
                            catch { }
                        }

                        //[S] String 
                        if ((sbytes == null))
                        {
                            sType = "[S]";
                            string sValue = iasm.Convert.ToStringValue(value, spData);
                            sw.WriteLine(sType + sName + spValue + sValue);
                        }
                        else
                        {
                            string sValue = sbytes.ToHexDisplay();	//base-16, only A-Z and numberic
                            sw.WriteLine(sType + sName + spValue + sValue);
                        }
                    }
                    else
                    {
                        // String mode uses ToStringValue with ',' as spData for every property.
                        sType = "[S]";
                        string sValue = iasm.Convert.ToStringValue(value, spData);
                        sw.WriteLine(sType + sName + spValue + sValue);
                    }
                } catch
                {

                }
            }

            //MoreData
            if ((MoreData != null))
            {
                // MoreData values are written verbatim under '[S]', so a value containing a line
                // break would split into separate lines on load.
                for (var i = 0; i < MoreData.Count; i++)
                {
                    NameValue data = MoreData[i];
                    if ((targetList != null))
                    {
                        //check target name list -Type 1
                        if (!(iasm.Identify.isExistInArray(targetList, data.Name)))
                        {
                            continue;
                        }
                    }

                    //all is taget valid -Type 2
                    string sValue = data.Value;
                    string sType = "[S]";
                    sw.WriteLine(sType + data.Name + spValue + sValue);
                }
            }

            iasm.File.SaveText(file, sw.ToTrim(""));

            // Success is judged only by the file existing after SaveText returns.
            result = iasm.File.FileExist(file);

            return result;
        }

        /// <summary>
        /// Reads a file written by SaveParameterXML and assigns values to matching public
        /// properties of sourceObject, which must not be null. The first line must be exactly
        /// '[BYTES]' or '[STRING]' with at least one line after it, or an unsuccessful result comes
        /// back. After that check the header plays no role, because each line's own tag picks the
        /// decoder. isSuccess is true once parsing ends, even if no property matched.
        /// </summary>
        public LoadParameterResult LoadParameterXML(string file, object sourceObject)
        {
            var result = new LoadParameterResult();
            string spValue = "\t=\t";
            string spData = ",";

            string sourceString = iasm.File.OpenText(file);
            // CRLF is turned into LF before splitting, so files saved with either line ending
            // parse the same way; otherwise the header would end in '\r' and fail the exact
            // comparison.
            string[] splits = ExtensionString.Split(ExtensionString.ReplaceEx(sourceString, "\r\n", "\n"), "\n");

            if ((splits.Length < 2))
                return result;

            if ((splits[0] != "[BYTES]") && (splits[0] != "[STRING]"))
            {
                //반드시 첫 라인은 [BYTES] 또는 [STRING] 이다.
                return result;
            }

            NameValueCollection data = new NameValueCollection();
            NameValueCollection typeData = new NameValueCollection();

            for (int iLoop = 1; iLoop < splits.Length; iLoop++)
            {
                string[] data2 = ExtensionString.Split(splits[iLoop], spValue);
                // Lines without the '\t=\t' separator, such as a blank trailing line, are ignored.
                if ((data2.Length < 2))
                {
                    //ValueName has no Value
                }
                else
                {
                    // Example: '[S]Count\t=\t5' splits into '[S]Count' and '5'. The text after ']'
                    // gives the name 'Count', and the text before it with '[' removed gives the
                    // type 'S'. A repeated name overwrites data and typeData, so the last line
                    // wins for assignment, while LoadedData keeps every line.
                    string varName = data2[0].Substring(data2[0].indexOfEx("]") + 1);
                    string varType = data2[0].Substring(0, data2[0].indexOfEx("]")).RemoveLeft("[");
                    string varValue = data2[1];

                    data.Set(varName, varValue);
                    typeData.Set(varName, varType);
                    result.LoadedData.Add(new ParameterData(varName, varType, varValue));
                }
            }

            System.Type tp = sourceObject.GetType();
            // Only names that appear in the file are touched, and other properties keep their
            // current values. A tag other than X, M, B or S is ignored.
            foreach (PropertyInfo p in tp.GetProperties())
            {
                string sName = p.Name;

                string resultValue = data.Get(sName);
                string resultType = typeData.Get(sName);
                System.Type propType = p.PropertyType;

                if ((resultValue == null))
                    continue;	//not exist

                // The X and M tags decode the hex bytes against the property's declared type,
                // while B decodes without it. A null result skips the property instead of
                // assigning null.
                if ((resultType == "X"))
                {
                    //[BXML]
                    byte[] bytesArray = iasm.Convert.HexTextToByte(resultValue); //HEX
                    object result2 = bytesArray.ToXMLStruct(propType);

                    if ((result2 == null))
                        continue;
                    ExtensionObject.SetPropertyValue(sourceObject, sName, result2);
                    result.LoadedValue.Add(new NameObject(sName, result2));
                }
                else if ((resultType == "M"))
                {
                    //[M]
                    byte[] bytesArray = iasm.Convert.HexTextToByte(resultValue); //HEX
                    object result2 = iasm.Convert.BytesToMarshalStruct(bytesArray, propType);

                    if ((result2 == null))
                        continue;
                    ExtensionObject.SetPropertyValue(sourceObject, sName, result2);
                    result.LoadedValue.Add(new NameObject(sName, result2));
                }
                else if ((resultType == "B"))
                {
                    //[B]
                    byte[] bytesArray = iasm.Convert.HexTextToByte(resultValue); //HEX
                    object result2 = iasm.Convert.BytesToObject(bytesArray);

                    if ((result2 == null))
                        continue;
                    ExtensionObject.SetPropertyValue(sourceObject, sName, result2);
                    result.LoadedValue.Add(new NameObject(sName, result2));
                }
                else if ((resultType == "S"))
                {
                    //[S]
                    object result2 = iasm.Convert.FromStringValue(resultValue, propType, spData);

                    if ((result2 == null))
                        continue;
                    // SetPropertyValue is given the property name rather than the PropertyInfo
                    // found above. LoadedValue records each value passed to it.
                    ExtensionObject.SetPropertyValue(sourceObject, sName, result2);
                    result.LoadedValue.Add(new NameObject(sName, result2));
                }
            }

            result.isSuccess = true;
            return result;
        }

        #endregion
    }
}
