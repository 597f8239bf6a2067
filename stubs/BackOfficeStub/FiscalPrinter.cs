// Stand-in for the fiscal printer's HTTP API under /printer: tokens, a status check, receipts and
// their confirmation; a confirmed receipt is "printed" to the console.
using System.Globalization;
using System.Text.Json.Nodes;

namespace BackOfficeStub;

public static class FiscalPrinter
{
    public static void Map(WebApplication app)
    {
        var tokens = new HashSet<string>();
        var receipts = new Dictionary<string, JsonObject>(); // receipt id -> the posted "receipt"

        // Every printer route but /printer/token needs a printer token.
        app.Use(async (context, next) =>
        {
            var path = context.Request.Path.Value ?? "";
            if (path.StartsWith("/printer") && path != "/printer/token" && !tokens.Contains(StubServer.BearerToken(context)))
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            await next();
        });

        app.MapGet("/printer/token", () =>
        {
            var token = Guid.NewGuid().ToString("N");
            tokens.Add(token);
            return Results.Json(new JsonObject { ["token"] = token, ["expiration_date"] = DateTime.UtcNow.AddHours(1).ToString("O") });
        });

        app.MapGet("/printer", () => Results.Ok());

        app.MapPost("/printer/receipt", (JsonObject body) =>
        {
            var receipt = body["receipt"]?.AsObject();
            var items = receipt?["items"] as JsonArray;
            var total = Amount(receipt?["summary"]?["total"]);
            if (items is not { Count: > 0 } || total == null || items.Sum(i => Amount(i?["article"]?["value"]) ?? decimal.MinValue) != total)
            {
                return Results.BadRequest();
            }
            var id = Guid.NewGuid().ToString("N");
            receipts[id] = receipt!.DeepClone().AsObject();
            receipts[id]["status"] = "pending";
            return Results.Json(new JsonObject { ["request"] = new JsonObject { ["id"] = id, ["status"] = "pending" } });
        });

        app.MapPut("/printer/receipt/{id}", (string id) =>
        {
            if (!receipts.TryGetValue(id, out var receipt))
            {
                return Results.NotFound();
            }
            receipt["status"] = "printed";
            // The console stands for the printer's paper.
            Console.WriteLine($"--- paragon fiskalny {id} ---");
            foreach (var article in receipt["items"]!.AsArray().Select(i => i!["article"]!))
            {
                Console.WriteLine($"{article["name"]}  {article["quantity"]} x {article["price"]} = {article["value"]} {article["ptu"]}");
            }
            Console.WriteLine($"SUMA PLN {receipt["summary"]!["total"]}");
            return Results.Ok();
        });
    }

    /// <summary>
    /// An amount written as the printer expects it, "12.50"; null when it isn't one.
    /// </summary>
    private static decimal? Amount(JsonNode? node) =>
        decimal.TryParse(node?.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : null;
}
