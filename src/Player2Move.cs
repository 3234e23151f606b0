using System.Collections.Generic; using UnityEngine;

public class Player2Move : MonoBehaviour
{
	public Rigidbody2D rb;
	public float Geschwindigkeit;
	public float Sprungkraft;

	public Rigidbody2D obs4;
	public Rigidbody2D obs5;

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


		//hole Gameobject und ändere an Rigidbody2D isKinametic auf false
		if (transform.position.x <= 162 && transform.position.y >= 20)
		{
			// Released only while the player is at or above y 20 and at or below x 162. obs5 below
			// uses x 145.5 instead.
			obs4.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
			// Without its collider the falling obstacle passes through the player and the ground.
			// obs5 needs a PolygonCollider2D instead.
			obs4.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}

		if (transform.position.x <= 145.5 && transform.position.y >= 20)
		{
			obs5.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
			obs5.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
		}
	}

}
