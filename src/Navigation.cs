/*
 * Public methods load a scene by name or quit the running application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Navigation : MonoBehaviour
{
    public void GantiScene(string scene_name)
    {
        SceneManager.LoadScene(scene_name);
    }

    public void Keluar()
    {
        Application.Quit();
    }
}
