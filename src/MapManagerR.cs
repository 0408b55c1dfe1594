/*
 * Keeps the map array given to setMapsPref, by reference.
 */
using UnityEngine;

public class MapManagerR : MonoBehaviour
{
    public GameObject[] maps;

    public void setMapsPref(GameObject[] maps)
    {
        this.maps = maps;
    }
}
