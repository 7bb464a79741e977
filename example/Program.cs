// The start: plays one stage (the level is the argument, 1-15) in the stand-in engine, reading
// touches from standard input, one a line: "press X Y N" holds a touch at screen pixel (X, Y),
// origin bottom left, for N frames; "release N" plays N frames with no touch. After each line it
// prints one status line; it stops once a level is loaded.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		levelSelect.levelNum = int.Parse(args[0]);
		Stage.Build();
		string line;
		while (Application.loadedLevelName == null && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "press") Host.Press(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
			else Host.Release();
			for (int n = int.Parse(words[words.Length - 1]); n > 0 && Application.loadedLevelName == null; n--) Host.Frame();
			Console.WriteLine(status());
		}
		Console.WriteLine("saved: cLvl " + PlayerPrefs.GetInt("cLvl", 0) + ", money " + PlayerPrefs.GetInt("money", 0));
	}

	static string status()
	{
		background stage = background.Instance;
		heroe hero = stage.myHero;
		return FormattableString.Invariant($"frame {Host.frameCount}: hero ({hero.transform.position.x:0.#}, {hero.transform.position.y:0.#}) life {hero.life}/{hero.maxlife} coins {hero.coins}; bombs {stage.elPanel.bombas.text}; ")
			+ $"enemies {stage.totalEnemies} alive, {stage.bornEnemies} born, {stage.killedEnemies} killed; "
			+ $"on screen: shots {Host.All<bullet>().Count}, coins {Host.All<coin>().Count}, power-ups {Host.All<powerUp>().Count}, scenery {Host.All<backObj>().Count}; "
			+ $"backdrop y {stage.transform.position.y}; paused {background.gPaused}; gameEnd {stage.gameEnd} heroDead {stage.heroDead}"
			+ (Application.loadedLevelName == null ? "" : "; loaded " + Application.loadedLevelName);
	}
}
