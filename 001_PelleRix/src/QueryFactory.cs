using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelleRix
{
    public class QueryFactory
    {
		/// <summary>
		/// Every table gets an autoincrement integer pk as its first column, and each entry is a
		/// full column definition such as CreateColumnQuery produces. Example: columns ["name
		/// text"] and table Item give "create table if not exists Item (pk integer primary key
		/// autoincrement, name text)".
		/// </summary>
		public String CreateTableQuery(List<String> columns, String tablename)
		{
			var QUERY = "create table if not exists " + tablename + " (pk integer primary key autoincrement";
			foreach (String column in columns)
				QUERY += ", " + column;

			QUERY += ")";
			return QUERY;
		}

		public String CreateColumnQuery(String columnName, Type type, bool nullable, bool unique = false)
		{
			// Example: ("qty", typeof(double), false, true) gives "qty real unique not null".
			var UNIQUE = unique ? " unique" : "";
			var NULL = nullable ? "" : " not null";
			var TYPE = "text";

			// int and Int64 map to integer; double, decimal and float map to real; bool maps to
			// numeric; any other type, null included, stays text.
			if (type == typeof(int) || type == typeof(Int64))
				TYPE = "integer";
			else if (type == typeof(double))
				TYPE = "real";
			else if (type == typeof(decimal) || type == typeof(float))
				TYPE = "real";
			else if (type == typeof(bool))
				TYPE = "numeric";
			return columnName + " " + TYPE + UNIQUE + NULL;
		}


		public String CreateAddColumnQuery(string tablename, KeyValuePair<string,object> column, List<SqlColumnDefinition> columnDefinitions = null)
		{
			var queryBuilder = new StringBuilder("alter table " + tablename + " ");
			// A supplied definition with a non-blank type wins. Otherwise the type is inferred
			// from the value's runtime type, so a null value becomes text. Columns added this way
			// are always nullable and not unique.
			var dbObj = columnDefinitions?.FirstOrDefault(c => c.Name.EqualsIgnoreCase(column.Key, false) && !string.IsNullOrWhiteSpace(c.Type));
			var columnQuery = dbObj != null ? column.Key + " " + dbObj.Type : CreateColumnQuery(column.Key, column.Value?.GetType(), true, false);
			queryBuilder.Append("add column " + columnQuery);
			return queryBuilder.ToString();
		}

		public String CreateInsertQuery(IDictionary<String, object> dictionary, String tablename)
		{
			String QUERY = "insert into " + tablename + " (";
			String VALUES = " values (";

			var i = 0;
			foreach (var entry in dictionary)
			{
				QUERY += entry.Key; // column
				VALUES += "?"; //value ? = temp var

				// Separators go only between entries, so a dictionary with keys a and b gives
				// "insert into T (a, b) values (?, ?)". Values must be bound in that same order.
				if (i < dictionary.Count() - 1)
				{
					QUERY += ", ";
					VALUES += ", ";
				}
				i += 1;
			}
			VALUES += ")";
			QUERY += (")" + VALUES);
			return QUERY;
		}

		public String CreateDropTableQuery(string tablename)
		{
			return "drop table if exists " + tablename;
		}

		public String CreateGetItemsQuery(String tablename, int limit = 100, IDictionary<string, object> filter = null)
        {
            var queryBuilder = new StringBuilder("select * from " + tablename);
            if(filter != null && filter.Any())
            {
                // The first filter key opens the where clause and the rest are joined with and.
                // Example: filter keys a and b with limit 10 give "select * from T where a like ?
                // and b like ? limit 10".
                for(int i = 0; i < filter.Count(); i++)
                {
                    queryBuilder.Append(i == 0 ? " where" : " and");
                    queryBuilder.Append(" " + filter.ElementAt(i).Key + " like ?");
                }
            }

            queryBuilder.Append($" limit {limit}");
			return queryBuilder.ToString();
		}

		public String CreateGetSearchItemsQuery(String tablename, String key, int limit = 100, IDictionary<string, object> filter = null)
        {
            // The placeholder for the search key comes before any filter placeholders.
            var queryBuilder = new StringBuilder("select * from " + tablename + " where " + key + " like ?");
            if(filter != null && filter.Any())
            {
                foreach(var searchFilter in filter)
                {
                    queryBuilder.Append(" and " + searchFilter.Key + " like ?");
                }
            }

            queryBuilder.Append($" limit {limit}");
			return queryBuilder.ToString();
		}

		public String CreateGetContainsSearchItemsQuery(String tablename, int entries, List<String> keys, int limit = 100, IDictionary<string, object> filter = null)
        {
            String QUERY = "select * from " + tablename + " where ";
            // Each of the entries groups ORs all keys, each with its own placeholder, and the
            // groups are ANDed together. Example: entries 2 and keys [x, y] give "where (x like ?
            // or y like ?) and (x like ? or y like ?)". That needs entries × keys values before
            // the filter values.
            for(var i = 0; i < entries; i++)
            {
                if(i != 0)
                    QUERY += " and ";
                QUERY += ("(");
                for (var j = 0; j < keys.Count; j++)
                {
                    if(j != 0)
                        QUERY += " or ";
                    QUERY += keys[j] + " like ?";
                }
                QUERY += ")";
            }

			if (filter != null && filter.Any())
			{
				foreach (var searchFilter in filter)
				{
					QUERY += " and " + searchFilter.Key + " like ?";
				}
			}

			QUERY += $" limit {limit}";
			return QUERY;
		}

		public String CreateGetCompleteMatchSearchItemsQuery(String tablename, String key, int limit = 100, IDictionary<string, object> filter = null)
		{
			// Produces the same text as CreateGetSearchItemsQuery, so whether a match is complete
			// or partial depends only on the pattern bound to the first placeholder.
			var QUERY = "select * from " + tablename + " where " + key + " like ?";

			if (filter != null && filter.Any())
			{
				foreach (var searchFilter in filter)
				{
					QUERY += " and " + searchFilter.Key + " like ?";
				}
			}


			QUERY += $" limit {limit}";
			return QUERY;
		}

		public String CreateGetItemQuery(String tablename, List<String> keys, int limit = 100)
        {
            var queryBuilder = new StringBuilder("select * from " + tablename);
            // A null key list yields the first limit rows with no where clause.
            if(keys != null)
            {
                foreach(String key in keys)
                {
                    if (keys.IndexOf(key) == 0)
                        queryBuilder.Append(" where " + key + " like ?");
                    else
                        queryBuilder.Append(" and " + key + " like ?");
                }
            }

            queryBuilder.Append($" limit {limit}");
			return queryBuilder.ToString();
		}

		public String CreateUpdateQuery(IDictionary<String, object> dictionary, String tablename, List<String> keys)
        {
            var queryBuilder = new StringBuilder("update " + tablename + " set ");
            int i = 0;
            foreach(var entry in dictionary)
            {
                queryBuilder.Append(entry.Key + " = ?");
                if(i < dictionary.Count() - 1)
                    queryBuilder.Append(", ");
                i += 1;
            }

            // Placeholders run through the set values first, in dictionary order, and then one for
            // each key in the where clause. No limit is added, and with an empty keys list there
            // is no where clause, so every row is updated.
            foreach(var key in keys)
            {
                if (keys.IndexOf(key) == 0)
                    queryBuilder.Append(" where " + key + " like ?");
                else
                    queryBuilder.Append(" and " + key + " like ?");
            }

			return queryBuilder.ToString();
		}

		public String CreateDeleteQuery(String tablename, String key)
        {
            var QUERY = "delete from " + tablename + " where " + key + " like ?";
            return QUERY;
        }

        public string CreateGetColumnDefinitionsQuery(string tablename)
        {
            // Double quotes inside the name are doubled so that it stays one quoted identifier.
            // table_info returns one row for each column.
            var QUERY = "PRAGMA table_info(\"" + tablename?.Replace("\"", "\"\"") + "\")";
            return QUERY;
        }

        public string CreateTableExistQuery(string tablename)
        {
            // Single quotes are doubled to keep the name inside the string literal. The count is 1
            // when a table of that name exists and 0 when it does not.
            var QUERY = "select count(*) from sqlite_master where type = 'table' and name = '" + tablename?.Replace("'", "''") + "'";
            return QUERY;
        }
    }
}
