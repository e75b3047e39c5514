/*
 * Starts the "BGS" background audio on load and blinks Eyess without end, while play, moregames
 * and privicy switch to the "selection" scene or open an external page.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	int i;
	public GameObject Eyess;

	// Use this for initialization
	void Start () {
		GameObject.Find ("BGS").GetComponent<AudioSource> ().Play ();
		StartCoroutine (Ankhain ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each pass hides Eyess for 0.5 s and then shows it for 0.5 s, so one blink cycle lasts 1 s.
	/// </summary>
	IEnumerator Ankhain(){
		
		for (int i = 0; i < 1000000; i++) {
			yield return new WaitForSeconds(0.5f);
			Eyess.SetActive(false);
			yield return new WaitForSeconds(0.5f);
			Eyess.SetActive(true);
		}
	}
	void play(){
		Application.LoadLevel ("selection");
	}
	void moregames(){
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	void privicy(){
		Application.OpenURL ("http://studio.example/privacy_policy.html");
	}
}
