/*
 * When an object tagged player enters this trigger, scene2 is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class finish : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {


        if (col.gameObject.tag == "player")
        {
            SceneManager.LoadScene("scene2");
        }
    }
}
