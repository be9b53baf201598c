/*
 * Each frame places this object ups units above target and turns it toward one of three cameras,
 * chosen by StatesConfigure.state on "Terrain": 0 picks CamM, 1 picks CamA, and any other value
 * picks CamMT.
 */
using UnityEngine;

public class followPlayer : MonoBehaviour {

    public GameObject target;
    private Vector3 wantedPos;
    private Quaternion wantedRot;
    public float ups;
    private GameObject main;
    [HideInInspector] public GameObject CamM, CamMT, CamA;

    void Start()
    {
        
    }

    void Update()
    {
        wantedPos = new Vector3(target.transform.position.x, target.transform.position.y + ups, target.transform.position.z);
        transform.position = wantedPos;
        StatesConfigure state = GameObject.Find("Terrain").GetComponent<StatesConfigure>();
        if (state.state == 0) main = CamM;
        else if (state.state == 1) main = CamA;
        else main = CamMT;
        transform.LookAt(main.transform.position);
    }
}
