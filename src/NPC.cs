/*
 * Provides waypoint walking for patrolling characters. A subclass calls ruch each frame with one
 * axis and a target. ruch then moves the Transform t along a straight leg, keeps it near the line
 * of the last recorded corner, and advances kroki when the leg ends. Before the first call, px and
 * pz must hold the starting position, and t and aa must be assigned.
 */
using UnityEngine;

public class NPC : Balans
{
    /// <summary>
    /// The last corner reached. The leg direction is chosen by comparing cel to these values, not
    /// to the live position.
    /// </summary>
    protected float px = -22, pz = -14;
    [SerializeField]  protected GameObject aa;
    /// <summary>
    /// rotacja lets ruch set the facing once at the start of each leg. czyOdczekano is not used
    /// here, only by subclasses.
    /// </summary>
    protected bool rotacja = true, czyOdczekano=false;
    /// <summary>
    /// Step counter starting at 1. ruch increments it once per finished leg, so a subclass can
    /// switch on it.
    /// </summary>
    protected int kroki = 1;
    protected float czas1 = 0;
    protected Transform t;
    protected float sleep;

    /// <summary>
    /// Moves one leg toward cel along x ('x') or z (any other char) at 10 units/s. When
    /// the target is passed, it records the new corner, advances kroki and re-arms rotacja, so the
    /// caller's step switch moves on.
    /// </summary>
    protected void ruch(char zCZYx, float cel)
    {
        if (zCZYx == 'x')
        {
            // A cel equal to px falls to the -x branch.
            if (cel > px)
            {
                if (rotacja)
                {
                    // Facing is aa's rotation plus a yaw offset: +90 for +x, -90 for -x, 0 for +z
                    // and 180 for -z.
                    t.rotation = aa.transform.rotation;
                    t.Rotate(new Vector3(0, 90, 0));
                    rotacja = false;
                }
                // The leg ends on the first frame this check fails, so the object can overshoot
                // cel by up to one frame's step of 10 × deltaTime. px records cel itself, not the
                // overshot position.
                if (t.position.x <= cel)
                {
                    t.position += new Vector3(1, 0, 0) * 10 * Time.deltaTime;
                    // Drift of 0.5 or more off the corner's z is pulled back at 10 units/s. For
                    // example, with pz 20 and z 20.7, the object also moves toward -z until z
                    // drops below 20.5.
                    if (t.position.z >= pz + 0.5f)
                    {
                        t.position += new Vector3(0, 0, -1) * 10 * Time.deltaTime;
                    }
                    else if (t.position.z <= pz - 0.5f)
                    {
                        t.position += new Vector3(0, 0, 1) * 10 * Time.deltaTime;
                    }
                }
                else
                {
                    px = cel;
                    kroki++;
                    rotacja = true;
                }
            }
            else
            {
                if (rotacja)
                {
                    t.rotation = aa.transform.rotation;
                    t.Rotate(new Vector3(0, -90, 0));
                    rotacja = false;
                }
                if (t.position.x >= cel)
                {
                    t.position += new Vector3(-1, 0, 0) * 10 * Time.deltaTime;
                    if (t.position.z >= pz + 0.5f)
                    {
                        t.position += new Vector3(0, 0, -1) * 10 * Time.deltaTime;
                    }
                    else if (t.position.z <= pz - 0.5f)
                    {
                        t.position += new Vector3(0, 0, 1) * 10 * Time.deltaTime;
                    }
                }
                else
                {
                    px = cel;
                    kroki++;
                    rotacja = true;
                }
            }
        }
        else
        {
            if (cel > pz)
            {
                if (rotacja)
                {
                    t.rotation = aa.transform.rotation;
                    rotacja = false;
                }
                if (t.position.z <= cel)
                {
                    t.position += new Vector3(0, 0, 1) * 10 * Time.deltaTime;
                    if (t.position.x >= px + 0.5f)
                    {
                        t.position += new Vector3(-1, 0, 0) * 10 * Time.deltaTime;
                    }
                    else if (t.position.x <= px - 0.5f)
                    {
                        t.position += new Vector3(1, 0, 0) * 10 * Time.deltaTime;
                    }
                }
                else
                {
                    pz = cel;
                    kroki++;
                    rotacja = true;
                }
            }
            else
            {
                if (rotacja)
                {
                    t.rotation = aa.transform.rotation;
                    t.Rotate(new Vector3(0, 180, 0));
                    rotacja = false;
                }
                if (t.position.z >= cel)
                {
                    t.position += new Vector3(0, 0, -1) * 10 * Time.deltaTime;
                    if (t.position.x >= px + 0.5f)
                    {
                        t.position += new Vector3(-1, 0, 0) * 10 * Time.deltaTime;
                    }
                    else if (t.position.x <= px - 0.5f)
                    {
                        t.position += new Vector3(1, 0, 0) * 10 * Time.deltaTime;
                    }
                }
                else
                {
                    pz = cel;
                    kroki++;
                    rotacja = true;
                }
            }
        }
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
