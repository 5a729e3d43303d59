/*
 * Network-callable effects for a fired shot: each RPC plays its weapon's sound at the start point,
 * spawns a tracer at the start point and an impact object at the end point, and turns both to face
 * along the shot.
 */
using UnityEngine;

public class FXManeger : MonoBehaviour
{

    public GameObject BulletFXPrefab;
    public GameObject Ricoshae;


    public AudioClip NormalGunShot;
    public AudioClip PistolGunShot;
    public AudioClip SniperGunShot;



    [PunRPC]
    void NormalBulletFX(Vector3 startPos, Vector3 endPos)
    {
        Debug.Log("NormalBulletFX");
        
        // The clip plays at the shot's start position at a fifth of full volume.
        AudioSource.PlayClipAtPoint(NormalGunShot, startPos, 0.2f);

        // The rotation points from startPos toward endPos; if the two points are equal, the
        // direction is zero and Unity falls back to the identity rotation.
        Instantiate(BulletFXPrefab, startPos,
            Quaternion.LookRotation(endPos - startPos));    

        Instantiate(Ricoshae, endPos,
            Quaternion.LookRotation(endPos - startPos));
    }


    [PunRPC]
    void PistolBulletFX(Vector3 startPos, Vector3 endPos)
    {
        Debug.Log("PistolBulletFX");

        AudioSource.PlayClipAtPoint(PistolGunShot, startPos, 0.2f);

        Instantiate(BulletFXPrefab, startPos,
            Quaternion.LookRotation(endPos - startPos));

        Instantiate(Ricoshae, endPos,
            Quaternion.LookRotation(endPos - startPos));
    }

    [PunRPC]
    void SniperBulletFX(Vector3 startPos, Vector3 endPos)
    {
        Debug.Log("SniperBulletFX");

        AudioSource.PlayClipAtPoint(SniperGunShot, startPos, 0.2f);

        Instantiate(BulletFXPrefab, startPos,
            Quaternion.LookRotation(endPos - startPos));

        Instantiate(Ricoshae, endPos,
            Quaternion.LookRotation(endPos - startPos));
    }
}
