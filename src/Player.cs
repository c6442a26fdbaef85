/*
 * Simulates each player's working, playing and sabotage frame by frame through Praca and Gra. Both
 * first let Boosty handle the Ekspres, kanpa, Stolik and Lodowka stations. Otherwise, standing at
 * one's own Comp fills a timer that adds work or game progress, while standing at another player's
 * Comp runs DBug or KKodu against that rival. Tiredness (Czaszmeczenia, TrybZmeczenia) drains
 * during these actions and sets MnoznikAktywnosci, which scales the timers. czasB ages active
 * boosts and Wynik turns progress into the shown score. Rival Player objects are written to
 * directly, so AktywnyPasek and potrzebaProg are changed by other instances.
 */
using UnityEngine;
using UnityEngine.UI;


public class Player : Balans
{

    
    [SerializeField] public JobBar1 jobBar;
    [SerializeField] protected JobBar1 gameBar;

    [SerializeField] public GameObject kanpa;
    [SerializeField] public GameObject Comp;
    [SerializeField] public GameObject Gracz;
    [SerializeField] public GameObject PasGBoostP;
    public Transform pasZP;
    [SerializeField] public GameObject PasGBoostG;
    public Transform pasZG;
    [SerializeField] public GameObject Silny;
    [SerializeField] public GameObject Zmeczony;
    [SerializeField] public GameObject Padniety;
    [SerializeField] public GameObject pasGKanapa;
    /// <summary>
    /// workProgress is measured against potrzebaProg, while gameProgress is drawn on gameBar as a
    /// fraction of 100.
    /// </summary>
    public float workProgress = 0f;
    public float gameProgress = 0f;
    public Transform pasZ;
    public Transform LoadingBar;
    public Transform pKanapa;


    /// <summary>
    /// Share of the current tiredness stage left, starting at 1. Actions drain it, pasZ shows it,
    /// and when it reaches 0 Zmeczemie drops TrybZmeczenia by one.
    /// </summary>
    protected float Czaszmeczenia = 1f;
    protected int TrybZmeczenia = 3;
    /// <summary>
    /// Stays 0 until Zmeczemie first runs, so timers scaled by it do not advance before then.
    /// </summary>
    private float MnoznikAktywnosci;
    
    /// <summary>
    /// Work required, starting at poczatkowaPotrzebaPROGRAMOWANIA. Rivals raise it through DBug and
    /// KKodu.
    /// </summary>
    public float potrzebaProg = poczatkowaPotrzebaPROGRAMOWANIA;
    

    /// <summary>
    /// Elapsed time of the running work and play boosts. Boosty also treats 0 as "no boost started
    /// yet".
    /// </summary>
    public float czasBP = 0;
    public float czasBG = 0;

    public float Distance;
   

    /// <summary>
    /// Set while this player's bars are in use for kanpa rest or by a rival at this desk. Praca's
    /// idle branch uses it to decide whether to hide pasG.
    /// </summary>
    private bool AktywnyPasek = false;
    /// <summary>
    /// Together with rywal, records which rival's bar this player switched on, so it can be
    /// released when work stops.
    /// </summary>
    private bool AktywacjaObcegoPaska = false;
    private Player rywal;
    /// <summary>
    /// Serves own work, DBug sabotage and kanpa rest, because Praca passes it to Boosty by
    /// reference.
    /// </summary>
    public float timerW;
    private Color BarColor = Color.white;


    [SerializeField] public GameObject Game;
    [SerializeField] public GameObject Pro;
    [SerializeField] public GameObject Bug;
    [SerializeField] public GameObject kra;
    [SerializeField] public GameObject pasG;
    /// <summary>
    /// Play-side counterpart of timerW, shared by own play, KKodu and kanpa rest through Gra.
    /// </summary>
    public float timerP = 0;
    
    public bool work = false;
    public bool play = false;

    [SerializeField] public Text wynikText;
    public float wynik = 0;




    /// <summary>
    /// Boost strength: 0 for none, 1 from Ekspres, or boostPACZKOW / boostLDOWKI. Praca and Gra
    /// multiply it into each progress increment.
    /// </summary>
    protected float czyBoostP = 0;
    protected float czyBoostG = 0;


    /// <summary>
    /// Ages active boosts: each bar shows 1 - elapsed/czasBoost, red for the Stolik/Lodowka
    /// strength and yellow for strength 1, and the boost clears once elapsed exceeds czasBoost.
    /// Example: halfway through czasBoost the bar is at 0.5.
    /// </summary>
    protected void czasB()
    {
        if (czyBoostP > 0)
        {
            PasGBoostP.SetActive(true);
            czasBP += Time.deltaTime;

            if (czyBoostP == boostPACZKOW)
            {
                pasZP.GetComponent<Image>().color = Color.red;
            }
            else if (czyBoostP == 1f)
            {
                pasZP.GetComponent<Image>().color = Color.yellow;
            }

            pasZP.GetComponent<Image>().fillAmount = 1 - czasBP / czasBoost;

            if (czasBP > czasBoost)
            {
                czyBoostP = 0;
                PasGBoostP.SetActive(false);
            }
        }
        

        if (czyBoostG > 0)
        {
            PasGBoostG.SetActive(true);
            czasBG += Time.deltaTime;

            if (czyBoostG == boostLDOWKI)
            {
                pasZG.GetComponent<Image>().color = Color.red;
            }
            else if (czyBoostG == 1f)
            {
                pasZG.GetComponent<Image>().color = Color.yellow;
            }

            pasZG.GetComponent<Image>().fillAmount = 1 - czasBG / czasBoost;

            if (czasBG > czasBoost)
            {
                czyBoostG = 0;
                PasGBoostG.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Acts on the first station within dystansAktywnosci, checked in the order Ekspres, kanpa,
    /// Stolik, Lodowka. It returns true so the caller skips desk actions, or false if none is near.
    /// The timer passed in is the caller's work or play timer, reused here for rest.
    /// </summary>
    protected bool Boosty(ref float timer)
    {
        if (Vector3.Distance(Ekspres.transform.position, Gracz.transform.position) <= dystansAktywnosci)
        {
            if (EkspresBar.czyZaparzona)
            {
                // Lifts a tired player back to stage 3 with half a stage bar, but leaves a player
                // at stage 3 holding at least half a bar unchanged.
                if (TrybZmeczenia < 3 || Czaszmeczenia < 0.5f)
                {
                    TrybZmeczenia = 3;
                    Czaszmeczenia = 0.5f;
                }
                EkspresBar.czyZaparzona = false;
                EkspresBar.czyWstawiona = false;

                // Strength 1 is set only on a track whose clock is 0 or past czasBoost. Otherwise
                // the running boost keeps its strength, and both clocks restart from 0 either way.
                if (czasBG >= czasBoost || czasBG == 0)
                {
                    czyBoostG = 1f;
                }
                if (czasBP >= czasBoost || czasBP == 0)
                {
                    czyBoostP = 1f;
                }
                czasBP = czasBG = 0;
            }
            else
            {
                // Without czyZaparzona, standing here only sets czyWstawiona. The boost is granted
                // on a later frame once czyZaparzona is true.
                if (!EkspresBar.czyWstawiona)
                {
                    EkspresBar.czyWstawiona = true;
                }
            }
            return true;
        }

        if (Vector3.Distance(kanpa.transform.position, Gracz.transform.position) <= dystansAktywnosci)
        {
            AktywnyPasek = true;
            // Rest fills at the tiredness multiplier. After czasOdpoczynku of rest the player is
            // back to stage 3 with a full bar, and both boost clocks restart.
            timer += Time.deltaTime * MnoznikAktywnosci;

            pasGKanapa.SetActive(true);
            pKanapa.GetComponent<Image>().fillAmount = timer / czasOdpoczynku;

            if (timer >= czasOdpoczynku)
            {
                timer = 0;
                TrybZmeczenia = 3;
                Czaszmeczenia = 1f;
                czasBP = czasBG = 0;
            }
            return true;
        }

        if (Vector3.Distance(Stolik.transform.position, Gracz.transform.position) <= dystansAktywnosci)
        {
            // LodowkaS.CzyMoznaP gates this boost, and setting CzyUzytoP reports the use back to
            // LodowkaS.
            if (LodowkaS.CzyMoznaP)
            {
                czyBoostP = boostPACZKOW;
                LodowkaS.CzyUzytoP = true;
                czasBP = 0;
            }
            return true;
        }

        if (Vector3.Distance(Lodowka.transform.position, Gracz.transform.position) <= dystansAktywnosci)
        {
            if (LodowkaS.CzyMoznaN)
            {
                czyBoostG = boostLDOWKI;
                LodowkaS.CzyUzytoN = true;
                czasBG = 0;
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Shows Czaszmeczenia on pasZ. When the bar runs out above stage 1, it drops a stage with a
    /// full bar; at stage 1 the bar keeps falling below 0 with no further drop. The stage then sets
    /// MnoznikAktywnosci and picks which of Silny, Zmeczony and Padniety is shown.
    /// </summary>
    protected void Zmeczemie()
    {
        if (Czaszmeczenia >=0)
        {
            pasZ.GetComponent<Image>().fillAmount = Czaszmeczenia / 1;
        }
        

        if (Czaszmeczenia <= 0 && TrybZmeczenia > 1)
        {
            TrybZmeczenia--;
            Czaszmeczenia = 1f;
        }

        if (TrybZmeczenia == 3)
        {
            MnoznikAktywnosci = mnoznikStanuSilnego;

            Silny.SetActive(true);
            Zmeczony.SetActive(false);
            Padniety.SetActive(false);
        }
        else if (TrybZmeczenia == 2)
        {
            MnoznikAktywnosci = mnoznikStanuZmeczonego;

            Silny.SetActive(false);
            Zmeczony.SetActive(true);
            Padniety.SetActive(false);
        }
        else if (TrybZmeczenia == 1 || TrybZmeczenia == 0)
        {
            // Stage 0 shares the Padniety icon but uses its own multiplier.
            if (TrybZmeczenia == 1)
            {
                MnoznikAktywnosci = mnoznikStanuPadnietego;
            }
            else
            {
                MnoznikAktywnosci = mnoznikStanuZero;
            }

            Silny.SetActive(false);
            Zmeczony.SetActive(false);
            Padniety.SetActive(true);
        }
    }

    /// <summary>
    /// Reaching potrzebaProg turns jobBar gold. The score is the starting requirement plus three
    /// times gameProgress plus the work surplus or deficit, halved while work is short. Example:
    /// start 100, potrzebaProg 120, workProgress 80, gameProgress 10 gives (100 + 30 - 40) / 2 =
    /// 45.
    /// </summary>
    protected void Wynik()
    {
        if (workProgress >= potrzebaProg)
            jobBar.zloty();
        else
            jobBar.zielony();
        jobBar.SetSize(workProgress / (potrzebaProg));
        gameBar.SetSize(gameProgress / 100);
        wynik = poczatkowaPotrzebaPROGRAMOWANIA + (gameProgress * 3 + (workProgress-potrzebaProg));
        if (workProgress < potrzebaProg)
            wynik /= 2;
        wynikText.text = wynik.ToString();
    }

    /// <summary>
    /// Sabotage at a rival's desk, allowed only while that rival is more than 4 units from it, and
    /// time held while it is not allowed does not count. Each completed czasdodawaniaBUGA of timer
    /// raises the rival's required work by 20.
    /// </summary>
    private void DBug(ref Player Px)
    {
            rywal = Px;
        
        if (Vector3.Distance(Px.Comp.transform.position, Px.Gracz.transform.position) > dystansAktywnosci)
        {

            Px.AktywnyPasek = true;
            AktywacjaObcegoPaska = true;
            Px.Bug.SetActive(true);
            Px.kra.SetActive(false);
            Px.pasG.SetActive(true);
            Debug.Log("dodaje buga");

            // Praca has already advanced this player's own timerW, which is drawn here on the
            // rival's LoadingBar.
            Px.LoadingBar.GetComponent<Image>().fillAmount = timerW / czasdodawaniaBUGA;

            if (timerW >= czasdodawaniaBUGA)
            {
                timerW = 0;
                // Raising the rival's requirement lowers their Wynik score and can make it halved.
                Px.potrzebaProg += dodanieBUGA;
            }
        }
        else
            timerW = 0;
    }


    /// <summary>
    /// Code theft needs the rival to have at least 20 work and be away from the desk, and time held
    /// while either is missing does not count. Each 4 seconds of play timer moves 20 work to this
    /// player, though the rival's progress is not reduced, and raises the rival's threshold by 5.
    /// </summary>
    private void KKodu(ref Player Px)
    {
        rywal = Px;

        

        // The rival must hold at least kradziezKODUdodanieProgresu work and be away from their own
        // Comp.
        if (Px.workProgress >= kradziezKODUdodanieProgresu && Vector3.Distance(Px.Comp.transform.position, Px.Gracz.transform.position) > dystansAktywnosci)
        {
            Debug.Log("KRA stn1");

            Px.AktywnyPasek = true;
            AktywacjaObcegoPaska = true;
            Px.kra.SetActive(true);
            Px.Bug.SetActive(false);
            Px.pasG.SetActive(true);
            Px.LoadingBar.GetComponent<Image>().fillAmount = timerP / czasKradziezyKODU;

            if (timerP >= czasKradziezyKODU)
            {
                timerP = 0;
                // Unlike Praca, this gain is not capped by potrzebaProg, so theft can push
                // workProgress past the requirement.
                workProgress += kradziezKODUdodanieProgresu;
                Px.potrzebaProg += kradziezKODUdodaniePracy;
            }
        }
        else
            timerP = 0;
    }

    /// <summary>
    /// Work action for player number player. The work parameter shadows the field of the same name.
    /// The player check skips the player's own desk when looking for sabotage targets.
    /// </summary>
    public void Praca(bool work, int player)
    {
        if (work == true)
        {
            if (Boosty(ref timerW)) return;
            else
            {
                if (Vector3.Distance(Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerW += Time.deltaTime * MnoznikAktywnosci;

                    pasG.SetActive(true);

                    kra.SetActive(false);
                    Bug.SetActive(false);
                    Pro.SetActive(true);
                    LoadingBar.GetComponent<Image>().fillAmount = timerW / czasDodawaniaPtkPROGRAMOWANIA;

                    if (timerW >= czasDodawaniaPtkPROGRAMOWANIA)
                    {
                        timerW = 0;

                        // Work is only added while below the requirement, so it stops after the
                        // first increment that reaches it. Example: requirement 100, progress 95,
                        // increment 10 with no boost gives 105, then nothing more.
                        if (workProgress < potrzebaProg)
                        {
                            workProgress = workProgress + szybkoscPROGRAMOWANIA + czyBoostP * boostPROGRAMOWANIE;
                        }


                        
                        jobBar.SetSize(workProgress / potrzebaProg);
                        return;
                    }
                }
                else if (player != 1 && Vector3.Distance(P1.Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerW += Time.deltaTime * MnoznikAktywnosci;

                    DBug(ref P1);
                    return;
                }
                else if (player != 2 && Vector3.Distance(P2.Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerW += Time.deltaTime * MnoznikAktywnosci;

                    DBug(ref P2);
                    return;
                }
                else if (player != 3 && Vector3.Distance(P3.Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerW += Time.deltaTime * MnoznikAktywnosci;

                    DBug(ref P3);
                    return;
                }
                else if (player != 4 && Vector3.Distance(P4.Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerW += Time.deltaTime * MnoznikAktywnosci;

                    DBug(ref P4);
                    return;
                }


            }
        }

        else
        {
            timerW = 0;
            Pro.SetActive(false);
            // With no bar in use, this player's pasG is hidden. Otherwise only pasGKanapa is
            // hidden and the flag is cleared, so pasG waits for a later idle frame.
            if (!AktywnyPasek)
            {
                pasG.SetActive(false);
            }
            else
            {
                pasGKanapa.SetActive(false);
                AktywnyPasek = false;
            }

            // rywal is set whenever this flag is true, because DBug and KKodu assign it before
            // raising the flag.
            if (AktywacjaObcegoPaska == true)
            {
                AktywacjaObcegoPaska = false;
                rywal.AktywnyPasek = false;
            }
        }
    }

    /// <summary>
    /// Play counterpart of Praca using timerP: at its own Comp it adds game progress every
    /// czasLvlGRY, and at a rival's Comp it runs KKodu. The idle branch only resets timerP and
    /// hides Game.
    /// </summary>
    protected void Gra(bool play, byte player)
    {
        if (play == true)
        {
            if (Boosty(ref timerP)) return;
            else
            {
                if (Vector3.Distance(Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerP += Time.deltaTime * MnoznikAktywnosci;

                    kra.SetActive(false);
                    Bug.SetActive(false);

                    Game.SetActive(true);

                    pasG.SetActive(true);
                    LoadingBar.GetComponent<Image>().fillAmount = timerP / czasLvlGRY;

                    if (timerP >= czasLvlGRY)
                    {
                        timerP = 0;
                        // Game progress has no upper check. Example: szybkoscGRANIA 2, strength 1
                        // and boostGRANIE 3 add 5 per level.
                        gameProgress = gameProgress + szybkoscGRANIA + czyBoostG * boostGRANIE;

                        gameBar.SetSize(gameProgress / 100);
                        return;
                    }
                }
                else if (player != 1 && Vector3.Distance(P1.Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerP += Time.deltaTime * MnoznikAktywnosci;
                    KKodu(ref P1);
                    return;
                }
                else if (player != 2 && Vector3.Distance(P2.Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerP += Time.deltaTime * MnoznikAktywnosci;
                    KKodu(ref P2);
                    return;
                }
                else if (player != 3 && Vector3.Distance(P3.Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerP += Time.deltaTime * MnoznikAktywnosci;
                    KKodu(ref P3);
                    return;
                }
                else if (player != 4 && Vector3.Distance(P4.Comp.transform.position, Gracz.transform.position) <= dystansAktywnosci)
                {
                    Czaszmeczenia -= mnoznikCzasuZmecznia * Time.deltaTime;
                    timerP += Time.deltaTime * MnoznikAktywnosci;
                    KKodu(ref P4);
                    return;
                }
            }
        }

        else
        {
            timerP = 0;
            Game.SetActive(false);
        }
    }
}
