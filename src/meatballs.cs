/*
 * Runs two timed cooking sequences, one for each plate, by playing DOTween tweens by id and
 * scaling scene objects at fixed delays. It then makes the salt and paper draggable and finally
 * loads the "molding" scene.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class meatballs : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	void plate(){
		
		DOTween.Play ("1");
		StartCoroutine ("p");
		GameObject.Find ("plate").GetComponent<tk2dButton>().enabled=false;

	}
	/// <summary>
	/// Timeline from the call: at 1 s onion shrinks over 3 s; at 1.5 s onl grows over 1.8 s; at 3.8
	/// s plate is set flat and the sparkles and sound play; at 6.0 s tweens "5" and then "2" start.
	/// </summary>
	IEnumerator p(){
		yield return new WaitForSeconds (1f);
		GameObject.Find ("onion").transform.DOScale (new Vector3 (0f, 0f, 0f),3f);
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("onl").transform.DOScale (new Vector3 (1f, 1f, 1f),1.8f);
		yield return new WaitForSeconds (2.3f);
		GameObject.Find ("plate").transform.DORotate (new Vector3 (0, 0, 0), 0);
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2.2f);
		DOTween.Play ("5");
		yield return new WaitForSeconds (0f);
		DOTween.Play ("2");
		
	}
	void plate1(){
		
		DOTween.Play ("3");
		StartCoroutine ("p1");
		GameObject.Find ("plate1").GetComponent<tk2dButton>().enabled=false;
		
	}
	/// <summary>
	/// Same shape as p but for meat and mel. At 6.0 s plate1 slides to x = 6 in 0.3 s, and at 7.0 s
	/// tweens "8" and "21" play while the salt becomes draggable and salf grows in.
	/// </summary>
	IEnumerator p1(){
		yield return new WaitForSeconds (1f);
         GameObject.Find ("meat").transform.DOScale (new Vector3 (0f, 0f, 0f),3f);
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("mel").transform.DOScale (new Vector3 (1f, 1f, 1f),2f);
		yield return new WaitForSeconds (2.3f);
		GameObject.Find ("plate1").transform.DORotate (new Vector3 (0, 0, 0), 0);
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2.2f);
		GameObject.Find ("plate1").transform.DOMoveX (6, 0.3f);
		yield return new WaitForSeconds (1f);
		DOTween.Play("8");
		// Drag is added only here, so the salt cannot be dragged until this timeline reaches 7 s.
		GameObject.Find ("salt").AddComponent<Drag> ();
		DOTween.Play ("21");
		GameObject.Find ("salf").transform.DOScale (new Vector3 (1f, 1f, 1f),1.5f);
	}
	public void paperdrage(){
		DOTween.Play ("22");
		GameObject.Find ("paper").AddComponent<Drag> ();
		DOTween.Play ("10");
	}
	public void spondrage() {
		DOTween.Play ("12");
	}

	void next(){
		StartCoroutine ("wait");
	}
	IEnumerator wait(){
		// The np particles start first and the scene changes 1 s later, so the effect is visible.
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("molding");
	}

}
