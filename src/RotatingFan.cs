using UnityEngine;

public class RotatingFan : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rotation is per frame with no deltaTime, so spin speed follows the frame rate; only an
        // object named wheels turns on X, at 50 degrees a frame.
        if(gameObject.name!="wheels")
        {
            transform.Rotate(0, 0, 1);
        }
        else
        {
            transform.Rotate(50, 0, 0);
        }
    }
}
