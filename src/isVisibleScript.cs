using UnityEngine;

/// <summary>
/// The mesh stays hidden until the object has entered two visible walls.
/// </summary>
public class isVisibleScript : MonoBehaviour {

    public int i;
    private MeshRenderer meshRenderer;



    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "visibleWall")
        {
            i++;
        }
    }
	void Start () {
        meshRenderer = GetComponent<MeshRenderer>();
        meshRenderer.enabled = false;
        i = 0;
	}
	
	// Update is called once per frame
	void Update () {
	    // A count of 2 or more shows the mesh; a third wall does not hide it again.
	    if(i >= 2)
        {
            meshRenderer.enabled = true;
        }
	}
}
