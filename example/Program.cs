// Starts the game at scene 0 and reads commands from standard input, one a line, until the input
// ends or the game quits:
//   wait S                  runs frames of 1/30 s for S seconds
//   click METHOD [N]        presses the loaded scene's button that calls METHOD (with N where it takes a number)
//   set OBJECT FIELD VALUE  sets a public field of a component of OBJECT, as the Inspector does
//   show                    prints the scene's name, each active object with its text or sprite, and the
//                           buttons that can be pressed now
using System;
using System.Globalization;

Host.Load(0);
string line;
while (!Host.Quit && (line = Console.ReadLine()) != null)
{
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0) continue;
	Console.WriteLine("> " + line);
	try
	{
		switch (w[0])
		{
			case "wait": Host.Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "click": Host.Click(w[1], w.Length > 2 ? int.Parse(w[2]) : 0); break;
			case "set": Host.Set(w[1], w[2], w[3]); break;
			case "show": Host.Show(); break;
			default: Console.WriteLine("Unknown command " + w[0]); break;
		}
	}
	catch (Exception e)
	{
		Console.WriteLine(e.GetBaseException().Message);
	}
}
