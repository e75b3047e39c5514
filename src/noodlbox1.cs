/*
 * Picks the box and lid sprites for the noodle box, saves their names on GameManager.Instance and
 * scrolls the "P" list on entry before handing off to the eating scene. Start clears open_g and
 * box_g so that only this visit's choices are kept.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
public class noodlbox1 : MonoBehaviour {
	int i;
	int j;
	// Use this for initialization
	void Start () {

		StartCoroutine(AutoScroll(GameObject.Find ("P").GetComponent<ScrollRect>(), 0, 1f, 2f));
		GameManager.Instance.open_g = null;
		GameManager.Instance.box_g = null;
	}
	// Update is called once per frame
	void Update () {
		// Only a box pick counts toward unlocking tween "8"; choosing only a lid leaves it locked.
		// Once unlocked, the tween is played every frame.
		if(i>=1){
			DOTween.Play("8");
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
		
	public void box_cg(Sprite b){
		i++;
		Debug.Log ("box is no" + b );
		GameObject.Find ("box").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		GameObject.Find ("box").GetComponent<tk2dSprite> ().SetSprite (b.name);
		// The stored value is read back from CurrentSprite after SetSprite, and that name is what
		// the eating scene later passes to SetSprite again.
		GameManager.Instance.box_g = GameObject.Find ("box").GetComponent<tk2dSprite> ().CurrentSprite.name;
		Debug.Log (GameManager.Instance.box_g);
		
	}
	public void open_cg(Sprite o){

		Debug.Log ("open is no" + o);
		GameObject.Find ("op").transform.DOScale (new Vector3 (1f, 1f, 1f), 0);
		GameObject.Find ("op").GetComponent<tk2dSprite> ().SetSprite (o.name);
		GameManager.Instance.open_g = GameObject.Find ("op").GetComponent<tk2dSprite> ().CurrentSprite.name;
		Debug.Log (GameManager.Instance.open_g);
		
		
	}
	void next(){
		StartCoroutine ("wait");
	}
	IEnumerator wait(){
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("noodboxeat");
	}
	public void ssp() {
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
	}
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
