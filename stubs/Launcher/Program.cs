// Stand-in of the Android host's launcher for this machine: does the host's part of starting the
// app and no more. It finds the app's [Application] class and its MainLauncher activity in the
// app assembly, registers the lock SDK stand-in, creates the application (OnCreate), starts the
// launcher activity as the home screen does, then reads the user's commands from standard input
// and prints the screen after each (see README, "Start").
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;

namespace Launcher
{
    public static class Program
    {
        private const string AppAssembly = "MIDAVO.Digital.Ralvador.Mobile.Droid.App";

        public static int Main()
        {
            var app = LoadApp();
            var types = Types(app);
            var application = types.Single(Host.IsApplication);
            var launcher = types.Single(Host.IsMainLauncher);

            LockDevice.LockDevice.Register();
            AndroidSystem.StartApplication(application);
            var screen = new Screen(app);
            var commands = new Commands(app, screen);
            Do(() => AndroidSystem.StartActivity(Host.LauncherIntent(launcher)));
            Do(screen.Show);

            var echo = Console.IsInputRedirected;
            while (true)
            {
                if (!echo)
                    Console.Write("> ");
                var line = Console.ReadLine()?.Trim();
                if (line == null)
                    break;
                if (line.Length == 0 || line.StartsWith('#'))
                    continue;
                if (echo)
                    Console.WriteLine("> " + line);
                var go = true;
                if (!Do(() => go = commands.Run(line)))
                    Do(screen.Show);
                if (!go)
                    break;
            }
            Environment.Exit(0);
            return 0;
        }

        /// <summary>The app's assembly: referenced by the launcher, else beside it.</summary>
        private static Assembly LoadApp()
        {
            try
            {
                return Assembly.Load(new AssemblyName(AppAssembly));
            }
            catch (FileNotFoundException)
            {
                return Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, AppAssembly + ".dll"));
            }
        }

        private static Type[] Types(Assembly app)
        {
            try
            {
                return app.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        /// <summary>Runs a step of the user's; what the app throws is shown, as a crash report would.</summary>
        private static bool Do(Action step)
        {
            try
            {
                step();
                return true;
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                Commands.Say($"{e.GetType().Name}: {e.Message}");
                return false;
            }
        }
    }
}
