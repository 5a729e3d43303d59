/*
 * Sets the loading-screen sprite from the static map index LoadScreen.LoadMapID once, when the
 * object starts, and sets LoadTimer.LoadMap for the load that follows.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeLoadScreen : MonoBehaviour
{


    public Image ScreenImage;


    public Sprite Map0;
    public Sprite Map1;
    public Sprite Map2;
    public Sprite Map3;
    public Sprite Map4;


    public int MapID;

    // Use this for initialization
    void Start ()
    {
        // Indices 0 to 4 each pick their own sprite; any other value leaves the image and
        // LoadTimer.LoadMap unchanged.
        if (LoadScreen.LoadMapID == 0)
        {
            ScreenImage.sprite = Map0;
            LoadTimer.LoadMap = "DEV ROOM";
            
        }

        if (LoadScreen.LoadMapID == 1)
        {
            ScreenImage.sprite = Map1;
            LoadTimer.LoadMap = "DEV ROOM";
        }

        if (LoadScreen.LoadMapID == 2)
        {
            ScreenImage.sprite = Map2;
            LoadTimer.LoadMap = "DEV ROOM";
        }

        if (LoadScreen.LoadMapID == 3)
        {
            ScreenImage.sprite = Map3;
            LoadTimer.LoadMap = "DEV ROOM";
        }

        if (LoadScreen.LoadMapID == 4)
        {
            ScreenImage.sprite = Map4;
            LoadTimer.LoadMap = "DEV ROOM";
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Copies the static index every frame so this public field keeps tracking it.
        MapID = LoadScreen.LoadMapID;
	}
}
