using System.Collections.Generic; using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
	public Rigidbody2D rb;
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
			// A click replaces the vertical speed with no ground check, so the player can jump
			// again in mid-air. The x speed is forced every frame.
			rb.velocity = new Vector2(rb.velocity.x, Sprungkraft);
		}
	}
}
