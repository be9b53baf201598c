using UnityEngine;


public class ArcherShirtColor : MonoBehaviour {


    void Start () {
        changeShirtColor();
	}

    public void changeShirtColor()
    {
        // Starts from white so alpha stays 1; only RGB come from the sliders.
        Color color1 = Color.white;
        color1.r = DodsColorsScript.redValue;
        color1.g = DodsColorsScript.greenValue;
        color1.b = DodsColorsScript.blueValue;
        GetComponent<SkinnedMeshRenderer>().materials[0].color = color1;
    }
}
