/*
 * PointEnter and PointDown each play one clip through source with PlayOneShot, which layers over
 * any clip already playing.
 */
using UnityEngine;

public class Audio : MonoBehaviour
{
    public AudioClip hover;
    public AudioClip click;
    public AudioClip scream;
    public AudioSource source;

    public void PointEnter()
    {
        source.PlayOneShot(hover);
    }

    public void PointDown()
    {
        source.PlayOneShot(click);
    }
}
