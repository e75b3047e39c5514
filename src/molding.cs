/*
 * Runs a molding step where two hand buttons each need two presses. The first press scales a pair
 * of objects to 0.8, and the second shrinks one to zero, grows the other to full size, moves the
 * hand away and plays follow-up tweens. The counters i and j hold the press counts for press1 and
 * mod and are never reset here, so any press after the second repeats the finishing branch.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class molding : MonoBehaviour {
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
	/// Only waits 1 s; the visible change for plate comes from tween "1".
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
		Application.LoadLevel ("frying");
	}
	void press1(){
		Destroy (GameObject.Find("fp"));
        i++;
        if(i==1){
		GameObject.Find ("metl").transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f),0.5f);
        GameObject.Find ("meat").transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f),0.5f);
        }
        else if(i>=2){
         GameObject.Find ("meat").transform.DOScale (new Vector3 (0f, 0f, 0f),0.5f);
         // OnComplete(so) fires the sparkles and sound once metl reaches full size, 0.5 s after
         // the press.
         GameObject.Find ("metl").transform.DOScale (new Vector3 (1f, 1f, 1f),0.5f).OnComplete(so);
         GameObject.Find ("hand").GetComponent<tk2dButton>().enabled=false;
         // The hand drops to y = -10 over 1 s after a 0.5 s delay, so the scale tweens finish
         // first.
         GameObject.Find ("hand").transform.DOMoveY(-10,1).SetDelay(0.5f);
         DOTween.Play ("4");
        DOTween.Play ("8");
        }
	}
	void mod(){
		j++;
		if (j == 1) {
			GameObject.Find ("kity").transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f), 0.5f);
			GameObject.Find ("metl").transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f), 0.5f);
		} else if (j >= 2) {
			GameObject.Find ("metl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.5f);
			GameObject.Find ("kity").transform.DOScale (new Vector3 (1f, 1f, 1f), 0.5f).OnComplete(so);
			GameObject.Find ("hand2").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("hand2").transform.DOMoveY(-10,1).SetDelay(0.5f);
			DOTween.Play ("10");
			DOTween.Play ("13");
		}
	}
	void so(){
		GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
		
	}
	public void modf(){
		GameObject.Find ("modf").transform.DOScale (new Vector3 (1f,1f , 1f),0);
	}
	public void pf(){

		GameObject.Find ("fp").transform.DOScale (new Vector3 (1f,1f , 1f),0);
	}
}
