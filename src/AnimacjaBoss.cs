/*
 * Maps the boss's movement state to Animator bools each frame. moveBOSS.idzie picks walk or idle.
 * Any set przylapany flag then turns walk and idle off and angry on, because later SetBool calls
 * in the same Update win. Example: idzie true with przylapany3 true ends the frame with walk
 * false, idle false and angry true.
 */
using UnityEngine;

public class AnimacjaBoss : MonoBehaviour
{
    Animator animator;
    AnimatorStateInfo stateInfo;
    bool m_angry;
    bool m_walk;


    // Start is called before the first frame update
    void Start()
    {
        m_walk = false;
        animator = GetComponent<Animator>();
        m_angry = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(!moveBOSS.idzie)
        {
            animator.SetBool("idle", true);
            animator.SetBool("walk", false);
            animator.SetBool("angry", false);
        }
        else if(moveBOSS.idzie)
        {
            animator.SetBool("idle", false);
            animator.SetBool("walk", true);
            animator.SetBool("angry", false);
        }
        // The four catch blocks are separate ifs with identical effects, so one flag or several
        // give the same angry result.
        if(moveBOSS.przylapany1)
        {
            animator.SetBool("walk", false);
            animator.SetBool("idle", false);
            animator.SetBool("angry", true);
        }
        if(moveBOSS.przylapany2)
        {
            animator.SetBool("walk", false);
            animator.SetBool("angry", true);
            animator.SetBool("idle", false);
        }
        if(moveBOSS.przylapany3)
        {
            animator.SetBool("walk", false);
            animator.SetBool("angry", true);
            animator.SetBool("idle", false);
        }
        if(moveBOSS.przylapany4)
        {
            animator.SetBool("walk", false);
            animator.SetBool("angry", true);
            animator.SetBool("idle", false);
        }
    }
}
