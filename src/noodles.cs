using UnityEngine;

/// <summary>
/// Has only the Escape handling that goes back one build index.
/// </summary>
public class noodles : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
}
