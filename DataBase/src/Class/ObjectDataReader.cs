/*
 * Turns an in-memory sequence into an IDataReader with a single result set. The constructor picks
 * the column properties once by reflection and maps their names to ordinals without regard to
 * case. After that, Read moves the one shared enumerator forward, and each getter reads a property
 * of the item that Read last moved to. Values change on the way out: null becomes DBNull, Binary
 * becomes byte[], and an enum becomes its underlying integral value. GetFieldType and
 * GetSchemaTable report these same converted types, so the schema agrees with the values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace DataBase.Class
{
    /// <summary>
    /// Reads a list of objects as rows of a data reader, so SqlBulkCopy can write them to a table.
    /// Each public readable property of a plain value type (numbers, text, dates, Guid, bytes,
    /// enums and their nullable forms) is one column, named as the property; other properties
    /// (navigation members, lists) are not columns. A null value reads as DBNull.
    /// </summary>
    public class ObjectDataReader<T> : IDataReader
    {
        /// <summary>
        /// The single enumerator over the items; its position is the current row for every getter.
        /// </summary>
        private readonly IEnumerator<T> rows;
        /// <summary>
        /// The order of this array, as reflection returns it, fixes each column's ordinal.
        /// </summary>
        private readonly PropertyInfo[] columns;
        private readonly Dictionary<string, int> ordinals;
        private bool closed;

        public ObjectDataReader(IEnumerable<T> items)
        {
            if (items == null) throw new ArgumentNullException("items");
            rows = items.GetEnumerator();
            // Indexers are left out because reading them needs arguments, which GetValue passes as
            // null.
            columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && IsColumnType(p.PropertyType))
                .ToArray();
            ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            // Two properties whose names differ only in case share one key; the first keeps the
            // ordinal, and the ContainsKey check stops Add from throwing on the second.
            for (int i = 0; i < columns.Length; i++)
                if (!ordinals.ContainsKey(columns[i].Name)) ordinals.Add(columns[i].Name, i);
        }

        private static bool IsColumnType(Type type)
        {
            // A nullable property is judged by its inner type, so int? passes as int.
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)
                || t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(TimeSpan)
                || t == typeof(Guid) || t == typeof(byte[]) || t == typeof(System.Data.Linq.Binary);
        }

        public bool Read()
        {
            // After Close, Read returns false even when items remain.
            if (closed) return false;
            return rows.MoveNext();
        }

        public int FieldCount { get { return columns.Length; } }

        public string GetName(int i) { return columns[i].Name; }

        public int GetOrdinal(string name)
        {
            int i;
            if (ordinals.TryGetValue(name, out i)) return i;
            // An unknown name throws, with the name as the message.
            throw new IndexOutOfRangeException(name);
        }

        public Type GetFieldType(int i)
        {
            // The same mapping that GetValue applies: an enum backed by byte reports byte, and
            // Binary reports byte[].
            Type t = Nullable.GetUnderlyingType(columns[i].PropertyType) ?? columns[i].PropertyType;
            if (t.IsEnum) return Enum.GetUnderlyingType(t);
            if (t == typeof(System.Data.Linq.Binary)) return typeof(byte[]);
            return t;
        }

        public string GetDataTypeName(int i) { return GetFieldType(i).Name; }

        public object GetValue(int i)
        {
            object value = columns[i].GetValue(rows.Current, null);
            if (value == null) return DBNull.Value;
            if (value is System.Data.Linq.Binary) return ((System.Data.Linq.Binary)value).ToArray();
            // For example, an enum value backed by short comes back as a boxed short.
            if (value.GetType().IsEnum) return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            return value;
        }

        public int GetValues(object[] values)
        {
            // Fills only as many slots as both lengths allow: an array of 10 with 4 columns gets 4
            // values and returns 4.
            int n = Math.Min(values.Length, columns.Length);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        /// <summary>
        /// The property is read again here, not cached from an earlier call.
        /// </summary>
        public bool IsDBNull(int i) { return GetValue(i) == DBNull.Value; }

        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        /// <summary>
        /// These getters unbox, so the requested type must match the stored one exactly; GetInt32
        /// on a long column throws InvalidCastException.
        /// </summary>
        public bool GetBoolean(int i) { return (bool)GetValue(i); }
        public byte GetByte(int i) { return (byte)GetValue(i); }
        public char GetChar(int i) { return (char)GetValue(i); }
        public Guid GetGuid(int i) { return (Guid)GetValue(i); }
        public short GetInt16(int i) { return (short)GetValue(i); }
        public int GetInt32(int i) { return (int)GetValue(i); }
        public long GetInt64(int i) { return (long)GetValue(i); }
        public float GetFloat(int i) { return (float)GetValue(i); }
        public double GetDouble(int i) { return (double)GetValue(i); }
        public string GetString(int i) { return (string)GetValue(i); }
        public decimal GetDecimal(int i) { return (decimal)GetValue(i); }
        public DateTime GetDateTime(int i) { return (DateTime)GetValue(i); }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            byte[] data = (byte[])GetValue(i);
            // A null buffer asks for the total length, as the IDataReader convention expects.
            if (buffer == null) return data.Length;
            // The count is clamped to what remains: with 10 bytes, offset 8 and length 5, it
            // copies min(5, 2) = 2; an offset past the end copies 0.
            long n = Math.Max(0, Math.Min(length, data.Length - fieldOffset));
            Array.Copy(data, fieldOffset, buffer, bufferoffset, n);
            return n;
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            string data = (string)GetValue(i);
            if (buffer == null) return data.Length;
            long n = Math.Max(0, Math.Min(length, data.Length - fieldoffset));
            data.CopyTo((int)fieldoffset, buffer, bufferoffset, (int)n);
            return n;
        }

        public IDataReader GetData(int i) { throw new NotSupportedException(); }

        public DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            schema.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < columns.Length; i++)
            {
                Type type = columns[i].PropertyType;
                // AllowDBNull is true for reference types and for Nullable<T>, and false for plain
                // value types.
                schema.Rows.Add(columns[i].Name, i, GetFieldType(i),
                    !type.IsValueType || Nullable.GetUnderlyingType(type) != null);
            }
            return schema;
        }

        public int Depth { get { return 0; } }
        public bool IsClosed { get { return closed; } }
        public int RecordsAffected { get { return -1; } }
        public bool NextResult() { return false; }

        public void Close()
        {
            closed = true;
        }

        /// <summary>
        /// Closes the reader first, then releases the enumerator over the source items.
        /// </summary>
        public void Dispose()
        {
            Close();
            rows.Dispose();
        }
    }
}
