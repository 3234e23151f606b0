using System.Collections.Generic; using UnityEngine;

public class PlayerMovement10 : MonoBehaviour
{
	public Rigidbody2D rb;
	public float Geschwindigkeit;
	public float Sprungkraft;

	public GameObject fireObs;
	public GameObject fireObs1;
	public GameObject fireObs2;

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



		if (transform.position.x >= 37)
		{
			// From x 37, speed is raised by 4 and jumps by 2, overriding the values set above; a
			// speed of 10 becomes 14.
			rb.velocity = new Vector2(Geschwindigkeit + 4, rb.velocity.y);
			if (Input.GetMouseButtonDown(0))
			{
				rb.velocity = new Vector2(rb.velocity.x, Sprungkraft + 2);
			}
		}

		// Past x 87 both blocks run. This one comes later, so it restores the base speed and jump;
		// keep this order.
		if (transform.position.x >= 87)
		{
			rb.velocity = new Vector2(Geschwindigkeit, rb.velocity.y);
			if (Input.GetMouseButtonDown(0))
			{
				rb.velocity = new Vector2(rb.velocity.x, Sprungkraft);
			}
		}

		if (transform.position.x >= 115)
		{
			Destroy(fireObs);
			Destroy(fireObs1);
		}

		if (transform.position.x >= 130 && fireObs2 != null)
		{
			fireObs2.GetComponent<Rigidbody2D>().isKinematic = false;
			// fireObs2 falls from x 130 and is removed 0.7 seconds later.
			Destroy(fireObs2, 0.7f);
		}

	}
}
