/*
 * While Tab is held, fills a panel with one text label per connected player, showing the name and
 * score; releasing Tab clears and hides the panel, and G adds a point to the local player.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreBoard : Photon.MonoBehaviour
{

    public GameObject panel;
    Text username;
    public Font myFont;
    bool scoreboardOpen;
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.G))
        {
            PhotonNetwork.player.AddScore(1);
        }
        if (Input.GetKeyDown(KeyCode.Tab)) 
        {

            panel.SetActive(true);

            // Labels are built once, on the key press, so scores that change while Tab is held are
            // not redrawn.
            foreach (PhotonPlayer player in PhotonNetwork.playerList)
            {
                GameObject go = new GameObject(player.ToString());
                go.transform.position = panel.transform.position;

                go.transform.SetParent(panel.transform);
                username = go.AddComponent<Text>();
                username.text = player.ToString() + "   " + player.GetScore();
                username.font = Font.CreateDynamicFontFromOSFont("Arial", 12);
                username.color = Color.white;


            }
        }
        if (Input.GetKeyUp(KeyCode.Tab))
        {
            // Destroying every child clears the labels, so the next press rebuilds them from
            // scratch.
            foreach (Transform child in panel.transform)
            {
                GameObject.Destroy(child.gameObject);
            }
            panel.SetActive(false);
        }
    }        
}
