using UnityEngine;

[System.Serializable]
public class levelSelect : MonoBehaviour
{
	// The level chosen on the level select screen, 1..15; background.Start reads it.
	public static int levelNum = 1;
}
