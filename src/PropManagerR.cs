/*
 * Keeps the decoy object given to SetDecoyPref, by reference.
 */
using UnityEngine;

public class PropManagerR : MonoBehaviour
{
    public GameObject decoy;

    public void SetDecoyPref(GameObject decoy)
    {
        this.decoy = decoy;
    }
}
