/*
 * Entering this trigger with an object tagged player loads the scene3 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class finish1 : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {


        if (col.gameObject.tag == "player")
        {
            SceneManager.LoadScene("scene3");
        }
    }
}
