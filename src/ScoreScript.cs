/*
 * Shows score in a UI text every frame and lowers it by one each time any 2D trigger is entered.
 */
using UnityEngine;
using UnityEngine.UI; 


public class ScoreScript : MonoBehaviour
{
    public Text scoreText;
    public int score;

    // Update is called once per frame
    void Update()
    {
        scoreText.text = score.ToString();
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        Debug.Log("Triggered");
        score--; 
    }
}
