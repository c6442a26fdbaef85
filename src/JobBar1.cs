/*
 * Sizes a sprite bar through its x scale and recolours it between two colours. Start keeps the
 * original y and z scale and begins the bar at zero width.
 */
using UnityEngine;

public class JobBar1 : MonoBehaviour
{
    Vector3 localScale;
    [SerializeField]
    private Color Zloty = Color.yellow;
    private Color Zielony = Color.green;

    private SpriteRenderer render;

    public void zloty()
    {
        GetComponent<SpriteRenderer>();
        render.color = Zloty;
    }

    public void zielony()
    {
        GetComponent<SpriteRenderer>();
        render.color = Zielony;
    }

    // Start is called before the first frame update
    void Start()
    {
        localScale = transform.localScale;
        SetSize(0f);
        render = GetComponent<SpriteRenderer>();
    }

    public void SetSize(float sizeNormalized)
    {
        // Values above 1 are ignored, so 1.2 leaves the last width, while 0.5 sets the x scale to
        // 0.5.
        if(sizeNormalized <= 1f)
        {
            localScale.x = sizeNormalized;
            transform.localScale = localScale;
        }  
    }

    
}
