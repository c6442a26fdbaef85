using UnityEngine;

/// <summary>
/// Mirrors moveS.przyKompie into the animator: washing while at the computer, walking otherwise.
/// </summary>
public class AnimacjaS : MonoBehaviour
{
    Animator animator;
    AnimatorStateInfo stateInfo;
    bool m_wash;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        m_wash = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Both bools are written every frame so the Animator never holds both states at once.
        if(moveS.przyKompie)
        {
            animator.SetBool("walk", false);
            animator.SetBool("wash", true);
        }
        else if(!moveS.przyKompie)
        {
            animator.SetBool("walk", true);
            animator.SetBool("wash", false);
        }
    }
}
