// Stand-in for the back-office server and the fiscal printer: builds the one program that serves
// both, with its data in memory, seeded from data.json.
using System.Text.Json.Nodes;

namespace BackOfficeStub;

public static class StubServer
{
    /// <summary>
    /// Builds the server; the address comes from --urls in the arguments.
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var app = builder.Build();
        var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!.AsObject();

        // One request at a time, so the in-memory lists need no locks of their own.
        var gate = new SemaphoreSlim(1);
        app.Use(async (context, next) =>
        {
            await gate.WaitAsync();
            try { await next(); }
            finally { gate.Release(); }
        });
        BackOffice.Map(app, data);
        FiscalPrinter.Map(app);
        return app;
    }

    /// <summary>
    /// Builds and starts the server on a loopback URL, as the tests host it in-process.
    /// </summary>
    public static async Task<WebApplication> StartAsync(string url)
    {
        var app = Build(["--urls", url]);
        await app.StartAsync();
        return app;
    }

    /// <summary>
    /// The token of an "Authorization: Bearer" header, or an empty string.
    /// </summary>
    internal static string BearerToken(HttpContext context)
    {
        var header = context.Request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ") ? header["Bearer ".Length..] : "";
    }

    internal static JsonObject Inserted(int id) => new() { ["inserted_id"] = id };
}
