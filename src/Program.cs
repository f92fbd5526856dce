using CHN.Blazor;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;

// Starts the app as Blazor Server: the page at "/" is rendered interactively over a SignalR circuit.
var builder = WebApplication.CreateBuilder(args);
// Serves _framework/blazor.web.js from the framework's static web assets in every environment.
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
