using UnityEngine;

/// <summary>
/// Reads the static MoveP1.czyidzie, which MoveP1 resets each frame before input, so idle shows
/// whenever the stick is centred.
/// </summary>
public class AnimationPlayer : MonoBehaviour
{
    Animator animator;
    AnimatorStateInfo stateInfo;
    bool m_walk;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        m_walk = false;
    }

    // Update is called once per frame
    void Update()
    {  
        // Walk and idle are always set as opposite values.
        if(MoveP1.czyidzie)
        {
            animator.SetBool("walk", true);
            animator.SetBool("idle", false);
        }
        else if(!MoveP1.czyidzie)
        {
            animator.SetBool("idle", true);
            animator.SetBool("walk", false);
        }
    }
}
