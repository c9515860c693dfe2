using UnityEngine;

public class Luggage : MonoBehaviour {
    /// <summary>
    /// One static flag shared by all instances, set by contact with layer 9.
    /// </summary>
    public static bool Over;
	// Use this for initialization
	void Start () {
        Over = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter(Collision Col)
    {
        if (Col.gameObject.layer == 9)
        {
            Over = true;
        }
    }
}
