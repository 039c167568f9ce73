using UnityEngine;

public class WaterTrigger : MonoBehaviour
{
    /// <summary>
    /// Runs for any collider entering the zone, not only the player.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        FindObjectOfType<LevelManager>().LevelFailed(); // 플레이어가 물에 빠진거니까 레벨 패배
    }
}
