/*
 * Spawn makes a network copy of the prefab named by PlayerPrefab at SpawnPoint's position and
 * rotation, and ClassID is a public integer.
 */
using UnityEngine;

public class GameManeger : MonoBehaviour
{
    public int ClassID;

    public string PlayerPrefab;
    public Transform SpawnPoint;

    public void Spawn()
    {
        PhotonNetwork.Instantiate(PlayerPrefab, SpawnPoint.position, SpawnPoint.rotation, 0);
    }
}
