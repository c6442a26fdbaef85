using UnityEngine;

public class swiatlo : Balans
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A slow, frame-rate-independent rotation of half a degree per second.
        transform.Rotate(Vector3.right * preddkoscSWIATLA * -Time.deltaTime);
    }
}
