/*
 * Lets the player pick a clip, eye, nose and mouth sprite. Each choice is shown on its scene
 * object and its sprite name is stored on GameManager.Instance for later scenes. Once all four
 * parts have been picked at least once, tween "8" is played. Start clears the four names so
 * choices from an earlier round do not carry over.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class nooddecoration : MonoBehaviour {
	int i;
	int j;
	int k;
	int l;
	// Use this for initialization
	void Start () {
		GameManager.Instance.clip_g = null;
		GameManager.Instance.eye_g = null;
		GameManager.Instance.mosh_g = null;
		GameManager.Instance.nos_g = null;
	}
	// Update is called once per frame
	void Update () {
		
		// The counters only grow, so once all four parts have been chosen this calls
		// DOTween.Play("8") on every later frame.
		if(i>=1 && j>=1 && k>=1 && l>=1){
		DOTween.Play("8");
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
	public void clip_cg(Sprite c){
		i++;
		Debug.Log ("clip is no" + c );
		GameObject.Find ("clp").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		// The Unity Sprite is used only for its name, which has to match a sprite in the clp
		// tk2dSprite's collection. The name read back from CurrentSprite is the one that gets
		// stored.
		GameObject.Find ("clp").GetComponent<tk2dSprite> ().SetSprite (c.name);
		GameManager.Instance.clip_g = GameObject.Find ("clp").GetComponent<tk2dSprite> ().CurrentSprite.name;
		Debug.Log (GameManager.Instance.clip_g);

	
	}
	public void eye_cg(Sprite e){
		j++;
		Debug.Log ("eye is no" + e);
		GameObject.Find ("eye").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		GameObject.Find ("eye").GetComponent<tk2dSprite> ().SetSprite (e.name);
		GameManager.Instance.eye_g = GameObject.Find ("eye").GetComponent<tk2dSprite> ().CurrentSprite.name;
		Debug.Log (GameManager.Instance.eye_g);
		
		
	}
	public void nose_cg(Sprite n){
		k++;
		Debug.Log ("nose is no" + n);

		GameObject.Find ("nose").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		GameObject.Find ("nose").GetComponent<tk2dSprite> ().SetSprite (n.name);
		GameManager.Instance.nos_g = GameObject.Find ("nose").GetComponent<tk2dSprite> ().CurrentSprite.name;
		Debug.Log (GameManager.Instance.nos_g);
		
		
	}
	public void mosh_cg(Sprite m){
		l++;
		Debug.Log ("moshis no" + m);
		
		GameObject.Find ("mosh").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		GameObject.Find ("mosh").GetComponent<tk2dSprite> ().SetSprite (m.name);
		GameManager.Instance.mosh_g = GameObject.Find ("mosh").GetComponent<tk2dSprite> ().CurrentSprite.name;
		Debug.Log (GameManager.Instance.mosh_g);
		
		
	}
	void next(){
		StartCoroutine ("wait");
	}
	IEnumerator wait(){
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("noodlbox1");
	}
	public void ssp() {
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
	}
	public void panalscoral(){
		StartCoroutine(AutoScroll(GameObject.Find ("P").GetComponent<ScrollRect>(), 0, 1f, 2f));
	}
	/// <summary>
	/// After a 0.5 s pause, moves both scroll positions from startPosition to endPosition. t0 grows
	/// by deltaTime / duration, so with duration 2 at 60 fps each frame adds about 0.0083 and the
	/// scroll takes about 120 frames. Mathf.Lerp clamps t0 at 1, so the last step lands exactly on
	/// endPosition.
	/// </summary>
	IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition, float endPosition, float duration)
	{
		yield return new WaitForSeconds (0.5f);
		print("L");
		float t0 = 0f;
		while(t0<1f)
		{
			t0 += Time.deltaTime / duration;
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
			scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
			yield return null;
		}
	}
}
