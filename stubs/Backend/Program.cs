// Stands in for the member backend that the app calls at its ApiServerBaseUri setting. It listens on
// 127.0.0.1 (--urls or ASPNETCORE_URLS, else the port appsettings.json names), keeps its data in memory,
// seeds it from the JSON files in Endpoints/, and maps the endpoints of every area (Endpoints/<Area>.cs).
using Backend;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
    builder.WebHost.UseUrls("http://127.0.0.1:5080");
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase);
builder.Services.AddSingleton(new Store(Path.Combine(AppContext.BaseDirectory, "Endpoints")));

var app = builder.Build();
app.MapGet("/", () => "backend");
foreach (var area in typeof(Program).Assembly.GetTypes().Where(t => typeof(IEndpoints).IsAssignableFrom(t) && t.IsClass))
    ((IEndpoints)Activator.CreateInstance(area)).Map(app);
app.Run();

namespace Backend
{
    /// <summary>One area's endpoints (Endpoints/&lt;Area&gt;.cs); the server maps every class that implements it.</summary>
    public interface IEndpoints
    {
        void Map(WebApplication app);
    }
}
