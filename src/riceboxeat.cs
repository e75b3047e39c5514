/*
 * Rebuilds the finished lunchbox from the six sprite names that earlier scenes stored on
 * GameManager. It also handles the box tap and the home, replay and rate buttons.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class riceboxeat : MonoBehaviour {

	int i,j ;

	void Start () {

		// Each name is applied as stored. The box and lid names come from ricebox, and the other
		// four come from ricedecoration.
		GameObject.Find ("box").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.box_g);
		GameObject.Find ("op").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.open_g);
		GameObject.Find ("clp").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.clip_g);
		GameObject.Find ("eye").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.eye_g);
		GameObject.Find ("nose").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.nos_g);
		GameObject.Find ("mosh").GetComponent<tk2dSprite> ().SetSprite (GameManager.Instance.mosh_g);
		Debug.Log (GameManager.Instance.box_g);
	}

	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	void lunchbox(){
		// Opening shows the lid and "kity1" at once and plays the sparkle and sound.
		GameObject.Find ("op").transform.DOScale(new Vector3(1f,1f,1f),0);
		GameObject.Find ("kity1").transform.DOScale(new Vector3(1f,1f,1f),0);
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
		// The collider is turned off so the box cannot be opened again.
		GameObject.Find ("box").GetComponent<BoxCollider> ().enabled = false;

	}

	void next(){
		StartCoroutine ("wait");

	}
	IEnumerator wait(){
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("");
	}
	void homebtn()
	{
		Application.LoadLevel("MainMenu");
	}
	/// <summary>
	/// Replay loads the same main menu scene as homebtn.
	/// </summary>
	void replaybtn()
	{
		Application.LoadLevel("MainMenu");
	}
	void ratebtn()
	{
		// Application.OpenURL hands the store page to the platform to open outside the game.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	}
}
