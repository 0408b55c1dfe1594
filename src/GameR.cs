/*
 * Awake copies the four managers found on its own object into static fields for global access; a
 * missing manager leaves its field null.
 */
using UnityEngine;

public class GameR : MonoBehaviour
{
    public static GameManagerR gameManager;
    public static WeaponManagerR weaponManager;
    public static MapManagerR mapManager;
    public static PropManagerR propManager;

    void Awake()
    {
        gameManager = GetComponent<GameManagerR>();
        weaponManager = GetComponent<WeaponManagerR>();
        mapManager = GetComponent<MapManagerR>();
        propManager = GetComponent<PropManagerR>();
    }
}
