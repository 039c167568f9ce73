/*
 * Shows the level-failed panel by activating it when called.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public GameObject levelFailedPanel;

    public void LevelFailed()
    {
        levelFailedPanel.SetActive(true);
    }
}
