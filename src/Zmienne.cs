using UnityEngine;

/// <summary>
/// These statics hold the final scores across the scene change to the end screen.
/// </summary>
public class Zmienne : MonoBehaviour
{
    public static float P1w;
    public static float P2w;
    public static float P3w;
    public static float P4w;

 

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
