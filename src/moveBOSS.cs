/*
 * Moves the boss along a fixed patrol and penalises players found playing or working near
 * computers. Update is a state machine on kroki. Step 1 waits oczekiwanieBOSSA. The walking legs
 * call ruch. Steps 3, 5, 7, 9 and 11 also call wykryj and stop the boss while any catch flag is
 * set. Reset steps between those legs clear the flags, and a return route ends the cycle. wykryj
 * adds penalties to potrzebaProg and sets the static flags, which AnimacjaBoss reads together with
 * idzie.
 */
using UnityEngine;

public class moveBOSS : NPC
{
    /// <summary>
    /// These GameObjects supply positions only. Start fills them with GameObject.Find, which
    /// overwrites any value assigned in the Inspector.
    /// </summary>
    public GameObject Player1;
    public GameObject Player2;
    public GameObject Player3;
    public GameObject Player4;
    public GameObject Comp1;
    public GameObject Comp2;
    public GameObject Comp3;
    public GameObject Comp4;
    /// <summary>
    /// Set true on every walking frame and false during the opening wait and detection halts;
    /// AnimacjaBoss maps it to walk or idle.
    /// </summary>
    public static bool idzie;
    /// <summary>
    /// One flag per player. wykryj sets it when that player is caught, and it blocks further
    /// penalties for that player until a halt ends or a reset step clears it.
    /// </summary>
    public static bool przylapany1, przylapany2, przylapany3, przylapany4;

    /// <summary>
    /// Side 1 checks Comp1 and Comp3; side 2 checks Comp2 and Comp4. A side's own players (1 and 3,
    /// or 2 and 4) pay karaZaGranie for playing at the computer with their number. They pay
    /// karaZaPrzeszkadzanie for playing or working at the other computer on that side, and nothing
    /// for working at their own. Players from the other side pay karaZaPrzeszkadzanie for playing
    /// or working near either computer. play and work come from P1 to P4; positions come from
    /// Player1 to Player4.
    /// </summary>
    private void wykryj(int strona)
    {
        if (strona == 1)
        {
            if (!przylapany1)
            {
                // A playing player is caught only at one of the two side-1 computers.
                if (P1.play)
                {
                    // The distance test is inclusive. P1 playing 4.0 units from Comp1 is caught:
                    // potrzebaProg goes, for example, from 75 to 85, and przylapany1 blocks a
                    // second penalty on later frames.
                    if (Vector3.Distance(Comp1.transform.position, Player1.transform.position) <= dystansAktywnosci)
                    {
                        P1.potrzebaProg += karaZaGranie;
                        przylapany1 = true;
                    }
                    else if (Vector3.Distance(Comp3.transform.position, Player1.transform.position) <= dystansAktywnosci)
                    {
                        // Comp3 is tested only when Comp1 is out of range, so a player within 4
                        // units of both pays 10, not 15.
                        P1.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany1 = true;
                    }
                }
                // Working near Comp1, player 1's own computer, adds nothing; only working near
                // Comp3 costs 15.
                if (P1.work)
                {
                    if (Vector3.Distance(Comp3.transform.position, Player1.transform.position) <= dystansAktywnosci)
                    {
                        przylapany1 = true;
                        P1.potrzebaProg += karaZaPrzeszkadzanie;
                    }
                }
            }
            if (!przylapany3)
            {
                if (P3.play)
                {
                    if (Vector3.Distance(Comp3.transform.position, Player3.transform.position) <= dystansAktywnosci)
                    {
                        P3.potrzebaProg += karaZaGranie;
                        przylapany3 = true;
                    }
                    else if (Vector3.Distance(Comp1.transform.position, Player3.transform.position) <= dystansAktywnosci)
                    {
                        P3.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany3 = true;
                    }
                }
                if (P3.work)
                {
                    if (Vector3.Distance(Comp1.transform.position, Player3.transform.position) <= dystansAktywnosci)
                    {
                        przylapany3 = true;
                        P3.potrzebaProg += karaZaPrzeszkadzanie;
                    }
                }
            }
            // Player 2 belongs to side 2, so here either activity near Comp1 or Comp3 costs 15,
            // with no separate playing penalty.
            if (P2.play || P2.work)
            {
                if (!przylapany2)
                {
                    if (Vector3.Distance(Comp1.transform.position, Player2.transform.position) <= dystansAktywnosci)
                    {
                        P2.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany2 = true;
                    }
                    else if (Vector3.Distance(Comp3.transform.position, Player2.transform.position) <= dystansAktywnosci)
                    {
                        P2.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany2 = true;
                    }
                }
            }
            if (P4.play || P4.work)
            {
                if (!przylapany4)
                {
                    if (Vector3.Distance(Comp1.transform.position, Player4.transform.position) <= dystansAktywnosci)
                    {
                        P4.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany4 = true;
                    }
                    else if (Vector3.Distance(Comp3.transform.position, Player4.transform.position) <= dystansAktywnosci)
                    {
                        P4.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany4 = true;
                    }
                }
            }
        }
        else if (strona == 2)
        {
            // As on side 1, the catch flag is set only inside a distance match.
            if (!przylapany2)
            {
                // Same rules with Comp2 in place of Comp1 and Comp4 in place of Comp3: P2 pays 10
                // for playing at Comp2 and 15 at Comp4.
                if (P2.play)
                {
                    if (Vector3.Distance(Comp2.transform.position, Player2.transform.position) <= dystansAktywnosci)
                    {
                        P2.potrzebaProg += karaZaGranie;
                        przylapany2 = true;
                    }
                    else if (Vector3.Distance(Comp4.transform.position, Player2.transform.position) <= dystansAktywnosci)
                    {
                        P2.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany2 = true;
                    }
                }
                if (P2.work)
                {
                    if (Vector3.Distance(Comp4.transform.position, Player2.transform.position) <= dystansAktywnosci)
                    {
                        przylapany2 = true;
                        P2.potrzebaProg += karaZaPrzeszkadzanie;
                    }
                }
            }
            if (!przylapany4)
            {
                if (P4.play)
                {
                    if (Vector3.Distance(Comp4.transform.position, Player4.transform.position) <= dystansAktywnosci)
                    {
                        P4.potrzebaProg += karaZaGranie;
                        przylapany4 = true;
                    }
                    else if (Vector3.Distance(Comp2.transform.position, Player4.transform.position) <= dystansAktywnosci)
                    {
                        P4.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany4 = true;
                    }
                }
                if (P4.work)
                {
                    if (Vector3.Distance(Comp2.transform.position, Player4.transform.position) <= dystansAktywnosci)
                    {
                        przylapany4 = true;
                        P4.potrzebaProg += karaZaPrzeszkadzanie;
                    }
                }
            }
            // Side-1 players pay karaZaPrzeszkadzanie near either side-2 computer, whether playing
            // or working.
            if (P1.play || P1.work)
            {
                if (!przylapany1)
                {
                    if (Vector3.Distance(Comp2.transform.position, Player1.transform.position) <= dystansAktywnosci)
                    {
                        P1.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany1 = true;
                    }
                    else if (Vector3.Distance(Comp4.transform.position, Player1.transform.position) <= dystansAktywnosci)
                    {
                        P1.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany1 = true;
                    }
                }
            }
            if (P3.play || P3.work)
            {
                if (!przylapany3)
                {
                    if (Vector3.Distance(Comp2.transform.position, Player3.transform.position) <= dystansAktywnosci)
                    {
                        P3.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany3 = true;
                    }
                    else if (Vector3.Distance(Comp4.transform.position, Player3.transform.position) <= dystansAktywnosci)
                    {
                        P3.potrzebaProg += karaZaPrzeszkadzanie;
                        przylapany3 = true;
                    }
                }
            }
        }
    }

    
    
    
    
    // Start is called before the first frame update
    void Start()
    {
        // The statics outlive scene loads, so they are cleared here. Otherwise a restarted scene
        // could begin with the boss halted for a catch.
        idzie = false;
        przylapany1 = przylapany2 = przylapany3 = przylapany4 = false;
        // px and pz get -22 and -14, the same values the closing steps 21 and 20 pass to ruch.
        pz = -14f;
        px = -22f;
        t = GetComponent<Transform>();
        // GameObject.Find returns null when no active object has the name, so the scene needs
        // active objects with exactly these names.
        Comp1 = GameObject.Find("Comp1");
        Comp2 = GameObject.Find("Comp2");
        Comp3 = GameObject.Find("Comp3");
        Comp4 = GameObject.Find("Comp4");
        Player1 = GameObject.Find("Player1");
        Player2 = GameObject.Find("Player2");
        Player3 = GameObject.Find("Player3");
        Player4 = GameObject.Find("Player4");
    }

    // Update is called once per frame
    void Update()
    {
        // With kroki at 1 and the wait not done, the boss stands still and adds frame time to
        // czas1. After 10 seconds, czyOdczekano sends later frames to the branch below, where
        // kroki 1 starts walking.
        if (!czyOdczekano && kroki == 1)
        {
            idzie = false;
            czas1 += Time.deltaTime;
            if (czas1 >= oczekiwanieBOSSA)
            {
                czyOdczekano = true;
            } 
        }
        else
        {
            // This method itself increments kroki only in steps 4, 6, 8, 10, 12 and 17, and resets
            // it to 1 after step 21. The movement steps only call ruch.
            if (kroki == 1)
            {
                // Steps 1 and 2 walk without calling wykryj, so nobody can be caught on them.
                ruch('x', 8.4f);
                idzie = true;
            }
            else if (kroki == 2)
            {
                ruch('z', 5.5f);
                idzie = true;
            }

            else if (kroki == 3)
            {
                // While any flag is set, the boss stands and adds to sleep. After
                // czasPostojuBossaPoWykryciu (3 seconds) it clears all flags and walks on. wykryj
                // still runs during the halt, so players not yet flagged can be caught then.
                // Because wykryj runs again in the same frame the flags clear, a player still
                // playing at Comp1 is caught at once. That player pays another 10 every 3 seconds
                // while the boss stays on this leg.
                if (przylapany1 || przylapany2 || przylapany3 || przylapany4)
                {
                    idzie = false;
                    sleep += Time.deltaTime;
                    if (sleep >= czasPostojuBossaPoWykryciu)
                    {
                        przylapany1 = false;
                        przylapany2 = false;
                        przylapany3 = false;
                        przylapany4 = false;
                        idzie = true;
                        sleep = 0f;
                    }
                }
                else
                {
                    ruch('x', -4f);
                    idzie = true;
                }
                // Detection follows the movement decision, so a catch made here first stops the
                // boss on the next frame.
                wykryj(1);
            }
            else if (kroki == 4)
            {
                // This step takes one frame: it clears the flags so a catch from step 3 does not
                // halt step 5, then moves on.
                przylapany1 = false;
                przylapany2 = false;
                przylapany3 = false;
                przylapany4 = false;
                kroki += 1;
            }
            else if (kroki == 5)
            {
                if (przylapany1 || przylapany2 || przylapany3 || przylapany4)
                {
                    idzie = false;
                    sleep += Time.deltaTime;
                    if (sleep >= czasPostojuBossaPoWykryciu)
                    {
                        przylapany1 = false;
                        przylapany2 = false;
                        przylapany3 = false;
                        przylapany4 = false;
                        idzie = true;
                        sleep = 0f;
                    }
                }
                else
                {
                    ruch('z', 4f);
                    idzie = true;
                }
                // Step 5 still watches only side 1.
                wykryj(1);
            }
            else if (kroki == 6)
            {
                przylapany1 = false;
                przylapany2 = false;
                przylapany3 = false;
                przylapany4 = false;
                sleep = 0f;
                kroki += 1;
            }
            else if (kroki == 7)
            {
                // Same halt logic as step 3; sleep was reset in step 6, so the 3-second halt
                // starts from zero.
                if (przylapany1 || przylapany2 || przylapany3 || przylapany4)
                {
                    idzie = false;
                    sleep += Time.deltaTime;
                    if (sleep >= czasPostojuBossaPoWykryciu)
                    {
                        przylapany1 = false;
                        przylapany2 = false;
                        przylapany3 = false;
                        przylapany4 = false;
                        sleep = 0f;
                        idzie = true;
                    }
                }
                else
                {
                    ruch('x', 25.5f);
                    idzie = true;
                }
                // This is the only leg that checks both sides. A player flagged by the side-1
                // check is skipped by the side-2 check in the same frame, so they pay at most one
                // penalty per catch.
                wykryj(1);
                wykryj(2);
            }
            else if (kroki == 8)
            {
                przylapany1 = false;
                przylapany2 = false;
                przylapany3 = false;
                przylapany4 = false;
                sleep = 0f;
                kroki += 1;
            }
            else if (kroki == 9)
            {
                if (przylapany1 || przylapany2 || przylapany3 || przylapany4)
                {
                    idzie = false;
                    sleep += Time.deltaTime;
                    if (sleep >= czasPostojuBossaPoWykryciu)
                    {
                        przylapany1 = false;
                        przylapany2 = false;
                        przylapany3 = false;
                        przylapany4 = false;
                        sleep = 0f;
                        idzie = true;
                    }
                }
                else
                {
                    ruch('z', 5.5f);
                    idzie = true;
                }
                // Steps 9 and 11 watch only side 2, Comp2 and Comp4.
                wykryj(2);
            }
            else if (kroki == 10)
            {
                przylapany1 = false;
                przylapany2 = false;
                przylapany3 = false;
                przylapany4 = false;
                sleep = 0f;
                kroki += 1;
            }
            else if (kroki == 11)
            {
                if (przylapany1 || przylapany2 || przylapany3 || przylapany4)
                {
                    idzie = false;
                    sleep += Time.deltaTime;
                    if (sleep >= czasPostojuBossaPoWykryciu)
                    {
                        przylapany1 = false;
                        przylapany2 = false;
                        przylapany3 = false;
                        przylapany4 = false;
                        sleep = 0f;
                        idzie = true;
                    }
                }
                else
                {
                    ruch('x', 8.4f);
                    idzie = true;
                }
                wykryj(2);
            }
            else if (kroki == 12)
            {
                przylapany1 = false;
                przylapany2 = false;
                przylapany3 = false;
                przylapany4 = false;
                sleep = 0f;
                kroki += 1;
            }
            else if(kroki == 13)
            {
                // Steps 13 to 21 form the return route: wykryj is not called, the flags stay as
                // step 12 left them, and idzie stays true.
                ruch('z', -14f);
                idzie = true;
            }
            else if(kroki == 14)
            {
                ruch('x', -14.5f);
                idzie = true;
            }
            else if(kroki == 15)
            {
                ruch('z', 8.3f);
                idzie = true;
            }
            else if(kroki == 16)
            {
                ruch('x', -22.9f);
                idzie = true;
            }
            else if(kroki == 17)
            {
                // EkspresBar sets czyZaparzona once brewing reaches czasParzeniaKAWY. Clearing it
                // here returns that bar to empty, since EkspresBar then computes pas as 1 while
                // nothing is brewing.
                if (EkspresBar.czyZaparzona)
                { 
                    EkspresBar.czyZaparzona = false;
                }
                // Step 17 takes one frame whether or not the flag was set.
                kroki++;
                idzie = true;
            }
            else if(kroki == 18)
            {
                ruch('z', -1.9f);
                idzie = true;
            }
            else if(kroki == 19)
            {
                ruch('x', -14.5f);
                idzie = true;
            }
            else if(kroki == 20)
            {
                ruch('z', -14f);
                idzie = true;
            }
            else if(kroki == 21)
            {
                ruch('x', -22f);
                idzie = true;
            }
            else
            {
               // Any kroki past 21 restarts the cycle. Clearing czyOdczekano and czas1 makes the
               // boss wait another 10 seconds at step 1 before walking again.
               kroki = 1;
                 czyOdczekano = false;
            idzie = false;
            czas1 = 0f;
            }
        }
        
    }
}
