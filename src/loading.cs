/*
 * Sets a 40 fps target on awake, then immediately loads the makeUp scene.
 */
using UnityEngine;

[System.Serializable]
public class loading : MonoBehaviour {
	public loading () {
	}
	
public void Awake () {
		UnityEngine.Application.targetFrameRate = 40;
	}
	
public void Start () {
		Application.LoadLevel("makeUp");
	}
}
