using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	// The frames on which the hero's cannons fire while pressed, the hero at (1, 1), with each
	// cannon's x offset: a new shot stands 40 above the hero.
	static List<(int frame, float dx)> Fires(int frames)
	{
		List<(int, float)> fired = new List<(int, float)>();
		Host.Press(321, 469);
		for (int f = 0; f < frames; f++)
		{
			Host.Frame();
			foreach (bullet b in Play.All<bullet>())
				if (b.tag != "EnemyBullet" && b.transform.position.y == 41) fired.Add((Host.frameCount, b.transform.position.x - 1));
		}
		Host.Release();
		return fired;
	}

	static int[] Gaps(IEnumerable<(int frame, float dx)> fired, float dx)
	{
		return Gaps(fired.Where(s => s.dx == dx).Select(s => s.frame).ToList());
	}

	static int[] Gaps(List<int> frames)
	{
		return frames.Skip(1).Select((f, i) => f - frames[i]).ToArray();
	}

	[Fact]
	public void APressSteersTheHeroTowardAPointAboveItAndTheShadowFollows()
	{
		heroe hero = Play.Start(1, 3, "4,8").myHero;
		Play.Press(100, -268, 1);
		Vector3 at = hero.transform.position;
		Assert.Equal(1 - (1 - 100) / 11f, at.x, 3);
		Assert.Equal(1 - (1 + 168) / 11f, at.y, 3);
		Assert.Contains(Play.All<shadow>(), s => s.transform.position.x == at.x + 30 && s.transform.position.y == at.y - 30);
		Play.Frames(150);
		Assert.Equal(100, hero.transform.position.x, 2);
		Assert.Equal(-168, hero.transform.position.y, 2);
	}

	[Fact]
	public void CannonsFireOnTheirIntervalsAndShotsDamageSlowAndBurn()
	{
		background stage = Play.Start(1, 3, "4,8");
		// Weapon 4 every round(30 * 0.7) = 21 frames and weapon 8 every round(28 * 0.7) = 20,
		// each then firing on the frame after.
		List<(int, float)> fired = Fires(45);
		Assert.Equal(new[] { 22, 22 }, Gaps(fired, -12));
		Assert.Equal(new[] { 21, 21 }, Gaps(fired, 12));
		Play.Frames(90);
		// Type 11 (life 120, speed 4) hovers at (1, 150). One volley from (1, 1), then the hero
		// slides off to the left.
		stage.creaEnemy(11, 1, 150, 4);
		enemy target = stage.newEne.GetComponent<enemy>();
		Play.Press(-250, -400, 1);
		Play.Frames(18);
		// 70% of 17 and of 20, rounded up: 12 and 14, and a hit spark for each.
		Assert.Equal(120 - 12 - 14, Play.Field<int>(target, "mylife"));
		Assert.Equal(2, Play.All<bulletHit>().Length);
		Assert.Equal(2, Play.Field<float>(target, "speed"));
		// 200 frames on, the slow has ended and the burn has dealt 4 on every tenth frame.
		Play.Frames(200);
		Assert.Equal(4, Play.Field<float>(target, "speed"));
		Assert.Equal(94 - 80, Play.Field<int>(target, "mylife"));
	}

	[Fact]
	public void ADestroyedEnemyExplodesLeavesItsCoinsAndIsCounted()
	{
		background stage = Play.Start(1, 3, "4,8");
		// Type 4 (life 23, cexp 7) at (1, 150): one volley of 12 and 14 destroys it.
		stage.creaEnemy(4, 1, 150, 4);
		Transform target = stage.newEne;
		Play.Press(-250, -400, 1);
		int total = stage.totalEnemies;
		while (stage.killedEnemies == 0 && Host.frameCount < 40)
		{
			total = stage.totalEnemies;
			Play.Frames(1);
		}
		Assert.Equal(1, stage.killedEnemies);
		Assert.Equal(total - 1, stage.totalEnemies);
		// At the enemy, before its own move in that frame.
		Assert.Contains(Play.All<explosion>(), e => e.transform.position.x == 1 && System.Math.Abs(e.transform.position.y - target.position.y) < 0.1f);
		Assert.InRange(Play.All<coin>().Sum(c => Play.Field<int>(c, "cValue")), 7 / 2, 7);
	}

	[Fact]
	public void CoinsInTheMagnetsRangeHomeInOnTheHeroAndOthersFall()
	{
		background stage = Play.Start(1, 3, "4,8");
		Play.Frames(10);
		// The bomb destroys round 1 at the top and a type 4 close to the hero (magnet 180).
		stage.creaEnemy(4, 1, 150, 4);
		Play.Press(-270, -518, 1);
		coin[] near = Play.All<coin>().Where(c => c.transform.position.y < 400).ToArray();
		coin[] far = Play.All<coin>().Except(near).ToArray();
		Assert.NotEmpty(near);
		Assert.NotEmpty(far);
		Play.Frames(40);
		Assert.Equal(near.Sum(c => Play.Field<int>(c, "cValue")), stage.myHero.coins);
		Assert.Equal(far, Play.All<coin>());
		Vector3[] was = far.Select(c => c.transform.position).ToArray();
		Play.Frames(1);
		Assert.Equal(was.Select(p => new Vector3(p.x, p.y - 2, p.z)), far.Select(c => c.transform.position));
	}

	// A power-up of type t, as an enemy drops it, at the hero.
	static void Drop(background stage, int t)
	{
		Transform made = (Transform)Object.Instantiate(stage.nEne.GetComponent<enemy>().nPowerU, new Vector3(1, 1, 0), Quaternion.identity);
		made.GetComponent<powerUp>().init(t);
	}

	[Fact]
	public void PowerUpsGiveABombRepairAndDoubleTheFireRate()
	{
		background stage = Play.Start(1, 3, "4,8");
		heroe hero = stage.myHero;
		Drop(stage, 1);
		Play.Frames(1);
		Assert.Equal(2, stage.nBombs);
		Assert.Equal("2", stage.elPanel.bombas.text);
		// A third of maxlife 145 is 48, and never above maxlife.
		hero.life = 50;
		Drop(stage, 2);
		Play.Frames(1);
		Assert.Equal(98, hero.life);
		Drop(stage, 2);
		Play.Frames(1);
		Assert.Equal(145, hero.life);
		// Weapon 4 fires every 10 frames instead of 21 for the 300 frames from the pickup.
		Drop(stage, 3);
		int picked = Host.frameCount + 1;
		List<int> fired = Fires(340).Where(s => s.dx == -12).Select(s => s.frame).ToList();
		int slow = fired[System.Array.IndexOf(Gaps(fired), 22)];
		Assert.All(Gaps(fired.Where(f => f <= slow).ToList()), g => Assert.Equal(11, g));
		Assert.InRange(slow, picked + 299, picked + 309);
	}

	[Fact]
	public void TheBombButtonDestroysEnemiesWithTheirRewardAndTheirShots()
	{
		background stage = Play.Start(1, 3, "4,8");
		stage.creaEnemy(41, 250, -150, 4);
		while (GameObject.FindGameObjectsWithTag("EnemyBullet").Length == 0) Play.Frames(1);
		int alive = stage.totalEnemies;
		Play.Press(-270, -518, 1);
		Assert.Equal("0", stage.elPanel.bombas.text);
		Assert.Equal(0, stage.totalEnemies);
		Assert.Equal(alive, stage.killedEnemies);
		Assert.NotEmpty(Play.All<coin>());
		Assert.Empty(GameObject.FindGameObjectsWithTag("EnemyBullet"));
		// With no bomb left, a press on the button does nothing.
		stage.creaEnemy(1, -200, 300, 4);
		Play.Frames(5);
		Play.Press(-270, -518, 1);
		Assert.Equal(0, stage.nBombs);
		Assert.Equal(1, stage.totalEnemies);
	}

	[Fact]
	public void TheBackdropLoopsAndSceneryDriftsMovesAsideAndGoes()
	{
		background stage = Play.Start(1, 3, "4,8");
		Dictionary<backObj, Vector3> was = Play.All<backObj>().ToDictionary(p => p, p => p.transform.position);
		List<int> born = new List<int> { 1 };
		int moved = 0;
		for (int f = 2; f <= 1200; f++)
		{
			Play.Frames(1);
			Assert.Equal(f <= 568 ? -f : 568 - (f - 569), stage.transform.position.y);
			Dictionary<backObj, Vector3> now = Play.All<backObj>().ToDictionary(p => p, p => p.transform.position);
			foreach (KeyValuePair<backObj, Vector3> piece in now)
			{
				// Pieces fall one a frame and go once they reach -600.
				Assert.True(piece.Value.y >= -600);
				if (!was.TryGetValue(piece.Key, out Vector3 before)) born.Add(f);
				else
				{
					Assert.Equal(before.y - 1, piece.Value.y);
					// Only a piece that overlapped another one moves aside.
					if (piece.Value.x != before.x)
					{
						moved++;
						Assert.Contains(was, p => p.Key != piece.Key && System.Math.Abs(p.Value.x - before.x) < 150 && System.Math.Abs(p.Value.y - before.y) < 150);
					}
				}
			}
			was = now;
		}
		Assert.True(moved > 0);
		Assert.All(Gaps(born), g => Assert.InRange(g, 31, 150));
	}
}
