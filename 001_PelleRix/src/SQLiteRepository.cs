/*
 * Wraps one sqlite-net connection per instance with helpers for building tables, reading and
 * writing rows, searching and transactions, all working on rows as string-keyed dictionaries.
 * CreateConnection must open a database file first, because most other members use the connection
 * without a null check. SQL text comes from a QueryFactory and values travel separately as
 * parameters, so each method must supply values in the order its query expects. Insert and Update
 * first pass input through PrepareInput, which widens the table with any new keys. The table,
 * insert, update, delete and read operations wrap failures in repository-specific exceptions that
 * carry the original message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelleRix.Exceptions;
using SQLite;

namespace PelleRix
{
    public class SQLiteRepository
    {
        /// <summary>
        /// Used only to turn a bare file name into a full path when a connection is opened.
        /// </summary>
        private readonly IFileService fileService;
        /// <summary>
        /// Null until CreateConnection runs and again after CloseConnection; StockCountRepository
        /// and TempRepository open it from their constructors.
        /// </summary>
        private SQLiteConnection repositoryConnection;
        /// <summary>
        /// Builds the SQL text for every statement; each repository has its own instance.
        /// </summary>
        private readonly QueryFactory queryFactory;

        public SQLiteRepository(IFileService fileService)
        {
            this.fileService = fileService;
            queryFactory = new QueryFactory();
        }

        /// <summary>
        /// Closing any open connection first means a repository never holds two. The second
        /// constructor argument is sqlite-net's storeDateTimeAsTicks flag, so DateTime values are
        /// stored as tick counts.
        /// </summary>
        public void CreateConnection(string filename)
        {
            if (repositoryConnection != null)
            {
                CloseConnection();
            }

            var path = fileService.GetFullPath(filename);
            repositoryConnection = new SQLiteConnection(path, true);
        }

        /// <summary>
        /// Close and Dispose run before the field is cleared, and any exception is swallowed, so
        /// shutdown paths never see a failure from here.
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                if (repositoryConnection != null)
                {
                    repositoryConnection.Close();
                    repositoryConnection.Dispose();
                    repositoryConnection = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns only the file name of the open database, for example "tempdb.db3" rather than
        /// its full path, or null when no connection is open.
        /// </summary>
        public string GetDatabasePath()
        {
            if (repositoryConnection == null)
            {
                return null;
            }

            return Path.GetFileName(repositoryConnection.DatabasePath);
        }

        /// <summary>
        /// Columns from BusinessLogic.GetTableTypes come first, and their values must be Type
        /// instances or the cast fails. Each dictionary key not already added then gets a column
        /// typed by BusinessLogic.GetDataType, so dictionary values are never read. Every column is
        /// requested as not-null, and the one whose name equals unique (case-sensitive) becomes the
        /// primary key. The result is the column count that GetTableInfo reports afterwards.
        /// Example: table types {id, name}, dictionary keys {name, price} and unique "id" give id
        /// (key), name and price, and the method returns 3.
        /// </summary>
        public int CreateTable(IDictionary<string, dynamic> dictionary, string tablename, string unique = "")
        {
            try
            {
                List<string> columnDefinitions = new List<string>();
                List<string> columnsAdded = new List<string>();

                var tableTypes = BusinessLogic.GetTableTypes(tablename);
                foreach (KeyValuePair<string, object> kvp in tableTypes)
                {
                    bool isPk = false;
                    bool notNull = true;

                    if (kvp.Key == unique)
                    {
                        isPk = true;
                    }

                    columnDefinitions.Add(queryFactory.CreateColumnQuery(kvp.Key, (Type)kvp.Value, notNull, isPk));
                    columnsAdded.Add(kvp.Key);
                }

                foreach (KeyValuePair<string, object> kvp in dictionary)
                {
                    if (!columnsAdded.Contains(kvp.Key))
                    {
                        bool isPk = false;

                        Type t = BusinessLogic.GetDataType(kvp.Key);

                        bool notNull = true;
                        if (kvp.Key == unique)
                        {
                            isPk = true;
                        }

                        columnDefinitions.Add(queryFactory.CreateColumnQuery(kvp.Key, t, notNull, isPk));
                    }
                }

                string query = queryFactory.CreateTableQuery(columnDefinitions, tablename);

                repositoryConnection.CreateCommand(query).ExecuteNonQuery();

                return repositoryConnection.GetTableInfo(tablename).Count;
            }
            catch (Exception e)
            {
                throw new RepositoryCreateTableFailedException("Could not create table in local database. " + e.Message);
            }
        }

        /// <summary>
        /// Returns the column count from GetTableInfo after the drop; a missing table lists no
        /// columns, so a successful drop returns 0.
        /// </summary>
        public int DropTable(string tablename)
        {
            try
            {
                string query = queryFactory.CreateDropTableQuery(tablename);
                repositoryConnection.CreateCommand(query).ExecuteNonQuery();

                return repositoryConnection.GetTableInfo(tablename).Count;
            }
            catch (Exception e)
            {
                throw new RepositoryDropTableFailedException("Could not delete table in local database. " + e.Message);
            }
        }

        /// <summary>
        /// PrepareInput adds any unknown keys to the table and drops a "pk" entry. The insert
        /// statement and its parameters both come from that one dictionary, so the placeholder
        /// order and the value order match.
        /// </summary>
        public int Insert(IDictionary<string, object> input, string tablename)
        {
            try
            {
                IDictionary<string, dynamic> modifiedDictionary = PrepareInput(input, tablename);

                string insertQuery = queryFactory.CreateInsertQuery(modifiedDictionary, tablename);
                int changed = repositoryConnection.ExecuteInsert(insertQuery, modifiedDictionary.ToList());
                return changed;
            }
            catch (Exception e)
            {
                throw new RepositoryInsertFailedException("Could not insert in the local database. " + e.Message);
            }
        }

        /// <summary>
        /// Adds a column for each input key that matches no existing column under EqualsIgnoreCase,
        /// with no definitions passed. The returned values come from AdjustTypes on the whole
        /// input, not just the new keys, and any "pk" entry is removed so its value is never
        /// written. The table's column list is read again on every Insert and Update.
        /// </summary>
        public IDictionary<string, object> PrepareInput(IDictionary<string, object> input, string tablename)
        {
            var tableColumns = GetColumnDefinitions(tablename);
            var modifiedDictionary = input.Where(kvp => !tableColumns.Any(c => c.Name.EqualsIgnoreCase(kvp.Key, false))).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            if (modifiedDictionary.Any())
            {
                AddColumnsToTable(tablename, modifiedDictionary);
            }

            IDictionary<string, dynamic> adjustedTypes = input.AdjustTypes();
            if (adjustedTypes.ContainsKey("pk"))
            {
                adjustedTypes.Remove("pk");
            }

            return adjustedTypes;
        }

        /// <summary>
        /// Filter pairs are bound in the dictionary's enumeration order, the same order handed to
        /// CreateGetItemsQuery. With throwOnError false, any failure yields an empty list instead
        /// of an exception.
        /// </summary>
        public List<IDictionary<string, dynamic>> GetItems(string tablename, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null)
        {
            List<IDictionary<string, dynamic>> items = new List<IDictionary<string, dynamic>>();

            try
            {
                string query = queryFactory.CreateGetItemsQuery(tablename, limit, filter);
                List<KeyValuePair<string, object>> sqlParams = new List<KeyValuePair<string, object>>();

                if (filter != null && filter.Any())
                {
                    foreach (var f in filter)
                    {
                        sqlParams.Add(f);
                    }
                }

                items = repositoryConnection.ExecuteReader(query, sqlParams).ToList();
            }
            catch (Exception e)
            {
                if (throwOnError)
                {
                    throw new RepositoryGetFailedException("Could not get items from local database. " + e.Message);
                }
            }

            return items;
        }

        /// <summary>
        /// exactMatch takes priority over searchFromBeginning. For searchText "ab", an exact search
        /// binds "ab", a search from the beginning binds "ab%" and any other search binds "%ab%",
        /// because the % wildcards are added here rather than in the query. The search term is the
        /// first parameter and filter values follow it.
        /// </summary>
        public List<IDictionary<string, dynamic>> GetSearchItems(string tablename, string key, string searchText, bool searchFromBeginning, bool exactMatch, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null)
        {
            List<IDictionary<string, dynamic>> items = new List<IDictionary<string, dynamic>>();

            try
            {
                string query;
                if (exactMatch)
                {
                    query = queryFactory.CreateGetCompleteMatchSearchItemsQuery(tablename, key, limit, filter);
                }
                else if (searchFromBeginning)
                {
                    query = queryFactory.CreateGetSearchItemsQuery(tablename, key, limit, filter);
                    searchText += "%";
                }
                else
                {
                    query = queryFactory.CreateGetSearchItemsQuery(tablename, key, limit, filter);
                    searchText = "%" + searchText + "%";
                }

                List<KeyValuePair<string, object>> sqlParams = new List<KeyValuePair<string, object>>();
                sqlParams.Add(new KeyValuePair<string, object>("searchText", searchText));

                if (filter != null && filter.Any())
                {
                    foreach (var f in filter)
                    {
                        sqlParams.Add(f);
                    }
                }

                items = repositoryConnection.ExecuteReader(query, sqlParams).ToList();
            }
            catch (Exception e)
            {
                if (throwOnError)
                {
                    throw new RepositoryGetFailedException("Could not get items from local database. " + e.Message);
                }
            }

            return items;
        }

        /// <summary>
        /// Unlike the other reads, this one has no throwOnError and always wraps failures.
        /// Splitting on single spaces keeps empty words: "red  shoe" gives red, an empty word and
        /// shoe, and the empty word binds as "%" or "%%".
        /// </summary>
        public List<IDictionary<string, dynamic>> GetContainsSearchItems(string tablename, string searchText, List<string> keys, bool searchFromBeginning, int limit = 100, IDictionary<string, object> filter = null)
        {
            try
            {
                // Split search text by whitespace
                List<string> splittedSearchText = searchText.Split(' ').Distinct().ToList();

                // For "red shoe" with keys [name, note] and searchFromBeginning set, the loop
                // below binds red%, red%, shoe%, shoe% word by word, and filter values come last.
                string query = queryFactory.CreateGetContainsSearchItemsQuery(tablename, splittedSearchText.Count, keys, limit, filter);

                List<KeyValuePair<string, object>> sqlParams = new List<KeyValuePair<string, object>>();

                foreach (string s in splittedSearchText)
                {
                    for (int i = 0; i < keys.Count; i++)
                    {
                        if (searchFromBeginning)
                        {
                            // Parameters bind by position, one a word and key in the query's
                            // order; the name only picks the bound type, so each is "searchText"
                            // and binds as text.
                            sqlParams.Add(new KeyValuePair<string, object>("searchText", s + "%"));
                        }
                        else
                        {
                            sqlParams.Add(new KeyValuePair<string, object>("searchText", "%" + s + "%"));
                        }
                    }
                }

                if (filter != null && filter.Any())
                {
                    foreach (var f in filter)
                    {
                        sqlParams.Add(f);
                    }
                }

                return repositoryConnection.ExecuteReader(query, sqlParams).ToList();
            }
            catch (Exception e)
            {
                throw new RepositoryGetFailedException("Could not get items from local database. " + e.Message);
            }
        }

        /// <summary>
        /// Fetches at most one row (limit 1), keyed by the filter's column names, and binds the
        /// AdjustTypes-converted values in filter order. It never returns null: a missing row, or a
        /// failure with throwOnError false, gives an empty dictionary.
        /// </summary>
        public IDictionary<string, object> GetItem(string tablename, IDictionary<string, object> filter, bool throwOnError = true)
        {
            IDictionary<string, object> item = null;

            try
            {
                List<string> keys = new List<string>();
                foreach (KeyValuePair<string, object> kvp in filter)
                {
                    keys.Add(kvp.Key);
                }

                string query = queryFactory.CreateGetItemQuery(tablename, keys, 1);
                IDictionary<string, dynamic> types = filter.AdjustTypes();
                item = repositoryConnection.ExecuteReader(query, types.ToList()).ToList().FirstOrDefault();
            }
            catch (Exception e)
            {
                if (throwOnError)
                {
                    throw new RepositoryGetFailedException("Could not get item from local database. " + e.Message);
                }
            }

            return item ?? new Dictionary<string, object>();
        }

        /// <summary>
        /// Values bind by position through sqlite-net's CreateCommand: the update values in
        /// PrepareInput's order come first, then the filter values in the order their keys went to
        /// CreateUpdateQuery. Example: input {name, qty} with filter {id: 5} binds name, qty, 5.
        /// ExecuteNonQuery returns the number of rows changed.
        /// </summary>
        public int Update(IDictionary<string, object> input, string tablename, IDictionary<string, object> filter)
        {
            try
            {
                IDictionary<string, dynamic> modifiedDictionary = PrepareInput(input, tablename);
                List<string> pks = filter.Select(kvp => kvp.Key).ToList();
                string updateQuery = queryFactory.CreateUpdateQuery(modifiedDictionary, tablename, pks);

                List<object> values = modifiedDictionary.Select(kvp => kvp.Value).ToList();
                values.AddRange(filter.Select(kvp => kvp.Value));

                int changed = repositoryConnection.CreateCommand(updateQuery, values.ToArray()).ExecuteNonQuery();
                return changed;
            }
            catch (Exception e)
            {
                throw new RepositoryUpdateFailedException("Could not update the local database. " + e.Message);
            }
        }

        /// <summary>
        /// value is the single positional argument for the key column named in the query, and the
        /// result is the affected row count.
        /// </summary>
        public int Delete(string tablename, string key, object value)
        {
            try
            {
                string query = queryFactory.CreateDeleteQuery(tablename, key);
                return repositoryConnection.CreateCommand(query, value).ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new RepositoryDeleteFailedException("Could not delete from the local database. " + e.Message);
            }
        }

        /// <summary>
        /// These transaction helpers pass straight through without wrapping exceptions; each
        /// BeginTransaction needs a matching EndTransaction or RollbackTransaction on the same
        /// connection.
        /// </summary>
        public void BeginTransaction()
        {
            repositoryConnection.BeginTransaction();
        }

        public void EndTransaction()
        {
            repositoryConnection.Commit();
        }

        public void RollbackTransaction()
        {
            repositoryConnection.Rollback();
        }

        /// <summary>
        /// Uses the query text exactly as given and passes exceptions through unwrapped.
        /// </summary>
        public T ExecuteScalar<T>(string query, params object[] args)
        {
            return repositoryConnection.ExecuteScalar<T>(query, args);
        }

        /// <summary>
        /// Runs SQL supplied by the caller with named parameters, and wraps failures like GetItems
        /// but offers no way to suppress them.
        /// </summary>
        public List<IDictionary<string, dynamic>> Query(string query, List<KeyValuePair<string, object>> sqlparams)
        {
            try
            {
                return repositoryConnection.ExecuteReader(query, sqlparams).ToList();
            }
            catch (Exception e)
            {
                throw new RepositoryGetFailedException("Could not get items from local database. " + e.Message);
            }
        }

        /// <summary>
        /// sqlite-net's Query maps each result row onto SqlColumnDefinition by column name;
        /// exceptions reach callers such as PrepareInput unwrapped.
        /// </summary>
        public List<SqlColumnDefinition> GetColumnDefinitions(string tablename)
        {
            var query = queryFactory.CreateGetColumnDefinitionsQuery(tablename);
            return repositoryConnection.Query<SqlColumnDefinition>(query);
        }

        /// <summary>
        /// Builds a name-to-type map and also passes the full definitions on to the query factory;
        /// ToDictionary throws if two definitions share a name.
        /// </summary>
        public void AddColumnsToTable(string tablename, List<SqlColumnDefinition> columnDefinitions)
        {
            var columns = columnDefinitions.ToDictionary(c => c.Name, c => (object)c.Type);
            this.AddColumnsToTable(tablename, columns, columnDefinitions);
        }

        /// <summary>
        /// Executes one statement per column, so a failure partway through leaves the earlier
        /// columns already added.
        /// </summary>
        public void AddColumnsToTable(string tablename, IDictionary<string, object> columns, List<SqlColumnDefinition> columnDefinitions = null)
        {
            foreach (var col in columns)
            {
                var query = queryFactory.CreateAddColumnQuery(tablename, col, columnDefinitions);
                repositoryConnection.Execute(query);
            }
        }

        /// <summary>
        /// True when the factory's existence query returns a positive count.
        /// </summary>
        public bool TableExists(string tablename)
        {
            var query = queryFactory.CreateTableExistQuery(tablename);
            return repositoryConnection.ExecuteScalar<int>(query) > 0;
        }
    }
}
