/*
 * Moves its object up or down by the height of acc_abeja plus 10. Each move starts 0.3 seconds
 * after its request flag is set. estrellaScript sets these flags on the estrellaDer object when
 * its own move ends, so this star follows with a delay. cantY records how far the object is above
 * its starting point.
 */
using System;
using UnityEngine;

[Serializable]
public class estrella2Script : MonoBehaviour
{
    public bool comenzarTimerSubir;
    
    public bool comenzarTimerBajar;
    
    public bool subir;
    
    public bool bajar;
    
    public float cantY;
    
    public float tamSelector;
    
    public float timer;
    
    public estrella2Script()
    {
    }
    
    public virtual void Start()
    {
        this.tamSelector = GameObject.Find("acc_abeja").renderer.bounds.size.y + 10;
    }
    
    public virtual void Update()
    {
        if (comenzarTimerSubir)
        {
            // One timer serves both requests, and it is cleared when either request fires.
            this.timer += Time.deltaTime;
            if (!(this.timer <= 0.3f))
            {
                subir = true;
                timer = 0;
                comenzarTimerSubir = false;
            }
        }
        if (subir)
        {
            // The object steps 10 units per frame, not per second, and stops on the first step at
            // or past tamSelector. With tamSelector 95, the object rises 100.
            if (!(cantY >= tamSelector))
            {
                Vector3 posicion = transform.position;
                posicion.y = transform.position.y + 10;
                transform.position = posicion;
                this.cantY += 10;
            }
            else
            {
                subir = false;
            }
        }
        if (comenzarTimerBajar)
        {
            this.timer += Time.deltaTime;
            if (!(this.timer <= 0.3f))
            {
                bajar = true;
                timer = 0;
                comenzarTimerBajar = false;
            }
        }
        if (!bajar)
        {
            return;
        }
        if (!(cantY <= 0))
        {
            Vector3 posicion = transform.position;
            posicion.y = transform.position.y - 10;
            transform.position = posicion;
            this.cantY -= 10;
        }
        else
        {
            bajar = false;
        }
    }
    
    public virtual void Main()
    {
    }
}
