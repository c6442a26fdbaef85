/*
 * Runs the round clock from the time since the scene loaded. Each frame it drains Minutnik and
 * turns this object one full circle over czasDoZakonczeniaGRY.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stoper : Balans
{
    private Animator anim;
    private float gameDuration;
    private bool czyGraZakonczona = false;
    [SerializeField] public GameObject wskazowka;

    [SerializeField] public GameObject Minutnik;
    Transform t;
    float timer;

    void Start()
    {
        t = GetComponent<Transform>() ;
        timer = 0;
    }


    void Update()
    {
        Minutnik.GetComponent<Image>().fillAmount = 1-Time.timeSinceLevelLoad/czasDoZakonczeniaGRY;
        t.eulerAngles = new Vector3(0, 0, Time.timeSinceLevelLoad/czasDoZakonczeniaGRY * 360);
        // Static Zmienne fields outlive the scene change, so the four scores are copied there
        // before Koniec loads.
        if (Time.timeSinceLevelLoad >= czasDoZakonczeniaGRY)
        {
            Zmienne.P1w = P1.wynik;
            Zmienne.P2w = P2.wynik;
            Zmienne.P3w = P3.wynik;
            Zmienne.P4w = P4.wynik;
            SceneManager.LoadScene("Koniec");
        }

    }
}
