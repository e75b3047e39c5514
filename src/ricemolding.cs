/*
 * Runs the rice-molding step as two press sequences. press1 turns "ricep1" into "ricl", and then
 * mod turns "ricl" into "rik". Each sequence needs two taps: the first shrinks both objects to
 * 0.8, and the second swaps them, plays effects and sends its hand away. next plays a particle
 * burst, then loads "ricedecoration".
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;

public class ricemolding : MonoBehaviour {

	/// <summary>
	/// i counts press1 calls and j counts mod calls. Each chooses between the first-tap and
	/// later-tap branches.
	/// </summary>
	int i, j;

	// Use this for initialization

	void Start () {

	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	void plate()
	{
		// Tween "1" starts, and the plate's button is turned off so it cannot be played again.
		// Coroutine p only waits.
		DOTween.Play("1");
		StartCoroutine ("p");
		GameObject.Find ("plate").GetComponent<tk2dButton> ().enabled = false;
	}
	IEnumerator p()
	{
		yield return new WaitForSeconds(1f);

	}
	void plate1()
	{
		DOTween.Play("3");
		StartCoroutine ("p1");
		GameObject.Find ("plate1").GetComponent<tk2dButton> ().enabled = false;

	}
	IEnumerator p1()
	{
		yield return new WaitForSeconds(1f);
	}
	void next(){
		StartCoroutine ("wait");

	}
	IEnumerator wait(){
		GameObject.Find ("np").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("ricedecoration");
	}

	void press1()
	{
		// Hint "hd1" is removed as soon as the hand is first pressed.
		Destroy (GameObject.Find ("hd1"));
		i++;
		// First tap: both rice objects ease to 0.8 over 0.5s.
		if (i==1) {
			GameObject.Find ("ricl").transform.DOScale (new Vector3(0.8f,0.8f,0.8f),0.5f);
			GameObject.Find ("ricep1").transform.DOScale (new Vector3(0.8f,0.8f,0.8f),0.5f);
		} 
		else if (i>=2) {

			// Second and later taps: "ricep1" shrinks away while "ricl" grows to full size.
			GameObject.Find ("ricep1").transform.DOScale (new Vector3(0f,0f,0f),0.5f);
			GameObject.Find ("ricl").transform.DOScale (new Vector3(1f,1f,1f),0.5f);
			GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
			// The hand's button is disabled, then the hand slides to y = -10 over 1s after a 0.5s
			// delay. This lets the 0.5s scale tweens finish first.
			GameObject.Find ("hand").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("hand").transform.DOMoveY (-10,1).SetDelay(0.5f);
			DOTween.Play ("4");
			DOTween.Play ("8");
		}

	}
	void mod()
	{
		
		j++;
		// This mirrors press1 with "rik" and "ricl": the first tap shrinks both, and later taps
		// complete the swap.
		if (j==1) {
			GameObject.Find ("rik").transform.DOScale (new Vector3(0.8f,0.8f,0.8f),0.5f);
			GameObject.Find ("ricl").transform.DOScale (new Vector3(0.8f,0.8f,0.8f),0.5f);
		} 
		else if (j>=2) {

			GameObject.Find ("ricl").transform.DOScale (new Vector3(0f,0f,0f),0.5f);
			GameObject.Find ("rik").transform.DOScale (new Vector3(1f,1f,1f),0.5f);
			GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("mg").GetComponent<AudioSource> ().Play ();
			// "hand2" is disabled and moved off the same way as "hand". Tweens "13" and "18" then
			// start.
			GameObject.Find ("hand2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("hand2").transform.DOMoveY (-10,1).SetDelay(0.5f);
			DOTween.Play ("13");
			DOTween.Play ("18");
		}

	

	}
	public void bof(){
		// Duration 0 makes "bf" appear at full size immediately. bof1 and hd1 do the same for
		// their objects.
		GameObject.Find ("bf").transform.DOScale(new Vector3(1f,1f,1f) ,0);
	}
	public void bof1(){
		GameObject.Find ("bf1").transform.DOScale(new Vector3(1f,1f,1f) ,0);
	}
	public void hd1(){
		GameObject.Find ("hd1").transform.DOScale(new Vector3(1f,1f,1f) ,0);
	}

}
