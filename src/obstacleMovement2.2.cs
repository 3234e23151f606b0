/*
 * Sets the obstacle's vertical velocity to movingSpeed each frame, keeping its x velocity; at or
 * below y = -6 it activates MoveUp and deactivates MoveDown.
 */
using System.Collections.Generic; using UnityEngine;

public class obstacleMovement2 : MonoBehaviour
{
    public Rigidbody2D obs;
    public GameObject MoveDown;
    public GameObject MoveUp;
    public float movingSpeed = 7f;
    // Update is called once per frame
    void Update()
    {
        obs.velocity = new Vector2(obs.velocity.x, movingSpeed);
        if (obs.gameObject.transform.position.y <= -6)
        {
            MoveUp.SetActive(true);
            MoveDown.SetActive(false);
        }
    }
}
