/*
 * xUnit tests load each level with the starting position and speed set in Scenes.Build, run frames
 * past a threshold, and check which obstacles the level scripts drop, show or remove, and how
 * speed, jump and gravity change. Speeds are per second and a frame lasts Engine.FrameTime, so a
 * threshold's frame count follows from the distance: Level 9 runs from x 95 at 10, which reaches
 * 100 after 25 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	[Fact]
	public void The_player_runs_at_its_speed_and_a_click_jumps_even_in_mid_air()
	{
		Rigidbody2D rb = Load("Level 15").GetComponent<Rigidbody2D>();
		Frames(10);
		// Ten frames at 20 per second from x 190 give 190 + 10 * 20 * 0.02 = 194.
		Assert.Equal(190f + 10 * 20f * Engine.FrameTime, X, 3);
		Assert.True(rb.velocity.y < 0f);
		Program.Do("click", null);
		Assert.Equal(20f, rb.velocity.x);
		// The click sets the jump in Update, and the same frame's Step then subtracts 9.81 * 0.02,
		// so the result is 8 - 0.1962 = 7.8038.
		Assert.Equal(8f - 9.81f * Engine.FrameTime, rb.velocity.y, 3);
	}

	[Fact]
	public void Level_2_drops_obs4_at_x_162_and_obs5_at_x_145_5()
	{
		Player2Move level = Load("Level 2").GetComponent<Player2Move>();
		Past(() => X <= 162f);
		Assert.False(level.obs4.isKinematic);
		Assert.False(level.obs4.GetComponent<BoxCollider2D>().enabled);
		Assert.True(level.obs5.isKinematic);
		Past(() => X <= 145.5f);
		Assert.False(level.obs5.isKinematic);
		Assert.False(level.obs5.GetComponent<PolygonCollider2D>().enabled);
	}

	[Fact]
	public void Level_2_drops_nothing_while_the_player_is_below_y_20()
	{
		Player2Move level = Load("Level 2").GetComponent<Player2Move>();
		// With no clicks, the dynamic player only falls from y 19, so it stays below 20
		// throughout.
		level.transform.position = new Vector3(170f, 19f, 0f);
		Past(() => X <= 140f);
		Assert.True(level.obs4.isKinematic);
		Assert.True(level.obs5.isKinematic);
	}

	[Fact]
	public void Level_9_drops_its_bodies_one_by_one_at_x_100_102_and_104()
	{
		Player9Move level = Load("Level 9").GetComponent<Player9Move>();
		Past(() => X >= 100f);
		Assert.False(level.obs.isKinematic);
		Assert.True(level.obs2.isKinematic);
		Past(() => X >= 102f);
		Assert.False(level.obs2.isKinematic);
		Assert.True(level.obs3.isKinematic);
		Past(() => X >= 104f);
		Frames(10);
		// obs3 starts at y 0, so once it is dynamic, ten frames of gravity take it below 0.
		Assert.True(level.obs3.position.y < 0f);
	}

	[Fact]
	public void Level_10_runs_faster_and_jumps_higher_from_x_37_to_87_only()
	{
		Rigidbody2D rb = Load("Level 10").GetComponent<Rigidbody2D>();
		Past(() => X >= 37f);
		Assert.Equal(24f, rb.velocity.x);
		Program.Do("click", null);
		// Between x 37 and 87 the jump is 10, traced as for 8: 10 - 0.1962.
		Assert.Equal(10f - 9.81f * Engine.FrameTime, rb.velocity.y, 3);
		Past(() => X >= 87f);
		Assert.Equal(20f, rb.velocity.x);
		Program.Do("click", null);
		Assert.Equal(8f - 9.81f * Engine.FrameTime, rb.velocity.y, 3);
	}

	[Fact]
	public void Level_10_removes_the_fire_at_x_115_and_drops_fireObs2_at_x_130_for_0_7_seconds()
	{
		PlayerMovement10 level = Load("Level 10").GetComponent<PlayerMovement10>();
		Past(() => X >= 115f);
		Assert.DoesNotContain(level.fireObs, Engine.Objects);
		Assert.DoesNotContain(level.fireObs1, Engine.Objects);
		Past(() => X >= 130f);
		Assert.False(level.fireObs2.GetComponent<Rigidbody2D>().isKinematic);
		// 0.7 s is 35 frames: after 30 frames (0.6 s) fireObs2 is still there, and after 36 (0.72
		// s) it has been destroyed.
		Frames(30);
		Assert.Contains(level.fireObs2, Engine.Objects);
		Frames(6);
		Assert.DoesNotContain(level.fireObs2, Engine.Objects);
		// No output over five frames means no script logs anything or throws after the
		// destruction.
		Assert.Empty(Written(() => Frames(5)));
	}

	[Fact]
	public void Level_10_changer_turns_the_player_back_and_reveals_the_fire_pairs()
	{
		GameObject player = Load("Level 10");
		PlayerMove10New back = player.GetComponent<PlayerMove10New>();
		// Starting at x 200, the reverse run at -20 crosses 197 after eight frames of 0.4 each.
		player.transform.position = new Vector3(200f, 0f, 0f);
		Program.Do("hit", "Changer");
		Assert.True(player.GetComponent<Collision10>().movementIsChanged);
		Assert.False(player.GetComponent<PlayerMovement10>().enabled);
		Assert.True(back.enabled);
		Past(() => X <= 197f);
		Assert.True(Shown(back.fireObs3) && Shown(back.fireObs4));
		Assert.False(Shown(back.fireObs5));
		Past(() => X <= 102f);
		Assert.True(Shown(back.fireObs15) && Shown(back.fireObs16));
	}

	[Fact]
	public void Level_10_shows_fireObs3_and_4_only_after_the_changer()
	{
		GameObject player = Load("Level 10");
		PlayerMove10New back = player.GetComponent<PlayerMove10New>();
		player.GetComponent<PlayerMovement10>().enabled = false;
		back.enabled = true;
		// Without the Changer, movementIsChanged stays false, so moving from 168 to 167.2 shows
		// fireObs5 but not fireObs3 or fireObs4.
		player.transform.position = new Vector3(168f, 0f, 0f);
		Frames(2);
		Assert.True(Shown(back.fireObs5));
		Assert.False(Shown(back.fireObs3) || Shown(back.fireObs4));
	}

	[Fact]
	public void Level_15_changer_turns_the_player_back_to_reveal_and_drop_the_obstacles()
	{
		GameObject player = Load("Level 15");
		Player15Move2 back = player.GetComponent<Player15Move2>();
		Program.Do("hit", "Changer");
		Assert.False(player.GetComponent<PlayerMovement>().enabled);
		Past(() => X <= 194f);
		Assert.True(Shown(back.obs1) && Shown(back.obs2));
		Assert.False(Shown(back.obs3));
		Past(() => X <= -2.8f);
		Assert.False(back.obs44.GetComponent<Rigidbody2D>().isKinematic);
		Assert.True(back.obs45.GetComponent<Rigidbody2D>().isKinematic);
		Past(() => X <= -6.4f);
		Assert.False(back.obs46.GetComponent<Rigidbody2D>().isKinematic);
		Past(() => X <= -14f);
		// Reflection reads obs1 to obs48 by name. Each was made hidden by Scenes.Obstacle, so all
		// of them are expected to be shown by x -14.
		Assert.All(Enumerable.Range(1, 48), n =>
			Assert.True(Shown((GameObject)typeof(Player15Move2).GetField("obs" + n).GetValue(back))));
		Assert.True(back.obs44.transform.position.y < 0f);
	}

	[Fact]
	public void Level_15_slows_between_x_96_and_52_and_changes_gravity_below_42_and_14()
	{
		Rigidbody2D rb = Load("Level 15").GetComponent<Rigidbody2D>();
		Program.Do("hit", "Changer");
		Past(() => X <= 96f);
		// The speed is -23 per second between x 96 and 52, and returns to -20 below 52.
		Assert.Equal(-23f, rb.velocity.x);
		Past(() => X < 52f);
		Assert.Equal(-20f, rb.velocity.x);
		Assert.Equal(1f, rb.gravityScale);
		Past(() => X <= 42f);
		// The gravity scale is 1.8 from x 42 down to 14, then 1 again.
		Assert.Equal(1.8f, rb.gravityScale);
		Past(() => X <= 14f);
		Assert.Equal(1f, rb.gravityScale);
	}
}
