/*
 * Reads player 1's stick and buttons each frame. The stick moves the transform and sets its
 * facing. The static czyidzie tells AnimationPlayer whether to play walk or idle. Start finds the
 * three scene objects by name, hides most UI indicators and sets potrzebaProg to its starting
 * value. Each frame first calls Zmeczemie, czasB and Wynik, then handles movement, then always
 * calls Praca and Gra with player number 1 and a flag for whether their button is held.
 */
using UnityEngine;

public class MoveP1 : Player
{
    private bool prawo, lewo, gora, dol;
    /// <summary>
    /// Static, so it is shared by every MoveP1 instance; AnimationPlayer reads it as
    /// MoveP1.czyidzie.
    /// </summary>
    public static bool czyidzie;
    private Transform t;
    private Animator animator;
    float rotationH, rotationV;


    // Start is called before the first frame update
    void Start()
    {
        Ekspres = GameObject.Find("ekspres");
        Lodowka = GameObject.Find("LodowkaB");
        Stolik = GameObject.Find("staolikZpoczmaki");
        t = GetComponent<Transform>();
        // play and work start false; moveBOSS reads them through the Player references to decide
        // penalties.
        play = false;
        work = false;
        Game.SetActive(false);
        Pro.SetActive(false);
        Bug.SetActive(false);
        kra.SetActive(false);
        pasG.SetActive(true);
        PasGBoostP.SetActive(false);
        PasGBoostG.SetActive(false);
        pasGKanapa.SetActive(false);
        // Player 1 starts with Silny shown and Zmeczony and Padniety hidden.
        Silny.SetActive(true);
        Zmeczony.SetActive(false);
        Padniety.SetActive(false);
        potrzebaProg = poczatkowaPotrzebaPROGRAMOWANIA;
    }

    // Update is called once per frame
    void Update()
    {
        Zmeczemie();
        czasB();
        // The direction flags and czyidzie are cleared every frame, so with the stick released
        // they stay false and the animator switches to idle.
        czyidzie = false;
        prawo = lewo = gora = dol = false;
        Wynik();
        // The 0.2 dead zone means a reading of 0.15 neither moves the player nor sets czyidzie.
        if (Input.GetAxis("1LJHorizontal") != 0 && Input.GetAxis("1LJHorizontal") > 0.2)
        {
            t.position += Vector3.right * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            prawo = true;
        }
        if (Input.GetAxis("1LJHorizontal") != 0 && Input.GetAxis("1LJHorizontal") < -0.2)
        {
            t.position += Vector3.left * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            lewo = true;
        }
        if (Input.GetAxis("1LJVertical") != 0 && Input.GetAxis("1LJVertical") > 0.2)
        {
            // A positive vertical axis moves toward Vector3.back. Movement on each axis is
            // independent, so a diagonal covers about 14.1 units per second (10 times the square
            // root of 2).
            t.position += Vector3.back * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            dol = true;
        }
        if (Input.GetAxis("1LJVertical") != 0 && Input.GetAxis("1LJVertical") < -0.2)
        {
            t.position += Vector3.forward * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            gora = true;
        }

        // Yaw is chosen from the direction flags. For example, up and left give -45, down and
        // right give 135, and right alone gives 90. With no flag set, the rotation is left as it
        // was.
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

        Input.GetButton("1XButton");
        Input.GetButton("1YButton");
        // A and B exclude each other. Holding both makes work and play false, and both Praca and
        // Gra get false.
        if (Input.GetButton("1AButton") && !Input.GetButton("1BButton"))
        {
            work = true;
            Praca(true, 1);
        }
        else
        {
            work = false;
            Praca(false, 1);
        }

        if (Input.GetButton("1BButton") && !Input.GetButton("1AButton"))
        {
            play = true;
            Gra(true, 1);
        }
        else
        {
            play = false;
            Gra(false, 1);
        }
    }
}
