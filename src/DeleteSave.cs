/*
 * Deletes a save folder named after the clicked button's GameObject under the persistent data
 * path. It then removes that name from ButtonList's shared text list and asks the LoadPanel's
 * ButtonList to clear the button's parent. On later frames it refills the list once only this
 * object's own Transform remains.
 */
using UnityEngine;

using UnityEngine.UI;
using System.IO;

public class DeleteSave : MonoBehaviour {
   
   public bool fillBool;
   
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(fillBool) fill();
	}
	
	public void OpenClosePanelYesNo (GameObject go) {
	    if(go.active) go.SetActive(false);
	    else go.SetActive(true);
    }
      public void deleteSave (GameObject go) {
      string root;
      string slash;
      string fileName;
      
      
      slash = Path.DirectorySeparatorChar.ToString();
      fileName = go.name;
      
      root =  Application.persistentDataPath + slash + fileName  ;
      
      // Deletes recursively. If the folder does not exist, this throws before the name list or the
      // panel is touched.
      Directory.Delete(root,true);
      
      
      ButtonList._texts.Remove(fileName);
      fillBool = true;
      GameObject.Find("LoadPanel").GetComponent<ButtonList>().Clear(go.transform.parent.gameObject);
      
      }
      
      void fill() {
      Transform[] children = GetComponentsInChildren<Transform>();
      // GetComponentsInChildren includes this object's own Transform, so a length of 1 means every
      // child has gone.
      if(children.Length == 1) {
      GameObject.Find("LoadPanel").GetComponent<ButtonList>().Fill();
      fillBool = false;
      }
      }
      
}
