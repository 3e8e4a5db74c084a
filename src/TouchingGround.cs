using UnityEngine;

public class TouchingGround : MonoBehaviour
{
    public RCC_UIController[] con;
    WheelCollider WC;
    // Start is called before the first frame update
    void Start()
    {
        WC = GetComponent<WheelCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        // con needs at least two entries; con[0] stays pressed only while this wheel is grounded
        // and con[1] is not pressed.
        if(WC.isGrounded && !con[1].pressing)
        {
            con[0].pressing = true;
        }
        else if(con[1].pressing || !WC.isGrounded)
        {
            con[0].pressing = false;
        }
    }
}
