/*
 * Runs a looping patrol for one character as a step machine on the inherited kroki. After a timed
 * wait it opens a two-part door and walks its legs through ruch. At four stops it lowers the
 * workProgress of P1, P3, P4 and P2 in turn when the matching Player object is too far away. Three
 * further stops are plain 4 s pauses, after which it walks back through the door and restarts at
 * step 1. Start must run first, since it finds the door halves, the patroller, Player1 and aa by
 * name and sets the starting corner.
 */
using UnityEngine;

public class moveS : NPC
{
    /// <summary>
    /// The patroller's own object, found by name. The penalty distance is measured from it.
    /// </summary>
    private GameObject Sprza;
    /// <summary>
    /// Public, but Start overwrites it with Player1. After each checking stop it is swapped to the
    /// next object: Player3, Player4, Player2, then Player1 again.
    /// </summary>
    public GameObject Player;
    public GameObject widaL, widaR;
    /// <summary>
    /// Arms the door helpers, which move the doors only while this is true.
    /// </summary>
    private bool winda1;
    private bool przylapany = false;
    /// <summary>
    /// True during the four checking stops and the three 4 s pauses. False while walking or while
    /// the doors move.
    /// </summary>
    public static bool przyKompie = false;
    public static int work;
    public static int play;
    /// <summary>
    /// Moves the halves toward each other at 10 units/s. On the frame widaR reaches x 14 or less,
    /// the halves still move, and then winda1 is cleared so later calls do nothing until it is
    /// re-armed.
    /// </summary>
    private void Zamknij()
    {
        if (winda1)
        {
            if (widaR.transform.position.x <= 14)
            {
                winda1 = false;
            }
            widaR.transform.position += new Vector3(-1, 0, 0) * 10 * Time.deltaTime;
            widaL.transform.position += new Vector3(1, 0, 0) * 10 * Time.deltaTime;
        }
    }
    private void Otworz()
    {
        if (winda1)
        {
            // From x 17 on, the inward step in Zamknij cancels the outward step below, so the
            // doors hold at that width while winda1 stays true.
            if (widaR.transform.position.x >= 17)
            {
                Zamknij();
            }
            widaR.transform.position += new Vector3(1, 0, 0) * 10 * Time.deltaTime;
            widaL.transform.position += new Vector3(-1, 0, 0) * 10 * Time.deltaTime;
        }
    }
    void Start()
    {
        // The start corner for ruch. Steps 29 and 30 bring the patroller back to 10.7, 20 before
        // each loop restarts.
        px = 10.7f;
        pz = 20;
        Sprza = GameObject.Find("sprzataczka");
        Player = GameObject.Find("Player1");
        t = GetComponent<Transform>();
        widaL = GameObject.Find("widnaL");
        widaR = GameObject.Find("windaR");
        aa = GameObject.Find("Plane");
        przylapany = false;
        przyKompie = false;
    }
    void Update()
    {
        // Step 1 has two phases. First it idles until 20 s elapse with czyOdczekano false, then it
        // opens doors for 0.3 s with czyOdczekano true.
        if (czyOdczekano==false && kroki == 1)
        {
            czas1 += Time.deltaTime;
            if (czas1 >= czasDoSPRZATACZKI)
            {
                czyOdczekano = true;
                winda1 = true;
                czas1 = 0;
            }
        }
        else if (kroki == 1)
        {
            Otworz();
            czas1 += Time.deltaTime;
            if (czas1 > 0.3f)
            {
                kroki++;
            }
        }   //winda
        else if (kroki == 2)
        {
            // Clears the 0.3 s door timer. Keeping winda1 true lets step 3's Zamknij close the
            // doors while the patroller walks away.
            czas1 = 0;
            ruch('z', 6.9f);
            winda1 = true;
        }
        else if (kroki == 3)
        {
            ruch('x', -2.2f);
            Zamknij();
        }
        else if (kroki == 4)
        {
            ruch('z', 9.26f);
        }
        else if (kroki == 5)
        {
            przyKompie = true;
            czas1 += Time.deltaTime;
            // A player is penalised once per visit if they are 6 or more units from the patroller.
            // przylapany is cleared when the patroller leaves the desk.
            if (!przylapany && (Vector3.Distance(Sprza.transform.position, Player.transform.position) >= graczOdSprzataczki))
            {
                przylapany = true;
                // Clamped at zero. For example, with a deduction of 5, a progress of 3 becomes 0
                // and a progress of 12 becomes 7.
                if (P1.workProgress <= odjeciePtkPrzezSPRZATACZKE)
                {
                    P1.workProgress = 0;
                }
                else
                {
                    P1.workProgress -= odjeciePtkPrzezSPRZATACZKE;
                }
            }
            // Each checking stop lasts czasSprzataczkiPrzyCompGRACZA seconds of czas1. It then
            // points Player at the next object to check and resets the timer and the penalty flag.
            if (czas1 >= czasSprzataczkiPrzyCompGRACZA)
            {
                Player = GameObject.Find("Player3");
                przylapany = false;
                czas1 = 0;
                kroki++;
            }
        }
        else if (kroki == 6)
        {
            ruch('z', 2);
            przyKompie = false;
        }
        else if (kroki == 7)
        {
            // Step 7 checks P3 against Player3, which was chosen at the end of step 5. Steps 11
            // and 13 do the same for P4 and P2.
            przyKompie = true;
            czas1 += Time.deltaTime;
            if (!przylapany && (Vector3.Distance(Sprza.transform.position, Player.transform.position) >= graczOdSprzataczki))
            {
                przylapany = true;
                if (P3.workProgress <= odjeciePtkPrzezSPRZATACZKE)
                {
                    P3.workProgress = 0;
                }
                else
                {
                    P3.workProgress -= odjeciePtkPrzezSPRZATACZKE;
                }
            }
            if (czas1 >= czasSprzataczkiPrzyCompGRACZA)
            {
                Player = GameObject.Find("Player4");
                przylapany = false;
                czas1 = 0;
                kroki++;
            }
        }
        else if (kroki == 8)
        {
            przyKompie = false;
            ruch('z', 6.9f);
        }
        else if (kroki == 9)
        {
            przyKompie = false;
            ruch('x', 23.9f);
        }
        else if (kroki == 10)
        {
            przyKompie = false;
            ruch('z', 2.5f);
        }
        else if (kroki == 11)
        {
            przyKompie = true;
            czas1 += Time.deltaTime;
            if (!przylapany && (Vector3.Distance(Sprza.transform.position, Player.transform.position) >= graczOdSprzataczki))
            {
                przylapany = true;
                if (P4.workProgress <= odjeciePtkPrzezSPRZATACZKE)
                {
                    P4.workProgress = 0;
                }
                else
                {
                    P4.workProgress -= odjeciePtkPrzezSPRZATACZKE;
                }
            }
            if (czas1 >= czasSprzataczkiPrzyCompGRACZA)
            {
                Player = GameObject.Find("Player2");
                przylapany = false;
                czas1 = 0;
                kroki++;
            }
        }
        else if (kroki == 12)
        {
            przyKompie = false;
            ruch('z', 11.5f);
        }
        else if (kroki == 13)
        {
            przyKompie = true;
            czas1 += Time.deltaTime;
            if (!przylapany && (Vector3.Distance(Sprza.transform.position, Player.transform.position) >= graczOdSprzataczki))
            {
                przylapany = true;
                if (P2.workProgress <= odjeciePtkPrzezSPRZATACZKE)
                {
                    P2.workProgress = 0;
                }
                else
                {
                    P2.workProgress -= odjeciePtkPrzezSPRZATACZKE;
                }
            }
            if (czas1 >= czasSprzataczkiPrzyCompGRACZA)
            {
                Player = GameObject.Find("Player1");
                przylapany = false;
                czas1 = 0;
                kroki++;
            }
        }
        else if (kroki == 14)
        {
            przyKompie = false;
            ruch('z', 6.9f);
        }
        else if (kroki == 15)
        {
            przyKompie = false;
            ruch('x', 9);
        }
        else if (kroki == 16)
        {
            przyKompie = false;
            ruch('z', -13.5f);
        }
        else if (kroki == 17)
        {
            przyKompie = false;
            ruch('x', -20.2f);
        }
        else if (kroki == 18)
        {
            przyKompie = false;
            ruch('z', -12.1f);
        }
        else if (kroki == 19)
        {
            // Steps 19, 23 and 26 are plain 4 s stops: przyKompie is true, but nobody is
            // penalised.
            przyKompie = true;
            czas1 += Time.deltaTime;
            if (czas1 >= 4f)
            {
                czas1 = 0;
                kroki++;
            }
        }
        else if (kroki == 20)
        {
            przyKompie = false;
            ruch('z', -13.5f);
        }
        else if (kroki == 21)
        {
            przyKompie = false;
            ruch('x', -13.5f);
        }
        else if (kroki == 22)
        {
            przyKompie = false;
            ruch('z', 10.65f);
        }
        else if (kroki == 23)
        {
            przyKompie = true;
            czas1 += Time.deltaTime;
            if (czas1 >= 4f)
            {
                czas1 = 0;
                kroki++;
            }
        }
        else if (kroki == 24)
        {
            przyKompie = false;
            ruch('z', 6f);
        }
        else if (kroki == 25)
        {
            przyKompie = false;
            ruch('x', -23.3f);
        }
        else if (kroki == 26)
        {
            przyKompie = true;
            czas1 += Time.deltaTime;
            if (czas1 >= 4f)
            {
                czas1 = 0;
                kroki++;
            }
        }
        else if (kroki == 27)
        {
            przyKompie = false;
            ruch('x', -13.5f);
        }
        else if (kroki == 28)
        {
            przyKompie = false;
            ruch('z', -13.5f);
        }
        else if (kroki == 29)
        {
            przyKompie = false;
            ruch('x', 10.7f);
            // Re-arms the doors so step 30 can open them while walking to z 20.
            winda1 = true;
        }
        else if (kroki == 30)
        {
            przyKompie = false;
            ruch('z', 20f);
            Otworz();
        }
        else if (kroki == 31)
        {
            // czas1 is still 0 here, because step 26 reset it and steps 27 to 30 do not touch it.
            przyKompie = false;
            Zamknij();
            czas1 += Time.deltaTime;
            if (czas1 > 0.3f)
            {
                kroki++;
            }
        }
        else
        {
            // Any kroki past 31 lands here and restarts the loop at the waiting phase of step 1
            // with the timer cleared.
            przyKompie = false;
            czas1 = 0;
            kroki = 1;
            czyOdczekano = false;
        }
    }
}
