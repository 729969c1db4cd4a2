// Stand-in for the app's backend, a server that is not to be had: a small HTTP server that takes
// the media uploads of service calls (POST api/servicecalls/{callId}/media, the file as multipart
// form data) and stores each file under {store}/{callId}/.
// Start it with: dotnet run --project stubs/Backend -- --urls http://localhost:5187 [--store <folder>]
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Backend
{
    public static class BackendServer
    {
        public static WebApplication Create(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var store = app.Configuration["store"] ?? Path.Combine(Path.GetTempPath(), "backend-store");
            app.MapPost("/api/servicecalls/{callId}/media", async (string callId, IFormFile file) => {
                var folder = Directory.CreateDirectory(Path.Combine(store, callId)).FullName;
                var path = Path.Combine(folder, Path.GetFileName(file.FileName));
                await using (var target = File.Create(path))
                    await file.CopyToAsync(target);
                return Results.Created($"/api/servicecalls/{callId}/media/{Path.GetFileName(path)}", null);
            }).DisableAntiforgery();
            return app;
        }

        public static void Main(string[] args) => Create(args).Run();
    }
}
