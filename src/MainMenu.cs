using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Button handlers for the menu; scene names must match the build settings exactly.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene("Scena3");
    }

    public void QuitGame()
    {
        Debug.Log("Wyjscie z gry");
        // Quit does nothing in the editor, so the log line is the only visible effect there.
        Application.Quit();

    }

    public void Tworcy()
    {
        SceneManager.LoadScene("Tworcy");
    }

    public void Instrukcja()
    {
        SceneManager.LoadScene("Instrukcja");
    }

    public void Menu()
    {
        SceneManager.LoadScene("MainMenu");
    }


}
