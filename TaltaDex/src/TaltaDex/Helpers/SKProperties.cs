/*
 * Persistent string key-value store held in one static DataSet, whose table "appDataTable" has
 * key, value and description columns with key as primary key. Each accessor except SaveChanges
 * first calls initDataTable. That call lazily loads appProps.xml under SKCostants.DocumentsPath,
 * or builds an empty table if the file is absent. Reads and writes then touch only memory until
 * SaveChanges, or a setter with save true, serializes the whole DataSet back to the file. The
 * typed getters and setters store ints and dates as strings through GetValue and SetValue.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace TaltaDex.Helpers
{
	public class SKProperties
	{

		static DataSet dataSet = null;
		static DataTable dataTable = null;
		static String filePath = null;
		/// <summary>
		/// This serializer instance also serves as the lock around loading and saving the file.
		/// </summary>
		static XmlSerializer ser = new XmlSerializer(typeof(DataSet));
		static XmlReaderSettings safeXmlSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

		protected static void setXmlFilePath(string xmlPath) {
			// Changing the path clears dataTable, which makes the next initDataTable reload from
			// the new file.
			if (filePath == null || !filePath.Equals (xmlPath)) {
				filePath = xmlPath;
				dataTable = null;
			}
		}

		protected static void autoInitFilePath() {
			// auto mode 
			setXmlFilePath (SKFSUtils.AppendPathComponent (SKCostants.DocumentsPath, "appProps.xml"));
		}

		protected static bool addFromXmlStreamReader(TextReader reader) {
			if(reader != null)
			{
				// load properties
				DataSet ds = (DataSet) ser.Deserialize(XmlReader.Create(reader, safeXmlSettings));
				// Merge matches rows on the primary key, so keys already present take the incoming
				// values and new keys are added. Nothing is written to disk until SaveChanges.
				dataTable.Merge(ds.Tables["appDataTable"]);
				// Closing the reader also closes the stream passed to addFromXmlStream, so the
				// caller cannot reuse it after a successful load.
				reader.Close();
				return true;
			}
			return false;
		}

		public static bool addFromXmlStream(Stream stream) {
			if(stream == null || !initDataTable())
				return false;

			try {
				SKLog.debug("[SKProperties] Adding xml from stream");
				var reader = new StreamReader(stream);
				return addFromXmlStreamReader (reader);
			}
			catch (Exception) {}
			return false;

		}

		public static bool addFromXmlFilePath(string xmlPath) {
			if (xmlPath == null || !initDataTable ())
				return false;

			try {
				SKLog.debug("[SKProperties] Adding xml from file: "+xmlPath);
				if (SKFSUtils.FileExistsAtPath (xmlPath)) {
					using (var reader = new StreamReader(xmlPath))
						return addFromXmlStreamReader (reader);
				}
			}
			catch(Exception) {
				return false;
			}
			return false;
		}




		static bool initDataTable() {
			// Both must be set to skip loading; because setXmlFilePath clears only dataTable, a
			// path change forces a reload here.
			if (dataSet != null && dataTable != null)
				return true;

			if (filePath == null) {
				autoInitFilePath ();
				if (filePath == null) {
					return false;
				}
			}


			// load store
			try {
				lock(ser) {

					if(SKFSUtils.FileExistsAtPath (filePath)) {
						using (var reader = new StreamReader(filePath)) {
							// load properties
							dataSet = (DataSet) ser.Deserialize(XmlReader.Create(reader, safeXmlSettings));
							// GetValue and SetValue address columns by index 0, 1 and 2, so the
							// table read from the file must keep the key, value, description
							// order.
							dataTable =dataSet.Tables["appDataTable"];
						}
					}
					else {
						dataSet = new DataSet("appDataSet");
						// create properties if first time
						dataTable = new DataTable("appDataTable");
						// create Key
						DataColumn keyColumn;
						keyColumn = new DataColumn("key",typeof(string));
						keyColumn.Unique = true;
						// create Value
						DataColumn valueColumn;
						valueColumn = new DataColumn("value", typeof(string));
						// create Description
						DataColumn descrColumn;
						descrColumn = new DataColumn("description", typeof(string));

						// add column
						dataTable.Columns.Add(keyColumn);
						dataTable.Columns.Add(valueColumn);
						dataTable.Columns.Add(descrColumn);

						// Make the key column the primary key column.
						DataColumn[] PrimaryKeyColumns = new DataColumn[1];
						PrimaryKeyColumns[0] = dataTable.Columns["key"];
						dataTable.PrimaryKey = PrimaryKeyColumns;

						// add newtable
						dataSet.Tables.Add(dataTable);
					}
				}
			}
			catch(Exception exc) {
				// A file that cannot be parsed as a DataSet is deleted so the next call starts
				// afresh; the serializer reports parse errors as InvalidOperationException.
				if(exc is DataException || exc is InvalidOperationException)
					SKFSUtils.DeleteFileAtPath (filePath);
				return false;
			}
			return true;

		}
			


		static DataRow GetRow(string key) {
			return dataTable.Rows.Find (key);
		}

		//RO
		public static String GetValue(String key, String defaultValue = null) {
			if (!initDataTable ())
				return defaultValue;

			DataRow row = GetRow (key);
			if (row != null) {
				return (String)row [1]; //column index x value
			}
			return defaultValue;
		}

		public static bool SetValue(String key, String value, String description = null, bool save=false) {
			if (key == null || !initDataTable ())
				return false;

			try {
				DataRow row = GetRow (key);
				bool add = false;
				if (row == null) {
					row = dataTable.NewRow ();
					add = true;
				}
				// A null value deletes the key. An existing row is removed; a missing key is left
				// alone and the call still succeeds.
				if (value != null) {
					row [0] = key;
					row [1] = value;
					if (description == null) {
						description = "";
					}
					row [2] = description;
					if (add) {
						dataTable.Rows.Add (row);
					}
				} else { //delete
					if (!add) {
						dataTable.Rows.Remove (row);
					}

				}
				// With save true the whole DataSet is written, and that write's result becomes the
				// return value.
				if (save) {
					return SaveChanges ();
				}
            }
            catch (Exception ex) {
                SKLog.error("[SKProperties] SetStoredValue error: " + ex.ToString());
                return false;
            }
            return true;
		}

        
		public static DateTime? GetDate(String key) {
			if (!initDataTable ())
				return null;

			String value = GetValue (key);
			if (value != null) {
				// Unlike GetInt, this does not catch errors: a stored value not in this exact
				// format makes ParseExact throw to the caller. The null provider means the current
				// culture is used.
				return DateTime.ParseExact (value, "yyyy-MM-dd HH:mm:ss", null); //formatter
			}
			return null;
		}

		public static bool SetDate(String key, DateTime? value, String description = null, bool save=false) {

			// formatter
			string newValue = null;
			if (value != null) {
				newValue = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss"); //formatter
			}
			return SetValue (key, newValue, description, save);
		}

		public static int GetInt(String key, int defaultValue = 0) {
			if (!initDataTable())
				return defaultValue;
			try {
				String value = GetValue (key);
				if (value != null) {
					// Non-numeric or out-of-range text, such as "12a" or "3000000000", throws
					// inside the try and yields defaultValue.
					return Convert.ToInt32(value); //parseInt
				}
			}
			catch(Exception) {
			}
			return defaultValue;
		}

		public static bool SetInt(String key, int value, String description = null, bool save=false) {
			String newValue = value.ToString(); //format
			return SetValue (key, newValue, description, save);
		}

		//RW    static method to save... call when pause/close app (android) or die (ios) !!!!!
		public static bool SaveChanges()
		{
			try {
				lock(ser) {
					// Nothing here initializes the store. If no accessor has run, filePath is
					// null, the StreamWriter constructor throws, and the method returns false.
					using (var writer = new StreamWriter(filePath))
						ser.Serialize(writer, dataSet);
				}
			}
			catch (Exception ex) { // error can't create/write file!
				SKLog.error("[SKProperties] Serialize error: " + ex.ToString());
				return false;
			}

			return true;
		}
	}
}
