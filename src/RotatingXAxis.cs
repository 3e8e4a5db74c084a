using UnityEngine;

public class RotatingXAxis : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // PlaneFans turn -100 degrees per frame about Z and every other object turns -2, both tied
        // to the frame rate.
        if(gameObject.name!="PlaneFans")
        {
            transform.Rotate(0, 0, -2);
        }
        else
        {
            transform.Rotate(0, 0, -100);
        }
    }
}
