// Stand-in of the app's backend for this machine (the real server can't be had); see README, "Backend".
// Start: dotnet run --project stubs/Backend -- --urls http://127.0.0.1:<port>
Backend.BackendApp.Create(args).Run();
