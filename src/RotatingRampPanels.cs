using UnityEngine;

public class RotatingRampPanels : MonoBehaviour
{
    public Vector3 currentRotation;
    public float maxRotation;
    // Start is called before the first frame update
    void Start()
    {
        currentRotation = transform.eulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        // currentRotation is refreshed only inside this branch, so a panel whose start X angle is
        // 0 never moves.
        if(currentRotation.x>0)
        {
            currentRotation = transform.eulerAngles;
            // Each frame moves X a fraction 4*deltaTime of the way toward 100; at 60 fps, X goes
            // from 10 to 16.
            currentRotation.x = Mathf.Lerp(currentRotation.x, 100, 4f * Time.deltaTime);
            transform.eulerAngles = currentRotation;
        }
    }
}
