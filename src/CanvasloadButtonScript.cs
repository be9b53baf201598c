/*
 * Measures the world distance between two RectTransforms once on Awake and stores it in a static
 * field that every instance shares.
 */
using UnityEngine;
using UnityEngine.UI;
public class CanvasloadButtonScript : MonoBehaviour 
{
	public RectTransform rec1;
    public RectTransform rec2;
    public static float dist;

    void Awake()
    {
        dist = Vector3.Distance(rec1.position, rec2.position);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
