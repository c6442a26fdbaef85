/*
 * Moves a player object from the controller inputs whose names start with 3 and turns its buttons
 * into the inherited work and play states. Start looks up scene objects by name, caches the
 * Transform and sets the starting UI visibility. Each Update then runs the inherited Zmeczemie,
 * czasB and Wynik, moves and turns the object from the left stick, and calls Praca and Gra.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveP3 : Player
{
    private Transform t;
    /// <summary>
    /// Static, so all MoveP3 instances share one value. It is reset each frame and set when either
    /// stick axis leaves the 0.2 dead zone.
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
        Wynik();


        czyidzie = false;
        // Each axis adds predkoscGRACZ units per second on its own, so a diagonal covers about
        // 1.41 times that distance. Positive vertical input moves toward -z.
        if (Input.GetAxis("3LJHorizontal") != 0 && Input.GetAxis("3LJHorizontal") > 0.2)
        {
            t.position += new Vector3(1, 0, 0) * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            prawo = true;
        }
        if (Input.GetAxis("3LJHorizontal") != 0 && Input.GetAxis("3LJHorizontal") < -0.2)
        {
            t.position += new Vector3(-1, 0, 0) * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            lewo = true;
        }
        if (Input.GetAxis("3LJVertical") != 0 && Input.GetAxis("3LJVertical") > 0.2)
        {
            t.position += new Vector3(0, 0, -1) * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            dol = true;
        }
        if (Input.GetAxis("3LJVertical") != 0 && Input.GetAxis("3LJVertical") < -0.2)
        {
            t.position += new Vector3(0, 0, 1) * predkoscGRACZ * Time.deltaTime;
            czyidzie = true;
            gora = true;
        }

        // Yaw in degrees: +z is 0, +x is 90, -z is 180 and -x is -90, and diagonals take the
        // midpoints such as 45. A frame with no stick input keeps the last facing.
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

        Input.GetButton("3XButton");
        Input.GetButton("3YButton");
        // A held alone sets work and B held alone sets play, while both together set neither. On
        // every other frame Praca and Gra are called with false.
        if (Input.GetButton("3AButton") && !Input.GetButton("3BButton"))
        {
            work = true;
            Praca(true, 3);
        }
        else
        {
            work = false;
            Praca(false, 3);
        }
        if (Input.GetButton("3BButton") && !Input.GetButton("3AButton"))
        {
            play = true;
            Gra(true, 3);
        }
        else
        {
            play = false;
            Gra(false, 3);
        }
    }
}
