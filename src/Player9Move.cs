using System.Collections.Generic; using UnityEngine;

public class Player9Move : MonoBehaviour
{
	public Rigidbody2D rb;
	public Rigidbody2D obs;
	public Rigidbody2D obs2;
	public Rigidbody2D obs3;
	public float Geschwindigkeit;
	public float Sprungkraft;

	public int scoreText;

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

		// wenn Player in eine entsprechende Position ist, lässt sich das nachfolgende GameObject nutzen

		if (transform.position.x >= 100)
		{
			// These checks use >=, so this level runs toward larger x. The three bodies are
			// released two units apart, at x 100, 102 and 104, and stay released.
			obs.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		}
		if (transform.position.x >= 102)
		{
			obs2.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		}
		if (transform.position.x >= 104)
		{
			obs3.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		}

	}
}
