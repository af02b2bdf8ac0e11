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
		// This overload is given a direction, not the mouse ray, and leaves hit unset, so the
		// drawn line always ends at the zero point.
		if (Physics.Raycast(ray.origin, transform.TransformDirection(Vector3.up) * 100f))
        {
            Debug.DrawLine(ray.origin, hit.point);
			Debug.Log("ray");
        }
	}
}
