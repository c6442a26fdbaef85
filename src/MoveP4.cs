/*
 * Moves a player object from the controller inputs whose names start with 4 and turns its A and B
 * buttons into the inherited work and play states. Start must run first: it finds scene objects by
 * name, caches the Transform, hides the inherited UI objects it names except pasG, which it shows,
 * and resets potrzebaProg. Each frame then runs Zmeczemie, czasB and Wynik, followed by movement,
 * facing and button handling.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveP4 : Player
{
    private Transform t;
    /// <summary>
    /// Static, so one value is shared by all MoveP4 instances. It is cleared before Wynik runs and
    /// becomes true only if a stick axis leaves the -0.2 to 0.2 range this frame.
    /// </summary>
    public static bool czyidzie;
    bool prawo, lewo, gora, dol;

    void Start()
    {
        Ekspres = GameObject.Find("ekspres");
        Lodowka = GameObject.Find("LodowkaB");
        Stolik = GameObject.Find("staolikZpoczmaki");
        t = GetComponent<Transform>();
        play = false;
        work = false;

        Game.SetActive(false);
        Pro.SetActive(false);
        Bug.SetActive(false);
        kra.SetActive(false);
        pasG.SetActive(true);

        Silny.SetActive(false);
        Zmeczony.SetActive(false);
        Padniety.SetActive(false);
        PasGBoostP.SetActive(false);
        PasGBoostG.SetActive(false);
        potrzebaProg = poczatkowaPotrzebaPROGRAMOWANIA;
    }
    void Update()
    {
        prawo = lewo = gora = dol = false;
        Zmeczemie();
        czasB();
        czyidzie = false;
        Wynik();

        // Right and left test the same axis, so only one of them can fire per frame. Both axes
        // together move diagonally at about 1.41 times predkoscGRACZ.
        if (Input.GetAxis("4LJHorizontal") != 0 && Input.GetAxis("4LJHorizontal") > 0.2)
        {
            t.position += new Vector3(1, 0, 0) * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            prawo = true;
        }
        if (Input.GetAxis("4LJHorizontal") != 0 && Input.GetAxis("4LJHorizontal") < -0.2)
        {
            t.position += new Vector3(-1, 0, 0) * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            lewo = true;
        }
        if (Input.GetAxis("4LJVertical") != 0 && Input.GetAxis("4LJVertical") > 0.2)
        {
            t.position += new Vector3(0, 0, -1) * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            dol = true;
        }
        if (Input.GetAxis("4LJVertical") != 0 && Input.GetAxis("4LJVertical") < -0.2)
        {
            t.position += new Vector3(0, 0, 1) * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            gora = true;

        }

        // gora with lewo gives -45 and dol with prawo gives 135. A frame with no direction leaves
        // the rotation unchanged.
        if (gora)
        {
            if (lewo)
            {
                transform.rotation = Quaternion.Euler(0, -45, 0);
            }
            else if (prawo)
            {
                transform.rotation = Quaternion.Euler(0, 45, 0);
            }
            else
            {
                transform.rotation = Quaternion.Euler(0, 0, 0);
            }
        }
        else if (dol)
        {
            if (lewo)
            {
                transform.rotation = Quaternion.Euler(0, -135, 0);
            }
            else if (prawo)
            {
                transform.rotation = Quaternion.Euler(0, 135, 0);
            }
            else
            {
                transform.rotation = Quaternion.Euler(0, 180, 0);
            }
        }
        else if (prawo)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        else if (lewo)
        {
            transform.rotation = Quaternion.Euler(0, -90, 0);
        }

        Input.GetButton("4XButton");
        Input.GetButton("4YButton");
        // The 4 passed to Praca and Gra matches this player's input prefix. Holding A and B
        // together sends false to both.
        if (Input.GetButton("4AButton") && !Input.GetButton("4BButton"))
        {
            work = true;
            Praca(true, 4);
        }
        else
        {
            work = false;
            Praca(false, 4);
        }
        if (Input.GetButton("4BButton") && !Input.GetButton("4AButton"))
        {
            Gra(true, 4);
            play = true;
        }
        else
        {
            Gra(false, 4);
            play = false;
        }
    }
}
