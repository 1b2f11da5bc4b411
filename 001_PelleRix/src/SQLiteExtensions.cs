/*
 * Runs prepared SQLite statements on a sqlite-net connection through its low-level SQLite3 API,
 * binding positional parameters with a type looked up from each parameter's key. ExecuteReader
 * streams result rows as case-insensitive dictionaries. ExecuteInsert runs a single statement and
 * returns the last insert rowid. Both prepare through Prepare and finalize the statement in a
 * finally block.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PelleRix
{
    public static class SQLiteExtensions
    {
        /// <summary>
        /// Rows are produced lazily. The statement is prepared on the first MoveNext and finalized
        /// only when enumeration ends or the enumerator is disposed, so callers must finish or
        /// dispose the sequence.
        /// </summary>
        public static IEnumerable<IDictionary<string, object>> ExecuteReader(this SQLiteConnection connection, string cmdText, List<KeyValuePair<string, object>> sqlparams)
        {
            var stmt = Prepare(connection, cmdText, sqlparams);
            try
            {
                // Column names are fetched once, during the first row, and reused for all later
                // rows.
                var columnNames = new string[SQLite3.ColumnCount(stmt)];
                
                while (SQLite3.Step(stmt) == SQLite3.Result.Row)
                {
                    // SQLite's column names are case-insensitive, and the app reads a column under
                    // either case (importIdHead, bxStatus).
                    var row = new Dictionary<string,object>(StringComparer.OrdinalIgnoreCase);
                    for (var i = 0; i < columnNames.Length; i++)
                    {
                        if (columnNames[i] == null)
                        {
                            columnNames[i] = SQLite3.ColumnName16(stmt, i);
                        }
                        // Each value is read by the type it is stored with in this row, so one
                        // column can yield different CLR types across rows.
                        var value = ReadColumn(stmt, i, SQLite3.ColumnType(stmt, i));
                        row.Add(columnNames[i], value);
                    }
                    yield return row;
                }
            }
            finally
            {
                SQLite3.Finalize(stmt);
            }
        }

        static SQLitePCL.sqlite3_stmt Prepare(SQLiteConnection connection, string commandText, List<KeyValuePair<string, object>> sqlparams)
        {
            var stmt = SQLite3.Prepare2(connection.Handle, commandText);
            // SQLite parameters are 1-based, hence index + 1. Parameters bind in list order, so
            // the list must follow the order of the ? placeholders.
            for(var index = 0; index < sqlparams.Count; index++)
            {
                if(sqlparams.ElementAt(index).Value == null)
                {
                    SQLite3.BindNull(stmt, index + 1); 
                    continue;
                }

                var value = sqlparams.ElementAt(index).Value.ToString();
                // A value whose text is empty or only whitespace binds as an empty string,
                // whatever its declared type.
                if (value.RemoveWhitespace() == "")
                    SQLite3.BindText(stmt, index + 1, "", 0, IntPtr.Zero);
                else
                {
                    // The key's data type decides how the value binds; any key whose type is
                    // neither int nor double binds as text.
                    var type = BusinessLogic.GetDataType(sqlparams.ElementAt(index).Key);
                    if (type == typeof(int))
                    {
                        int valInt;
                        // A string that does not parse binds 0, because TryParse leaves its out
                        // value at its default. Example: "abc" binds 0.
                        if (sqlparams.ElementAt(index).Value is string valStr)
                            int.TryParse(valStr, out valInt);
                        else
                            valInt = Convert.ToInt32(sqlparams.ElementAt(index).Value);

                        SQLite3.BindInt(stmt, index + 1, valInt);
                    }
                    else if (type == typeof(double))
                    {
                        double valDouble;
                        // Parsing uses the invariant culture and allows only a decimal point and a
                        // leading sign. So "-1.5" binds -1.5, while "1,5", "1e3" or " 1.5" fail
                        // and bind 0.
                        if (sqlparams.ElementAt(index).Value is string valStr)
                            double.TryParse(valStr, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out valDouble);
                        else
                            valDouble = Convert.ToDouble(sqlparams.ElementAt(index).Value);

                        SQLite3.BindDouble(stmt, index + 1, valDouble);
                    }
                    else
                    {
                        var valText = sqlparams.ElementAt(index).Value.ToString();
                        SQLite3.BindText(stmt, index + 1, valText, valText.Length, IntPtr.Zero);
                    }
                }
            }

            return stmt;
        }

        static object ReadColumn(SQLitePCL.sqlite3_stmt stmt, int index, SQLite3.ColType colType)
        {
            // Integer columns come back as int and float columns as double. Any other type, blob
            // included, is read as text.
            if (colType == SQLite3.ColType.Null)
                return null;

            if (colType == SQLite3.ColType.Integer)
                return SQLite3.ColumnInt(stmt, index);

            if (colType == SQLite3.ColType.Float)
                return SQLite3.ColumnDouble(stmt, index);

            return SQLite3.ColumnText(stmt, index);
        }

        /// <summary>
        /// A Step that does not finish throws with SQLite's message; else the value returned is the
        /// connection's last insert rowid cast to int.
        /// </summary>
        public static int ExecuteInsert(this SQLiteConnection connection, string cmdText, List<KeyValuePair<string, object>> sqlparams)
        {
            var stmt = Prepare(connection, cmdText, sqlparams);
            try
            {
                var result = SQLite3.Step(stmt);
                if (result != SQLite3.Result.Done)
                    throw SQLiteException.New(result, SQLite3.GetErrmsg(connection.Handle));
                SQLite3.Reset(stmt);
                return (int)SQLite3.LastInsertRowid(connection.Handle);
            }
            finally
            {
                SQLite3.Finalize(stmt);
            }
        }
    }
}
