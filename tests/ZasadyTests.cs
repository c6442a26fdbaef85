/*
 * Drives the scene Scena3 through Gra helpers and Engine calls, then checks the results. The Gra
 * helpers load the scene, place players, press or hold buttons and read state. Engine runs single
 * frames or timed runs. The asserts read player fields, the boss and coffee-machine statics, and
 * UI images. Each test loads the scene before touching any state.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, and the two catches mended in moveS and moveBOSS.
/// </summary>
public class ZasadyTests
{
    [Fact]
    public void Wynik_liczy_sie_z_gry_i_pracy_ponad_prog_a_praca_staje_na_progu()
    {
        Gra.Wczytaj("Scena3");
        var p1 = Gra.Gracz(1);
        p1.gameProgress = 10;
        p1.workProgress = 60;
        // The score is read only after a frame runs. Game 10 with work 60 must give 45, and work
        // 75 gives 105.
        Engine.Frame();
        Assert.Equal(45, p1.wynik);
        p1.workProgress = 75;
        Engine.Frame();
        Assert.Equal(105, p1.wynik);

        // Work starts half a point under 75, and after two seconds of holding it must end at 75.5.
        p1.workProgress = 74.5f;
        Gra.Trzymaj("1AButton", 2);
        Assert.Equal(75.5f, p1.workProgress);
    }

    [Fact]
    public void Szef_karze_za_cudze_biurko_nie_za_prace_przy_swoim_i_raz_do_odwolania()
    {
        Gra.Wczytaj("Scena3");
        Gra.Postaw("Player1", -2.2f, -3);
        Gra.Postaw("Player2", -2.2f, 14);
        Engine.SetButton("1AButton", true);
        Engine.SetButton("2BButton", true);
        Engine.SetButton("3AButton", true);
        // Waiting on the catch flag, capped at 20, keeps the test from depending on the boss's
        // exact timing.
        Gra.CzekajAz(() => moveBOSS.przylapany1, 20);
        Engine.Run(1);
        // Both players at the desk rise from 75 to 90, while player 3 stays at 75.
        Assert.Equal(90, Gra.Gracz(1).potrzebaProg);
        Assert.Equal(90, Gra.Gracz(2).potrzebaProg);
        Assert.Equal(75, Gra.Gracz(3).potrzebaProg);
        Engine.Run(2.1f);
        // A further 2.1 seconds adds another 15 to player 1, reaching 105.
        Assert.Equal(105, Gra.Gracz(1).potrzebaProg);
    }

    [Fact]
    public void Bug_i_kradziez_nic_nie_daja_przy_obecnym_rywalu_a_kradziez_wymaga_20_pracy()
    {
        Gra.Wczytaj("Scena3");
        var p3 = Gra.Gracz(3);
        p3.workProgress = 40;
        Gra.Postaw("Player1", -2.2f, -3);
        // Time held while the rival is there counts for nothing once the rival walks away.
        foreach (var przycisk in new[] { "1AButton", "1BButton" })
        {
            Gra.Postaw("Player3", -2.2f, 2);
            Engine.SetButton(przycisk, true);
            Engine.Run(4);
            // The rival leaves for one frame before release, so the release itself happens with
            // nobody there.
            Gra.Postaw("Player3", 5, 5);
            Engine.Frame();
            Engine.SetButton(przycisk, false);
        }
        Assert.Equal(75, p3.potrzebaProg);
        Assert.Equal(0, Gra.Gracz(1).workProgress);

        // This is one under the 20 in the test name. With the rival gone, three seconds of holding
        // still change nothing.
        p3.workProgress = 19;
        Gra.Trzymaj("1BButton", 3);
        Assert.Equal(75, p3.potrzebaProg);
        Assert.Equal(0, Gra.Gracz(1).workProgress);
    }

    [Fact]
    public void Kawa_zostawia_pelna_energie_i_trwajacy_czerwony_boost()
    {
        Gra.Wczytaj("Scena3");
        Gra.Postaw("Player1", -25, 8.3f);
        Gra.Nacisnij("1AButton");
        Gra.Postaw("Player1", -13.5f, 13.5f);
        Engine.Run(15.1f);
        Gra.Nacisnij("1AButton");
        Engine.Run(3);
        Gra.Postaw("Player1", -25, 8.3f);
        Gra.Nacisnij("1AButton");
        Assert.False(EkspresBar.czyZaparzona);
        Assert.Equal(Color.red, Gra.Obraz("Player1 pasZP").color);
        Assert.Equal(1, Gra.Obraz("Player1 pasZP").fillAmount, 1);
        Assert.Equal(Color.yellow, Gra.Obraz("Player1 pasZG").color);
        Assert.Equal(1, Gra.Obraz("Player1 pasZ").fillAmount);
    }

    [Fact]
    public void Sprzataczka_karze_przy_kazdym_biurku_nie_ponizej_zera_i_w_kolejnej_rundzie_patrzy_na_gracza1()
    {
        Gra.Wczytaj("Scena3");
        var p1 = Gra.Gracz(1);
        var p3 = Gra.Gracz(3);
        p1.workProgress = 40;
        p3.workProgress = 10;
        Gra.Postaw("Player1", 5, 5);
        Gra.Postaw("Player3", 5, 5);
        // Away from the desks for 33 seconds, player 1 drops from 40 to 15, while player 3's 10
        // stops at 0.
        Engine.Run(33);
        Assert.Equal(15, p1.workProgress);
        Assert.Equal(0, p3.workProgress);

        Gra.Postaw("Player1", -2.2f, 9);
        Gra.Postaw("Player3", -2.2f, 2);
        // Seated at the desks through the next 77 seconds, player 1 keeps 15.
        Engine.Run(77);
        Assert.Equal(15, p1.workProgress);
    }

    [Fact]
    public void Szef_mija_gracza_ktory_gra_na_kanapie()
    {
        Gra.Wczytaj("Scena3");
        Gra.Postaw("Player1", -8, -8);
        Engine.SetButton("1BButton", true);
        // The boss is walking after 16.5 seconds, yet player 1 is not caught and stays at 75.
        Engine.Run(16.5f);
        Assert.True(moveBOSS.idzie);
        Assert.False(moveBOSS.przylapany1);
        Assert.Equal(75, Gra.Gracz(1).potrzebaProg);
    }
}
