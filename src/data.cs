/*
 * Holds game tuning values as public static arrays, read without an instance of the class. Tables
 * that share a prefix line up by position: seven entries in each p-table, twenty-two in each
 * weapon table.
 */
using UnityEngine;

[System.Serializable]
public class data : MonoBehaviour {
	/// <summary>
	/// Row i holds i+1 entries, each paired by position with the same slot in canonRotations, so
	/// both tables must keep matching row shapes.
	/// </summary>
	public static int[][] canonAdjustments = new int[][] {
		new int[]{0},
		new int[]{-12, 12},
		new int[]{-13, 0, 13},
		new int[]{-18, -12, 12, 18}
	};
	public static int[][] canonRotations = new int[][] {
		new int[]{0},
		new int[]{3, -3},
		new int[]{20, 0, -20},
		new int[]{22, 3, -3, -22}
	};
	/// <summary>
	/// pArmor, pSpd, pCoin, pSlots and pPrices each hold seven entries under a shared index, so
	/// adding one means extending all five. pSlots runs from 1 to 4, matching the canon row
	/// lengths.
	/// </summary>
	public static int[] pArmor = {45, 80, 145, 450, 690, 1250, 700};
	public static int[] pSpd = {11, 10, 15, 10, 10, 9, 7};
	public static int[] pCoin = {50, 90, 180, 195, 350, 475, 430};
	public static int[] pSlots = {1, 1, 2, 2, 2, 3, 4};
	/// <summary>
	/// Weapon tables, names and wPrices included, line up by index. For example, index 0 is
	/// "Machinegun" with speed 19, damage 5, accuracy 45 and price 0.
	/// </summary>
	public static int[] wepSpd = {19, 19, 18, 30, 20, 16, 20, 28, 45, 20, 40, 12, 28, 30, 15, 20, 15, 15, 20,  8,  8,  6};
	public static int[] wepDmg = {5,  6,  9,  17, 12, 13, 16, 20, 57, 30, 62, 25, 39, 64, 100, 47, 42,150, 550, 97, 115, 400};
	public static int[] wepAcc = {45, 30, 35, 28, 37, 35, 30, 24, 45, 43, 38, 26, 31, 38,  34,  44, 8,  39, 42, 25, 27,  18};
	public static int[] bulSpd = {8,  6,  7,  7,  8,  7,  7,  6,  6,  9,  7,  8,  6,  1,   1,   7,  7,  8,  7,  8,  7,  8};
	public static string[] wepNames = {"Machinegun", "Laser Gun", "Plasma Gun", "Snowball Canon", "ElectroNail Gun", "Miniplasma Launcher", "Titanium Machinegun", "Incendiary shrapnel Canon", "Rocket Launcher", "Ultra Laser Gun", "Energy Canon", "Rocket Spreader", "Napalm Bombs", "Gauss Gun",
		"Dark Matter Gun", "Sonic Wave Gun", "Plasma Spreader", "Lighting Gun", "Megaplasma Canon", "Laser Spreader", "Lighting Spreader", "Gatlin Gun"};
	public static int[] wPrices = {0, 150, 355, 517, 496, 598, 623, 715, 1023, 1567, 1735, 3200, 2350, 4168, 11590, 3780, 5120, 31700, 32740, 12020, 21500, 42840};
	public static int[] pPrices = {0, 558, 1539, 4625, 9135, 24670, 35356};
}
