// Stand-in for the Unity engine: the animation, sound, sprite and UI components the game's scripts use.
// Art and sound are placeholders: a clip is just its name, and playing it is reported on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public IReadOnlyDictionary<string, bool> Bools => bools;

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }

    public struct AnimatorStateInfo
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("played " + clip.name);
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
