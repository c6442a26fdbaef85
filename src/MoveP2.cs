/*
 * Does the same job for player 2 as MoveP1 does for player 1, reading the axes and buttons
 * prefixed with 2. It writes the static MoveP2.czyidzie, which AnimP2 reads to choose walk or
 * idle. Each frame it calls Zmeczemie, czasB and Wynik first, then moves and rotates from the
 * stick, then always calls Praca and Gra with player number 2. Start finds the scene objects by
 * name and sets potrzebaProg to its starting value.
 */
using UnityEngine;

public class MoveP2 : Player
{ 
    /// <summary>
    /// Shared by every MoveP2 instance; it is rewritten every frame from the stick alone.
    /// </summary>
    public static bool czyidzie;
    private bool prawo, lewo, gora, dol;
    private Transform t;

    // Start is called before the first frame update
    void Start()
    {
        Ekspres = GameObject.Find("ekspres");
        Lodowka = GameObject.Find("LodowkaB");
        Stolik = GameObject.Find("staolikZpoczmaki");
        t = GetComponent<Transform>();
        // moveBOSS reads play and work to decide penalties, so both start false.
        play = false;
        work = false;
        Game.SetActive(false);
        Pro.SetActive(false);
        Bug.SetActive(false);
        kra.SetActive(false);
        pasG.SetActive(true);
        PasGBoostP.SetActive(false);
        PasGBoostG.SetActive(false);
        // Here Silny, Zmeczony and Padniety all start hidden.
        Silny.SetActive(false);
        Zmeczony.SetActive(false);
        Padniety.SetActive(false);
        potrzebaProg = poczatkowaPotrzebaPROGRAMOWANIA;
    }

    // Update is called once per frame
    void Update()
    {
        // The direction flags are cleared before anything else, so a frame without stick input
        // leaves the rotation unchanged.
        prawo = lewo = gora = dol = false;
        Zmeczemie();
        czasB();
        czyidzie = false;
        Wynik();
        // Readings between -0.2 and 0.2 count as no input on either axis.
        if (Input.GetAxis("2LJHorizontal") != 0 && Input.GetAxis("2LJHorizontal") > 0.2)
        {
            t.position += Vector3.right * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            prawo = true;
        }
        if (Input.GetAxis("2LJHorizontal") != 0 && Input.GetAxis("2LJHorizontal") < -0.2)
        {
            t.position += Vector3.left * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            lewo = true;
        }
        if (Input.GetAxis("2LJVertical") != 0 && Input.GetAxis("2LJVertical") > 0.2)
        {
            // A positive vertical reading moves toward Vector3.back and a negative one toward
            // Vector3.forward. Both axes can apply in the same frame.
            t.position += Vector3.back * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            dol = true;
        }
        if (Input.GetAxis("2LJVertical") != 0 && Input.GetAxis("2LJVertical") < -0.2)
        {
            t.position += Vector3.forward * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            gora = true;
        }

        // Facing example: up alone gives yaw 0, down and left give -135, and left alone gives -90.
        if (gora)
        {
            if (lewo)
            {
                this.transform.rotation = Quaternion.Euler(0, -45, 0);
            }
            else if (prawo)
            {
                this.transform.rotation = Quaternion.Euler(0, 45, 0);
            }
            else
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
        }
        else if (dol)
        {
            if (lewo)
            {
                this.transform.rotation = Quaternion.Euler(0, -135, 0);
            }
            else if (prawo)
            {
                this.transform.rotation = Quaternion.Euler(0, 135, 0);
            }
            else
            {
                this.transform.rotation = Quaternion.Euler(0, 180, 0);
            }
        }
        else if (prawo)
        {
            this.transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        else if (lewo)
        {
            this.transform.rotation = Quaternion.Euler(0, -90, 0);
        }

        Input.GetButton("2XButton");
        Input.GetButton("2YButton");
        // Pressing A and B together counts as neither, so both Praca and Gra get false that frame.
        if (Input.GetButton("2AButton") && !Input.GetButton("2BButton"))
        {
            work = true;
            Praca(true, 2);
        }
        else
        {
            work = false;
            Praca(false, 2);
        }

        if (Input.GetButton("2BButton") && !Input.GetButton("2AButton"))
        {
            play = true;
            Gra(true, 2);
        }
        else
        {
            play = false;
            Gra(false, 2);
        }
    }
}
