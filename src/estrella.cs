/*
 * Makes its object pulse: it grows the x and y scale to escalaMaxima, shrinks them to escalaMaxima
 * minus cantidadEscala, and repeats.
 */
using System;
using UnityEngine;

[Serializable]
public class estrella : MonoBehaviour
{
    private bool incrementar;
    
    public float VELOCIDADCTTE;
    
    public float escalaMaxima;
    
    public float cantidadEscala;
    
    public estrella()
    {
        incrementar = true;
        VELOCIDADCTTE = 120;
        escalaMaxima = 1.2f;
        cantidadEscala = 0.3f;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (incrementar)
        {
            if (!(transform.localScale.x >= escalaMaxima))
            {
                // The scale grows by 0.002 × 120 = 0.24 per second. Only x is tested, and z never
                // changes.
                transform.localScale = transform.localScale + new Vector3(0.002f * Time.deltaTime * VELOCIDADCTTE, 0.002f * Time.deltaTime * VELOCIDADCTTE, 0.0f);
                return;
            }
            incrementar = false;
            return;
        }
        transform.localScale = transform.localScale - new Vector3(0.002f * Time.deltaTime * VELOCIDADCTTE, 0.002f * Time.deltaTime * VELOCIDADCTTE, 0.0f);
        // With the default values the lower bound is 1.2 − 0.3 = 0.9. Both axes are snapped back
        // to exactly 0.9, so overshoot does not build up from one cycle to the next.
        if (!(transform.localScale.x >= escalaMaxima - cantidadEscala))
        {
            incrementar = true;
            Vector3 escala = transform.localScale;
            escala.x = escalaMaxima - cantidadEscala;
            transform.localScale = escala;
            escala = transform.localScale;
            escala.y = escalaMaxima - cantidadEscala;
            transform.localScale = escala;
        }
    }
    
    public virtual void Main()
    {
    }
}
