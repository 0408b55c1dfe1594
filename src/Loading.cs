/*
 * Loading screen registered statically on Awake; HideLoadingDelay deactivates it one second later
 * via Invoke.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    public static Loading loadScript;

    void Awake()
    {
        loadScript = this;
    }

    public void HideLoadingDelay()
    {
        Invoke("HideLoading", 1f);
    }

    void HideLoading()
    {
        gameObject.SetActive(false);
    }
}
