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
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Only the link object hit, named like "linkCollider" and within 50 units, opens its own
			// destination, so each of several links opens once and only when it is tapped.
			if (Physics.Raycast (ray,out hit, 50) && hit.transform == transform && hit.transform.gameObject.name.Contains ("linkCollider")){
				Debug.Log("destunoi" + destino);
				Application.OpenURL(destino);
			}
		}
	}
}
