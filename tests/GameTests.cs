/*
 * xUnit tests play whole scenes through the Play helpers and Program.Do, then check what the
 * game's scripts did to objects, sounds, menus, the HUD and obstacles. Time advances only through
 * frames of 0.02 s at time scale 1, so every delay is counted in frames. Collisions and triggers
 * come from host commands, because none are detected by the physics step.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class RunTests
{
	[Fact]
	public void A_hazard_freezes_the_player_plays_its_death_and_restarts_the_level_after_the_delay()
	{
		GameObject player = Load("Level 15");
		Frames(5);
		float x = X;
		Program.Do("hit", "no");
		Assert.True(Sound("PlayerDeath").isPlaying);
		// The hit comes at t 0.1 s, so a 1 s RestartDelay falls due at 1.1 s. After 45 more frames
		// it is 1.0 s and the player must not have moved; 10 more frames pass 1.1 s.
		Frames(45);
		Assert.Equal(x, X);
		Assert.Same(player, Program.Player());
		Frames(10);
		// Engine.Load runs at the end of the frame in which the invoke fires and makes a new
		// Player object, whose fresh body has no constraints.
		Assert.NotSame(player, Program.Player());
		Assert.Equal(RigidbodyConstraints2D.None, Program.Player().GetComponent<Rigidbody2D>().constraints);
		Assert.Equal("Level 15", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void The_finish_plays_its_sound_and_loads_the_main_menu_after_the_delay()
	{
		Load("Level 15");
		Frames(1);
		Program.Do("hit", "Finish");
		Assert.True(Sound("LevelComplete").isPlaying);
		// The Finish hit comes at t 0.02 s, and a 1 s LoadingDelay loads at 1.02 s. It is still
		// Level 15 after 45 more frames (0.92 s) and Main Menu after 10 more.
		Frames(45);
		Assert.Equal("Level 15", SceneManager.GetActiveScene().name);
		Frames(10);
		Assert.Equal("Main Menu", SceneManager.GetActiveScene().name);
	}
}

public class SoundTests
{
	[Fact]
	public void Each_sound_gets_its_own_source_from_its_fields_and_the_music_starts()
	{
		Load("Level 9");
		Frames(1);
		foreach (Sound sound in AudioManager.instance.sounds)
		{
			Assert.Same(sound.clip, sound.source.clip);
			Assert.Equal((sound.volume, sound.pitch, sound.loop), (sound.source.volume, sound.source.pitch, sound.source.loop));
			Assert.Same(sound.group, sound.source.outputAudioMixerGroup);
		}
		// There are three Track entries, so three distinct sources show that no two sounds share a
		// source.
		Assert.Equal(3, AudioManager.instance.sounds.Select(sound => sound.source).Distinct().Count());
		Assert.True(Sound("BackgroundMusic").isPlaying);
		Assert.False(Sound("PlayerDeath").isPlaying);
		AudioManager.instance.Play("PlayerDeath");
		Assert.True(Sound("PlayerDeath").isPlaying);
	}

	[Fact]
	public void The_audio_manager_of_a_later_scene_destroys_itself_and_the_music_starts_once()
	{
		string written = Written(() =>
		{
			GameObject player = Load("Level 15");
			Frames(1);
			AudioManager first = AudioManager.instance;
			Program.Do("hit", "no");
			Until(() => Program.Player() != player);
			AudioManager later = Engine.Objects.Select(go => go.GetComponent<AudioManager>())
				.Single(manager => manager != null && manager != first);
			// This frame lets Engine.Frame call the later manager's Awake, since new scripts are
			// awoken at the start of the next frame.
			Frames(1);
			Assert.Same(first, AudioManager.instance);
			Assert.Contains(first.gameObject, Engine.Objects);
			Assert.DoesNotContain(later.gameObject, Engine.Objects);
			Assert.All(later.sounds, sound => Assert.Null(sound.source));
		});
		// AudioSource.Play writes a line with the clip's name, so exactly one such line across
		// both scenes means the music was not started again.
		Assert.Single(written.Split('\n'), line => line.Contains("BackgroundMusic"));
	}

	[Fact]
	public void Playing_an_unknown_sound_throws()
	{
		Load("Main Menu");
		Frames(1);
		// Main Menu also gets an AudioManager, and an unknown name is expected to end in a
		// NullReferenceException instead of being ignored.
		Assert.Throws<NullReferenceException>(() => AudioManager.instance.Play("Applause"));
	}
}

public class MenuTests
{
	[Fact]
	public void Pause_swaps_the_menus_and_stops_time_until_resume()
	{
		Load("Level 15");
		Frames(1);
		Program.Do("pause", null);
		Assert.True(Find("Pause Menu UI").activeSelf);
		Assert.False(Find("HUD").activeSelf);
		float x = X;
		// With a time scale of 0, each frame's deltaTime is 0, so Step moves no body and x stays
		// put.
		Frames(10);
		Assert.Equal(x, X);
		Program.Do("resume", null);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Find("Pause Menu UI").activeSelf);
		Assert.True(Find("HUD").activeSelf);
		Frames(1);
		Assert.True(X > x);
	}

	[Fact]
	public void The_sliders_set_each_mixers_volume()
	{
		Load("Main Menu");
		// These are the static mixers in Scenes, so the values outlast this scene. GetFloat
		// returns true only for a name that was set.
		Program.Do("music", "-20");
		Program.Do("sound", "-7.5");
		Assert.True(Scenes.MusicMixer.GetFloat("MusicVolume", out float music));
		Assert.True(Scenes.SoundMixer.GetFloat("SoundVolume", out float sound));
		Assert.Equal((-20f, -7.5f), (music, sound));
	}
}

public class HudTests
{
	[Fact]
	public void Each_trigger_costs_a_point_shown_from_the_next_frame()
	{
		Load("Level 9");
		Frames(1);
		Text score = Find("HUD").GetComponent<Text>();
		Program.Do("trigger", null);
		Program.Do("trigger", null);
		// The score is still "0" because the HUD text is expected to change only in the next
		// frame.
		Assert.Equal("0", score.text);
		Frames(1);
		Assert.Equal("-2", score.text);
	}

	[Fact]
	public void The_camera_stands_at_the_player_plus_its_offset()
	{
		GameObject player = Load("Level 9");
		Frames(5);
		// Engine.Frame runs Update before the physics step, so the camera in frame six is expected
		// at the position the player reached in frame five.
		Vector3 at = player.transform.position;
		Frames(1);
		Vector3 camera = Find("Main Camera").transform.position;
		Assert.Equal((at.x, at.y, -10f), (camera.x, camera.y, camera.z));
	}
}

public class ObstacleTests
{
	[Fact]
	public void The_movers_hand_the_obstacle_on_at_y_2_and_y_minus_6()
	{
		Load("Level 9");
		GameObject moving = Find("Moving Obstacle");
		ObstacleMovement up = moving.GetComponent<ObstacleMovement>();
		ObstacleMovement2 down = moving.GetComponent<ObstacleMovement2>();
		Until(() => !up.enabled);
		Assert.True(down.enabled);
		// The obstacle may overshoot by up to one frame's travel, hence the 0.3 margin. x stays 0
		// because obstacles start at the origin and are kinematic.
		Assert.InRange(moving.transform.position.y, 2f, 2.3f);
		Assert.Equal(0f, moving.transform.position.x);
		Until(() => up.enabled);
		Assert.False(down.enabled);
		Assert.InRange(moving.transform.position.y, -6.3f, -6f);
		Assert.Equal(0f, moving.transform.position.x);
	}

	[Fact]
	public void MoveDown_hands_over_to_MoveUp_at_y_minus_6()
	{
		Load("Level 9");
		GameObject moveDown = Find("MoveDown");
		GameObject moveUp = Find("MoveUp");
		Assert.False(moveUp.activeSelf);
		Until(() => !moveDown.activeSelf);
		Assert.True(moveUp.activeSelf);
		Assert.InRange(moveDown.transform.position.y, -6.3f, -6f);
		Assert.Equal(0f, moveDown.transform.position.x);
	}
}
