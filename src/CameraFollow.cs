using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform player;

     
    public Vector3 offset; 
    // Update is called once per frame
    void Update()
    {
        // The camera snaps to the player every frame without smoothing. The offset is in world
        // units.
        transform.position = player.position + offset; 
    }
}
