/*
 * Rebuilds the decorated noodle box from the six sprite names on GameManager.Instance. One tap
 * then opens it and shows kity1 with a sparkle and sound, and home, replay and rate buttons are
 * offered.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class noodleboxeat : MonoBehaviour {
	int i;
	int j;
	// Use this for initialization
	void Start () {
		// Reads the names set by the decoration and box-picking steps, which clear them in their
		// Start, so any part left unpicked arrives as null.
		GameObject.Find ("box1").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.box_g);
		GameObject.Find ("op").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.open_g);
		GameObject.Find ("clp").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.clip_g);
		GameObject.Find ("eye").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.eye_g);
		GameObject.Find ("nose").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.nos_g);
		GameObject.Find ("mosh").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.mosh_g);
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
	void lunchboxn(){
		
		GameObject.Find ("op").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		// With zero duration the tween completes on its next update, so sou runs almost at once.
		GameObject.Find ("kity1").transform.DOScale (new Vector3 (1f, 1f, 1f), 0).OnComplete(sou);
		GameObject.Find ("box1").GetComponent<BoxCollider> ().enabled = false;
	}
	void sou(){
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
		
	}
	void next(){
		StartCoroutine ("wait");
	}
	IEnumerator wait(){
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("");
	}
	void homebtn(){
		Application.LoadLevel ("MainMenu");
	}
	/// <summary>
	/// Replay also returns to MainMenu.
	/// </summary>
	void replaybtn(){
		Application.LoadLevel ("MainMenu");
	}
	void ratebtn(){
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
		
	}

}
