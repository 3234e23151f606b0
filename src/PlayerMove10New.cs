/*
 * Moves the player at a fixed horizontal speed with click-to-jump and, as x decreases past fixed
 * thresholds, makes pairs of fire obstacles visible by enabling their SpriteRenderers. The first
 * pair also waits for a movementIsChanged flag on a Collision10 object, so it appears only once
 * that flag is true. Nothing here hides an obstacle again.
 */
using System.Collections.Generic; using UnityEngine;

public class PlayerMove10New : MonoBehaviour
{
	public Rigidbody2D rb;
	public float Geschwindigkeit;
	public float Sprungkraft;

	public GameObject fireObs3;
	public GameObject fireObs4;
	public GameObject fireObs5;
	public GameObject fireObs6;
	public GameObject fireObs7;
	public GameObject fireObs8;
	public GameObject fireObs9;
	public GameObject fireObs10;
	public GameObject fireObs11;
	public GameObject fireObs12;
	public GameObject fireObs13;
	public GameObject fireObs14;
	public GameObject fireObs15;
	public GameObject fireObs16;

	// Start is called before the first frame update
	void Start()
	{
		//Greife auf die Komponente auf der GameObject zu
		rb = GetComponent<Rigidbody2D>();
	}

	// Update is called once per frame
	void Update()
	{


		//geht, setzt velocity auf x-achse auf unsere vordefinierte Variable
		rb.velocity = new Vector2(Geschwindigkeit, rb.velocity.y);
		//bipsprung -> keine Ongaben zur Höhe
		if (Input.GetMouseButtonDown(0))
		{
			rb.velocity = new Vector2(rb.velocity.x, Sprungkraft);
		}

		// FindObjectOfType searches the scene on every frame; a Collision10 object must exist, or
		// the null result throws when the flag is read.
		if (FindObjectOfType<Collision10>().movementIsChanged == true)
		{
			// Uses the Rigidbody2D position rather than the Transform, which can differ slightly
			// between physics steps; every later check compares transform x.
			if (rb.position.x <= 197)
			{
				fireObs3.GetComponent<SpriteRenderer>().enabled = true;
				fireObs4.GetComponent<SpriteRenderer>().enabled = true;
			}
		}

		if (rb.transform.position.x <= 168)
		{
			fireObs5.GetComponent<SpriteRenderer>().enabled = true;
			fireObs6.GetComponent<SpriteRenderer>().enabled = true;
		}

		if (rb.transform.position.x <= 156)
		{
			fireObs7.GetComponent<SpriteRenderer>().enabled = true;
			fireObs8.GetComponent<SpriteRenderer>().enabled = true;
		}

		if (rb.transform.position.x <= 145)
		{
			fireObs9.GetComponent<SpriteRenderer>().enabled = true;
			fireObs10.GetComponent<SpriteRenderer>().enabled = true;
		}

		if (rb.transform.position.x <= 130)
		{
			fireObs11.GetComponent<SpriteRenderer>().enabled = true;
			fireObs12.GetComponent<SpriteRenderer>().enabled = true;
		}

		if (rb.transform.position.x <= 116)
		{
			fireObs13.GetComponent<SpriteRenderer>().enabled = true;
			fireObs14.GetComponent<SpriteRenderer>().enabled = true;
		}

		if (rb.transform.position.x <= 102)
		{
			fireObs15.GetComponent<SpriteRenderer>().enabled = true;
			fireObs16.GetComponent<SpriteRenderer>().enabled = true;
		}
	}

}
