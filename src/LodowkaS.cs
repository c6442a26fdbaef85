/*
 * Runs two independent timers that make two icons appear. Each timer adds frame time until it
 * reaches its delay, then sets its static CzyMozna flag and shows its icon. Setting CzyUzytoN or
 * CzyUzytoP to true resets that timer on the next frame, draws a new delay from 30 to 60 and hides
 * the icon again.
 */
using UnityEngine;

public class LodowkaS : Balans
{
    [SerializeField] 
    public GameObject IkonaL;
    [SerializeField] 
    public GameObject IkonaP;
    public static bool CzyMoznaN = false;
    public static bool CzyMoznaP = false;
    public static bool CzyUzytoN = false;
    public static bool CzyUzytoP = false;
    /// <summary>
    /// czasN and czasP are elapsed seconds, and czasDoNapoj and czasDoPaczk are the current delays
    /// they are compared against.
    /// </summary>
    private float czasN, czasP, czasDoNapoj, czasDoPaczk;

    // Start is called before the first frame update
    void Start()
    {
        IkonaL.SetActive(false);
        IkonaP.SetActive(false);
        // Static fields keep their values across scene loads, so they are cleared here; otherwise
        // a reloaded scene could start with an item already available.
        CzyMoznaN = CzyMoznaP = CzyUzytoN = CzyUzytoP = false;
        // The first delays are fixed at 15 and 30; only later delays are random.
        czasDoPaczk = czasDoPojawieniaPaczkow;
        czasDoNapoj = czasDoPojawieniaNapoju;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(czasP);
        // After the delay is reached, the timer keeps counting and the flag and icon stay on until
        // the item is marked used.
        if (!CzyUzytoN)
        {
            czasN += Time.deltaTime;
            if (czasN >= czasDoNapoj)
            {
                CzyMoznaN = true;
                IkonaL.SetActive(true);
            }
        }
        else
        {
            czasN = 0f;
            // Random.Range with float arguments can return any value from 30 to 60, both included.
            czasDoNapoj  = Random.Range(OdCzasuPojawieniaSieDuzychBoostow, DoCzasuPojawieniaSieDuzychBoostow);
            CzyUzytoN = false;
            IkonaL.SetActive(false);
            CzyMoznaN = false;
        }

        if (!CzyUzytoP)
        {
            czasP += Time.deltaTime;
            if (czasP >= czasDoPaczk)
            {
                CzyMoznaP = true;
                IkonaP.SetActive(true);
            }
        }
        else
        {
            czasP = 0f;
            czasDoPaczk = Random.Range(OdCzasuPojawieniaSieDuzychBoostow, DoCzasuPojawieniaSieDuzychBoostow);
            CzyUzytoP = false;
            IkonaP.SetActive(false);
            CzyMoznaP = false;
        }
    }
}
