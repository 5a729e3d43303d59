/*
 * Sets the animator's Shooting flag while Fire1 is held, at most once per RateOfFire seconds.
 */
using UnityEngine;

public class GunAnim : MonoBehaviour
{

	public Animator anim;
    public float RateOfFire;
    private float cooldown;

	// Update is called once per frame
	void Update()
	{
        cooldown -= Time.deltaTime;
		if (Input.GetButton ("Fire1")) 
		{
            // Returning early leaves Shooting unchanged until the cooldown runs out.
            if (cooldown > 0f) return;
			anim.SetBool ("Shooting", true);
            cooldown = RateOfFire;
		} 
		else
		{
			anim.SetBool ("Shooting", false);
		}
	}
}
