// Part of the backend stand-in: its data. Named collections of records, kept in memory and seeded
// from the JSON files in Endpoints/ ({ "collection": [ {...}, ... ] }). A seeded record with the id
// of one seeded before adds its fields to that one, so an area can extend another area's records.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Backend;

public sealed class Store
{
    static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);
    readonly Dictionary<string, JsonArray> _seed = new();
    readonly Dictionary<string, object> _collections = new();

    public Store(string seedFolder)
    {
        foreach (var file in Directory.GetFiles(seedFolder, "*.json").Order())
            foreach (var (name, items) in JsonNode.Parse(File.ReadAllText(file))!.AsObject())
                Merge(_seed.TryGetValue(name, out var into) ? into : _seed[name] = new JsonArray(), items!.AsArray());
    }

    static void Merge(JsonArray into, JsonArray items)
    {
        foreach (var item in items.OfType<JsonObject>())
        {
            var id = item["id"]?.ToString();
            var seeded = id is null ? null : into.OfType<JsonObject>().FirstOrDefault(o => o["id"]?.ToString() == id);
            if (seeded is null)
                into.Add(item.DeepClone());
            else
                foreach (var (key, value) in item)
                    seeded[key] = value?.DeepClone();
        }
    }

    /// <summary>The collection of that name as records of T (one type per collection). Lock the store while using it.</summary>
    public List<T> Get<T>(string name)
    {
        lock (this)
        {
            if (!_collections.TryGetValue(name, out var list))
                _collections[name] = list = _seed.TryGetValue(name, out var items) ? items.Deserialize<List<T>>(Json) : new List<T>();
            return (List<T>)list;
        }
    }
}
