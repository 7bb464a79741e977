/*
 * Checks how a stage is set up and how pausing works. Play.Start builds level 4 and plays one
 * frame, and the first fact checks the camera, theme, scenery, panel, hero stats and music. The
 * second fact presses the top-right corner for five frames, checks that the backdrop stops
 * scrolling, and then checks that a second press resumes it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests
{
	[Fact]
	public void StartingAStageSetsUpItsThemePanelHeroAndMusic()
	{
		background stage = Play.Start(4, 3, "4,8,1,1");
		Assert.Equal(568, Camera.main.orthographicSize);
		Assert.Equal(0, Camera.main.transform.position.y);
		// Level 4 uses background theme 3, which the material name img3 bears out.
		Assert.Equal(3, stage.lvlBG);
		Assert.Equal("img3", stage.GetComponent<Renderer>().material.name);
		// The four pieces placed by hand, moved down one frame; the timer adds a fifth at y 899.
		Assert.Equal(new[] { "-190,-161", "-190,499", "200,309", "90,69" },
			Play.All<backObj>().Select(b => b.transform.position).Where(p => p.y < 800).Select(p => p.x + "," + p.y).OrderBy(s => s));
		Assert.Same(stage.elPanel, Play.All<panel>().Single());
		Assert.Equal("1", stage.elPanel.bombas.text);
		Assert.Equal(145, stage.myHero.life);
		Assert.Equal(145, stage.myHero.maxlife);
		Assert.Equal(180, stage.myHero.magnet);
		AudioSource music = musicScript.Instance.GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal("gameM", music.clip.name);
		Assert.Null(GameObject.Find("loadingMC"));
		// Two cannons with the saved weapons 4 and 8: one shot each on the first frame held.
		Play.Press(0, -300, 1);
		Assert.Equal(2, Play.All<bullet>().Length);
	}

	[Fact]
	public void ThePauseButtonStopsTheStageAndANewPressGoesOn()
	{
		background stage = Play.Start(1, 1, "1");
		// World point (270, 518) is screen point (590, 1086), near the top-right corner.
		Play.Press(270, 518, 5);
		Assert.Equal(1, background.gPaused);
		Assert.NotNull(GameObject.Find("pausa"));
		float y = stage.transform.position.y;
		Play.Frames(20);
		// The backdrop's y stays the same for 20 frames while paused.
		Assert.Equal(y, stage.transform.position.y);
		Play.Press(270, 518, 1);
		Assert.Equal(0, background.gPaused);
		Assert.Null(GameObject.Find("pausa"));
		Play.Frames(1);
		// One frame after resuming, the backdrop has moved down by one.
		Assert.Equal(y - 1, stage.transform.position.y);
	}
}
