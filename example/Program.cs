// The example: does Unity's part. It builds a scene with the game's scripts, plays its frames and
// turns typed lines into what a player does (see Scenes.Command). PlayerPrefs are kept in
// PlayerPrefs.txt in the working folder, so a later run reads what an earlier one saved.
using System;
using UnityEngine;

const string PrefsFile = "PlayerPrefs.txt";
PlayerPrefs.Load(PrefsFile);
string line;
while (!Application.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
{
	try
	{
		Scenes.Command(line);
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + e.Message);
	}
	PlayerPrefs.Save(PrefsFile);
}
if (Application.QuitRequested) Console.WriteLine("Application.Quit: the game quits");
