/*
 * Each frame, allows the laser, minigun and machinegun to fire while the HUD's main turret panel
 * is inactive, and blocks all three while that panel is active.
 */
using UnityEngine;

public class EventMainTowerScript : MonoBehaviour
{

    public GameObject laser;
    public GameObject minigun;
    public GameObject machinegun;
    HUDScript hud;
	// Use this for initialization
	void Start () {
        // Requires an object named HudMain that has a HUDScript. The lookup runs once, and the
        // reference is kept for Update.
        hud = GameObject.Find("HudMain").GetComponent<HUDScript>();
    }
	
	// Update is called once per frame
	void Update () {
        // The three weapon components are fetched again every frame in both branches, and each
        // needs its component present.
        if(!hud.MainTurretPanel.active){
        
        laser l = this.laser.GetComponent<laser>();
        minigun m= this.minigun.GetComponent<minigun>();
        machinegun mg = this.machinegun.GetComponent<machinegun>();
            l.canShoot = true;
            m.canShoot2 = true;
            mg.canShoot = true;
        }
        else
        {
            laser l = this.laser.GetComponent<laser>();
            minigun m = this.minigun.GetComponent<minigun>();
            machinegun mg = this.machinegun.GetComponent<machinegun>();
            l.canShoot = false;
            m.canShoot2 = false;
            mg.canShoot = false;
        }
    }

    public void ONBUTTON()
    {
        
    }

    public void OFFBUTTON()
    {
        
    }

}
