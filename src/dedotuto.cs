/*
 * Moves its object diagonally upward until its y passes -74, then diagonally down and to the left
 * until its y falls below -446, where the object destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class dedotuto : MonoBehaviour
{
    private bool llegue;
    
    private float despX;
    
    public dedotuto()
    {
        despX = 0.5f;
    }
    
    [NonSerialized]
    private static float VELOCIDADCTTE = 120;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // Movement is scaled by deltaTime. Going up, the object moves 60 units per second in x and
        // 240 in y. Coming down, it moves 120 in x and 240 in y, so it does not return along the
        // same path.
        if (!llegue)
        {
            Vector3 posicion = transform.position;
            posicion.x = transform.position.x + despX * Time.deltaTime * VELOCIDADCTTE;
            transform.position = posicion;
            posicion = transform.position;
            posicion.y = transform.position.y + 2 * Time.deltaTime * VELOCIDADCTTE;
            transform.position = posicion;
            if (!(transform.position.y <= -74))
            {
            	llegue = true;
            }
        }
        else
        {
            Vector3 posicion = transform.position;
            posicion.x = transform.position.x - 1 * Time.deltaTime * VELOCIDADCTTE;
            transform.position = posicion;
            posicion = transform.position;
            posicion.y = transform.position.y - 2 * Time.deltaTime * VELOCIDADCTTE;
            transform.position = posicion;
            if (!(transform.position.y >= -446))
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
