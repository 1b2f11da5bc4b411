// Stand-in for the app's REST backend: builds the SQLite file that data/sqlite and
// stockcounts/sqlite hand out, zipped as <filename>.db3. One table per list of rows, a column per
// scalar field (integer, real or text; true/false as text) of the rows, or of the seed table's rows
// when none is selected, written with sqlite-net, which the app opens it with.
using System.Globalization;
using System.IO.Compression;
using System.Text.Json;
using System.Text.Json.Nodes;
using SQLite;

namespace BxServer;

static class SqliteExport
{
    public static byte[] Zip(string filename, List<(string Table, List<JsonObject> Rows, List<JsonObject> Seed)> tables)
    {
        var path = Path.Combine(Path.GetTempPath(), filename + ".db3");
        using (var db = new SQLiteConnection(path, true))
            db.RunInTransaction(() => tables.ForEach(t => Write(db, t.Table, t.Rows, t.Seed)));
        using var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create)) archive.CreateEntryFromFile(path, filename + ".db3");
        File.Delete(path);
        return zip.ToArray();
    }

    static void Write(SQLiteConnection db, string table, List<JsonObject> rows, List<JsonObject> seed)
    {
        var types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var columns = new List<string>();
        foreach (var (key, value) in (rows.Count > 0 ? rows : seed).SelectMany(r => r))
        {
            if (value is JsonValue v && v.GetValueKind() != JsonValueKind.Null && types.TryAdd(key, Type(v))) columns.Add(key);
        }
        db.Execute($"create table \"{table}\" (pk integer primary key autoincrement{string.Concat(columns.Select(c => $", \"{c}\" {types[c]}"))})");
        if (columns.Count == 0) return;
        var insert = $"insert into \"{table}\" ({string.Join(", ", columns.Select(c => $"\"{c}\""))}) values ({string.Join(", ", columns.Select(_ => "?"))})";
        foreach (var row in rows) db.Execute(insert, columns.Select(c => Value(row[c])).ToArray());
    }

    static string Type(JsonValue v) => v.GetValueKind() != JsonValueKind.Number ? "text" : long.TryParse(v.ToJsonString(), out _) ? "integer" : "real";

    static object Value(JsonNode node)
    {
        if (node is not JsonValue v || v.GetValueKind() == JsonValueKind.Null) return null;
        if (v.GetValueKind() != JsonValueKind.Number) return Backend.Str(v);
        var raw = v.ToJsonString();
        return long.TryParse(raw, out var whole) ? whole : double.Parse(raw, CultureInfo.InvariantCulture);
    }
}
