/*
 * Data holder for the round's weapon prefabs, maps and decoy.
 */
using UnityEngine;

public class GameResR : MonoBehaviour
{
    public GameObject[] weapons;
    public GameObject[] maps;
    public GameObject decoy;
}
