using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Backend;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

/// <summary>
/// The README's start, as a user runs it: the backend stand-in (on a free port, named in the app's
/// settings file beside the tests), then the launcher in its own process with a fresh home (its
/// Documents folder holds the app's databases) and no settings kept from an earlier run (Plugin.Settings'
/// file), fed the user's commands; returns what the launcher printed. Runs in the "App" collection, alone.
/// </summary>
public static class Start
{
    private static readonly string Settings = Path.Combine(AppContext.BaseDirectory, "Assets", "settings.json");

    public static Task<string> Run(params string[] commands) => RunAt(null, commands);

    /// <summary>As Run, with the given home (kept, so a second start finds what the first left there).</summary>
    public static async Task<string> RunAt(string keptHome, params string[] commands)
    {
        await using var server = BackendApp.Create(new[] { "--urls", "http://127.0.0.1:0" });
        await server.StartAsync();
        var settings = File.ReadAllText(Settings);
        var home = keptHome ?? Directory.CreateTempSubdirectory("ralvador-e2e").FullName;
        Directory.CreateDirectory(Path.Combine(home, "Documents"));
        File.Delete(Path.Combine(AppContext.BaseDirectory, "settings.json"));
        try
        {
            File.WriteAllText(Settings, settings.Replace("http://127.0.0.1:5180", server.Urls.First()));
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Launcher.dll"))
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                WorkingDirectory = AppContext.BaseDirectory,
            };
            start.Environment["HOME"] = home;
            using var launcher = Process.Start(start);
            var output = launcher.StandardOutput.ReadToEndAsync();
            var errors = launcher.StandardError.ReadToEndAsync();
            foreach (var command in commands.Append("quit"))
                await launcher.StandardInput.WriteLineAsync(command);
            if (!launcher.WaitForExit(120_000))
                launcher.Kill(true);
            return await output + await errors;
        }
        finally
        {
            File.WriteAllText(Settings, settings);
            if (keptHome == null)
                Directory.Delete(home, true);
        }
    }

    /// <summary>The last screen printed after the given command (the text up to the next command).</summary>
    public static string After(this string output, string command)
    {
        var at = output.LastIndexOf("> " + command + "\n", StringComparison.Ordinal);
        Assert.True(at >= 0, "no command '" + command + "' in:\n" + output);
        var next = output.IndexOf("\n> ", at + 2, StringComparison.Ordinal);
        return next < 0 ? output[at..] : output[at..next];
    }
}
