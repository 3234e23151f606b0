// The example program does the host's part for the game's scripts: it loads a scene, runs its frames and
// hands on clicks, collisions, triggers and the menus' buttons, one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program
{
	public static void Main(string[] args)
	{
		// Engine.Load calls this delegate to make the scene's objects, so it has to be set before
		// the first Load; invoking it while still unset would throw.
		Engine.BuildScene = Scenes.Build;
		Engine.Load(args.Length > 0 ? args[0] : "Main Menu");
		Console.WriteLine(Status());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A count of 2 keeps everything after the first word as one argument, so "hit Finish"
			// gives "hit" and "Finish". A blank line gives no words and is skipped.
			string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Console.WriteLine(Do(words[0], words.Length > 1 ? words[1] : null)
				? Status()
				: "Can't do '" + line + "': unknown, a number missing, or nothing in this scene to do it with");
		}
	}

	/// <summary>Carries out one command; false when it can't in this scene.</summary>
	public static bool Do(string command, string argument)
	{
		// A null or non-numeric argument leaves isNumber false and number 0. The invariant culture
		// makes "-7.5" parse the same whatever the system's culture.
		bool isNumber = float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
		GameObject player = Player();
		PauseMenu pauseMenu = Object.FindObjectOfType<PauseMenu>();
		SettingsMenu settings = Object.FindObjectOfType<SettingsMenu>();
		// Each when guard sends a command to the false at the end when its object is missing from
		// this scene or its number is missing.
		switch (command)
		{
			case "frames" when isNumber:
				// The count is compared as a float, so "frames 2.5" runs three frames, and zero or
				// a negative runs none yet still returns true.
				for (int i = 0; i < number; i++)
					Engine.Frame();
				return true;
			case "click":
				Engine.Frame(true);
				return true;
			case "hit" when player != null && argument != null:
				// The throwaway object's tag is the argument, which a player script reads through
				// coll.collider.tag; Collision10, for one, reacts to "Changer".
				GameObject hit = new GameObject(argument) { tag = argument };
				player.SendMessage("OnCollisionEnter2D", new Collision2D(hit.AddComponent<BoxCollider2D>()));
				Object.Destroy(hit);
				return true;
			case "trigger" when player != null:
				GameObject trigger = new GameObject("Trigger");
				player.SendMessage("OnTriggerEnter2D", trigger.AddComponent<BoxCollider2D>());
				Object.Destroy(trigger);
				return true;
			case "pause" when pauseMenu != null:
				pauseMenu.Pause();
				return true;
			case "resume" when pauseMenu != null:
				pauseMenu.Resume();
				return true;
			case "music" when settings != null && isNumber:
				settings.SetMusicVolume(number);
				return true;
			case "sound" when settings != null && isNumber:
				settings.SetSoundVolume(number);
				return true;
			case "show":
				foreach (GameObject go in Engine.Objects)
					Console.WriteLine(Describe(go));
				return true;
		}
		return false;
	}

	public static GameObject Player()
	{
		// Picks the first object named Player in Engine.Objects, active or not, and returns null
		// when the scene has none, as in Main Menu.
		return Engine.Objects.FirstOrDefault(go => go.name == "Player");
	}

	static string Status()
	{
		// A mixer value that was never set reads as 0, so the status shows 0 dB until a slider
		// moves.
		Scenes.MusicMixer.GetFloat("MusicVolume", out float music);
		Scenes.SoundMixer.GetFloat("SoundVolume", out float sound);
		Rigidbody2D body = Player()?.GetComponent<Rigidbody2D>();
		string player = body == null ? "no player" : Invariant(
			$"player at ({body.position.x:0.00}, {body.position.y:0.00}) moving ({body.velocity.x:0.00}, {body.velocity.y:0.00})");
		// Without a ScoreScript the ?. yields null, which concatenates as nothing.
		return Invariant($"[t {Time.time:0.00}] {SceneManager.GetActiveScene().name}: {player}, score ") +
			Object.FindObjectOfType<ScoreScript>()?.scoreText.text + Invariant(
				$", time scale {Time.timeScale}, music {music} dB, sound {sound} dB");
	}

	static string Describe(GameObject go)
	{
		Vector3 at = go.transform.position;
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		Rigidbody2D body = go.GetComponent<Rigidbody2D>();
		return Invariant($"  {go.name}: {(go.activeSelf ? "active" : "inactive")} at ({at.x:0.00}, {at.y:0.00})") +
			(sprite == null ? "" : sprite.enabled ? ", shown" : ", hidden") +
			(body == null ? "" : body.isKinematic ? ", kinematic" : ", dynamic") +
			string.Concat(go.GetComponents<MonoBehaviour>().Select(s => ", " + s.GetType().Name + (s.enabled ? "" : " (off)")));
	}

	static string Invariant(FormattableString text)
	{
		return FormattableString.Invariant(text);
	}
}
