/*
 * Lets the player pick a clip, eye, nose and "mosh" sprite for the rice figure and saves each
 * chosen name on GameManager. Start clears all four names. Each *_cg method shows its part,
 * applies the sprite and records the name. When every part has been picked at least once, Update
 * plays tween "8". next plays a particle burst, then loads "ricebox1".
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;

public class ricedecoration : MonoBehaviour {
	/// <summary>
	/// i, j, k and l count how many times clip, eye, nose and mosh have each been picked.
	/// </summary>
	int i, j, k, l;

	// Use this for initialization
	void Start () {
		// All four are reset so that riceboxeat only sees choices made in this round.
		GameManager.Instance.clip_g = null;
		GameManager.Instance.eye_g = null;
		GameManager.Instance.mosh_g = null;
		GameManager.Instance.nos_g = null;

	}
	
	// Update is called once per frame
	void Update () {
		// Tween "8" waits until every category has at least one pick. For example, three picks of
		// eyes alone leave i, k and l at 0, so nothing plays.
		if(i >=1 && j >= 1 && k >= 1 && l >= 1){
			DOTween.Play("8");
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	public void clip_cg(Sprite c){
		i++;
		Debug.Log("clip is no" + c);
		// A duration of 0 makes "clp" visible at full scale at once. The name saved to GameManager
		// is read back from the tk2dSprite after SetSprite.
		GameObject.Find ("clp").transform.DOScale(new Vector3(1f, 1f, 1f),0);
		GameObject.Find ("clp").GetComponent<tk2dSprite> ().SetSprite (c.name);
		GameManager.Instance.clip_g = GameObject.Find("clp").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.clip_g);


	}

	public void eye_cg(Sprite e){
		j++;
		Debug.Log("eye is no" + e);
		GameObject.Find ("eye").transform.DOScale(new Vector3(1f, 1f, 1f),0);
		GameObject.Find ("eye").GetComponent<tk2dSprite> ().SetSprite (e.name);
		// The eye part follows the same show, set and store steps as clip_cg.
		GameManager.Instance.eye_g = GameObject.Find ("eye").GetComponent<tk2dSprite> ().CurrentSprite.name;
		Debug.Log (GameManager.Instance.eye_g);

	}

	public void nose_cg(Sprite n){
		k++;
		Debug.Log("nose is no" + n);
		GameObject.Find ("nose").transform.DOScale(new Vector3(1f, 1f, 1f),0);
		GameObject.Find ("nose").GetComponent<tk2dSprite> ().SetSprite (n.name);
		GameManager.Instance.nos_g = GameObject.Find("nose").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.nos_g);

	}

	public void mosh_cg(Sprite m){
		l++;
		Debug.Log("moshis no" + m);
		GameObject.Find ("mosh").transform.DOScale(new Vector3(1f, 1f, 1f),0);
		GameObject.Find ("mosh").GetComponent<tk2dSprite> ().SetSprite (m.name);
		GameManager.Instance.mosh_g = GameObject.Find("mosh").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.mosh_g);

	}

	void next(){
		StartCoroutine ("wait");

	}
	IEnumerator wait(){
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("ricebox1");
	}
	public void ssp(){
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// This is the public entry point that starts the same 2-second scroll of panel "P" used by
	/// ricebox.
	/// </summary>
	public void panalscoral(){
		StartCoroutine (AutoScroll (GameObject.Find ("P").GetComponent<UnityEngine.UI.ScrollRect> (), 0, 1, 2));
	}

	IEnumerator AutoScroll(UnityEngine.UI.ScrollRect scrollRect, float startPosition, float endPosition, float duration){

		yield return new WaitForSeconds(0.5f);
		print ("L");

		float t0 = 0f;

		while (t0 < 1f) {

			// t0 grows by deltaTime/2 per frame. At 60 fps that is about 0.0083 per frame, or
			// roughly 120 frames until it reaches 1.
			t0 += Time.deltaTime/duration;
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp (startPosition, endPosition, t0);
			scrollRect.verticalNormalizedPosition = Mathf.Lerp (startPosition, endPosition, t0);
			yield return null;

		}
	}
}
