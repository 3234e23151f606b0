/*
 * Sets the obstacle's vertical velocity to movingSpeed while keeping its horizontal velocity, and
 * hands control to ObstacleMovement2 once y reaches 2.
 */
using UnityEngine;

public class ObstacleMovement : MonoBehaviour
{
    public Rigidbody2D obs;
    public float movingSpeed = 7f;
    public ObstacleMovement move1;
    public ObstacleMovement2 move2;

    void Update()
    {
        obs.velocity = new Vector2(obs.velocity.x, movingSpeed);
        if (obs.transform.position.y >= 2)
        {
            move1.enabled = false;
            move2.enabled = true;
        }
    }
}
