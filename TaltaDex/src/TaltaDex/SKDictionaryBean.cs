/*
 * Bean that keeps column values in a dictionary keyed by column name, with Prefix added to every
 * key. The typed getters look up Prefix plus key and return the default when the key is missing.
 * When a stored value cannot be cast or converted, they log the exception through SKLog.debug and
 * also return the default. setObject removes the key on null and stores the value otherwise.
 * setFields replaces the whole dictionary with the current row of a reader.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Linq;

namespace TaltaDex
{
	public class SKDictionaryBean : SKBeanBase, SKBeanInterface
	{
		/// <summary>
		/// The constructor and setFields both replace this dictionary outright rather than copying
		/// into it.
		/// </summary>
		protected Dictionary<string,object> _values = new Dictionary<string, object>(0);

        public string Prefix { get; protected set; } = "";

        /// <summary>
        /// The caller's dictionary is kept by reference, so later setObject calls change it as
        /// well. A null dbValues makes later lookups throw.
        /// </summary>
        public SKDictionaryBean(Dictionary<string, object> dbValues, string prefix = "")
        {
            _values = dbValues;
            Prefix = prefix;
        }
        public SKDictionaryBean()
        { }

        /// <summary>
        /// With Prefix "t1_" and key "id", the lookup uses "t1_id".
        /// </summary>
        protected object getGenericObjectForKey(string key, object defaultValue)
        {
            if (_values.ContainsKey(Prefix + key))
                return _values[Prefix + key];
            return defaultValue;
        }


        /// <summary>
        /// This is a cast, not a conversion: a boxed int read as long fails and returns the
        /// default. Use the Convert-based getters for numbers.
        /// </summary>
        protected T getObjectForKey<T>(string key, T defaultValue)
        {
            object val = getGenericObjectForKey(key, defaultValue);
            try
            {
                return (T)val;
            }
            catch (Exception ex)
            {
                SKLog.debug(ex);
            }
            return defaultValue;
        }

        /// <summary>
        /// A null value removes the key, so a later read returns the getter's default rather than
        /// null.
        /// </summary>
        protected void setObject(string key, object value)
        {
            if (value == null)
            {
                if (_values.ContainsKey(Prefix + key))
                    _values.Remove(Prefix + key);
            }
            else
            {
                _values[Prefix + key] = value;
            }
        }

		protected string getStringForKey (string key, string defaultValue = "")
		{
            return getObjectForKey<string>(key, defaultValue);
        }


		protected double getDoubleForKey (string key, double defaultValue = 0.0)
		{
            object val = getGenericObjectForKey(key, defaultValue);
            try
            {
                return Convert.ToDouble(val);
            }
            catch (Exception ex)
            {
                SKLog.debug(ex);
            }
            return defaultValue;
         
        }

		protected int getIntegerForKey (string key, int defaultValue = 0)
		{
            object val = getGenericObjectForKey(key, defaultValue);
            try
            {
                return Convert.ToInt32(val);
            }
            catch (Exception ex)
            {
                SKLog.debug(ex);
            }
            return defaultValue;

        }

        protected long getLongForKey(string key, long defaultValue = 0)
        {
            object val = getGenericObjectForKey(key, defaultValue);
            try
            {
                return Convert.ToInt64(val);
            }
            catch (Exception ex)
            {
                SKLog.debug(ex);
            }
            return defaultValue;

        }

        /// <summary>
        /// True only when the value converts to exactly 1, so a stored 2 reads as false. A default
        /// of true is passed on as 1.
        /// </summary>
        protected bool getBooleanForKey (string key, bool defaultValue = false)
		{
       	 	return (getIntegerForKey(key,defaultValue ? 1:0 ) == 1);
        }

		/// <summary>
		/// A stored DateTime reads through the nullable cast, but DBNull.Value fails the cast and
		/// returns the default.
		/// </summary>
		protected System.DateTime? getDateTimeForKey (string key, DateTime? defaultValue = null)
		{
            return getObjectForKey<System.DateTime?>(key, defaultValue);
        }

		/// <summary>
		/// Keys are the raw column names, with no Prefix added, so a prefix must already be part of
		/// the column aliases. The reader must already be positioned on a row. Duplicate column
		/// names make ToDictionary throw ArgumentException, and a null reader leaves the current
		/// values in place.
		/// </summary>
		public override void setFields(DbDataReader rs)
		{
            if (rs != null)
                _values = Enumerable.Range(0, rs.FieldCount).ToDictionary(rs.GetName, rs.GetValue);

        }

    }
}
