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
            GetComponent<PhotonView>().RPC("ChangeSkin", PhotonTargets.All, null);
        }
    }

    [PunRPC]
    void ChangeSkin()
    {
        // Runs on every client that receives it and reads that client's static
        // MenuManeger.CustomSkin.
        Rend.material = MenuManeger.CustomSkin;
    }
}
