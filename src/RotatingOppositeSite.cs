using UnityEngine;

public class RotatingOppositeSite : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns the opposite way to RotatingHammer, -4 degrees per frame about Y, and also depends
        // on the frame rate.
        transform.Rotate(0, -4, 0);
    }
}
