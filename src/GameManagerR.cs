/*
 * Keeps the tutorial step; StartGame clones the weapon at each equipped id into guns, repeats
 * included.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManagerR : MonoBehaviour
{
    public int ydcount;
    public List<GameObject> guns = new List<GameObject>();

    public void StartGame()
    {
        foreach (int id in GameR.weaponManager.equipped)
        {
            guns.Add(Instantiate(GameR.weaponManager.weapons[id]));
        }
    }
}
