// Stand-in for the outside library BTR.Core.Linq (LinqToSqlExtensions.UpdateBatch), written from
// how this program calls it: table.UpdateBatch(query, x => new Entity { Column = value, ... })
// sets the given columns on every row the query selects, in one UPDATE statement sent to the
// database at once (no SubmitChanges needed), and returns the number of rows changed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace BTR.Core.Linq
{
	public static class LinqToSqlExtensions
	{
		/// <summary>
		/// Sets, on every row of <paramref name="entities"/>, the members assigned in
		/// <paramref name="evaluator"/> (a member initialiser such as
		/// <c>x => new Coding { Coding_Remained = 0 }</c>). An assigned value is either a value
		/// worked out here and sent as a parameter, or another column of the same row
		/// (<c>x.Column</c>). Entities already loaded by the DataContext are not refreshed.
		/// </summary>
		/// <returns>The number of rows the UPDATE changed.</returns>
		public static int UpdateBatch<TEntity>(this Table<TEntity> table, IQueryable<TEntity> entities, Expression<Func<TEntity, TEntity>> evaluator)
			where TEntity : class
		{
			if (table == null)
				throw new ArgumentNullException("table");
			if (entities == null)
				throw new ArgumentNullException("entities");
			if (evaluator == null)
				throw new ArgumentNullException("evaluator");

			var init = evaluator.Body as MemberInitExpression;
			if (init == null)
				throw new NotSupportedException("UpdateBatch needs a member initialiser such as x => new T { Member = value }.");

			DataContext context = table.Context;
			MetaType rowType = context.Mapping.GetMetaType(typeof(TEntity));
			ParameterExpression row = evaluator.Parameters[0];
			DbCommand select = context.GetCommand(entities);
			DbCommand update = context.Connection.CreateCommand();

			var sets = new List<string>();
			foreach (MemberBinding binding in init.Bindings)
			{
				var assignment = binding as MemberAssignment;
				if (assignment == null)
					throw new NotSupportedException("UpdateBatch only takes plain member assignments.");
				MetaDataMember column = FindColumn(rowType, assignment.Member.Name);
				string value;
				var source = assignment.Expression as MemberExpression;
				while (source == null && assignment.Expression.NodeType == ExpressionType.Convert && ((UnaryExpression)assignment.Expression).Operand is MemberExpression)
					source = (MemberExpression)((UnaryExpression)assignment.Expression).Operand;
				if (source != null && source.Expression == row)
				{
					// Another column of the same row.
					value = "t.[" + FindColumn(rowType, source.Member.Name).MappedName + "]";
				}
				else if (UsesParameter(assignment.Expression, row))
				{
					throw new NotSupportedException("UpdateBatch can only take a value or another column of the row: " + assignment.Expression);
				}
				else
				{
					object result = Expression.Lambda(assignment.Expression).Compile().DynamicInvoke();
					DbParameter parameter = update.CreateParameter();
					parameter.ParameterName = "@u" + sets.Count;
					parameter.Value = result ?? DBNull.Value;
					update.Parameters.Add(parameter);
					value = parameter.ParameterName;
				}
				sets.Add("t.[" + column.MappedName + "] = " + value);
			}
			if (sets.Count == 0)
				return 0;

			// The rows to change are those the query selects, matched on the primary key.
			var keys = rowType.IdentityMembers.Select(k => "q.[" + k.Name + "] = t.[" + k.MappedName + "]").ToList();
			if (keys.Count == 0)
				throw new NotSupportedException("UpdateBatch needs a table with a primary key: " + rowType.Table.TableName);

			var sql = new StringBuilder();
			sql.Append("UPDATE t SET ").Append(string.Join(", ", sets));
			sql.Append(" FROM ").Append(rowType.Table.TableName).Append(" AS t");
			sql.Append(" WHERE EXISTS (SELECT 1 FROM (").Append(select.CommandText).Append(") AS q WHERE ");
			sql.Append(string.Join(" AND ", keys)).Append(")");
			update.CommandText = sql.ToString();
			foreach (DbParameter given in select.Parameters)
			{
				DbParameter parameter = update.CreateParameter();
				parameter.ParameterName = given.ParameterName;
				parameter.DbType = given.DbType;
				parameter.Value = given.Value;
				update.Parameters.Add(parameter);
			}
			update.Transaction = context.Transaction;
			if (context.CommandTimeout > 0)
				update.CommandTimeout = context.CommandTimeout;

			bool opened = false;
			if (context.Connection.State != ConnectionState.Open)
			{
				context.Connection.Open();
				opened = true;
			}
			try
			{
				return update.ExecuteNonQuery();
			}
			finally
			{
				if (opened)
					context.Connection.Close();
			}
		}

		private static MetaDataMember FindColumn(MetaType rowType, string memberName)
		{
			MetaDataMember column = rowType.PersistentDataMembers.FirstOrDefault(m => m.Name == memberName && !m.IsAssociation);
			if (column == null)
				throw new NotSupportedException("UpdateBatch: " + memberName + " is not a column of " + rowType.Table.TableName);
			return column;
		}

		private static bool UsesParameter(Expression expression, ParameterExpression row)
		{
			var finder = new ParameterFinder(row);
			finder.Visit(expression);
			return finder.Found;
		}

		private sealed class ParameterFinder : ExpressionVisitor
		{
			private readonly ParameterExpression _row;

			public ParameterFinder(ParameterExpression row)
			{
				_row = row;
			}

			public bool Found { get; private set; }

			protected override Expression VisitParameter(ParameterExpression node)
			{
				if (node == _row)
					Found = true;
				return node;
			}
		}
	}
}
