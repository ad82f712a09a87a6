// Stands in for the synchronisation web server (OS_Config.WebServerURL, DBEvidio) and the SignalR hub (GC.Config.HUB_URL, /v1): entry point.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace EvraDor.StubServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Builds the stand-in without starting it. It listens on --urls (default
        /// http://127.0.0.1:64590; "http://127.0.0.1:0" takes a free port, read app.Urls after
        /// StartAsync). The sync data comes from dataFile, else --syncdata, else syncdata.xml beside
        /// the program; files for the hub come from files/ beside the program.
        /// </summary>
        public static WebApplication Build(string[] args, string dataFile = null)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://127.0.0.1:64590");
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            builder.Services.AddSignalR();
            builder.Services.AddSingleton(new HubState(Path.Combine(AppContext.BaseDirectory, "files")));

            WebApplication app = builder.Build();
            app.MapHub<StubHub>("/v1");
            SyncServer.Map(app, dataFile ?? builder.Configuration["syncdata"] ?? Path.Combine(AppContext.BaseDirectory, "syncdata.xml"));
            return app;
        }
    }
}
