/*
 * Drives the player sideways at a fixed speed with click-to-jump, and reveals a scripted course of
 * obstacles as the player's x position falls past hard-coded thresholds. Each frame Update first
 * rewrites the velocity, then runs every threshold check; a passing check enables that obstacle's
 * SpriteRenderer, and nothing here disables one again, so an obstacle stays visible once reached.
 * Some ranges also change the player's own motion: a slower speed between x 52 and 96, and
 * stronger gravity below x 42 that drops back to normal below x 14. Three obstacles are also
 * handed to physics by turning off isKinematic.
 */
using System.Collections.Generic; using UnityEngine;
using UnityEngine.UI;

public class Player15Move2 : MonoBehaviour
{
	/// <summary>
	/// Start replaces this with the Rigidbody2D on the same GameObject, so any reference assigned
	/// in the Inspector is discarded.
	/// </summary>
	public Rigidbody2D rb;
	/// <summary>
	/// Horizontal speed applied every frame; the thresholds below fire as x decreases, so the
	/// course assumes movement toward negative x.
	/// </summary>
	public float Geschwindigkeit;
	public float Sprungkraft;

	/// <summary>
	/// Each obsN must carry a SpriteRenderer, and obs44 to obs46 also need a Rigidbody2D, because
	/// Update uses the GetComponent results without null checks.
	/// </summary>
	public GameObject obs1;
	public GameObject obs2;
	public GameObject obs3;
	public GameObject obs4;
	public GameObject obs5;
	public GameObject obs6;
	public GameObject obs7;
	public GameObject obs8;
	public GameObject obs9;
	public GameObject obs10;
	public GameObject obs11;
	public GameObject obs12;
	public GameObject obs13;
	public GameObject obs14;
	public GameObject obs15;
	public GameObject obs16;
	public GameObject obs17;
	public GameObject obs18;
	public GameObject obs19;
	public GameObject obs20;
	public GameObject obs21;
	public GameObject obs22;
	public GameObject obs23;
	public GameObject obs24;
	public GameObject obs25;
	public GameObject obs26;
	public GameObject obs27;
	public GameObject obs28;
	public GameObject obs29;
	public GameObject obs30;
	public GameObject obs31;
	public GameObject obs32;
	public GameObject obs33;
	public GameObject obs34;
	public GameObject obs35;
	public GameObject obs36;
	public GameObject obs37;
	public GameObject obs38;
	public GameObject obs39;
	public GameObject obs40;
	public GameObject obs41;
	public GameObject obs42;
	public GameObject obs43;
	public GameObject obs44;
	public GameObject obs45;
	public GameObject obs46;
	public GameObject obs47;
	public GameObject obs48;
	void Start()
	{
		//Greife auf die Komponente auf der GameObject zu
		rb = GetComponent<Rigidbody2D>();
	}

	void Update()
	{


		//geht, setzt velocity auf x-achse auf unsere vordefinierte Variable
		rb.velocity = new Vector2(Geschwindigkeit, rb.velocity.y);
		//bipsprung -> keine Ongaben zur Höhe
		if (Input.GetMouseButtonDown(0))
		{
			// Replaces rather than adds to the vertical velocity, so a click lifts the player the
			// same way in mid-air as on the ground.
			rb.velocity = new Vector2(rb.velocity.x, Sprungkraft);
		}

		// Every check is independent and repeated each frame, so a start position already below
		// several thresholds enables all of them in the first frame.
		if (rb.transform.position.x <= 194)
		{
			obs1.GetComponent<SpriteRenderer>().enabled = true;
			obs2.GetComponent<SpriteRenderer>().enabled = true;

		}
		if (rb.transform.position.x <= 182)
		{
			obs3.GetComponent<SpriteRenderer>().enabled = true;
			obs4.GetComponent<SpriteRenderer>().enabled = true;
			obs5.GetComponent<SpriteRenderer>().enabled = true;
			obs6.GetComponent<SpriteRenderer>().enabled = true;

		}
		if (rb.transform.position.x <= 170)
		{
			obs7.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 160)
		{
			obs8.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 157)
		{
			obs9.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 151)
		{
			obs10.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 144)
		{
			obs11.GetComponent<SpriteRenderer>().enabled = true;
		}


		// Overrides the speed set at the top of Update for this frame only; with Geschwindigkeit
		// -8 the player moves at -11 inside 52..96, and -8 returns on the next frame outside the
		// range. The y component is kept, so a jump made this frame survives.
		if (rb.transform.position.x <= 96 && rb.transform.position.x >= 52)
		{
			rb.velocity = new Vector2(Geschwindigkeit - 3, rb.velocity.y);
			obs18.GetComponent<SpriteRenderer>().enabled = true;
			obs19.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 89)
		{
			obs13.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 85)
		{
			obs12.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 80)
		{
			obs14.GetComponent<SpriteRenderer>().enabled = true;
		}

		if (rb.transform.position.x <= 77)
		{
			obs15.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 70)
		{
			obs16.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 68)
		{
			obs17.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 51)
		{
			obs20.GetComponent<SpriteRenderer>().enabled = true;
		}
		// The nested test leaves gravity at 1.8 between x 14 and 42 and at 1 at or below 14. Above
		// 42 nothing resets gravityScale, so moving back right keeps whichever value was last set.
		// Both branches log every frame.
		if (rb.transform.position.x <= 42)
		{
			rb.gravityScale = 1.8f;
			Debug.Log("dskjcnisuebv");
			if (rb.transform.position.x <= 14)
			{
				rb.gravityScale = 1f;
				Debug.Log("odcn");
			}
		}
		
		// Slightly above 42, so these two appear just before the gravity change starts.
		if (rb.transform.position.x <= 42.42)
		{
			obs21.GetComponent<SpriteRenderer>().enabled = true;
			obs22.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 36)
		{
			obs23.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 35)
		{
			obs24.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 34)
		{
			obs25.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 33)
		{
			obs26.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 32)
		{
			obs27.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 31)
		{
			obs28.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 30)
		{
			obs29.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 29)
		{
			obs30.GetComponent<SpriteRenderer>().enabled = true;
		}

		if (rb.transform.position.x <= 14.4)
		{
			obs31.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 14)
		{
			obs32.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 13.5)
		{
			obs33.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 12)
		{
			obs34.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 11.5)
		{
			obs35.GetComponent<SpriteRenderer>().enabled = true;
		}
		
		if (rb.transform.position.x <= 11)
		{
			obs36.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 10.5)
		{
			obs37.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 10)
		{
			obs38.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= 7.1)
		{
			obs39.GetComponent<SpriteRenderer>().enabled = true;
			obs40.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= -1.3)
		{
			obs41.GetComponent<SpriteRenderer>().enabled = true;
		}

		if (rb.transform.position.x <= -2.8)
		{
			obs42.GetComponent<SpriteRenderer>().enabled = true;
			// With isKinematic off, obs44 is moved by the physics engine and starts responding to
			// gravity and collisions; obs45 and obs46 follow at -4.8 and -6.4.
			obs44.GetComponent<Rigidbody2D>().isKinematic = false;
			obs44.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= -4.8)
		{
			obs45.GetComponent<Rigidbody2D>().isKinematic = false;
			obs45.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= -6.4)
		{
			obs46.GetComponent<Rigidbody2D>().isKinematic = false;
			obs46.GetComponent<SpriteRenderer>().enabled = true;
        }

		// obs43 appears after obs44 to obs46 despite its number, because order is set by
		// threshold, not by name.
		if (rb.transform.position.x <= -10)
		{
			obs43.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (rb.transform.position.x <= -14)
		{
			obs47.GetComponent<SpriteRenderer>().enabled = true;
			obs48.GetComponent<SpriteRenderer>().enabled = true;
		}
	}

}
