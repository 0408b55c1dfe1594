using UnityEngine;

public class MapManagerR : MonoBehaviour
{
    public GameObject[] maps;

    public void setMapsRref(GameObject[] maps)
    {
        this.maps = maps;
    }
}
