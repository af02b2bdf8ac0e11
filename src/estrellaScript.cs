/*
 * Moves its object up or down by the height of acc_abeja plus 10, driven by the public subir and
 * bajar flags. When each move ends, it sets the matching timer flag on the estrellaDer star, which
 * then repeats the move.
 */
using System;
using UnityEngine;

[Serializable]
public class estrellaScript : MonoBehaviour
{
    public bool comenzarTimerSubir;
    
    public bool subir;
    
    public bool bajar;
    
    public float cantY;
    
    public float tamSelector;
    
    private estrella2Script estrellaJS;
    
    private float VELOCIDADCTTE;
    
    public estrellaScript()
    {
    	VELOCIDADCTTE = 120;
    }
    
    public virtual void Start()
    {
        this.tamSelector = GameObject.Find("acc_abeja").renderer.bounds.size.y + 10;
        this.estrellaJS = (GameObject.Find("estrellaDer").GetComponent(typeof(estrella2Script)) as estrella2Script);
    }
    
    public virtual void Update()
    {
        if (subir)
        {
            if (!(cantY >= tamSelector))
            {
                Vector3 posicion = transform.position;
                // The speed is 10 × 120 = 1200 units per second, so cantY can end slightly past
                // tamSelector.
                posicion.y = transform.position.y + 10 * VELOCIDADCTTE * Time.deltaTime;
                transform.position = posicion;
                this.cantY += 10 * VELOCIDADCTTE * Time.deltaTime;
            }
            else
            {
                subir = false;
                this.estrellaJS.comenzarTimerSubir = true;
            }
        }
        if (!bajar)
        {
        	return;
        }
        if (!(cantY <= 0))
        {
        	// Reaching y -329 also ends the descent. cantY then stays above zero, and the next
        	// rise only covers tamSelector minus that remainder.
        	if (!(transform.position.y <= -329))
        	{
	            Vector3 posicion = transform.position;
	            posicion.y = transform.position.y - 10 * VELOCIDADCTTE * Time.deltaTime;
	            transform.position = posicion;
	            this.cantY -= 10 * VELOCIDADCTTE * Time.deltaTime;
	            return;
	        }
        }
        // Reached both when cantY drops to zero and when the object hits the -329 floor.
        bajar = false;
        this.estrellaJS.comenzarTimerBajar = true;
    }
    
    public virtual void Main()
    {
    }
}
