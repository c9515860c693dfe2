/*
 * A collider whose root is tagged Player entering this trigger sets the static waterDetected.
 * Start clears it whenever the scene loads.
 */
using UnityEngine;

public class WaterFail : MonoBehaviour {

    public static bool waterDetected = false;
    void Start()
    {
        waterDetected = false;


    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.gameObject.tag == "Player")
        {
            waterDetected = true;
            print("water fail");

        }


    }
}
