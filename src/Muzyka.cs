/*
 * Keeps a single Muzyka object alive across scene loads: the first to wake becomes the shared
 * instance, and later copies destroy themselves.
 */
using UnityEngine;

public class Muzyka : MonoBehaviour
{
    private static Muzyka instance;
    public static Muzyka Instance { get { return instance; } }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject); // Zniszcz powieloną instancję
            return;
        }

        instance = this;
        DontDestroyOnLoad(this.gameObject); // Zachowaj instancję między scenami
    }
}
