/*
 * Tints this object's first skinned-mesh material with the shirt colour held in DodsColorsScript's
 * static RGB values, once at Start.
 */
using UnityEngine;


public class ArcherShirtColor : MonoBehaviour {


    void Start () {
        changeShirtColor();
	}

    public void changeShirtColor()
    {
        Color shirtColor = Color.white;
        shirtColor.r = DodsColorsScript.redValue;
        shirtColor.g = DodsColorsScript.greenValue;
        shirtColor.b = DodsColorsScript.blueValue;
        GetComponent<SkinnedMeshRenderer>().materials[0].color = shirtColor;
    }
}
