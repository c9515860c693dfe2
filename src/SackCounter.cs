/*
 * A Player-rooted collider entering this trigger adds one to the static sack count and destroys
 * this pickup. Start resets the count.
 */
using UnityEngine;

public class SackCounter : MonoBehaviour
{

    public static int sack=0;
   
    void Start()
    {

        sack = 0;

    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.gameObject.tag == "Player")
        {
            sack++;
            print("sack collecter");
            Destroy(this.gameObject);
        }


    }
}
