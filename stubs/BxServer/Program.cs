// Stand-in for the app's REST backend (the real server can't be had here): one catch-all route
// handed to Backend, which answers from JSON seed tables in data/. Listens where --urls says.
using BxServer;

var app = WebApplication.CreateBuilder(args).Build();
var backend = new Backend(Path.Combine(AppContext.BaseDirectory, "data"));
app.Map("/{**path}", backend.Handle);
app.Run();
