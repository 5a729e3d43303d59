/*
 * Class-selection menu: each button method stores a class number in the scene's GameManeger and
 * shows the matching weapon panel, and Spawn removes the menu and then asks GameManeger to spawn.
 */
using UnityEngine;

public class CreateAClassManager : Photon.MonoBehaviour
{
    public GameObject Primary;
    public GameObject Secendary;


    private GameManeger gamemaneger;
    // Update is called once per frame


    void Update ()
    {
        
		
	}

    void Start()
    {
        // Every button method and Spawn write through this reference.
        gamemaneger = FindObjectOfType<GameManeger>();

        Primary.SetActive(false);
        Secendary.SetActive(false);
    }

    public void Assalt()
    {
        gamemaneger.ClassID = 1;

        Primary.SetActive(true);
        Secendary.SetActive(false);
    }

    public void Heavy()
    {
        gamemaneger.ClassID = 2;

        Primary.SetActive(false);
        Secendary.SetActive(false);
    }


    public void Recon()
    {
        gamemaneger.ClassID = 3;

        Primary.SetActive(false);
        Secendary.SetActive(true);
    }

	public void Spawn()
	{
		// Unity defers Destroy to the end of the frame, so the call below still runs.
		Destroy(gameObject);
		gamemaneger.Spawn ();
	}
}
