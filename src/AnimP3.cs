using UnityEngine;

/// <summary>
/// Same pattern as AnimationPlayer but bound to MoveP3's static walking flag.
/// </summary>
public class AnimP3 : MonoBehaviour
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
        // Walk and idle are always written as a complementary pair each frame.
        if(MoveP3.czyidzie)
        {
            animator.SetBool("walk", true);
            animator.SetBool("idle", false);
        }
        else if(!MoveP3.czyidzie)
        {
            animator.SetBool("idle", true);
            animator.SetBool("walk", false);
        }
    }
}
