/*
 * A player-tagged object entering this trigger loads the akhir scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class finish2 : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {


        if (col.gameObject.tag == "player")
        {
            SceneManager.LoadScene("akhir");
        }
    }
}
