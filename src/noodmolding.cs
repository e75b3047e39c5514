/*
 * Noodle version of the molding step, where press1 counts presses on the hand button and mod
 * counts them on hand2. The first press scales a pair to 0.8, and the second shrinks one to zero,
 * grows the other, sends the hand away and plays tweens "10" and "13". next plays the np particles
 * and loads "nooddecoration" after 1 s.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class noodmolding : MonoBehaviour {
	int i;
	int j;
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
	/// Waits 1 s and does nothing else; plate's movement comes from tween "1".
	/// </summary>
	IEnumerator p(){
		yield return new WaitForSeconds (1f);
	}
	void plate1(){
		
		DOTween.Play ("3");
		StartCoroutine ("p1");
		GameObject.Find ("plate1").GetComponent<tk2dButton>().enabled=false;
		
	}
	IEnumerator p1(){
		yield return new WaitForSeconds (1f);
	}
	
	void next(){
		StartCoroutine ("wait");
	}
	IEnumerator wait(){
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("nooddecoration");
	}
	void press1(){
		Destroy (GameObject.Find("hd"));
		i++;
		if(i==1){
			GameObject.Find ("nkity").transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f),0.5f);
			GameObject.Find ("noodi").transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f),0.5f);
		}
		else if(i>=2){
			GameObject.Find ("noodi").transform.DOScale (new Vector3 (0f, 0f, 0f),0.5f);
			GameObject.Find ("nkity").transform.DOScale (new Vector3 (1f, 1f, 1f),0.5f);
			GameObject.Find ("hand").GetComponent<tk2dButton>().enabled=false;
			// Drops the hand to y = -10 over 1 s, starting 0.5 s later when the scale tweens have
			// ended.
			GameObject.Find ("hand").transform.DOMoveY(-10,1).SetDelay(0.5f);
			DOTween.Play ("10");
			DOTween.Play ("13");
		}
	}
	/// <summary>
	/// Same pattern as press1 but for kity and metl on hand2; no completion callback is attached,
	/// so no sparkle or sound plays here.
	/// </summary>
	void mod(){
		j++;
		if (j == 1) {
			GameObject.Find ("kity").transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f), 0.5f);
			GameObject.Find ("metl").transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f), 0.5f);
		} else if (j >= 2) {
			GameObject.Find ("metl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.5f);
			GameObject.Find ("kity").transform.DOScale (new Vector3 (1f, 1f, 1f), 0.5f);
			GameObject.Find ("hand2").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("hand2").transform.DOMoveY(-10,1).SetDelay(0.5f);
			DOTween.Play ("10");
			DOTween.Play ("13");
		}
	}
	public void pa1(){
		GameObject.Find ("nf").transform.DOScale (new Vector3 (1f,1f , 1f),0);
	}
	public void hdf(){
		GameObject.Find ("hd").transform.DOScale (new Vector3 (1f,1f , 1f),0);
	}
}
