/*
 * On its first frame, loads the scene at build index 2, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Launcher : MonoBehaviour
{
    private void Start()
    {
        SceneManager.LoadScene(2);
    }
}
