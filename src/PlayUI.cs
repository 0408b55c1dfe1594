/*
 * Round screen registered statically on Awake; updatePlayData shows the saved coin count, which is
 * 0 when none is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayUI : MonoBehaviour
{
    public static PlayUI playUIScript;

    void Awake()
    {
        playUIScript = this;
    }

    public void updatePlayData()
    {
        GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
    }
}
