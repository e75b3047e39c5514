using DG.Tweening;
using UnityEngine;
using System.Collections;

public class rice1 : MonoBehaviour {

	// Use this for initialization

	void Start () {

	}
	// Update is called once per frame
	void Update () {
		// Input.GetKeyDown is true only on the frame the key goes down, so a held key loads once.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}

	void plate()
	{
		DOTween.Play("1");
		StartCoroutine ("p");
		// Disabling the button stops a second tap from starting another copy of the coroutine and
		// replaying tween "1".
		GameObject.Find ("plate").GetComponent<tk2dButton> ().enabled = false;
	}
	IEnumerator p()
	{
		yield return new WaitForSeconds(1f);
		// The 0.5s wait below lets the shrink of "r" overlap the growth of "rl": the swap starts
		// at 1s and ends at 4s.
		GameObject.Find ("r").transform.DOScale (new Vector3 (0f, 0f, 0f), 3);
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("rl").transform.DOScale (new Vector3 (1f, 1f, 1f), 1.8f);
		yield return new WaitForSeconds (2.3f);
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("plate").transform.DORotate (new Vector3 (0f, 0f, 0f), 0,RotateMode.Fast);
		yield return new WaitForSeconds (2.2f);
		DOTween.Play ("5");
		yield return new WaitForSeconds (0f);
		DOTween.Play ("8");
		// Drag is added at runtime, so "salt" can only be dragged once this sequence has finished.
		GameObject.Find ("salt").AddComponent<Drag> ();
		DOTween.Play ("30");
		GameObject.Find ("rf").transform.DOScale (new Vector3 (1f, 1f, 1f), 1f);


	}

	public void paperdrage()
	{
		DOTween.Play ("31");
		GameObject.Find ("paper").AddComponent<Drag> ();
		DOTween.Play ("10");
	}
	public void spondrage(){
		DOTween.Play ("12");
	}


	void next(){
		StartCoroutine ("wait");

	}
	IEnumerator wait(){
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("ricemolding");
	}
}
