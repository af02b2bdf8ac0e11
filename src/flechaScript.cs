/*
 * Slides arrow objects between y -350 and y -200 in steps of 10 units per frame. Setting subir or
 * bajar on an arrow not named flechaDer moves that arrow. Half a second after it finishes, the
 * same flag is set on flechaDer, so that arrow follows. flechaDer itself triggers nothing further.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class flechaScript : MonoBehaviour
{
    public bool comenzarTimerSubir;
    
    public bool subir;
    
    public bool bajar;

    public flechaScript flechaJS;
    
    public flechaScript()
    {
    }
    
    public virtual void Start()
    {
        // Every arrow looks this up, but only arrows not named flechaDer use it.
        flechaJS = (GameObject.Find("flechaDer").GetComponent(typeof(flechaScript)) as flechaScript);
    }
    
    public virtual void Update()
    {
        if (subir)
        {
            if (!(transform.position.y >= -199))
            {
                Vector3 posicion = transform.position;
                posicion.y = transform.position.y + 10;
                transform.position = posicion;
            }
            else
            {
                subir = false;
                Vector3 posicion = transform.position;
                // The arrow snaps to -200 after passing -199. From -205, one step gives -195, and
                // the snap then gives -200.
                posicion.y = -200;
                transform.position = posicion;
                if (name != "flechaDer")
                {
                    StartCoroutine(subirFlechaDer());
                }
            }
        }
        if (bajar)
        {
            // The descent has no snap, so the arrow can end below -350.
            if (!(transform.position.y <= -350))
            {
                Vector3 posicion = transform.position;
                posicion.y = transform.position.y - 10;
                transform.position = posicion;
            }
            else
            {
                bajar = false;
                if (name != "flechaDer")
                {
                    StartCoroutine(bajarFlechaDer());
                }
            }
        }
    }

    public virtual IEnumerator subirFlechaDer()
    {
        yield return new WaitForSeconds(0.5f);
        flechaJS.subir = true;
    }
    
    public virtual IEnumerator bajarFlechaDer()
    {
        yield return new WaitForSeconds(0.5f);
        flechaJS.bajar = true;
    }

    public virtual void Main()
    {
    }
}
