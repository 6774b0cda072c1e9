// Part of the backend stand-in: what the areas share. Which versions of the app each operating system
// is served: the latest one, the oldest one still supported, and what older ones are told.
namespace Backend.Endpoints;

public class ClientDeprecation
{
    public string Os { get; set; }
    public string LatestVersion { get; set; }
    public string MinimumVersion { get; set; }
    public string SoftDeprecationMessage { get; set; }
    public bool ShowSoftDeprecationPopup { get; set; }
    public List<DeprecatedFeature> DeprecatedFeatures { get; set; } = [];
}

public record DeprecatedFeature(string Name, string MinimumVersion);

public class Shared : IEndpoints
{
    public void Map(WebApplication app)
    {
        app.MapGet("/client-deprecation", (string os, Store store) =>
            store.Get<ClientDeprecation>("clientDeprecations").FirstOrDefault(d => string.Equals(d.Os, os, StringComparison.OrdinalIgnoreCase)) is { } deprecation
                ? Results.Ok(deprecation)
                : Results.NotFound());
    }
}
