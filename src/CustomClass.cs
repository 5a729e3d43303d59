/*
 * Each frame, shows exactly one of three scope objects, chosen by the optic dropdown's selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomClass : MonoBehaviour
{

    public Dropdown OpticList;

    public GameObject Scope1;
    public GameObject Scope2;
    public GameObject Scope3;


    // Update is called once per frame
    void Update ()
    {
        //Sights
        if (OpticList.value == 0)
        {
            Scope1.SetActive(true);
            Scope2.SetActive(false);
            Scope3.SetActive(false);
        }
        // Values 0, 1 and 2 map to Scope1, Scope2 and Scope3; any other value leaves the scopes as
        // they were last set.
        if (OpticList.value == 1)
        {
            Scope1.SetActive(false);
            Scope2.SetActive(true);
            Scope3.SetActive(false);
        }
        if (OpticList.value == 2)
        {
            Scope1.SetActive(false);
            Scope2.SetActive(false);
            Scope3.SetActive(true);
        }
    }
}
