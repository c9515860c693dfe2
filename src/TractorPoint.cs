using UnityEngine;

public class TractorPoint : MonoBehaviour {
    public GameObject Tractor;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Follows the tractor's x and z at a fixed height of 60, copying its rotation.
        transform.position = new Vector3(Tractor.transform.position.x, 60, Tractor.transform.position.z);
        transform.rotation = Tractor.transform.rotation;

	}

}
