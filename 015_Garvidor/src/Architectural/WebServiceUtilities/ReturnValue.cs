/*
 * Holds the result of a web call as string keys mapped to string values, so any return can travel
 * as plain text. Typed Set and Get pairs convert values to and from strings using fixed formats.
 * The overloads without a key read or write the single Result entry. A call counts as failed
 * exactly when an ExceptionType entry is present, and ReturnValueSerializer writes that entry
 * together with the message and description.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;

namespace Garvidor.Architectural.WebServiceUtilities
{
    /// <summary>
    /// Enum names become keys through ToString, so CommonReturnKey.Result and the string "Result"
    /// address the same entry.
    /// </summary>
    public enum CommonReturnKey
    {
        ExceptionType,
        ExceptionMessage,
        ExceptionDescription,
        ExceptionCode,
        TranslatedExceptionType,
        Result
    }

    public class ReturnValue
    {
        public static readonly string ExceptionTypeKey = CommonReturnKey.ExceptionType.ToString();
        public static readonly string ExceptionDescriptionKey = CommonReturnKey.ExceptionDescription.ToString();
        public static readonly string ExceptionMessageKey = CommonReturnKey.ExceptionMessage.ToString();

        public static readonly string ResultKey = CommonReturnKey.Result.ToString();

        /// <summary>
        /// Values may be null, and a key set to null still counts as present.
        /// </summary>
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

        public IEnumerable<string> Keys
        {
            get { return m_values.Keys; }
        }

        public bool ContainsKey(string key)
        {
            return m_values.ContainsKey(key);
        }

        public bool ContainsKey(Enum key)
        {
            return m_values.ContainsKey(key.ToString());
        }

        public string this[string name]
        {
            // Throws KeyNotFoundException for a key that was never set, so every typed getter does
            // too.
            get { return m_values[name]; }
            set { m_values[name] = value; }
        }

        public string this[Enum name]
        {
            get { return this[name.ToString()]; }
            set { m_values[name.ToString()] = value; }
        }

        /// <summary>
        /// Only the presence of the ExceptionType key matters, not its value, which may even be
        /// null.
        /// </summary>
        public bool Success
        {
            get { return !m_values.ContainsKey(ExceptionTypeKey); }
        }

        public void SetInt32(string key, int value)
        {
            // Invariant culture keeps the text independent of the server's locale. For example,
            // -1234 is stored as "-1234" with no group separators.
            this[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public int GetInt32(string key)
        {
            return Int32.Parse(this[key], CultureInfo.InvariantCulture);
        }

        public void SetDateTime(string key, DateTime value)
        {
            // The round-trip "o" format keeps full ticks and the Kind, so GetDateTime returns a
            // value with the same DateTimeKind.
            this[key] = value.ToString("o", CultureInfo.InvariantCulture);
        }

        public DateTime GetDateTime(string key)
        {
            return DateTime.ParseExact(this[key], "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public void SetBoolean(string key, bool value)
        {
            // Stored as "True" or "False", and Boolean.Parse accepts either case when reading it
            // back.
            this[key] = value.ToString();
        }

        public bool GetBoolean(string key)
        {
            return Boolean.Parse(this[key]);
        }

        public void SetEntity(string key, DocumentEntity entity)
        {
            // A null entity is stored as a null value under the key, and GetEntity returns null
            // for it.
            this[key] = entity == null ? null : XmlPersistence.SerialiseObjectToString(entity);
        }

        public T GetEntity<T>(string key) where T : DocumentEntity
        {
            var s = this[key];
            return s == null ? null : (T) XmlPersistence.DeserialiseObjectFromString(s, typeof (T));
        }

        public void SetEntityList(string key, EntityList list)
        {
            this[key] = list == null ? null : XmlPersistence.SerialiseListToString(list);
        }

        public EntityList<T> GetEntityList<T>(string key) where T : DocumentEntity
        {
            string s = this[key];
            if (s == null)
            {
                return null;
            }
            // The list deserialized for element type T is cast to the typed EntityList<T> the
            // caller asked for.
            return (EntityList<T>) XmlPersistence.DeserialiseListFromString(s, typeof (T));
        }

        public void SetGuid(string key, Guid guid)
        {
            this[key] = guid.ToString();
        }

        public Guid GetGuid(string key)
        {
            // Parses the default hyphenated 32-hex-digit form that SetGuid writes.
            return new Guid(this[key]);
        }



        /// <summary>
        /// Example: SetInt32(42) stores "42" under "Result", and GetInt32() reads it back as 42.
        /// </summary>
        public void SetInt32(int value)
        {
            SetInt32(ResultKey,value);
        }

        public int GetInt32()
        {
            return GetInt32(ResultKey);
        }

        public void SetBoolean(bool value)
        {
            SetBoolean(ResultKey, value);
        }

        public bool GetBoolean()
        {
            return GetBoolean(ResultKey);
        }

        public void SetEntityList(EntityList list)
        {
            SetEntityList(ResultKey, list);
        }

        public EntityList<T> GetEntityList<T>() where T : DocumentEntity
        {
            return GetEntityList<T>(ResultKey);
        }

        public void SetEntity(DocumentEntity entity)
        {
            SetEntity(ResultKey, entity);
        }

        public T GetEntity<T>() where T : DocumentEntity
        {
            return GetEntity<T>(ResultKey);
        }

        public void SetString(string result)
        {
            this[ResultKey] = result;
        }

        public string GetString()
        {
            return this[ResultKey];
        }

        public void SetGuid(Guid guid)
        {
            SetGuid(ResultKey, guid);
        }

        public Guid GetGuid()
        {
            return GetGuid(ResultKey);
        }

        public void SetDateTime(DateTime value)
        {
            SetDateTime(ResultKey, value);
        }
        public DateTime GetDateTime()
        {
            return GetDateTime(ResultKey);
        }
    }
}
