/*
 * Reacts to this object's 2D collisions by the other collider's tag. A "no" tag freezes position,
 * ends the game and plays the death sound. A "Finish" tag plays the win sound and loads the main
 * menu after LoadingDelay seconds. A "Changer" tag swaps PlayerMovement for Player15Move2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; 

public class Collision15 : MonoBehaviour
{

    public Rigidbody2D rb;
    public float LoadingDelay; 
    
    private void OnCollisionEnter2D(Collision2D coll)
    {
        

        rb = GetComponent<Rigidbody2D>();
        if (coll.collider.tag == "no")
        {
            Debug.Log("We collided"); 
            rb.constraints = RigidbodyConstraints2D.FreezePosition; 
            FindObjectOfType<GameManager>().EndTheGame();
            FindObjectOfType<AudioManager>().Play("PlayerDeath");
        }
        if (coll.collider.tag == "Finish")
        {
            Debug.Log("Level Won!");
            // Invoke finds LoadNextLevel by this string, so renaming the method breaks the delayed
            // load.
            Invoke("LoadNextLevel", LoadingDelay);
            FindObjectOfType<AudioManager>().Play("LevelComplete");
        }
        if (coll.collider.tag == "Changer")
        {
            Debug.Log("changed"); 
            gameObject.GetComponent<Player15Move2>().enabled = true; 
            gameObject.GetComponent<PlayerMovement>().enabled = false;

        }


    }
    public void LoadNextLevel()
    {
        SceneManager.LoadScene("Main Menu");
    }

}
