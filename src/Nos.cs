/*
 * Acts as a boost pad: when a Player-tagged collider enters this trigger, the assigned Car's
 * Rigidbody gets a 4000 forward acceleration along world Z, independent of mass.
 */
using UnityEngine;
using UnityEngine.UI;

public class Nos : MonoBehaviour
{
    public GameObject Car;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            Car.GetComponent<Rigidbody>().AddForce(Vector3.forward * 4000f, ForceMode.Acceleration);
        }
    }
}
