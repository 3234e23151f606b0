/*
 * Counterpart to ObstacleMovement: it sets vertical velocity to movingSpeed1, and once y is -6 or
 * lower it re-enables ObstacleMovement and disables itself.
 */
using UnityEngine;

public class ObstacleMovement2 : MonoBehaviour
{
    public Rigidbody2D obst;
    public float movingSpeed1 = 7f;
    public ObstacleMovement movem1;
    public ObstacleMovement2 movem2;

    void Update()
    {
        obst.velocity = new Vector2(obst.velocity.x, movingSpeed1);
        if (obst.transform.position.y <= -6)
        {
            movem1.enabled = true;
            movem2.enabled = false;
        }
    }
}
