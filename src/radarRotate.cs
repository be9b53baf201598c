using UnityEngine;

public class radarRotate : MonoBehaviour
{
    public float rotationSpeed;
    public float timer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Sweeps one way for the first 5 seconds, back for the next 5, then resets on the
        // following frame.
        timer += Time.deltaTime;

        if(timer <= 5f)
        {
            transform.Rotate(Vector3.up * Time.deltaTime * rotationSpeed);
        }
        else if (timer >= 5f && timer <= 10f)
        {
            transform.Rotate(Vector3.down * Time.deltaTime * rotationSpeed);
        }
        else 
        {
            // No rotation happens on the reset frame.
            timer = 0f;
        }
    }
}
