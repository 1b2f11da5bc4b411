/*
 * Declares a table store in which rows and filters are both passed as string-to-object
 * dictionaries. Besides create, drop, insert, update, delete and filtered reads, it covers opening
 * and closing a connection by file name, explicit transaction begin, end and rollback, and raw
 * scalar or parameterised queries. Schema can be inspected and extended through column
 * definitions.
 */
using System.Collections.Generic;

namespace PelleRix
{
    public interface IRepository
    {
        int CreateTable(IDictionary<string, object> dictionary, string tablename, string unique = "");
        int DropTable(string tablename);
        int Insert(IDictionary<string, object> dictionary, string tablename);
        List<IDictionary<string, object>> GetItems(string tablename, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null);
        /// <summary>
        /// Matches searchText against the single column named by key; searchFromBeginning and
        /// exactMatch select the matching mode.
        /// </summary>
        List<IDictionary<string, object>> GetSearchItems(string tablename, string key, string searchText, bool searchFromBeginning, bool exactMatch, int limit = 100, bool throwOnError = true, IDictionary<string, object> filter = null);
        /// <summary>
        /// Unlike GetSearchItems, this matches against several keys at once and has no throwOnError
        /// flag.
        /// </summary>
        List<IDictionary<string, object>> GetContainsSearchItems(string tablename, string searchText, List<string> keys, bool searchFromBeginning, int limit = 100, IDictionary<string, object> filter = null);
        IDictionary<string, object> GetItem(string tablename, IDictionary<string, object> filter, bool throwOnError = true);
        int Update(IDictionary<string, object> dictionary, string tablename, IDictionary<string, object> filter);
        int Delete(string tablename, string key, object value);
        void BeginTransaction();
        void EndTransaction();
        void RollbackTransaction();
        void CreateConnection(string filename);
        void CloseConnection();
        T ExecuteScalar<T>(string query, params object[] args);
        List<IDictionary<string, object>> Query(string query, List<KeyValuePair<string, object>> sqlparams);
        List<SqlColumnDefinition> GetColumnDefinitions(string tablename);
        void AddColumnsToTable(string tablename, List<SqlColumnDefinition> columnDefinitions);
        /// <summary>
        /// This overload takes the new columns as a dictionary; the definitions list is optional
        /// and defaults to null.
        /// </summary>
        void AddColumnsToTable(string tablename, IDictionary<string, object> columns, List<SqlColumnDefinition> columnDefinitions = null);
        bool TableExists(string tablename);
    }
}
