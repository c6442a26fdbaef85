// The host's part: builds the scenes that the scripts load, as the game's scene files hold them.
// Serialized fields are set by name, as Unity's scene loading does; art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Sceny
{
    /// <summary>
    /// Program and the tests register every entry with Engine; only MainMenu adds the Muzyka
    /// object, while Tworcy and Instrukcja build the same menu canvas without it.
    /// </summary>
    public static readonly Dictionary<string, Action> Wszystkie = new Dictionary<string, Action>
    {
        ["MainMenu"] = () =>
        {
            EkranMenu();
            Obiekt("Muzyka").AddComponent<Muzyka>();
        },
        ["Tworcy"] = EkranMenu,
        ["Instrukcja"] = EkranMenu,
        ["Koniec"] = () =>
        {
            var canvas = Przyciski(Obiekt("Canvas"));
            // The text field is set after AddComponent has already sent Koniec its Awake, so an
            // Awake would see it unset; Start, sent at EndFrame, sees it.
            canvas.AddComponent<Koniec>().text = canvas.AddComponent<Text>();
        },
        ["Scena3"] = Biuro,
    };

    // The fields of Player that hold a bar with an Image, and those that hold a plain object.
    static readonly string[] Paski = { "pasZP", "pasZG", "pasZ", "LoadingBar", "pKanapa" };
    static readonly string[] Ikony = { "PasGBoostP", "PasGBoostG", "Silny", "Zmeczony", "Padniety", "pasGKanapa",
        "Game", "Pro", "Bug", "kra", "pasG" };

    /// <summary>
    /// Objects lie on the x–z plane with y 0, and each player starts beside its own computer, e.g.
    /// Player1 at (-2.2, 9) and Comp1 at (-2.2, 12); all four share one sofa.
    /// </summary>
    static void Biuro()
    {
        var kompy = new[] { Obiekt("Comp1", -2.2f, 12), Obiekt("Comp2", 23.9f, 14.5f), Obiekt("Comp3", -2.2f, -1),
            Obiekt("Comp4", 23.9f, -0.5f) };
        Obiekt("ekspres", -25, 8.3f);
        Obiekt("LodowkaB", -20.2f, -15);
        Obiekt("staolikZpoczmaki", -13.5f, 13.5f);
        var kanapa = Obiekt("kanapa", -8, -8);
        var plane = Obiekt("Plane");
        var gracze = new Player[]
        {
            Gracz<MoveP1, AnimationPlayer>("Player1", -2.2f, 9, kompy[0], kanapa),
            Gracz<MoveP2, AnimP2>("Player2", 23.9f, 11.5f, kompy[1], kanapa),
            Gracz<MoveP3, AnimP3>("Player3", -2.2f, 2, kompy[2], kanapa),
            Gracz<MoveP4, AnimP4>("Player4", 23.9f, 2.5f, kompy[3], kanapa),
        };

        var boss = Obiekt("Boss", -22, -14);
        var ruchBossa = boss.AddComponent<moveBOSS>();
        boss.AddComponent<Animator>();
        boss.AddComponent<AnimacjaBoss>();
        // The field aa is set by name, so a private or inherited field works as well.
        Ustaw(ruchBossa, "aa", plane);
        var sprzataczka = Obiekt("sprzataczka", 10.7f, 20);
        var ruchSprzataczki = sprzataczka.AddComponent<moveS>();
        sprzataczka.AddComponent<Animator>();
        sprzataczka.AddComponent<AnimacjaS>();
        Obiekt("widnaL", 7.4f, 20);
        Obiekt("windaR", 14, 20);

        var stoper = Obiekt("Stoper").AddComponent<Stoper>();
        stoper.Minutnik = Pasek("Minutnik").gameObject;
        Obiekt("EkspresBar").AddComponent<EkspresBar>().pasK = Pasek("pasK");
        var lodowka = Obiekt("LodowkaS").AddComponent<LodowkaS>();
        lodowka.IkonaL = Obiekt("IkonaL");
        lodowka.IkonaP = Obiekt("IkonaP");
        Obiekt("swiatlo").AddComponent<swiatlo>();

        // Every script derived from Balans gets all four players; this runs after every
        // AddComponent, so their Awake saw P1 to P4 unset, and Start, sent at the next EndFrame,
        // is the first to see them.
        foreach (var skrypt in new Balans[] { gracze[0], gracze[1], gracze[2], gracze[3], ruchBossa, ruchSprzataczki, stoper })
        {
            skrypt.P1 = gracze[0];
            skrypt.P2 = gracze[1];
            skrypt.P3 = gracze[2];
            skrypt.P4 = gracze[3];
        }
    }

    /// <summary>
    /// Each player object carries TRuch as its Player script, an Animator and TAnimacja; its bars
    /// and icons are separate objects named "&lt;player&gt; &lt;field&gt;", such as "Player1 pasZ",
    /// which is how the tests find them.
    /// </summary>
    static Player Gracz<TRuch, TAnimacja>(string nazwa, float x, float z, GameObject comp, GameObject kanapa)
        where TRuch : Player, new() where TAnimacja : MonoBehaviour, new()
    {
        var obiekt = Obiekt(nazwa, x, z);
        var gracz = obiekt.AddComponent<TRuch>();
        obiekt.AddComponent<Animator>();
        obiekt.AddComponent<TAnimacja>();
        gracz.Gracz = obiekt;
        gracz.Comp = comp;
        gracz.kanpa = kanapa;
        // jobBar and gameBar are JobBar1 scripts on objects with a SpriteRenderer, which Program's
        // show prints as a bar with the x scale.
        foreach (var pole in new[] { "jobBar", "gameBar" })
        {
            var pasek = Obiekt(nazwa + " " + pole);
            pasek.AddComponent<SpriteRenderer>();
            Ustaw(gracz, pole, pasek.AddComponent<JobBar1>());
        }
        // Paski get the Transform of an object carrying an Image, Ikony a bare object.
        foreach (var pole in Paski)
            Ustaw(gracz, pole, Pasek(nazwa + " " + pole));
        foreach (var pole in Ikony)
            Ustaw(gracz, pole, Obiekt(nazwa + " " + pole));
        gracz.wynikText = Obiekt(nazwa + " wynikText").AddComponent<Text>();
        return gracz;
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine's list, so it is in the scene at once.
    /// </summary>
    static GameObject Obiekt(string nazwa, float x = 0, float z = 0)
    {
        var obiekt = new GameObject(nazwa);
        obiekt.transform.position = new Vector3(x, 0, z);
        return obiekt;
    }

    static Transform Pasek(string nazwa)
    {
        var pasek = Obiekt(nazwa);
        pasek.AddComponent<Image>();
        return pasek.transform;
    }

    static void EkranMenu() => Przyciski(Obiekt("Canvas")).AddComponent<MainMenu>();

    // The buttons' sounds, on the canvas of each menu screen.
    static GameObject Przyciski(GameObject canvas)
    {
        // Audio's fields are set after its Awake was sent; each clip is only a named object.
        var audio = canvas.AddComponent<Audio>();
        audio.source = canvas.AddComponent<AudioSource>();
        audio.hover = new AudioClip { name = "hover" };
        audio.click = new AudioClip { name = "click" };
        audio.scream = new AudioClip { name = "scream" };
        return canvas;
    }

    /// <summary>
    /// Walks up the base types because GetField does not return private fields declared on a base
    /// class; a name that no class has ends with typ null and a NullReferenceException.
    /// </summary>
    static void Ustaw(object skrypt, string pole, object wartosc)
    {
        var typ = skrypt.GetType();
        FieldInfo f;
        while ((f = typ.GetField(pole, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) == null)
            typ = typ.BaseType;
        f.SetValue(skrypt, wartosc);
    }
}
