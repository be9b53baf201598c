/*
 * Throws a grenade from the main camera each time shoot is called, at most once per second and 100
 * times in total, with the remaining count written to ammoGranade every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class throwScript : MonoBehaviour {


    public GameObject granadePrefab;
    private float countdownToNextShoot;
    public Text ammoGranade;
    public float speed = 40f;
    private float wait = 1f;
    private int ammoAmount = 100;



	// Update is called once per frame
	void Update () {


        ammoGranade.text = ammoAmount.ToString();

        // The countdown stops at the first value reaching wait, e.g. 0.99 plus 0.03 leaves 1.02.
        if(countdownToNextShoot < wait)
        {
            countdownToNextShoot += Time.deltaTime;
        }

    }

    public void shoot()
    {


        if(countdownToNextShoot >= wait && ammoAmount > 0)
        {
            ammoAmount--;
            countdownToNextShoot = 0;
            GameObject clone = Instantiate(granadePrefab, Camera.main.transform.position + Camera.main.transform.forward , Camera.main.transform.rotation);

            clone.GetComponent<Rigidbody>().AddForce(Camera.main.transform.forward * speed , ForceMode.Impulse);
        }
    }

}
