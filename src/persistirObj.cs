/*
 * Marks its game object in Awake so it survives later scene loads.
 */
using UnityEngine;

[System.Serializable]
public class persistirObj : MonoBehaviour {
	public persistirObj () {
	}
	
public void Start () {
	}
	
public void Update () {
	}
	
public void Awake () {
		Object.DontDestroyOnLoad (this.transform.gameObject);
	}
}
