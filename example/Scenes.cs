// The host's scene builder: makes each scene's objects with their inspector values, as the engine would
// load them from the scene files, which are not written. Nothing is drawn.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// These are static, so the same two mixers serve every scene; volumes set in Main Menu survive
	/// a load, and Status can read them.
	/// </summary>
	public static readonly AudioMixer MusicMixer = new AudioMixer();
	public static readonly AudioMixer SoundMixer = new AudioMixer();
	static readonly AudioMixerGroup musicGroup = new AudioMixerGroup();
	static readonly AudioMixerGroup soundGroup = new AudioMixerGroup();

	public static void Build(string name)
	{
		// Main Menu has no player, so it returns before the HUD, pause menu, camera and obstacles
		// are made.
		if (name == "Main Menu")
		{
			SettingsMenu settings = new GameObject("Settings Menu").AddComponent<SettingsMenu>();
			settings.musicMixer = MusicMixer;
			settings.soundMixer = SoundMixer;
			AddAudioManager();
			return;
		}

		// Each level starts near its first threshold; x falls where the speed is negative.
		GameObject player;
		switch (name)
		{
			case "Level 2":
				// Level 2 starts at x 170 running at -10, toward thresholds at 162 and 145.5. obs5
				// gets a PolygonCollider2D besides its box.
				player = Player(170, 60);
				Script<Player2Move>(player, -10).obs5.gameObject.AddComponent<PolygonCollider2D>();
				break;
			case "Level 9":
				player = Player(95, 0);
				Script<Player9Move>(player, 10);
				break;
			case "Level 10":
				player = Player(30, 0);
				Script<PlayerMovement10>(player, 20);
				// A disabled script is neither started nor updated by Engine.Frame until
				// Collision10 enables it on a Changer hit.
				Script<PlayerMove10New>(player, -20).enabled = false;
				player.AddComponent<Collision10>();
				break;
			case "Level 15":
				player = Player(190, 0);
				Script<PlayerMovement>(player, 20);
				Script<Player15Move2>(player, -20).enabled = false;
				player.AddComponent<Collision15>().LoadingDelay = 1f;
				break;
			default:
				Console.WriteLine("No scene named " + name);
				return;
		}

		GameObject normalUI = new GameObject("HUD");
		player.AddComponent<ScoreScript>().scoreText = normalUI.AddComponent<Text>();
		GameObject pauseMenuUI = new GameObject("Pause Menu UI");
		// The pause menu starts inactive, so FindObjectOfType and Engine.Frame skip it until it is
		// activated.
		pauseMenuUI.SetActive(false);
		PauseMenu pauseMenu = new GameObject("Canvas").AddComponent<PauseMenu>();
		pauseMenu.normalUI = normalUI;
		pauseMenu.pauseMenuUI = pauseMenuUI;
		CameraFollow cameraFollow = new GameObject("Main Camera").AddComponent<CameraFollow>();
		cameraFollow.player = player.transform;
		cameraFollow.offset = new Vector3(0, 0, -10);
		AddAudioManager();
		new GameObject("Game Manager").AddComponent<GameManager>().RestartDelay = 1f;

		// One obstacle moved up and down by the two movers, and a MoveDown/MoveUp pair.
		Rigidbody2D moving = Obstacle("Moving Obstacle").GetComponent<Rigidbody2D>();
		ObstacleMovement up = moving.gameObject.AddComponent<ObstacleMovement>();
		ObstacleMovement2 down = moving.gameObject.AddComponent<ObstacleMovement2>();
		down.enabled = false;
		// Both movers share one body and hold references to each other, so either one can hand
		// over to the other; only the up mover runs at first.
		up.obs = down.obst = moving;
		up.move1 = down.movem1 = up;
		up.move2 = down.movem2 = down;
		down.movingSpeed1 = -7f;
		GameObject moveDown = Obstacle("MoveDown");
		obstacleMovement2 downThenUp = moveDown.AddComponent<obstacleMovement2>();
		downThenUp.obs = moveDown.GetComponent<Rigidbody2D>();
		downThenUp.movingSpeed = -7f;
		downThenUp.MoveDown = moveDown;
		downThenUp.MoveUp = Obstacle("MoveUp");
		// MoveUp is inactive, so its body neither falls nor moves until it is activated.
		downThenUp.MoveUp.SetActive(false);
	}

	static GameObject Player(float x, float y)
	{
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(x, y, 0);
		// The player gets a dynamic body, so gravity pulls it every frame.
		player.AddComponent<Rigidbody2D>();
		return player;
	}

	/// <summary>The level script with its speed and jump, and an obstacle of its own for each obstacle field.</summary>
	static T Script<T>(GameObject player, float speed) where T : MonoBehaviour, new()
	{
		T script = player.AddComponent<T>();
		// GetFields() returns only public fields, so private fields get nothing here.
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			// Geschwindigkeit takes the level's speed and Sprungkraft a fixed 8, which the click
			// tests expect as the jump's vertical velocity.
			if (field.Name == "Geschwindigkeit")
				field.SetValue(script, speed);
			else if (field.Name == "Sprungkraft")
				field.SetValue(script, 8f);
			else if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Obstacle(field.Name));
			else if (field.FieldType == typeof(Rigidbody2D) && field.Name != "rb")
				field.SetValue(script, Obstacle(field.Name).GetComponent<Rigidbody2D>());
		}
		return script;
	}

	/// <summary>Hidden and kinematic, with a box collider.</summary>
	static GameObject Obstacle(string name)
	{
		GameObject obstacle = new GameObject(name);
		// Obstacles are kinematic, so Step adds no gravity and each one stays at y 0 until a
		// script makes it dynamic.
		obstacle.AddComponent<SpriteRenderer>().enabled = false;
		obstacle.AddComponent<Rigidbody2D>().isKinematic = true;
		obstacle.AddComponent<BoxCollider2D>();
		return obstacle;
	}

	static void AddAudioManager()
	{
		// Each scene makes its own AudioManager with the same three tracks: looping music on the
		// music group, and two non-looping sounds on the sound group.
		new GameObject("AudioManager").AddComponent<AudioManager>().sounds = new[]
		{
			Track("BackgroundMusic", musicGroup, true),
			Track("PlayerDeath", soundGroup, false),
			Track("LevelComplete", soundGroup, false)
		};
	}

	static Sound Track(string name, AudioMixerGroup group, bool loop)
	{
		return new Sound { name = name, clip = new AudioClip(name), volume = 1f, pitch = 1f, loop = loop, group = group };
	}
}
