using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Has no state or behaviour. ScoreScript keeps the shown score.
/// </summary>
public class Score : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
