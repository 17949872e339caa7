// Stand-in for the game server: reads console lines and loads the plugin as the server would.
Host.HostConsole.InstallResolver();
new Host.HostConsole(Console.Out, Environment.GetEnvironmentVariable("HOST_DATA") ?? "plugins").Run(Console.In);
