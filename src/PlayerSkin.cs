using UnityEngine;

public class PlayerSkin : Photon.MonoBehaviour
{

    public Renderer Rend;

    // Use this for initialization
    void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Only the owning client sends the RPC, so each player broadcasts their own skin rather
        // than every copy of them doing so.
        if (photonView.isMine)
        {
            photonView.RPC("ChangeSkin", PhotonTargets.All, MenuManeger.CustomSkin.name);
        }
    }

    [PunRPC]
    void ChangeSkin(string skin)
    {
        // Runs on every client that receives it and loads the sender's skin by name.
        Rend.material = (Material)Resources.Load(skin);
    }
}
