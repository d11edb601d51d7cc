/*
 * Keeps one background-sound object alive across scene loads: the first instance to wake becomes
 * the shared Instance, and later copies destroy themselves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BgSoundController : MonoBehaviour
{
    public static BgSoundController Instance { get { return instance; } }
    static BgSoundController instance = null;
    // Use this for initialization
    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }

        // Only the kept instance reaches this line, because the duplicate branch returns first.
        DontDestroyOnLoad(this.gameObject);
    }
}
