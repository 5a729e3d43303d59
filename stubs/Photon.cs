// Stand-in for Photon PUN, the network; this process is the only client.
using System.Reflection;
using UnityEngine;

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();
    }
}

public class PunRPC : System.Attribute { }

public enum PhotonTargets { All }

public class PhotonView : Component
{
    public PhotonPlayer owner;
    public bool isMine => owner == PhotonNetwork.player;

    /// <summary>
    /// Here the method runs at once on this object's own components only, whatever the target, and
    /// nothing is sent, while PUN also delivers the call to other clients.
    /// </summary>
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        foreach (var script in gameObject.components)
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
            if (method?.IsDefined(typeof(PunRPC)) == true) method.Invoke(script, parameters);
        }
    }
}

public class PhotonPlayer(string name)
{
    int score;
    public void AddScore(int scoreToAdd) => score += scoreToAdd;
    public int GetScore() => score;
    public override string ToString() => name;
}

public static class PhotonNetwork
{
    public static bool offlineMode;
    public static PhotonPlayer player;
    public static PhotonPlayer[] playerList;

    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
    {
        var copy = (GameObject)Object.Instantiate(Resources.Load(prefabName), position, rotation);
        copy.GetComponent<PhotonView>().owner = player;
        return copy;
    }
}
