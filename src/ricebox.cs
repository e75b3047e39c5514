/*
 * Lets the player pick box and lid sprites, stores their names on the shared GameManager for the
 * next scene, then moves on. Start clears both names and scrolls the picker panel; next plays a
 * particle burst and then loads "riceboxeat".
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;

public class ricebox : MonoBehaviour {
	// Use this for initialization
	int i,j ;

	void Start () {
		StartCoroutine (AutoScroll (GameObject.Find ("P").GetComponent<UnityEngine.UI.ScrollRect> (), 0, 1, 2));
		// Both names are cleared on entry, so a name left from an earlier round is not carried
		// into "riceboxeat".
		GameManager.Instance.open_g = null;
		GameManager.Instance.box_g = null;

	}
	
	// Update is called once per frame
	void Update () {
		// Once a box has been picked, tween "8" is played again on every frame.
		if(i>=1){
			DOTween.Play("8");
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
	public void box_cg(Sprite b){
		i++;
		Debug.Log("box is no" + b);
		// A duration of 0 snaps "box" to full size at once. The stored name is read back from the
		// tk2dSprite after SetSprite, not taken from the argument.
		GameObject.Find ("box").transform.DOScale(new Vector3(1f, 1f, 1f),0);
		GameObject.Find ("box").GetComponent<tk2dSprite> ().SetSprite (b.name);
		GameManager.Instance.box_g = GameObject.Find("box").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.box_g);
	}
	public void open_cg(Sprite o){
		Debug.Log("open is no" + o);
		GameObject.Find ("op").transform.DOScale(new Vector3(1f, 1f, 1f),0);
		GameObject.Find ("op").GetComponent<tk2dSprite> ().SetSprite (o.name);
		GameManager.Instance.open_g = GameObject.Find("op").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.open_g);

	}


	void next(){
		StartCoroutine ("wait");

	}
	IEnumerator wait(){
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("riceboxeat");
	}

	public void ssp(){
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
	}

	IEnumerator AutoScroll(UnityEngine.UI.ScrollRect scrollRect, float startPosition, float endPosition, float duration){
		yield return new WaitForSeconds(0.5f);
		print ("L");

		float t0 = 0f;

		// t0 grows by deltaTime/duration, so with duration 2 the loop runs for about 2 seconds.
		// Mathf.Lerp clamps a final t0 above 1 to endPosition.
		while (t0 < 1f) {

			t0 += Time.deltaTime/duration;
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp (startPosition, endPosition, t0);
			scrollRect.verticalNormalizedPosition = Mathf.Lerp (startPosition, endPosition, t0);
			yield return null;

		}
	}

}
