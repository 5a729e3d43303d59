/*
 * Each frame, snaps this object's local position and the main camera's field of view to the aim
 * pair while Fire2 is held, and to the rest pair otherwise.
 */
using UnityEngine;

public class AimDownSights : MonoBehaviour
{
    public Vector3 RestPos;
    public Vector3 AimPos;

    public float FOVRest;
    public float FOVAim;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetButton("Fire2"))
        {
            transform.localPosition = AimPos;
            Camera.main.fieldOfView = FOVAim;
        }
        else
        {
            transform.localPosition = RestPos;
            Camera.main.fieldOfView = FOVRest;
        }
    }
}
