/*
 * Tests how a stage ends. Win and Lose each start a fresh stage through Play.Start and run frames
 * until gameEnd or heroDead is set. The facts then check counters, saved prefs, dialogs, sounds
 * and music after a win, a loss, and a press on the end dialog.
 */
using UnityEngine;
using Xunit;

public class EndTests
{
	// Plays level 1 with plane 7, firing up the middle, until the stage is won.
	static background Win(int cLvl)
	{
		background stage = Play.Start(1, 7, "4,8,1,1");
		// Set after Play.Start, because Start clears every pref.
		PlayerPrefs.SetInt("cLvl", cLvl);
		Host.Press(330, 300);
		// The 6000-frame cap ends the loop even if the stage is never won.
		for (int f = 0; f < 6000 && stage.gameEnd == 0; f++) Host.Frame();
		Host.Release();
		Play.Frames(60);
		return stage;
	}

	// Plays level 15 with plane 1 (armour 45) and no touch until the hero is destroyed.
	static background Lose()
	{
		background stage = Play.Start(15, 1, "1");
		// Set after Start, like cLvl in Win, so the loss test can expect 100 saved plus these 25
		// coins.
		PlayerPrefs.SetInt("money", 100);
		stage.myHero.coins = 25;
		for (int f = 0; f < 2000 && stage.heroDead == 0; f++) Host.Frame();
		return stage;
	}

	[Fact]
	public void AStageIsLostWhenTheHerosLifeRunsOut()
	{
		background stage = Lose();
		Vector3 at = stage.myHero.transform.position;
		Assert.Equal(0, stage.myHero.life);
		Assert.Equal(1, stage.gameEnd);
		// The explosion must stand at the hero's last position.
		Assert.Contains(Play.All<explosion>(), e => e.transform.position.x == at.x && e.transform.position.y == at.y);
		Assert.Empty(Play.All<heroe>());
		Assert.Equal(125, PlayerPrefs.GetInt("money", 0));
		Assert.NotNull(GameObject.Find("loseDiag(Clone)"));
		Assert.Contains(Host.sounds, s => s.name == "loseSnd");
		Assert.False(musicScript.Instance.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void AStageIsWonAfterTheLastRoundAndSavesTheLevelItReached()
	{
		background stage = Win(0);
		Assert.Equal(0, stage.heroDead);
		Assert.Equal(0, stage.totalEnemies);
		// Every plane of level 1's twelve rounds.
		Assert.Equal(57, stage.bornEnemies);
		Assert.Equal(1, PlayerPrefs.GetInt("cLvl", 0));
		Assert.NotNull(GameObject.Find("winDiag(Clone)"));
		Assert.Contains(Host.sounds, s => s.name == "winSnd");
		Win(5);
		// A win at level 1 leaves a saved level of 5 as it was.
		Assert.Equal(5, PlayerPrefs.GetInt("cLvl", 0));
	}

	[Fact]
	public void APressOnTheEndDialogLeavesTheStageBankingAWinsCoinsOnce()
	{
		background stage = Win(0);
		Play.Press(150, 100, 1);
		Assert.True(stage.myHero.coins > 0);
		Assert.Equal(stage.myHero.coins, PlayerPrefs.GetInt("money", 0));
		Assert.Equal("levelSel", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("loadingMC"));
		AudioSource music = musicScript.Instance.GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal("menuM", music.clip.name);
		// Lose starts a fresh stage. Its money is already 125 before the press below.
		Lose();
		Play.Frames(10);
		Play.Press(150, 100, 1);
		Assert.Equal("levelSel", Application.loadedLevelName);
		// The press after a loss adds nothing more to the 125.
		Assert.Equal(125, PlayerPrefs.GetInt("money", 0));
	}
}
