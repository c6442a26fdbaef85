/*
 * Holds the tuning constants and scene references used by the game scripts. EkspresBar and
 * LodowkaS derive from it directly and read the constants as protected members. Its own Start and
 * Update do nothing.
 */
using UnityEngine;

using System.Xml.Serialization;


public class Balans : MonoBehaviour
{
     /// <summary>
     /// 4*60 is evaluated at compile time to 240.
     /// </summary>
     protected const float czasDoZakonczeniaGRY = 4*60;
     protected const float predkoscBOSS = 10f;
    protected const float predkoscSRZATACZ = 12f;
    /// <summary>
    /// MoveP1 and MoveP2 multiply this by Time.deltaTime on each axis separately, so it is distance
    /// per second along one axis.
    /// </summary>
    protected const float predkoscGRACZ = 10f;
    protected const float szybkoscGRANIA = 1f;
    protected const float szybkoscPROGRAMOWANIA = 1f;
    protected const float boostPROGRAMOWANIE = 1.5f;
    protected const float boostGRANIE = 1.5f;
    protected const float czasOdpoczynku = 3f;
    /// <summary>
    /// Length of the boss halt after a catch; moveBOSS clears all catch flags once its sleep timer
    /// reaches this.
    /// </summary>
    protected const float czasPostojuBossaPoWykryciu = 3f;
    protected const float czasBoost = 20f;
    protected const float boostLDOWKI = 1.5f;
    protected const float boostPACZKOW = 1.5f;
    /// <summary>
    /// First delays in LodowkaS before CzyMoznaP and CzyMoznaN turn true; later delays come from
    /// the range below.
    /// </summary>
    protected const float czasDoPojawieniaPaczkow = 15f;
    protected const float czasDoPojawieniaNapoju = 30f;
    /// <summary>
    /// Bounds for Random.Range in LodowkaS after each use; for example, a draw of 42 shows the icon
    /// again 42 seconds after the reset.
    /// </summary>
    protected const float OdCzasuPojawieniaSieDuzychBoostow = 30f;
    protected const float DoCzasuPojawieniaSieDuzychBoostow = 60f;
    /// <summary>
    /// Wait at step 1 of every moveBOSS patrol cycle before it starts walking.
    /// </summary>
    protected const float oczekiwanieBOSSA = 10f;
    protected const float preddkoscSWIATLA = 0.5f;
    /// <summary>
    /// Start value of potrzebaProg in MoveP1 and MoveP2; moveBOSS penalties add to it, so one catch
    /// for playing takes it from 75 to 85.
    /// </summary>
    protected const float poczatkowaPotrzebaPROGRAMOWANIA = 75f;
    /// <summary>
    /// Players within this distance count as at a device.
    /// </summary>
    protected const float dystansAktywnosci = 4f;
    protected const float dodanieBUGA = 20f;
    protected const float kradziezKODUdodanieProgresu = 20f;
    protected const float kradziezKODUdodaniePracy = 5f;
    protected const float czasLvlGRY = 2f;
    protected const float czasDodawaniaPtkPROGRAMOWANIA = 1f;
    protected const float czasKradziezyKODU = 4f;
    protected const float czasdodawaniaBUGA = 3.5f;
    /// <summary>
    /// Brewing duration for EkspresBar: ActiveTime counts up to it before czyZaparzona turns true.
    /// </summary>
    protected const float czasParzeniaKAWY = 5f;
    protected const float czasDoSPRZATACZKI = 20f;
    protected const float graczOdSprzataczki = 6f;
    protected const float odjeciePtkPrzezSPRZATACZKE = 25f;
    protected const float czasSprzataczkiPrzyCompGRACZA = 4f;
    protected const float awariaSerwera = 10f;
    /// <summary>
    /// moveBOSS adds karaZaGranie (10) when a player plays at the computer with their number and
    /// karaZaPrzeszkadzanie (15) for the other cases it detects.
    /// </summary>
    protected const float karaZaGranie = 10f, karaZaPrzeszkadzanie = 15f;
    protected const float czasZmianyStanuZmeczenia = 1f, mnoznikCzasuZmecznia = 0.1f,
    mnoznikStanuSilnego = 1.5f, mnoznikStanuZmeczonego = 1f, mnoznikStanuPadnietego = 0.5f, mnoznikStanuZero = 0.25f;

    /// <summary>
    /// MoveP1 and MoveP2 fill these in Start with GameObject.Find.
    /// </summary>
    protected GameObject Ekspres;
    protected GameObject Lodowka;
    protected GameObject Stolik;

    /// <summary>
    /// moveBOSS reads play and work from these and adds penalties to their potrzebaProg.
    /// </summary>
    public Player P1, P2 , P3, P4;



     void Start()
     {
        

    }
    void Update()
    {
        
    }
}
