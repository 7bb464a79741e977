using System.Reflection;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a stage through example/Stage.cs and plays it with the stand-in's frames and presses.
static class Play
{
	public static background Start(int level, int plane, string weapons)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("hPlane", plane);
		PlayerPrefs.SetString("hWeapons", weapons);
		UnityEngine.Random.seed = 7;
		levelSelect.levelNum = level;
		Stage.Build();
		Host.Frame();
		return background.Instance;
	}

	public static void Frames(int n)
	{
		for (; n > 0; n--) Host.Frame();
	}

	// Holds a press at the world point (x, y) for n frames, then lets go: the camera shows
	// x -320..320 and y -568..568.
	public static void Press(float x, float y, int n)
	{
		Host.Press(x + 320, y + 568);
		Frames(n);
		Host.Release();
	}

	public static T[] All<T>() where T : Component
	{
		return Host.All<T>().ToArray();
	}

	public static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
	}
}
