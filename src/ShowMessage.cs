/*
 * Popup registered statically on Awake; showMsg writes its Text, then activates the hidden object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowMessage : MonoBehaviour
{
    public static ShowMessage msg;

    void Awake()
    {
        msg = this;
    }

    public void showMsg(string text)
    {
        GetComponent<Text>().text = text;
        gameObject.SetActive(true);
    }
}
