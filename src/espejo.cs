/*
 * Makes the mirror camera follow the pointer while the pointer stays inside a vertical band set by
 * two border objects.
 */
using System;
using UnityEngine;

[Serializable]
public class espejo : MonoBehaviour
{
    private tk2dCamera cameraEspejo;
    
    private Ray ray;
    
    public GameObject bordeAlto;
    
    public GameObject bordeBajo;
    
    public float percentage;
    
    public espejo()
    {
    }
    
    public virtual void Start()
    {
        cameraEspejo = (GameObject.Find("tk2dCameraEspejo").GetComponent(typeof(tk2dCamera)) as tk2dCamera);
        // The upper limit becomes bordeAlto's y minus 70% of its height. With y 300 and height 100
        // the limit is 230.
        this.percentage = bordeAlto.renderer.bounds.size.y * 0.3f;
    }
    
    public virtual void Update()
    {
        this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (this.ray.origin.y >= bordeAlto.transform.position.y - bordeAlto.renderer.bounds.size.y + this.percentage)
        {
        	return;
        }
        // The camera moves only when the pointer is above bordeBajo's y plus its height. Otherwise
        // the camera keeps its last position.
        if (!(this.ray.origin.y <= bordeBajo.transform.position.y + bordeBajo.renderer.bounds.size.y))
        {
            Vector3 posicion = cameraEspejo.transform.position;
            posicion.x = this.ray.origin.x;
            cameraEspejo.transform.position = posicion;
            posicion = cameraEspejo.transform.position;
            posicion.y = this.ray.origin.y;
            cameraEspejo.transform.position = posicion;
        }
    }
    
    public virtual void Main()
    {
    }
}
