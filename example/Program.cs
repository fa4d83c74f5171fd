// Runs one script's scene: `dotnet run --project example -- NAME`, then one line of standard input a
// frame (see Scenes.Step). Prints the scene's state once it has loaded and after each line.
using System;

Func<string> report = Scenes.Load(args[0]);
Console.WriteLine(report());
string line;
while ((line = Console.ReadLine()) != null)
{
	Scenes.Step(line);
	Console.WriteLine(report());
}
