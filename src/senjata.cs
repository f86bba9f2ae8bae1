/*
 * Removes this object when something tagged player touches its trigger.
 */
using UnityEngine;

public class senjata : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "player")
        {
            Destroy(this.gameObject);
        }
    }
}
