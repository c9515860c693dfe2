/*
 * Sets a static flag, which outlives scene loads, when a collider whose root object is tagged
 * Player enters the trigger; Start clears it again in each newly opened scene.
 */
using UnityEngine;

public class DropPoint : MonoBehaviour {

    public static bool detectDropPoint = false;
    void Start()
    {
        detectDropPoint = false;
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.gameObject.tag == "Player")
        {
            detectDropPoint = true;
        }
    }
}
