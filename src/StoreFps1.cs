/*
 * Store screen registered statically on Awake; updateStoreFps1 writes the saved coin count into
 * its Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreFps1 : MonoBehaviour
{
    public static StoreFps1 storeScript;

    void Awake()
    {
        storeScript = this;
    }

    public void updateStoreFps1()
    {
        GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
    }
}
