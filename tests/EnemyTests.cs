using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	static string[] Places(IEnumerable<enemy> enemies)
	{
		return enemies.Select(e => e.transform.position.x + "," + e.transform.position.y).ToArray();
	}

	[Fact]
	public void RoundsSpawnInTheirFormationAndComeEarlyWhenFewAreLeft()
	{
		background stage = Play.Start(1, 7, "1,1,1,1");
		// Round ticks come every 51 frames from frame 11; round 1 is {1,5,15,6}, a diagonal.
		Play.Frames(10);
		Assert.Equal(new[] { "230,650", "160,720", "90,790", "20,860", "-50,930", "-120,1000" }, Places(Play.All<enemy>()));
		// The bomb leaves none; the tick at frame 62 cuts the 15-tick delay, so round 2,
		// {3,3,15,2}, comes at frame 113 in a column on the right.
		Play.Press(-270, -518, 1);
		Play.Frames(100);
		Assert.Equal(6, stage.bornEnemies);
		Play.Frames(1);
		Assert.Equal(new[] { "230,650", "230,720", "230,790", "230,860" }, Places(Play.All<enemy>()));
	}

	// The frames on which the enemy fires, each with the way its shot has gone since.
	static List<(int frame, Vector3 way)> Shots(enemy e, int frames)
	{
		List<(int, bullet, Vector3)> shots = new List<(int, bullet, Vector3)>();
		for (int f = 0; f < frames; f++)
		{
			Vector3 at = e.transform.position;
			Play.Frames(1);
			foreach (bullet b in Play.All<bullet>())
				if (b.tag == "EnemyBullet" && b.transform.position.x == at.x && b.transform.position.y == at.y) shots.Add((Host.frameCount, b, at));
		}
		return shots.Select(s => (s.Item1, s.Item2.transform.position - s.Item3)).ToList();
	}

	[Fact]
	public void EnemiesAimAtTheHeroFromAnySideAndFireInBursts()
	{
		background stage = Play.Start(1, 7, "1,1,1,1");
		// Type 41 aims (acc 25) and hovers on path 4; the hero at (1, 1) is up and to its left.
		stage.creaEnemy(41, 250, -150, 4);
		(int frame, Vector3 way) aimed = Shots(stage.newEne.GetComponent<enemy>(), 160)[0];
		// Off the line to the hero by no more than the spreads: 12 for acc 25 and 2 for the shot.
		float off = (Mathf.Atan2(aimed.way.y, aimed.way.x) - Mathf.Atan2(151, -249)) * 180 / Mathf.PI;
		Assert.InRange(off, -14.5f, 14.5f);
		// Type 43 fires straight in bursts of rafaga + 1 = 3, ten frames between shots.
		Play.Start(1, 7, "1,1,1,1");
		background.Instance.creaEnemy(43, -250, 0, 4);
		int[] frames = Shots(background.Instance.newEne.GetComponent<enemy>(), 250).Select(s => s.frame).ToArray();
		Assert.Equal(new[] { 11, 11 }, new[] { frames[1] - frames[0], frames[2] - frames[1] });
		Assert.True(frames[3] - frames[2] > 60);
	}
}
