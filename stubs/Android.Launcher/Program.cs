// Stand-in for the handheld's launcher: starts the app on a device of the given model and plays its
// screen, keys and scanner from standard input, one command a line (see Launcher).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Launcher;

string model = null, data = null, serial = null;
var hosts = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--model") model = args[i + 1];
    else if (args[i] == "--data") data = args[i + 1];
    else if (args[i] == "--serial") serial = args[i + 1];
    else if (args[i] == "--host" && args[i + 1].Split('=', 2) is [var host, var address]) hosts[host] = address;
}
if (model == null)
{
    Console.Error.WriteLine("usage: Android.Launcher --model <device model> [--data <folder>] [--serial <serial number>] [--host <host>=<address>]");
    return 2;
}
data ??= Directory.CreateTempSubdirectory("pellerix-").FullName;
var baseUrl = Environment.GetEnvironmentVariable("BX_API_URL");
if (string.IsNullOrWhiteSpace(baseUrl))
    Console.Error.WriteLine("BX_API_URL is not set: the app calls https://api.example/ (start stubs/BxServer and set it, see README).");

using var launcher = new Launcher(model, data, baseUrl, serial, hosts);
Console.WriteLine(launcher.Screen);
string line;
while ((line = Console.ReadLine()) != null)
{
    // A note after " # " (as in README's sequences) is not typed.
    if (line.IndexOf(" # ") is var note and >= 0) line = line[..note];
    if (string.IsNullOrWhiteSpace(line)) continue;
    if (line.Trim() == "quit") break;
    Console.WriteLine(launcher.Send(line));
}
return 0;
