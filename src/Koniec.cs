/*
 * Start writes Zmienne.P1w to P4w into text, one player per line. Menu and Restart each load a
 * scene by name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Koniec : MonoBehaviour
{
    [SerializeField]
    public Text text;

    public void Menu()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void Restart()
    {
        SceneManager.LoadScene("Scena3");
    }

    void Start()
    {
        text.text = "Player 1:  " + (Zmienne.P1w) + "\nPlayer 2:  " + (Zmienne.P2w) + "\nPlayer 3:  " 
        + (Zmienne.P3w) + "\nPlayer 4:  " + (Zmienne.P4w); 
    }

}
