// Stand-in for ODP.NET's OracleParameterCollection: names match without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        public OracleParameter Add(string name, object value)
        {
            return Add(new OracleParameter(name, value));
        }

        public OracleParameter Add(string name, OracleDbType type)
        {
            return Add(new OracleParameter(name, type));
        }

        public OracleParameter Add(string name, OracleDbType type, ParameterDirection direction)
        {
            return Add(new OracleParameter(name, type, direction));
        }

        public OracleParameter Add(string name, OracleDbType type, int size)
        {
            return Add(new OracleParameter(name, type, size));
        }

        public OracleParameter Add(string name, OracleDbType type, object value, ParameterDirection direction)
        {
            return Add(new OracleParameter(name, type, value, direction));
        }

        public OracleParameter Add(string name, OracleDbType type, int size, object value, ParameterDirection direction)
        {
            return Add(new OracleParameter(name, type, size, value, direction));
        }

        public new OracleParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public new OracleParameter this[string name]
        {
            get
            {
                int i = IndexOf(name);
                if (i < 0)
                    throw new IndexOutOfRangeException("No parameter " + name);
                return items[i];
            }
            set { items[IndexOf(name)] = value; }
        }

        public override int Add(object value)
        {
            items.Add((OracleParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values)
                Add(v);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains(value as OracleParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as OracleParameter);
        }

        public override int IndexOf(string parameterName)
        {
            string bare = (parameterName ?? "").TrimStart(':', '@');
            return items.FindIndex(p => string.Equals(p.BareName, bare, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (OracleParameter)value);
        }

        public override bool IsFixedSize
        {
            get { return false; }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

        public override void Remove(object value)
        {
            items.Remove((OracleParameter)value);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return this[parameterName];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (OracleParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = (OracleParameter)value;
        }

        public override object SyncRoot
        {
            get { return items; }
        }
    }
}
