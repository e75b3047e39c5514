using UnityEngine;

public class selection : MonoBehaviour {

	// Use this for initialization

	void Start () {
		// Lowers the volume of the background music object, which persists across scenes.
		GameObject.Find ("BGS").GetComponent<AudioSource> ().volume = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
	void meatballs()
	{
		Application.LoadLevel("meatballs");
	}
	void noodls()
	{
		Application.LoadLevel("noodlecookin");
	}
	void rice()
	{
		Application.LoadLevel ("rice");
	}


}
