/*
 * Shows msgImg while a collider whose root object is tagged Player is inside this trigger, and
 * hides it on exit.
 */
using UnityEngine;

public class MsgShow : MonoBehaviour {
    public GameObject msgImg;

	public void OnTriggerEnter (Collider col) {
        if (col.transform.root.gameObject.tag == "Player")
        {
            msgImg.SetActive(true);

        }

	}
    public void OnTriggerExit(Collider col)
    {
        if (col.transform.root.gameObject.tag == "Player")
        {
            msgImg.SetActive(false);

        }

    }


}
