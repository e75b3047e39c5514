/*
 * A cooking step that snaps the pan into view on demand; next plays the np particles and loads
 * "noodmolding" 1 s later.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class noodlecooking : MonoBehaviour {
	int i;
	int j;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Unlike the other steps, Escape here goes to build index 1 instead of the previous
			// index.
			Application.LoadLevel(1);
		}
	}
	void next(){
		StartCoroutine ("wait");
	}
	IEnumerator wait(){
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("noodmolding");
	}

	public void pann(){
		GameObject.Find ("pann").transform.DOScale (new Vector3 (1f, 1f, 1f),0);
	}
}
