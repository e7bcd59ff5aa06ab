// Stand-in for the outside report library's report assembly (Stimulsoft.Report, namespace
// Stimulsoft.Report.Dictionary). Written from how this program's reports use it: a dictionary of
// variables, databases and business objects; a business object walks the rows it was given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Dictionary
{
	/// <summary>A named value of the report.</summary>
	public class StiVariable : StiExpression
	{
		public StiVariable(string name, object value)
		{
			Name = name;
			Object = value;
		}

		public string Name { get; set; }

		/// <summary>The value as it was given.</summary>
		public object Object { get; set; }

		public override string Value
		{
			get { return Object == null ? null : Convert.ToString(Object); }
			set { Object = value; }
		}
	}

	public class StiVariablesCollection : CollectionBase
	{
		/// <summary>The variable of that name, or null.</summary>
		public StiVariable this[string name]
		{
			get
			{
				foreach (StiVariable variable in List)
					if (string.Equals(variable.Name, name, StringComparison.OrdinalIgnoreCase))
						return variable;
				return null;
			}
		}

		public void Add(StiVariable variable)
		{
			List.Add(variable);
		}
	}

	/// <summary>A column a business object declares; the rows are read by name, so it holds nothing.</summary>
	public class StiDataColumn
	{
		public StiDataColumn(string name, string nameInSource, string alias, Type type)
		{
		}
	}

	public class StiDataColumnsCollection : CollectionBase
	{
		public void AddRange(StiDataColumn[] columns)
		{
			foreach (StiDataColumn column in columns)
				List.Add(column);
		}
	}

	/// <summary>
	/// Data the report reads by column name. Registered data (a list, a table or one object) becomes
	/// its rows; the indexer reads the current row, Next moves to the following one.
	/// </summary>
	public class StiBusinessObject
	{
		List<object> rows = new List<object>();

		int position;

		public StiBusinessObject(string category, string name, string alias, string guid)
		{
			Name = name;
		}

		public string Name { get; set; }
		public StiDataColumnsCollection Columns { get; } = new StiDataColumnsCollection();

		internal void SetData(object value)
		{
			rows = ToRows(value);
			position = 0;
		}

		internal static List<object> ToRows(object value)
		{
			List<object> list = new List<object>();
			if (value == null)
				return list;
			if (value is DataTable)
			{
				foreach (DataRow row in ((DataTable)value).Rows)
					list.Add(row);
			}
			else if (value is DataView)
			{
				foreach (DataRowView row in (DataView)value)
					list.Add(row.Row);
			}
			else if (value is IEnumerable && !(value is string))
			{
				foreach (object item in (IEnumerable)value)
					list.Add(item);
			}
			else
				list.Add(value);
			return list;
		}

		/// <summary>Value of a column (a property, table column or key) of one row.</summary>
		internal static object ReadColumn(object row, string column)
		{
			if (row == null || column == null)
				return null;
			if (row is DataRow)
			{
				DataRow dataRow = (DataRow)row;
				if (!dataRow.Table.Columns.Contains(column))
					return null;
				object value = dataRow[column];
				return value == DBNull.Value ? null : value;
			}
			if (row is IDictionary)
				return ((IDictionary)row)[column];
			PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(column, true);
			return property == null ? null : property.GetValue(row);
		}

		/// <summary>The value of the named column in the current row, or null.</summary>
		public object this[string column]
		{
			get
			{
				if (position < 0 || position >= rows.Count)
					return null;
				return ReadColumn(rows[position], column);
			}
		}

		public void Next()
		{
			position++;
		}
	}

	public class StiBusinessObjectsCollection : CollectionBase
	{
		public StiBusinessObject this[string name]
		{
			get
			{
				foreach (StiBusinessObject item in List)
					if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
						return item;
				return null;
			}
		}

		public void Add(StiBusinessObject businessObject)
		{
			List.Add(businessObject);
		}
	}

	public class StiDatabase
	{
	}

	/// <summary>A SQL Server connection the report would read from; the stand-in reads registered data only, so it holds nothing.</summary>
	public class StiSqlDatabase : StiDatabase
	{
		public StiSqlDatabase(string name, string connectionString)
		{
		}
	}

	public class StiDatabaseCollection : CollectionBase
	{
		public void Add(StiDatabase database)
		{
			List.Add(database);
		}
	}

	/// <summary>Everything the report knows by name: variables, databases and business objects.</summary>
	public class StiDictionary
	{
		public StiVariablesCollection Variables { get; } = new StiVariablesCollection();
		public StiDatabaseCollection Databases { get; } = new StiDatabaseCollection();
		public StiBusinessObjectsCollection BusinessObjects { get; } = new StiBusinessObjectsCollection();
	}
}
