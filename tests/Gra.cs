using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game's scenes as the example host builds them: loads one, sets the pads, runs frames.
/// </summary>
static class Gra
{
    static Gra()
    {
        foreach (var (nazwa, buduj) in Sceny.Wszystkie)
            Engine.RegisterScene(nazwa, buduj);
        // LodowkaS logs every frame.
        Console.SetError(System.IO.TextWriter.Null);
    }

    public static void Wczytaj(string scena)
    {
        Engine.ClearInput();
        SceneManager.LoadScene(scena);
        Engine.EndFrame();
    }

    // A button of the menu screens, as its click event calls it.
    public static void Kliknij<T>(Action<T> akcja)
    {
        akcja(GameObject.Find("Canvas").GetComponent<T>());
        Engine.EndFrame();
    }

    public static Player Gracz(int n) => GameObject.Find("Player" + n).GetComponent<Player>();

    public static Vector3 Pozycja(string nazwa) => GameObject.Find(nazwa).transform.position;

    public static void Postaw(string nazwa, float x, float z) => GameObject.Find(nazwa).transform.position = new Vector3(x, 0, z);

    public static void Trzymaj(string przycisk, float sekundy)
    {
        Engine.SetButton(przycisk, true);
        Engine.Run(sekundy);
        Engine.SetButton(przycisk, false);
    }

    // One press at a station: a frame with the button down, then one to show what it did.
    public static void Nacisnij(string przycisk)
    {
        Trzymaj(przycisk, Engine.FrameTime);
        Engine.Frame();
    }

    public static bool Widac(string nazwa) => GameObject.Find(nazwa) != null;

    public static Image Obraz(string nazwa) => GameObject.Find(nazwa).GetComponent<Image>();

    public static bool Animacja(string nazwa, string stan) => GameObject.Find(nazwa).GetComponent<Animator>().Bools[stan];

    public static void CzekajAz(Func<bool> warunek, float maksimum)
    {
        for (int klatki = (int)(maksimum * 60); !warunek(); klatki--)
        {
            Assert.True(klatki > 0, "did not happen in time");
            Engine.Frame();
        }
    }
}
