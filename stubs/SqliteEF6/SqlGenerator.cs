// Stands in for SQL Server's Entity Framework 6 SQL generation: command trees to SQLite SQL, values as parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace SqliteEF6
{
    sealed class SqlGenerator
    {
        sealed class Select
        {
            public string Columns, From, Where, OrderBy, Limit, GroupBy, Var;
            public bool Plain => Columns == null && OrderBy == null && Limit == null;
            public override string ToString() => "SELECT " + (Columns ?? "*") + (From == null ? "" : " FROM " + From) +
                (Where == null ? "" : " WHERE " + Where) + (GroupBy == null ? "" : " GROUP BY " + GroupBy) +
                (OrderBy == null ? "" : " ORDER BY " + OrderBy) + (Limit == null ? "" : " LIMIT " + Limit);
        }

        readonly DbCommand command;
        readonly Dictionary<string, string> renamed = new Dictionary<string, string>();
        readonly HashSet<string> unqualified = new HashSet<string>();

        public SqlGenerator(DbCommand command)
        {
            this.command = command;
        }

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        public static string Table(EntitySetBase set) => (set as EntitySet)?.Table ?? set.Name;

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree q:
                    foreach (var p in q.Parameters) AddParameter(p.Key, p.Value, null);
                    return Relation(q.Query).ToString();
                case DbInsertCommandTree i:
                    var sql = "INSERT INTO " + Target(i.Target) + " (" + string.Join(", ", i.SetClauses.Cast<DbSetClause>().Select(c => Expression(c.Property))) +
                        ") VALUES (" + string.Join(", ", i.SetClauses.Cast<DbSetClause>().Select(c => Expression(c.Value))) + ")";
                    return i.Returning == null ? sql : sql + "; SELECT " + Columns(i.Returning) + " FROM " + Target(i.Target) + " WHERE rowid = last_insert_rowid()";
                // An update that returns store-generated values, or that sets no column, falls to
                // the default case and throws here; SQL Server's Entity Framework provider
                // generates SQL for both.
                case DbUpdateCommandTree u when u.Returning == null && u.SetClauses.Count > 0:
                    return "UPDATE " + Target(u.Target) + " SET " + string.Join(", ", u.SetClauses.Cast<DbSetClause>().Select(c => Expression(c.Property) + " = " + Expression(c.Value))) +
                        " WHERE " + Expression(u.Predicate);
                case DbDeleteCommandTree d:
                    return "DELETE FROM " + Target(d.Target) + " WHERE " + Expression(d.Predicate);
                default:
                    throw new NotSupportedException(tree.CommandTreeKind.ToString());
            }
        }

        string Target(DbExpressionBinding target)
        {
            unqualified.Add(target.VariableName);
            return Quote(Table(((DbScanExpression)target.Expression).Target));
        }

        string AddParameter(string name, TypeUsage type, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name ?? "p" + command.Parameters.Count;
            parameter.DbType = (DbType)Enum.Parse(typeof(DbType), ((PrimitiveType)type.EdmType).PrimitiveTypeKind.ToString());
            if (name == null) parameter.Value = value;
            command.Parameters.Add(parameter);
            return "@" + parameter.ParameterName;
        }

        // The statement an input becomes; merge tells whether the operation over it can join that statement instead of nesting it.
        Select Bind(DbExpression input, string var, Func<Select, bool> merge)
        {
            if (input is DbScanExpression scan)
                return new Select { From = Quote(Table(scan.Target)) + " AS " + Quote(var), Var = var };
            // Of the joins only a left outer join is built; inner, cross and full outer joins
            // reach Relation and throw, while SQL Server's generator translates all of them.
            if (input is DbJoinExpression join && join.ExpressionKind == DbExpressionKind.LeftOuterJoin)
            {
                unqualified.Add(var);
                var left = Bind(join.Left.Expression, join.Left.VariableName, s => false);
                var right = Bind(join.Right.Expression, join.Right.VariableName, s => false);
                return new Select { From = left.From + " LEFT OUTER JOIN " + right.From + " ON " + Expression(join.JoinCondition), Var = var };
            }
            var inner = Relation(input);
            if (merge(inner))
            {
                renamed[var] = inner.Var;
                return inner;
            }
            return new Select { From = "(" + inner + ") AS " + Quote(var), Var = var };
        }

        Select Relation(DbExpression e)
        {
            Select s;
            switch (e)
            {
                case DbFilterExpression f:
                    s = Bind(f.Input.Expression, f.Input.VariableName, i => i.Plain);
                    var where = Expression(f.Predicate);
                    s.Where = s.Where == null ? where : "(" + s.Where + ") AND (" + where + ")";
                    return s;
                case DbProjectExpression p:
                    s = Bind(p.Input.Expression, p.Input.VariableName, i => i.Columns == null);
                    s.Columns = Columns(p.Projection);
                    return s;
                case DbSortExpression o:
                    s = Bind(o.Input.Expression, o.Input.VariableName, i => i.Plain);
                    s.OrderBy = string.Join(", ", o.SortOrder.Select(k => Expression(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
                    return s;
                case DbLimitExpression l:
                    s = Relation(l.Argument);
                    // A limit over a limit throws here, where SQL Server's generator nests the
                    // inner one as a subquery.
                    if (s.Limit != null) throw new NotSupportedException("LIMIT of LIMIT");
                    s.Limit = Expression(l.Limit);
                    return s;
                case DbGroupByExpression g:
                    s = Bind(g.Input.Expression, g.Input.VariableName, i => i.Plain);
                    var names = ((RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType).Properties.Select(n => Quote(n.Name)).ToList();
                    var keys = g.Keys.Select(Expression).ToList();
                    var values = keys.Concat(g.Aggregates.Select(a => Aggregate((DbFunctionAggregate)a))).ToList();
                    s.Columns = string.Join(", ", values.Select((v, n) => v + " AS " + names[n]));
                    if (keys.Count > 0) s.GroupBy = string.Join(", ", keys);
                    return s;
                case DbScanExpression scan:
                    return Bind(scan, Table(scan.Target), null);
                case DbNewInstanceExpression n when n.Arguments.Count == 1:
                    return new Select { Columns = Expression(n.Arguments[0]) + " AS \"X\"" };
                default:
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        string Aggregate(DbFunctionAggregate a)
        {
            // Only COUNT over one argument is translated; SUM, MIN, MAX, AVG and the other
            // aggregates throw here, unlike SQL Server's generator, which translates them.
            if (a.Function.FullName != "Edm.Count" || a.Arguments.Count != 1) throw new NotSupportedException(a.Function.FullName);
            return "COUNT(" + (a.Distinct ? "DISTINCT " : "") + Expression(a.Arguments[0]) + ")";
        }

        string Columns(DbExpression projection)
        {
            var row = (DbNewInstanceExpression)projection;
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, n) => Expression(a) + " AS " + Quote(properties[n].Name)));
        }

        string Expression(DbExpression e)
        {
            switch (e)
            {
                case DbPropertyExpression p:
                    var instance = Expression(p.Instance);
                    return (instance.Length == 0 ? "" : instance + ".") + Quote(p.Property.Name);
                case DbVariableReferenceExpression v:
                    var name = v.VariableName;
                    while (renamed.TryGetValue(name, out var to)) name = to;
                    return unqualified.Contains(name) ? "" : Quote(name);
                case DbConstantExpression c:
                    return AddParameter(null, c.ResultType, c.Value);
                case DbNullExpression _:
                    return "NULL";
                case DbParameterReferenceExpression r:
                    return "@" + r.ParameterName;
                case DbComparisonExpression c:
                    return "(" + Expression(c.Left) + " " + Comparison(c.ExpressionKind) + " " + Expression(c.Right) + ")";
                case DbAndExpression a:
                    return "(" + Expression(a.Left) + " AND " + Expression(a.Right) + ")";
                case DbOrExpression o:
                    return "(" + Expression(o.Left) + " OR " + Expression(o.Right) + ")";
                case DbNotExpression n:
                    return "(NOT " + Expression(n.Argument) + ")";
                case DbIsNullExpression n:
                    return "(" + Expression(n.Argument) + " IS NULL)";
                case DbLikeExpression l:
                    return "(" + Expression(l.Argument) + " LIKE " + Expression(l.Pattern) + (l.Escape is DbNullExpression ? "" : " ESCAPE " + Expression(l.Escape)) + ")";
                case DbCaseExpression c:
                    return "CASE" + string.Concat(c.When.Select((w, n) => " WHEN " + Expression(w) + " THEN " + Expression(c.Then[n]))) + " ELSE " + Expression(c.Else) + " END";
                case DbIsEmptyExpression i:
                    return "(NOT EXISTS (" + Relation(i.Argument) + "))";
                case DbElementExpression el:
                    return "(" + Relation(el.Argument) + ")";
                // Edm.Length is the only canonical function translated; any other function call
                // throws, while SQL Server's generator maps the canonical functions to its own.
                case DbFunctionExpression f when f.Function.FullName == "Edm.Length":
                    return "LENGTH(RTRIM(" + Expression(f.Arguments[0]) + "))";
                default:
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        static string Comparison(DbExpressionKind kind)
        {
            switch (kind)
            {
                case DbExpressionKind.Equals: return "=";
                case DbExpressionKind.NotEquals: return "<>";
                case DbExpressionKind.LessThan: return "<";
                case DbExpressionKind.LessThanOrEquals: return "<=";
                case DbExpressionKind.GreaterThan: return ">";
                case DbExpressionKind.GreaterThanOrEquals: return ">=";
                default: throw new NotSupportedException(kind.ToString());
            }
        }
    }
}
