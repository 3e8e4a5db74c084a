using UnityEngine;

public class RotatingHammer : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 4 degrees per frame about Y, so the speed depends on the frame rate.
        transform.Rotate(0, 4, 0);
    }
}
