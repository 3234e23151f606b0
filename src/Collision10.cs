using UnityEngine;

public class Collision10 : MonoBehaviour
{
    // Read by PlayerMove10New before it reveals fireObs3 and fireObs4.
    public bool movementIsChanged;

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.tag == "Changer")
        {
            Debug.Log("changed");
            movementIsChanged = true;
            // Switches movement mode, as Collision15 does. Both components must be on this object.
            gameObject.GetComponent<PlayerMove10New>().enabled = true;
            gameObject.GetComponent<PlayerMovement10>().enabled = false;
        }
    }
}
