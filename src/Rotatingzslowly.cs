using UnityEngine;

public class Rotatingzslowly : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns -1 degree per frame about Z, so it turns more slowly at low frame rates.
        transform.Rotate(0, 0, -1);
    }
}
