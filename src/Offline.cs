/*
 * Copies the inspector flag into Photon's offline mode once, at startup.
 */
using UnityEngine;

public class Offline : MonoBehaviour
{

    public bool OfflineModeEnabled;

    void Start()
    {
        PhotonNetwork.offlineMode = OfflineModeEnabled;
    }
    
    void Update()
    {

    }
}
