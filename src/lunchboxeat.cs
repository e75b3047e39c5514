/*
 * Rebuilds the finished box from the sprite names kept on GameManager.Instance, which earlier
 * scenes fill in, then lets one tap open it and offers home, replay and rate buttons.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class lunchboxeat : MonoBehaviour {
	int i;
	int j;
	// Use this for initialization
	void Start () {
		// Each SetSprite call looks up a sprite by a name stored earlier, and each of the six
		// objects has to exist under these exact names for the lookup to succeed.
		GameObject.Find ("box").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.box_g);
		GameObject.Find ("op").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.open_g);
		GameObject.Find ("clp").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.clip_g);
		GameObject.Find ("eye").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.eye_g);
		GameObject.Find ("nose").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.nos_g);
		GameObject.Find ("mosh").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.mosh_g);

	}
	
	// Update is called once per frame
	void Update () {
		
		// GetKeyDown is true only on the frame the key goes down, so a held key goes back once.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
 
	void lunchbox(){

		// A zero duration makes the open lid and kity1 jump to full size instead of growing.
		GameObject.Find ("op").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		GameObject.Find ("kity1").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		// Turning off the box's collider removes it from collider hit tests, so the opening runs
		// only once.
		GameObject.Find ("box").GetComponent<BoxCollider> ().enabled = false;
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
	/// Replay loads MainMenu, exactly as homebtn does.
	/// </summary>
	void replaybtn(){
		Application.LoadLevel ("MainMenu");
	}
	void ratebtn(){
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
		
	}
}
