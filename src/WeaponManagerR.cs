/*
 * Tracks equipped weapon ids, duplicates kept, and the weapon array they index, which
 * SetWeaponsPref sets by reference.
 */
using System.Collections.Generic;
using UnityEngine;

public class WeaponManagerR : MonoBehaviour
{
    public List<int> equipped = new List<int>();
    public GameObject[] weapons;

    public void EquipeGun(int id)
    {
        equipped.Add(id);
    }

    public void SetWeaponsPref(GameObject[] weapons)
    {
        this.weapons = weapons;
    }
}
