using UnityEngine;

[System.Serializable]
public class palette : MonoBehaviour {
public	palette () {
	}
	
public void Start () {
	}
	
public void Update () {
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		Debug.DrawRay(ray.origin, transform.TransformDirection(Vector3.up) * 100, Color.yellow);
        RaycastHit hit=new RaycastHit(); 
		// Casts from the mouse ray's origin along the object's up direction; hit is filled, so the
		// drawn line ends at the point hit.
		if (Physics.Raycast(ray.origin, transform.TransformDirection(Vector3.up) * 100f, out hit))
        {
            Debug.DrawLine(ray.origin, hit.point);
			Debug.Log("ray");
        }
	}
}
