// Stand-in for the app's REST backend (the real server can't be had here). Written from the
// app's callers (UrlServiceFactory, ApiCallManager, DataService, StatusService, the view models):
// {company}/1.0/{service}, 2.0 query/<name>, write/<name> and export/evis/<Action>, the envelope
// {success,totalCount,message,error,warning,data}, tables in memory loaded from data/*.json (one
// file a service, "custommodule.<r>.json" for "custommodule/<r>"), login sessions, locks, status
// commands and the zipped SQLite downloads. "_admin/..." paths belong to the stand-in only, as does
// GET /<name>.apk, the placeholder update package data/<name>.apk (the app's update host pointed here).
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace BxServer;

public record Reply(int Status, JsonObject Json, byte[] File = null, string Location = null);

public record Filter(string Property, string Operator, List<string> Values, bool Inject);

public class Backend
{
    const StringComparison Ic = StringComparison.OrdinalIgnoreCase;
    static readonly JsonNodeOptions Options = new() { PropertyNameCaseInsensitive = true };
    static readonly string[] KeyFields = { "pickinglist", "receivelist", "orderno", "productno", "id" };
    static readonly string[] IdFields = { "pickinglist", "receivelist", "orderno", "productno", "productid", "id", "transportno" };
    static readonly string[] FreeText = { "query", "scannedquery", "typedquery" };
    // A scanned barcode names a list, an order or a product (its own codes, its units' gtins).
    static readonly string[] ScannedCodes = { "pickinglist", "receivelist", "orderno", "productno", "gtin", "supplierproductno", "plu" };
    static readonly string[] Reserved = { "limit", "filter", "filterOperator" };
    static readonly Dictionary<string, string> Aliases = new(StringComparer.OrdinalIgnoreCase)
    {
        ["productsearch"] = "products", ["stockcountproductsearch"] = "stockcountproducts"
    };
    static readonly Dictionary<string, string> HeadTables = new(StringComparer.OrdinalIgnoreCase)
    {
        ["pickinglist"] = "pickinglist", ["receivelist"] = "receivelist", ["salesorder"] = "orders",
        ["neworder"] = "orders", ["purchaseorder"] = "purchaseorders", ["delivery"] = "delivery",
        ["transport"] = "transport", ["stocktransfer"] = "stocktransfer"
    };
    // Tables of the data/sqlite download: local table name, service and the metadata count name.
    static readonly (string Table, string Service, string Count)[] DataTables =
    {
        ("Product", "products", "products"), ("Batch", "batches", "batches"), ("Location", "locations", "locations"),
        ("Warehouse", "warehouses", "warehouses"), ("Customer", "customers", "customers"),
        ("Supplier", "suppliers", "suppliers"), ("Contact", "contacts", "contacts"), ("Employee", "employees", "employees"),
        ("Project", "projects", "projects"), ("ProjectTask", "projecttasks", "projectTasks"),
        ("Division", "divisions", "divisions"), ("DeliveryMethod", "deliverymethods", "deliverymethods"),
        ("Label", "labels", "labels"), ("Printer", "printers", "printers"), ("Orderline", "orderlines", "orderlines"),
        ("ProductDiscount", "productdiscounts", "productdiscounts"), ("PackageType", "packagetypes", "packagetypes"),
        ("DeliveryService", "deliveryservices", "deliveryServices")
    };

    readonly Dictionary<string, List<JsonObject>> tables = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, JsonObject> sessions = new();
    readonly Dictionary<string, string> locks = new(StringComparer.OrdinalIgnoreCase);
    readonly List<JsonObject> commands = new();
    readonly Dictionary<string, JsonObject> jobs = new();
    readonly Dictionary<string, byte[]> files = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, byte[]> packages = new(StringComparer.OrdinalIgnoreCase);
    readonly object gate = new();
    int counter = 90000;

    public Backend(string dataFolder)
    {
        foreach (var file in Directory.GetFiles(dataFolder, "*.json"))
        {
            var rows = JsonNode.Parse(File.ReadAllText(file), Options)["rows"].AsArray();
            tables[Path.GetFileNameWithoutExtension(file).Replace('.', '/')] = rows.Select(r => (JsonObject)r.DeepClone()).ToList();
        }
        foreach (var file in Directory.GetFiles(dataFolder, "*.apk"))
            packages[Path.GetFileName(file)] = File.ReadAllBytes(file);
    }

    public async Task Handle(HttpContext ctx)
    {
        var text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
        JsonNode body = null;
        try { body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text, Options); } catch (JsonException) { }
        Reply reply;
        lock (gate) reply = Answer(ctx.Request, body);
        ctx.Response.StatusCode = reply.Status;
        if (reply.Location != null) ctx.Response.Headers.Location = reply.Location;
        if (reply.File != null)
        {
            ctx.Response.ContentType = "application/zip";
            await ctx.Response.Body.WriteAsync(reply.File);
            return;
        }
        ctx.Response.ContentType = "application/json; charset=utf-8";
        await ctx.Response.WriteAsync(reply.Json.ToJsonString());
    }

    Reply Answer(HttpRequest req, JsonNode body)
    {
        var path = req.Path.Value.Trim('/');
        if (path.StartsWith("_admin/", Ic)) return Admin(req.Method, path[7..].Trim('/'), body);
        if (req.Method == "GET" && packages.TryGetValue(path, out var package)) return new Reply(200, null, package);
        var match = Regex.Match(path, @"^(?:(.+?)/)?(1\.0|2\.0)/(.*)$");
        if (!match.Success) return Fail("Unknown address", 404);
        var service = match.Groups[3].Value.Trim('/');
        if (match.Groups[2].Value == "2.0" && Regex.IsMatch(service, "^(query|write)/", RegexOptions.IgnoreCase)) service = service[6..];
        var name = service.ToLowerInvariant();
        var q = req.Query;
        if (name == "login") return Login(match.Groups[1].Value, Eq(q["pairing"], "true"), body);

        var sid = req.Cookies["BxSID"];
        if (sid == null || !sessions.TryGetValue(sid, out var user)) return Fail("Unknown or expired session", 401);
        var write = req.Method is "POST" or "PUT";

        if (name == "status") return Ok(Take(commands));
        if (name.StartsWith("locks/")) return Lock(user, service[6..], body, req.Method == "DELETE", q);
        if (name == "lockpickinglists") return Quantum(user, "pickinglist", body, q);
        if (name.StartsWith("lockcustommodule/")) return Quantum(user, "custommodule/" + name[17..], body, q);
        if (name == "validatescan") return ValidateScan(body);
        if (name == "print") return Print(body);
        if (name == "myprofiles" && write) return SelectProfile(user, body);
        if (name.StartsWith("export/evis/")) return Evis(service[12..], body);
        if ((name == "data/sqlite" || name == "stockcounts/sqlite") && write) return CreateFile(name, q);
        if (name.StartsWith("data/sqlite/jobs/"))
            return jobs.TryGetValue(name[17..], out var meta) ? Ok(new JsonArray(meta.DeepClone())) : Fail("Not ready", 404);
        if (name.StartsWith("data/sqlite/"))
            return files.TryGetValue(name[12..], out var zip) ? new Reply(200, null, zip) : Fail("No such file", 404);
        if (name == "pickinglistmulti" && !tables.ContainsKey(name)) return MultiPick(q);
        if (name == "config" && !write) return Ok(Config(Str(user["profileId"])));

        var (table, id) = Resolve(Aliases.GetValueOrDefault(name, name), service);
        if (write && table == "products" && req.Method == "PUT") return ChangeProducts(body);
        if (write && table == "orders") NewCustomers(body);
        if (write && table == "delivery") Deliver(body);
        if (write && table is "orders" or "purchaseorders") return StoreLines(table.TrimEnd('s') + "lines", Write(Table(table), body));
        if (write) return Write(Table(table), body, table.Equals("pickinglist", Ic) || table.Equals("receivelist", Ic) || table.StartsWith("custommodule/", Ic));
        if (!tables.ContainsKey(table)) Console.WriteLine($"BxServer: no table '{table}', answering no rows");
        // A picked list that was sent is done: it is no longer handed out.
        var rows = Table(table).Where(r => (id == null || IdFields.Any(f => Eq(Str(r[f]), id))) && !Sent(r));
        return Ok(Clone(Select(rows.ToList(), q, true, LinesOf(table))));
    }

    (string Table, string Id) Resolve(string name, string service)
    {
        var slash = name.LastIndexOf('/');
        if (tables.ContainsKey(name) || slash < 0 || !tables.ContainsKey(name[..slash])) return (name, null);
        return (name[..slash], service[(slash + 1)..]);
    }

    List<JsonObject> Table(string name)
    {
        if (!tables.TryGetValue(name, out var rows)) tables[name] = rows = new List<JsonObject>();
        return rows;
    }

    // The lines of a head (pickinglist -> pickinglistlines, custommodule/<R> -> custommodulelines/<R>),
    // joined on its pick list, receive list or order number; free text finds heads by their lines.
    Func<JsonObject, IEnumerable<JsonObject>> LinesOf(string table)
    {
        var lines = table.StartsWith("custommodule/") ? "custommodulelines/" + table[13..] : table.TrimEnd('s') + "lines";
        if (!tables.TryGetValue(lines, out var rows)) return null;
        return head =>
        {
            var key = new[] { "pickinglist", "receivelist", "orderno" }.FirstOrDefault(k => !string.IsNullOrWhiteSpace(Str(head[k])));
            return key == null ? Enumerable.Empty<JsonObject>() : rows.Where(l => Eq(Str(l[key]), Str(head[key])));
        };
    }

    // Filters: the JSON "filter" parameter (URL-decoded until it parses), then every other URL
    // parameter as an equality filter. A filter on a column that no row has is ignored.
    static List<JsonObject> Select(List<JsonObject> rows, IQueryCollection q, bool applyLimit = true, Func<JsonObject, IEnumerable<JsonObject>> linesOf = null)
    {
        var filters = ParseFilter(q["filter"]).Select(f => new Filter(
            Str(f["property"]), Str(f["operator"])?.ToLowerInvariant() ?? "",
            f["value"] is JsonArray a ? a.Select(Str).ToList() : new List<string> { Str(f["value"]) },
            Eq(Str(f["ftype"] ?? f["type"]), "inject"))).ToList();
        filters.AddRange(q.Where(p => !Reserved.Contains(p.Key, StringComparer.OrdinalIgnoreCase))
            .Select(p => new Filter(p.Key, "=", new List<string> { p.Value.ToString() }, false)));
        filters = filters.Where(f => f.Property != null && (FreeText.Contains(f.Property.ToLowerInvariant()) || rows.Any(r => r.ContainsKey(f.Property)))).ToList();
        var or = Eq(q["filterOperator"], "or");
        var result = rows.Where(r => filters.Count == 0 || (or ? filters.Any(f => Matches(r, f, linesOf)) : filters.All(f => Matches(r, f, linesOf))));
        return int.TryParse(q["limit"], out var limit) && limit > 0 && applyLimit ? result.Take(limit).ToList() : result.ToList();
    }

    static IEnumerable<JsonObject> ParseFilter(string text)
    {
        for (var i = 0; i < 5 && !string.IsNullOrWhiteSpace(text); i++)
        {
            JsonNode node = null;
            try { node = JsonNode.Parse(text, Options); } catch (JsonException) { }
            if (node is JsonArray array) return array.OfType<JsonObject>();
            if (node is JsonObject single) return new[] { single };
            text = node is JsonValue v && v.TryGetValue(out string inner) ? inner : Uri.UnescapeDataString(text);
        }
        return Enumerable.Empty<JsonObject>();
    }

    static bool Matches(JsonObject row, Filter f, Func<JsonObject, IEnumerable<JsonObject>> linesOf)
    {
        var values = f.Values.Select(v => (v ?? "").Trim('%')).ToList();
        var scanned = Eq(f.Property, "scannedquery");
        if (FreeText.Contains(f.Property.ToLowerInvariant()))
            return values.All(v => v == "") || new[] { row }.Concat(linesOf?.Invoke(row) ?? Enumerable.Empty<JsonObject>()).SelectMany(r => Scalars(r, scanned))
                .Any(s => s != null && values.Any(v => v != "" && (scanned ? Eq(s, v) : s.Contains(v, Ic))));
        var value = Str(row[f.Property]) ?? "";
        if (f.Inject && value == "") return true;
        return f.Operator switch
        {
            "=" or "in" or "==" => values.Any(v => Eq(value, v)),
            "!=" or "<>" => values.All(v => !Eq(value, v)),
            _ => values.Any(v => value.Contains(v, Ic))
        };
    }

    static IEnumerable<string> Scalars(JsonNode node, bool codes = false) => node switch
    {
        JsonObject o => o.Where(p => !codes || p.Value is not JsonValue || ScannedCodes.Contains(p.Key, StringComparer.OrdinalIgnoreCase)).SelectMany(p => Scalars(p.Value, codes)),
        JsonArray a => a.SelectMany(n => Scalars(n, codes)),
        JsonValue v => new[] { Str(v) },
        _ => Enumerable.Empty<string>()
    };

    // POST/PUT store each sent object: one whose first given key (pickinglist, receivelist,
    // orderno, productno, id) names a stored row updates that row, any other is added with a new
    // orderno (also for orderno "0") and id. The answer holds the stored records. A pick list
    // sent to its head table (pickinglist, custommodule/<R>) is marked bxsent; so is a receive
    // list sent to receivelist, and its lock goes, as a delivered order's does.
    Reply Write(List<JsonObject> rows, JsonNode body, bool heads = false)
    {
        var items = body is JsonArray a ? a.OfType<JsonObject>() : body is JsonObject o ? new[] { o } : Enumerable.Empty<JsonObject>();
        var stored = items.Select(item => Upsert(rows, (JsonObject)item.DeepClone())).ToList();
        foreach (var row in stored.Where(r => heads && new[] { "pickinglist", "receivelist" }.Any(k => !string.IsNullOrWhiteSpace(Str(r[k])))))
        {
            if (!string.IsNullOrWhiteSpace(Str(row["receivelist"]))) SetLock("receivelist", Str(row["receivelist"]), null);
            row["bxsent"] = true;
        }
        return Ok(Clone(stored));
    }

    static bool Sent(JsonObject row) => Str(row["bxsent"]) == "true";

    // An order written with its lines (orders, purchaseorders) leaves them in its line table
    // (orderlines, purchaseorderlines), where the app reads an order's lines: the order's rows
    // there become the lines sent, those marked deleted left out; each carries the order's
    // number, and one without a line number gets the next.
    Reply StoreLines(string table, Reply written)
    {
        static double LineNo(JsonObject l) => double.TryParse(Str(l["orderline"]), NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : 0;
        foreach (var head in written.Json["data"].AsArray().OfType<JsonObject>().Where(h => h["lines"] is JsonArray))
        {
            var orderno = Str(head["orderno"]);
            var lines = head["lines"].AsArray().OfType<JsonObject>().Where(l => !Eq(Str(l["bxstatus"]), "deleted")).Select(l => (JsonObject)l.DeepClone()).ToList();
            var last = (int)lines.Select(LineNo).DefaultIfEmpty().Max();
            foreach (var line in lines)
            {
                line["orderno"] = orderno;
                if (LineNo(line) <= 0) line["orderline"] = ++last;
            }
            Table(table).RemoveAll(r => Eq(Str(r["orderno"]), orderno));
            Table(table).AddRange(lines);
        }
        return written;
    }

    // A delivery (POST delivery) delivers its orders: their locks go and they leave the list; the
    // delivery is stored beside them (with its signature and images), not handed out as an order.
    void Deliver(JsonNode body)
    {
        if (body is not JsonObject delivery) return;
        foreach (var orderno in (delivery["orders"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(o => Str(o["orderno"])))
        {
            SetLock("delivery", orderno, null);
            foreach (var row in HeadRows("delivery", orderno)) row["bxsent"] = true;
        }
        delivery["bxsent"] = true;
    }

    // A sales order may bring a customer made on the device ("customer" and no customer number):
    // it becomes a customer with a new number, which the order and the answer carry.
    void NewCustomers(JsonNode body)
    {
        foreach (var order in body is JsonArray a ? a.OfType<JsonObject>() : new[] { body as JsonObject })
        {
            if (order?["customer"] is not JsonObject customer || !string.IsNullOrWhiteSpace(Str(order["customerno"]))) continue;
            var created = (JsonObject)customer.DeepClone();
            var customerno = "K" + (++counter);
            created["customerno"] = customerno;
            order["customerno"] = customerno;
            Table("customers").Add(created);
        }
    }

    JsonObject Upsert(List<JsonObject> rows, JsonObject item)
    {
        // Order number "0" is the app's number of an order not yet sent.
        if (Str(item["orderno"]) == "0") item.Remove("orderno");
        var key = KeyFields.FirstOrDefault(k => !string.IsNullOrWhiteSpace(Str(item[k])));
        var row = key == null ? null : rows.FirstOrDefault(r => Eq(Str(r[key]), Str(item[key])));
        if (row != null)
        {
            foreach (var p in item.ToList()) row[p.Key] = p.Value?.DeepClone();
            return row;
        }
        var number = (++counter).ToString();
        if (string.IsNullOrWhiteSpace(Str(item["orderno"]))) item["orderno"] = number;
        if (string.IsNullOrWhiteSpace(Str(item["id"]))) item["id"] = number;
        rows.Add(item);
        return item;
    }

    // PUT products (object or array): a change with a batch moves that batch (batches table); one
    // with a gtin adds that barcode of the unit to the product's "units"; any other
    // updates the product row (its location). An unknown product or batch is refused.
    Reply ChangeProducts(JsonNode body)
    {
        var items = body is JsonArray a ? a.OfType<JsonObject>().ToList() : body is JsonObject o ? new List<JsonObject> { o } : new();
        var done = new List<JsonObject>();
        foreach (var item in items)
        {
            var product = Table("products").FirstOrDefault(r => Eq(Str(r["productno"]), Str(item["productno"])));
            if (product == null) return Fail($"Unknown product: {Str(item["productno"])}");
            var batchno = Str(item["batchno"]);
            if (!string.IsNullOrWhiteSpace(batchno) || !string.IsNullOrWhiteSpace(Str(item["batchid"])))
            {
                var batch = Table("batches").FirstOrDefault(b => Eq(Str(b["productno"]), Str(product["productno"])) && (Eq(Str(b["batchno"]), batchno) || Eq(Str(b["batchid"]), Str(item["batchid"]))));
                if (batch == null) return Fail($"Unknown batch: {batchno}");
                batch["location"] = item["location"]?.DeepClone();
                done.Add(batch);
            }
            else if (item["gtin"] != null)
            {
                var units = product["units"] as JsonArray ?? (JsonArray)(product["units"] = new JsonArray());
                if (!units.OfType<JsonObject>().Any(u => Eq(Str(u["gtin"]), Str(item["gtin"]))))
                    units.Add(new JsonObject { ["gtin"] = item["gtin"].DeepClone(), ["unit"] = item["unit"]?.DeepClone(), ["unitname"] = item["unitname"]?.DeepClone(), ["factor"] = item["unitfactor"]?.DeepClone() });
                done.Add(product);
            }
            else done.Add(Upsert(Table("products"), (JsonObject)item.DeepClone()));
        }
        return Ok(Clone(done));
    }

    Reply Login(string company, bool pairing, JsonNode body)
    {
        var co = Str(body?["CompanyCode"]);
        if (string.IsNullOrWhiteSpace(co)) co = company;
        var users = Table("login").Where(u => Eq(Str(u["companyCode"]), co)).ToList();
        if (users.Count == 0) return Fail($"Unknown company: {co}");
        var serialno = Str(body?["Serialno"]) ?? "";
        if (pairing)
        {
            if (serialno == "") return Fail("The device has no serial number");
            var device = users.FirstOrDefault(u => Eq(Str(u["username"]), serialno));
            if (device == null)
            {
                device = (JsonObject)users[0].DeepClone();
                device["username"] = serialno;
                device["password"] = Guid.NewGuid().ToString("N")[..10];
                device["userId"] = Table("login").Max(u => (int?)u["userId"] ?? 0) + 1;
                device["fullName"] = "Device " + serialno;
                // A new device starts on the company's first profile, whatever its template user chose since.
                var profile = Table("myprofiles")[0];
                device["profileId"] = profile["profileId"]?.DeepClone();
                device["profilename"] = profile["profilename"]?.DeepClone();
                Table("login").Add(device);
            }
            return Ok(new JsonArray(new JsonObject { ["password"] = Str(device["password"]) }));
        }
        var user = users.FirstOrDefault(u => Eq(Str(u["username"]), Str(body?["Username"])) && Str(u["password"]) == Str(body?["Password"]));
        if (user == null) return Fail("Wrong username or password");
        var sid = Guid.NewGuid().ToString("N");
        sessions[sid] = user;
        var model = new JsonObject { ["bxSID"] = sid };
        foreach (var field in new[] { "companyCode", "companyId", "companyName", "userId", "userName", "fullName", "profileId", "profilename", "employee", "employeename", "employeeProperties", "warehouse" })
            model[field] = user[field == "userName" ? "username" : field]?.DeepClone();
        model["employeeProperties"] ??= new JsonObject();
        model["serialno"] = serialno;
        return Ok(new JsonArray(model));
    }

    // locks/<routine>: POST {orderids} locks the orders for the session's user, refused when
    // another user holds one; DELETE (body or URL parameter orderids) releases them. The head
    // rows carry the lock as locked/lockedby, which the app reads.
    Reply Lock(JsonObject user, string routine, JsonNode body, bool unlock, IQueryCollection q)
    {
        var ids = (body?["orderids"] as JsonArray)?.Select(Str).ToList()
            ?? q["orderids"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
        var me = Str(user["fullName"]);
        var table = HeadTables.GetValueOrDefault(routine, "custommodule/" + routine.ToLowerInvariant());
        foreach (var id in ids)
        {
            var holder = Holder(table, id);
            if (holder != null && holder != me) return Fail($"Order {id} is locked by {holder}");
        }
        foreach (var id in ids) SetLock(table, id, unlock ? null : me);
        return Ok(new JsonArray(ids.Select(id => (JsonNode)new JsonObject { ["orderid"] = id, ["locked"] = !unlock, ["lockedby"] = unlock ? "" : me }).ToArray()));
    }

    string Holder(string table, string id)
    {
        if (locks.TryGetValue(table + "|" + id, out var holder)) return holder;
        var row = HeadRows(table, id).FirstOrDefault(r => Str(r["locked"]) is "1" or "true");
        return row == null ? null : Str(row["lockedby"]);
    }

    void SetLock(string table, string id, string holder)
    {
        if (holder == null) locks.Remove(table + "|" + id); else locks[table + "|" + id] = holder;
        foreach (var row in HeadRows(table, id))
        {
            row["locked"] = holder != null;
            row["lockedby"] = holder ?? "";
        }
    }

    IEnumerable<JsonObject> HeadRows(string table, string id) => Table(table).Where(r => IdFields.Any(f => Eq(Str(r[f]), id)));

    // lockPickinglists / lockCustomModule/<R>: hands out up to "quantum" heads that match the URL
    // filter and are free or already the user's, and locks them to the user.
    Reply Quantum(JsonObject user, string table, JsonNode body, IQueryCollection q)
    {
        var me = Str(user["fullName"]);
        var quantum = int.TryParse(Str(body?["quantum"]), out var n) && n > 0 ? n : 1;
        if (int.TryParse(q["limit"], out var limit) && limit > 0) quantum = Math.Min(quantum, limit);
        var taken = Select(Table(table), q, false).Where(r => Str(r["locked"]) is not ("1" or "true") || Str(r["lockedby"]) == me).Take(quantum).ToList();
        foreach (var row in taken)
        {
            SetLock(table, Str(row["pickinglist"]) ?? Str(row["orderno"]), me);
            if (!string.IsNullOrWhiteSpace(Str(body?["employee"])))
            {
                row["employee"] = body["employee"].DeepClone();
                row["employeename"] = body["employeename"]?.DeepClone();
            }
        }
        return Ok(Clone(taken));
    }

    // config: the sections of config.json, with the settings that the user's profile changes
    // (config.<profileId>.json, same form) put over them.
    JsonArray Config(string profileId)
    {
        var config = Clone(Table("config"));
        foreach (var (section, settings) in Table("config/" + profileId).SelectMany(r => r))
        {
            var target = config.OfType<JsonObject>().FirstOrDefault(r => r.ContainsKey(section))?[section] as JsonArray;
            if (target == null) config.Add(new JsonObject { [section] = target = new JsonArray() });
            foreach (var setting in settings.AsArray().OfType<JsonObject>())
            {
                target.Remove(target.OfType<JsonObject>().FirstOrDefault(t => Eq(Str(t["name"]), Str(setting["name"]))));
                target.Add(setting.DeepClone());
            }
        }
        return config;
    }

    // pickinglistMulti: the heads that share the given pick list's "multipickgroup", sent ones left out.
    Reply MultiPick(IQueryCollection q)
    {
        var heads = Table("pickinglist").Where(r => !Sent(r)).ToList();
        var chosen = Select(heads, q, false);
        var groups = chosen.Select(r => Str(r["multipickgroup"])).Where(g => !string.IsNullOrWhiteSpace(g)).ToList();
        return Ok(Clone(chosen.Concat(heads.Where(r => groups.Contains(Str(r["multipickgroup"])) && !chosen.Contains(r))).ToList()));
    }

    // validatescan: a serial number is taken once per product; an expired batch is refused.
    Reply ValidateScan(JsonNode body)
    {
        var serialno = Str(body?["serialno"]);
        var product = Str(body?["productno"]) ?? Str(body?["gtin"]);
        if (!string.IsNullOrWhiteSpace(serialno) && Table("validatescan").Any(v => Eq(Str(v["serialno"]), serialno) && Eq(Str(v["productno"]) ?? Str(v["gtin"]), product)))
            return Fail($"Serial number {serialno} is already registered");
        if (DateTime.TryParse(Str(body?["expirydate"]), CultureInfo.InvariantCulture, DateTimeStyles.None, out var expiry) && expiry.Year > 1 && expiry.Date < DateTime.Today)
            return Fail($"Batch expired on {expiry:yyyy-MM-dd}");
        return Write(Table("validatescan"), body);
    }

    Reply Print(JsonNode body)
    {
        var printer = Str(body?["printer"]);
        if (!string.IsNullOrWhiteSpace(printer) && !Table("printers").Any(p => Eq(Str(p["id"]), printer) || Eq(Str(p["name"]), printer)))
            return Fail($"Unknown printer: {printer}");
        return Write(Table("print"), body);
    }

    Reply SelectProfile(JsonObject user, JsonNode body)
    {
        if (body is not JsonObject profile || !Table("myprofiles").Any(p => Eq(Str(p["profileId"]), Str(profile["profileId"]))))
            return Fail("Unknown profile");
        user["profileId"] = profile["profileId"].DeepClone();
        user["profilename"] = profile["profilename"]?.DeepClone();
        return Ok(new JsonArray(profile.DeepClone()));
    }

    // export/evis/<Action>: Verify tells a known pack's state, other actions set it.
    Reply Evis(string action, JsonNode body)
    {
        var serialno = Str(body?["serialno"]);
        // A GTIN-13 is the GTIN-14 without its leading zero: either form finds the pack.
        var pack = Table("evispacks").FirstOrDefault(p => Eq(Str(p["gtin"])?.TrimStart('0'), Str(body?["gtin"])?.TrimStart('0')) && Eq(Str(p["serialno"]), serialno));
        if (pack == null) return Fail($"Unknown pack: {Str(body?["gtin"])} {serialno}");
        var status = Str(pack["status"]);
        if (!Eq(action, "Verify"))
        {
            if (Eq(status, action)) return Fail($"Pack {serialno} is already {status}");
            pack["status"] = status = action.ToLowerInvariant();
        }
        return Ok(new JsonArray(new JsonObject { ["verificationResultMessage"] = $"Pack {serialno}: {status}", ["status"] = status }));
    }

    // data/sqlite and stockcounts/sqlite: build the file at once, answer 202 with a Location
    // (relative to {company}/1.0/) where the metadata waits; the zip is at data/sqlite/<filename>.
    Reply CreateFile(string name, IQueryCollection q)
    {
        var id = (++counter).ToString();
        var data = name == "data/sqlite";
        var filename = (data ? "bxdata" : "bxstockcount") + id;
        var meta = new JsonObject { ["filename"] = filename };
        var content = new List<(string, List<JsonObject>, List<JsonObject>)>();
        if (data)
        {
            foreach (var (table, service, count) in DataTables)
            {
                content.Add((table, Table(service), Table(service)));
                meta[count] = Table(service).Count;
            }
            var units = Units(Table("products"));
            content.Add(("Unit", units, units));
            meta["units"] = units.Count;
        }
        else
        {
            var products = Select(Table("stockcountproducts"), q, false);
            var batches = Select(Table("stockcountbatches"), q, false);
            var numbers = products.Select(p => Str(p["productno"])).ToHashSet();
            var units = Units(Table("products").Where(p => numbers.Contains(Str(p["productno"]))));
            content.AddRange(new[] { ("StockCountProduct", products, Table("stockcountproducts")),
                ("StockCountUnit", units, Units(Table("products"))), ("StockCountBatch", batches, Table("stockcountbatches")) });
            meta["stockcountproducts"] = products.Count;
            meta["stockcountunits"] = units.Count;
            meta["stockcountbatches"] = batches.Count;
        }
        files[filename] = SqliteExport.Zip(filename, content);
        jobs[id] = meta;
        return new Reply(202, Ok(new JsonArray()).Json, null, "data/sqlite/jobs/" + id);
    }

    // The Unit table: each product's "units" with the product number added.
    static List<JsonObject> Units(IEnumerable<JsonObject> products) => products
        .SelectMany(p => (p["units"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(u =>
        {
            var unit = new JsonObject(Options) { ["productno"] = p["productno"]?.DeepClone() };
            foreach (var f in u) unit[f.Key] = f.Value?.DeepClone();
            return unit;
        })).ToList();

    // _admin/status (POST {name, data} or an array of them) queues status commands;
    // _admin/tables/<service> (GET) shows a table without a session.
    Reply Admin(string method, string path, JsonNode body)
    {
        if (path.Equals("status", Ic) && method == "POST")
        {
            var items = body is JsonArray a ? a.OfType<JsonObject>() : body is JsonObject o ? new[] { o } : Enumerable.Empty<JsonObject>();
            commands.AddRange(items.Select(i => (JsonObject)i.DeepClone()));
            return Ok(Clone(commands));
        }
        if (path.StartsWith("tables/", Ic)) return Ok(Clone(Table(path[7..])));
        return Fail("Unknown admin address", 404);
    }

    static JsonArray Take(List<JsonObject> queue)
    {
        var taken = Clone(queue);
        queue.Clear();
        return taken;
    }

    static JsonArray Clone(IEnumerable<JsonObject> rows) => new(rows.Select(r => r.DeepClone()).ToArray());

    static Reply Ok(JsonArray data) => new(200, Envelope(true, "", data));

    static Reply Fail(string error, int status = 200) => new(status, Envelope(false, error, new JsonArray()));

    static JsonObject Envelope(bool success, string error, JsonArray data) => new()
    {
        ["success"] = success, ["totalCount"] = data.Count, ["message"] = "", ["error"] = error, ["warning"] = "", ["data"] = data
    };

    static bool Eq(string a, string b) => string.Equals(a ?? "", b ?? "", Ic);

    public static string Str(JsonNode node) => node switch
    {
        null => null,
        JsonValue v when v.GetValueKind() == JsonValueKind.String => v.GetValue<string>(),
        JsonValue v when v.GetValueKind() == JsonValueKind.Null => null,
        _ => node.ToJsonString()
    };
}
