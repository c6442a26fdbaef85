using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Coffee machine progress bar; static flags let the boss and players read and reset the brew
/// state.
/// </summary>
public class EkspresBar : Balans
{
    Vector3 localScale;
    public Transform pasK;
    public float ActiveTime;         //czas oczekiwania na zrobienie kawasy
    public static bool czyWstawiona, czyZaparzona;

    // Start is called before the first frame update
    void Start()
    {
        czyWstawiona = false;
        czyZaparzona = false;
        pasK.GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
    }

    // Update is called once per frame
    public void Update()
    {
        // The bar fills over czasParzeniaKAWY; e.g. 2.5 s of 5 gives pas 0.5.
        float pas = (1 - ActiveTime / czasParzeniaKAWY);
        if(czyZaparzona)
        {
            // Once brewed the bar is shown full, since Lerp(1, 0, 0) is 1.
            pas = 0;
        }
        if(czyWstawiona == true)
        {
            //rozpoczecie zliczania czasu
            ActiveTime += Time.deltaTime;
            // On completion the timer resets so the next brew starts from zero.
            if(ActiveTime >= czasParzeniaKAWY)
            {
                czyWstawiona = false;
                czyZaparzona = true;
                ActiveTime = 0f;
            }
        }
        pasK.GetComponent<UnityEngine.UI.Image>().fillAmount = UnityEngine.Mathf.Lerp(1f, 0f, pas);
    }
}
