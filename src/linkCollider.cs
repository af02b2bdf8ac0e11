using UnityEngine;

[System.Serializable]
public class linkCollider : MonoBehaviour {
	RaycastHit hit;
	Ray ray;
	public string destino;
public	linkCollider () {
	}
	
public void Start () {
	}
	
public void Update () {//chequear por boton mouse no touch
		// Casting only on a press, not every frame, limits raycasts to clicks.
		if (Input.GetMouseButtonDown (0)) {
			ray = ((Camera)(Camera.main.GetComponent(typeof(Camera)))).ScreenPointToRay (Input.mousePosition);
			// Matches any object whose name contains "linkCollider" within 50 units and always
			// opens the same fixed site, not a per-object destination.
			if (Physics.Raycast (ray,out hit, 50) && ((GameObject)((Transform)hit.transform).gameObject).name.Contains ("linkCollider")){
				Debug.Log("destunoi" + "http://www.games.example");
				Application.OpenURL("http://www.games.example");
			}
		}
	}
}
