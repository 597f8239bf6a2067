// Stand-in for the back-office server: device sign-in, the device, employees, products, day
// shifts, transactions, clients and the POS version with its installer, kept in memory.
using System.Text.Json.Nodes;

namespace BackOfficeStub;

public static class BackOffice
{
    private static readonly string[] OpenPaths = ["/device/authenticate", "/device/refresh", "/pos/version"];
    private static readonly string[] ClosingFields = ["id_closing_employee", "closing_time", "final_cash", "left_cash_for_next_day"];

    public static void Map(WebApplication app, JsonObject data)
    {
        var devices = data["devices"]!.AsArray().Select(d => d!.AsObject()).ToList();
        var employees = data["employees"]!.AsArray().Select(e => e!.AsObject()).ToList();
        var products = data["products"]!.AsArray().Select(p => p!.AsObject()).ToList();
        var clients = data["clients"]!.AsArray().Select(c => c!.DeepClone().AsObject()).ToList();
        var shifts = new List<JsonObject>();
        var transactions = new List<JsonObject>();
        var tokens = new Dictionary<string, int>(); // access token -> device id
        var refreshTokens = new Dictionary<string, int>(); // refresh token -> device id
        var installerPath = new Uri(data["pos_version"]!["download_url"]!.ToString()).AbsolutePath;

        // Every route but sign-in, refresh, the version and the installer needs a token this
        // server issued.
        app.Use(async (context, next) =>
        {
            var path = context.Request.Path.Value ?? "";
            if (!path.StartsWith("/printer") && !OpenPaths.Contains(path) && path != installerPath)
            {
                if (!tokens.TryGetValue(StubServer.BearerToken(context), out var deviceId))
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                context.Items["device"] = deviceId;
            }
            await next();
        });

        JsonObject Issue(int deviceId)
        {
            var token = Guid.NewGuid().ToString("N");
            var refreshToken = Guid.NewGuid().ToString("N");
            tokens[token] = deviceId;
            refreshTokens[refreshToken] = deviceId;
            return new JsonObject { ["token"] = token, ["refresh_token"] = refreshToken };
        }

        app.MapPost("/device/authenticate", (JsonObject body) =>
        {
            var device = devices.FirstOrDefault(d =>
                d["login"]?.ToString() == body["login"]?.ToString() && d["password"]?.ToString() == body["password"]?.ToString());
            return device == null ? Results.Unauthorized() : Results.Json(Issue((int)device["id"]!));
        });

        app.MapPost("/device/refresh", (JsonObject body) =>
            refreshTokens.TryGetValue(body["refresh_token"]?.ToString() ?? "", out var deviceId)
                ? Results.Json(Issue(deviceId))
                : Results.Unauthorized());

        app.MapGet("/pos/version", () => Results.Json(data["pos_version"]!.DeepClone()));

        // The installer behind download_url, served as a download: a placeholder, as the real one
        // is the program's own release build.
        app.MapGet(installerPath, () => Results.Bytes(
            System.Text.Encoding.UTF8.GetBytes("BackOfficeStub placeholder installer"), "application/octet-stream"));

        app.MapGet("/devices/me", (HttpContext context) =>
        {
            var device = devices.First(d => (int)d["id"]! == (int)context.Items["device"]!).DeepClone().AsObject();
            device.Remove("login");
            device.Remove("password");
            return Results.Json(device);
        });

        app.MapGet("/shops/{id:int}/employees", (int id) => Results.Json(new JsonArray(employees
            .Where(e => (int)e["id_shop"]! == id)
            .Select(e => (JsonNode)new JsonObject { ["id"] = (int)e["id"]!, ["display_name"] = e["display_name"]!.ToString() })
            .ToArray())));

        app.MapGet("/shops/{id:int}/products/available", (int id) => Results.Json(new JsonArray(products
            .Where(p => (int)p["id_shop"]! == id && (decimal)p["in_stock"]! > 0)
            .Select(p =>
            {
                var product = p.DeepClone().AsObject();
                product.Remove("id_shop");
                return (JsonNode)product;
            })
            .ToArray())));

        IEnumerable<JsonObject> ShiftsOf(int deviceId) => shifts.Where(s => (int)s["id_device"]! == deviceId);

        app.MapGet("/devices/{id:int}/daily-shifts", (int id) =>
            Results.Json(new JsonArray(ShiftsOf(id).Where(s => s["closing_time"] == null).Select(s => s.DeepClone()).ToArray())));

        app.MapGet("/devices/{id:int}/daily-shifts/latest", (int id) =>
        {
            var latest = ShiftsOf(id).LastOrDefault();
            return latest == null ? Results.NotFound() : Results.Json(latest.DeepClone());
        });

        app.MapPost("/daily-shifts", (JsonObject body) =>
        {
            if (ShiftsOf((int)body["id_device"]!).Any(s => s["closing_time"] == null))
            {
                return Results.Conflict();
            }
            body["id"] = shifts.Count + 1;
            shifts.Add(body);
            return Results.Json(StubServer.Inserted(shifts.Count));
        });

        app.MapPatch("/daily-shifts/{id:int}", (int id, JsonObject body) =>
        {
            var shift = shifts.FirstOrDefault(s => (int)s["id"]! == id);
            if (shift == null)
            {
                return Results.NotFound();
            }
            foreach (var field in ClosingFields)
            {
                shift[field] = body[field]?.DeepClone();
            }
            return Results.Ok();
        });

        app.MapPost("/transactions", (JsonObject body) =>
        {
            if (body["products"] is not JsonArray { Count: > 0 })
            {
                return Results.BadRequest();
            }
            body["id"] = transactions.Count + 1;
            transactions.Add(body);
            return Results.Json(StubServer.Inserted(transactions.Count));
        });

        app.MapGet("/clients", () => Results.Json(new JsonArray(clients.Select(c => c.DeepClone()).ToArray())));

        app.MapPost("/clients", (JsonObject body) =>
        {
            var id = clients.Select(c => (int)c["id"]!).DefaultIfEmpty().Max() + 1;
            body["id"] = id;
            clients.Add(body);
            return Results.Json(StubServer.Inserted(id));
        });

        app.MapPatch("/clients/{id:int}", (int id, JsonObject body) =>
        {
            var client = clients.FirstOrDefault(c => (int)c["id"]! == id);
            if (client == null)
            {
                return Results.NotFound();
            }
            foreach (var (key, value) in body.Where(field => field.Key != "id"))
            {
                client[key] = value?.DeepClone();
            }
            return Results.Ok();
        });

        app.MapDelete("/clients/{id:int}", (int id) =>
            clients.RemoveAll(c => (int)c["id"]! == id) == 0 ? Results.NotFound() : Results.Ok());
    }
}
