/*
 * Plays each game task through Gra's helpers and checks what the scenes show: scene names,
 * positions, visible icons, bar fills and colors, animator flags and Player fields. Gra.Wczytaj
 * clears input and loads a fresh scene, but resets neither static fields such as
 * EkspresBar.czyZaparzona nor Engine.QuitRequested. Timed events are bracketed by one run just
 * short of the moment and one just past it, since Run counts whole 1/60 s frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, through the scenes as the example host builds them.
/// </summary>
public class ZadaniaTests
{
    [Fact]
    public void Menu_otwiera_gre_tworcow_instrukcje_i_konczy_gre()
    {
        Gra.Wczytaj("MainMenu");
        // Buttons are called directly on the Canvas's MainMenu, and Kliknij's EndFrame loads the
        // scene asked for before the next assert.
        Gra.Kliknij<MainMenu>(m => m.Tworcy());
        Assert.Equal("Tworcy", Engine.SceneName);
        Gra.Kliknij<MainMenu>(m => m.Menu());
        Gra.Kliknij<MainMenu>(m => m.Instrukcja());
        Assert.Equal("Instrukcja", Engine.SceneName);
        Gra.Kliknij<MainMenu>(m => m.Menu());
        Assert.Equal("MainMenu", Engine.SceneName);
        Gra.Kliknij<MainMenu>(m => m.QuitGame());
        Assert.True(Engine.QuitRequested);
        // QuitRequested stays set, as no load clears it, yet PlayGame still loads Scena3.
        Gra.Kliknij<MainMenu>(m => m.PlayGame());
        Assert.Equal("Scena3", Engine.SceneName);
    }

    [Fact]
    public void Wskaznik_gra_dzwieki_najechania_i_klikniecia()
    {
        Gra.Wczytaj("MainMenu");
        var wyjscie = Console.Out;
        var zapis = new StringWriter();
        // Output is captured because the stub's AudioSource reports each clip as "played <name>".
        Console.SetOut(zapis);
        Gra.Kliknij<Audio>(a => a.PointEnter());
        Gra.Kliknij<Audio>(a => a.PointDown());
        Console.SetOut(wyjscie);
        Assert.Equal(new[] { "played hover", "played click" }, zapis.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void Muzyka_zostaje_jedna_po_powrocie_do_menu()
    {
        Gra.Wczytaj("MainMenu");
        Gra.Kliknij<MainMenu>(m => m.Tworcy());
        Gra.Kliknij<MainMenu>(m => m.Menu());
        // MainMenu's builder adds a Muzyka object on every load, so two loads must still leave
        // just one.
        Assert.Single(Engine.Objects, o => o.name == "Muzyka");
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void Galka_porusza_gracza_obraca_go_i_animuje(int n)
    {
        Gra.Wczytaj("Scena3");
        string gracz = "Player" + n;
        var start = Gra.Pozycja(gracz);
        // Axis names are the pad number then the stick, e.g. "1LJHorizontal"; 60 frames at full
        // right expect 10 units along x and a heading of 90.
        Engine.SetAxis(n + "LJHorizontal", 1);
        Engine.Run(1);
        Assert.Equal(start.x + 10, Gra.Pozycja(gracz).x, 2);
        Assert.Equal(90, GameObject.Find(gracz).transform.eulerAngles.y);
        Assert.True(Gra.Animacja(gracz, "walk"));
        Assert.False(Gra.Animacja(gracz, "idle"));

        Engine.SetAxis(n + "LJHorizontal", -1);
        // A vertical value of -1 moves toward +z; half a second left and down expects 5 units on
        // each axis, so the axes are not normalised.
        Engine.SetAxis(n + "LJVertical", -1);
        Engine.Run(0.5f);
        Assert.Equal(start.x + 5, Gra.Pozycja(gracz).x, 2);
        Assert.Equal(start.z + 5, Gra.Pozycja(gracz).z, 2);
        Assert.Equal(-45, GameObject.Find(gracz).transform.eulerAngles.y);

        Engine.ClearInput();
        Engine.Frame();
        Assert.True(Gra.Animacja(gracz, "idle"));
        Assert.False(Gra.Animacja(gracz, "walk"));
    }

    [Fact]
    public void Praca_przy_swoim_biurku_podnosi_postep_i_wynik()
    {
        Gra.Wczytaj("Scena3");
        var p1 = Gra.Gracz(1);
        // One second of A at the own desk expects workProgress 1 and a score text of 0.5.
        Gra.Trzymaj("1AButton", 1);
        Assert.Equal(1, p1.workProgress);
        Assert.Equal("0.5", p1.wynikText.text);

        Engine.SetButton("1BButton", true);
        // Holding B with A counts as neither work nor play, so 3 s add nothing.
        Gra.Trzymaj("1AButton", 3);
        Engine.SetButton("1BButton", false);
        Assert.False(p1.work || p1.play);
        Assert.Equal(1, p1.workProgress);
        Assert.Equal(0, p1.gameProgress);

        p1.workProgress = 74;
        Assert.Equal(Color.green, p1.jobBar.GetComponent<SpriteRenderer>().color);
        // The bar is still green at 74; reaching 75 turns it yellow.
        Gra.Trzymaj("1AButton", 1);
        Assert.Equal(75, p1.workProgress);
        Assert.Equal(Color.yellow, p1.jobBar.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void Granie_przy_swoim_biurku_podnosi_postep_gry_i_wynik()
    {
        Gra.Wczytaj("Scena3");
        var p2 = Gra.Gracz(2);
        // Three seconds of B expect gameProgress 2 and a score of 3.
        Gra.Trzymaj("2BButton", 3);
        Assert.Equal(2, p2.gameProgress);
        Assert.Equal("3", p2.wynikText.text);
    }

    [Fact]
    public void Bug_u_nieobecnego_rywala_podnosi_jego_prog()
    {
        Gra.Wczytaj("Scena3");
        Gra.Postaw("Player3", 5, 5);
        Gra.Postaw("Player1", -2.2f, -3);
        // Player3 is off its desk and Player1 stands 2 units from Comp3 at (-2.2, -1); 2.5 s of A
        // there raise Player3's potrzebaProg to 95.
        Gra.Trzymaj("1AButton", 2.5f);
        Assert.Equal(95, Gra.Gracz(3).potrzebaProg);
        Assert.True(Gra.Widac("Player3 Bug"));
    }

    [Fact]
    public void Kradziez_kodu_daje_zlodziejowi_prace_a_rywalowi_prog()
    {
        Gra.Wczytaj("Scena3");
        var p3 = Gra.Gracz(3);
        p3.workProgress = 40;
        Gra.Postaw("Player3", 5, 5);
        Gra.Postaw("Player1", -2.2f, -3);
        // Three seconds of B at the absent rival's computer give the thief 20 work, set the
        // rival's potrzebaProg to 80 and leave its 40 work untouched.
        Gra.Trzymaj("1BButton", 3);
        Assert.Equal(20, Gra.Gracz(1).workProgress);
        Assert.Equal(80, p3.potrzebaProg);
        Assert.Equal(40, p3.workProgress);
    }

    [Fact]
    public void Kawa_parzy_sie_5_sekund_i_wypita_daje_energie_i_zolte_boosty()
    {
        Gra.Wczytaj("Scena3");
        Gra.Trzymaj("1AButton", 6);
        Assert.Equal(0.4f, Gra.Obraz("Player1 pasZ").fillAmount, 2);
        Gra.Postaw("Player1", -25, 8.3f);
        // Nacisnij runs two frames; brewing ends between 4.9 and 5.1 s after the press.
        Gra.Nacisnij("1AButton");
        Assert.True(EkspresBar.czyWstawiona);
        Engine.Run(4.9f);
        Assert.False(EkspresBar.czyZaparzona);
        Engine.Run(0.2f);
        Assert.True(EkspresBar.czyZaparzona);

        Gra.Nacisnij("1AButton");
        Assert.False(EkspresBar.czyZaparzona);
        // Drinking takes pasZ from 0.4 to 0.5 and turns both boost bars yellow.
        Assert.Equal(0.5f, Gra.Obraz("Player1 pasZ").fillAmount);
        Assert.Equal(Color.yellow, Gra.Obraz("Player1 pasZP").color);
        Assert.Equal(Color.yellow, Gra.Obraz("Player1 pasZG").color);

        // A cup left standing is the boss's at its coffee stop.
        Gra.Nacisnij("1AButton");
        Gra.Postaw("Player1", -2.2f, 9);
        Engine.Run(5.1f);
        Assert.True(EkspresBar.czyZaparzona);
        // CzekajAz allows up to 1800 frames for the boss to take the brewed cup.
        Gra.CzekajAz(() => !EkspresBar.czyZaparzona, 30);
        Assert.True(Vector3.Distance(Gra.Pozycja("Boss"), Gra.Pozycja("ekspres")) < 4);
    }

    [Fact]
    public void Kanapa_po_3_sekundach_daje_pelna_energie_i_sile()
    {
        Gra.Wczytaj("Scena3");
        Gra.Trzymaj("1AButton", 10.5f);
        Assert.True(Gra.Widac("Player1 Zmeczony"));
        Gra.Postaw("Player1", -8, -8);
        Engine.SetButton("1AButton", true);
        Engine.Run(2.5f);
        Assert.True(Gra.Widac("Player1 Zmeczony"));
        // At 2.5 s on the sofa Player1 is still tired, at 3.1 s strong with pasZ full.
        Engine.Run(0.6f);
        Assert.True(Gra.Widac("Player1 Silny"));
        Assert.False(Gra.Widac("Player1 Zmeczony"));
        Assert.Equal(1, Gra.Obraz("Player1 pasZ").fillAmount);
    }

    [Fact]
    public void Lodowka_i_stolik_daja_czerwony_boost_na_20_sekund()
    {
        Gra.Wczytaj("Scena3");
        // IkonaP first appears between 14.9 and 15.1 s.
        Engine.Run(14.9f);
        Assert.False(Gra.Widac("IkonaP"));
        Engine.Run(0.2f);
        Assert.True(Gra.Widac("IkonaP"));
        Gra.Postaw("Player1", -13.5f, 13.5f);
        Gra.Nacisnij("1AButton");
        Assert.False(Gra.Widac("IkonaP"));
        Assert.Equal(Color.red, Gra.Obraz("Player1 pasZP").color);
        Engine.Run(10);
        // Ten seconds into the red boost its fill is 0.5, checked to one decimal.
        Assert.Equal(0.5f, Gra.Obraz("Player1 pasZP").fillAmount, 1);

        Engine.Run(5);
        Assert.True(Gra.Widac("IkonaL"));
        Gra.Postaw("Player1", -20.2f, -15);
        Gra.Nacisnij("1AButton");
        Assert.False(Gra.Widac("IkonaL"));
        Assert.Equal(Color.red, Gra.Obraz("Player1 pasZG").color);

        Engine.Run(6);
        // About 21 s after the table the P boost icon is gone while the fridge's G boost, 6 s old,
        // still shows.
        Assert.False(Gra.Widac("Player1 PasGBoostP"));
        Assert.True(Gra.Widac("Player1 PasGBoostG"));
        // The doughnuts come again 30 to 60 s after they were taken.
        Engine.Run(8);
        // The doughnuts were taken about 29 s before this check and 61 s before the next, either
        // side of the 30 to 60 s window.
        Assert.False(Gra.Widac("IkonaP"));
        Engine.Run(32);
        Assert.True(Gra.Widac("IkonaP"));
    }

    [Fact]
    public void Zmeczenie_schodzi_od_silnego_przez_zmeczonego_do_padnietego()
    {
        Gra.Wczytaj("Scena3");
        var p1 = Gra.Gracz(1);
        Engine.SetButton("1AButton", true);
        // With A held from the start, work reaches 14 by 9.9 s, 24 by 19.9 s and 29 by 29.9 s, so
        // each stage earns less: 14, then 10, then 5.
        Engine.Run(5);
        Assert.Equal(0.5f, Gra.Obraz("Player1 pasZ").fillAmount, 2);
        Engine.Run(4.9f);
        Assert.True(Gra.Widac("Player1 Silny"));
        Assert.Equal(14, p1.workProgress);
        Engine.Run(10);
        Assert.True(Gra.Widac("Player1 Zmeczony"));
        Assert.False(Gra.Widac("Player1 Silny"));
        Assert.Equal(24, p1.workProgress);
        Engine.Run(10);
        Assert.True(Gra.Widac("Player1 Padniety"));
        Assert.False(Gra.Widac("Player1 Zmeczony"));
        Assert.Equal(29, p1.workProgress);
    }

    [Fact]
    public void Szef_czeka_chodzi_i_przylapuje_grajacego_przy_swoim_biurku()
    {
        Gra.Wczytaj("Scena3");
        var p1 = Gra.Gracz(1);
        Engine.SetButton("1BButton", true);
        // The boss stays idle at x -22 for just under 10 s and is walking by 10.9 s.
        Engine.Run(9.9f);
        Assert.Equal(-22, Gra.Pozycja("Boss").x);
        Assert.True(Gra.Animacja("Boss", "idle"));
        Engine.Run(1);
        Assert.True(Gra.Pozycja("Boss").x > -22);
        Assert.True(Gra.Animacja("Boss", "walk"));

        Gra.CzekajAz(() => moveBOSS.przylapany1, 10);
        Engine.SetButton("1BButton", false);
        // Caught playing at the own desk, Player1's potrzebaProg goes to 85; the boss stands angry
        // about 3 s, then walks on without lowering it again.
        Assert.Equal(85, p1.potrzebaProg);
        Assert.True(Gra.Animacja("Boss", "angry"));
        var gdzie = Gra.Pozycja("Boss");
        Engine.Run(2.9f);
        Assert.Equal(gdzie, Gra.Pozycja("Boss"));
        Assert.True(Gra.Animacja("Boss", "angry"));
        Engine.Run(0.2f);
        Assert.NotEqual(gdzie, Gra.Pozycja("Boss"));
        Assert.True(Gra.Animacja("Boss", "walk"));
        Assert.Equal(85, p1.potrzebaProg);
    }

    [Fact]
    public void Sprzataczka_otwiera_winde_i_zabiera_prace_nieobecnemu()
    {
        Gra.Wczytaj("Scena3");
        var p1 = Gra.Gracz(1);
        p1.workProgress = 40;
        Gra.Postaw("Player1", 5, 5);
        // With Player1 away, the right lift door starts moving between 19.9 and 20.1 s; once at
        // Comp1 the cleaner has taken 25 of its 40 work.
        Engine.Run(19.9f);
        Assert.Equal(14, Gra.Pozycja("windaR").x);
        Engine.Run(0.2f);
        Assert.True(Gra.Pozycja("windaR").x > 14);
        Gra.CzekajAz(() => moveS.przyKompie, 10);
        Assert.True(Vector3.Distance(Gra.Pozycja("sprzataczka"), Gra.Pozycja("Comp1")) < 4);
        Assert.Equal(15, p1.workProgress);
    }

    [Fact]
    public void Po_240_sekundach_ekran_wynikow_a_potem_nowa_gra_i_menu()
    {
        Gra.Wczytaj("Scena3");
        Gra.Gracz(1).gameProgress = 2;
        Gra.Gracz(2).gameProgress = 10;
        Gra.Gracz(3).workProgress = 75;
        Gra.Gracz(4).gameProgress = 4;
        // The match ends between 239.9 and 240 s; the end text shows gameProgress 2, 10 and 4 as
        // 3, 15 and 6, and workProgress 75 as 75.
        Engine.Run(239.9f);
        Assert.Equal("Scena3", Engine.SceneName);
        Engine.Run(0.1f);
        Assert.Equal("Koniec", Engine.SceneName);
        Assert.Equal("Player 1:  3\nPlayer 2:  15\nPlayer 3:  75\nPlayer 4:  6", GameObject.Find("Canvas").GetComponent<UnityEngine.UI.Text>().text);

        Gra.Kliknij<Koniec>(k => k.Restart());
        Assert.Equal("Scena3", Engine.SceneName);
        Assert.Equal(0, Gra.Gracz(2).gameProgress);
        // The doughnuts on offer when the last match ended are not on offer again before 15 s.
        Gra.Postaw("Player1", -13.5f, 13.5f);
        Gra.Nacisnij("1AButton");
        Assert.NotEqual(Color.red, Gra.Obraz("Player1 pasZP").color);
        Gra.Wczytaj("Koniec");
        Gra.Kliknij<Koniec>(k => k.Menu());
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void Swiatlo_obraca_sie_pol_stopnia_na_sekunde()
    {
        Gra.Wczytaj("Scena3");
        // Two seconds expect the light's x angle at -1: half a degree a second, turning negative.
        Engine.Run(2);
        Assert.Equal(-1, GameObject.Find("swiatlo").transform.eulerAngles.x, 3);
    }
}
