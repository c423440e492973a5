/*
 * Carries a picked item's id, name and code, plus an optional string-keyed bag of extra values
 * read and written through Get and Set.
 */
using System.Collections.Generic;

namespace LanvoBex.Mobile.Framework.Control
{
    public class DataPickResult
    {
        public DataPickResult()
        {

        }

        public DataPickResult(long id, string name, string code) : this()
        {
            Id = id;
            Name = name;
            Code = code;
        }

        public DataPickResult(long id, string name, string code, Dictionary<string, object> extends) : this(id, name, code)
        {
            Extends = extends;
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public Dictionary<string, object> Extends { get; set; }

        #region Extends

        /// <summary>
        /// Uses a direct cast, so the stored runtime type must match T exactly. A boxed int can't
        /// be read as long; it throws InvalidCastException. A missing key or a null bag returns
        /// default(T).
        /// </summary>
        public T Get<T>(string name)
        {
            if (Extends is null)
                return default(T);

            if (Extends.TryGetValue(name, out var value))
            {
                return (T)value;
            }
            return default(T);
        }

        public void Set<T>(string name, T value)
        {
            // The bag is created on the first Set, and an existing key is overwritten.
            if (Extends is null)
                Extends = [];
            Extends[name] = value;
        }

        #endregion
    }
}
