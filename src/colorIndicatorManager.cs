/*
 * Tints a group of tk2d sprites and changes their alpha. asignarColor is a coroutine that colours
 * each object in objectsToPint in turn. For most parts it also moves the shared star object onto
 * each sprite through animarEstrella, and it hides the star when it finishes. setearOpacidad
 * changes only alpha, and objects named pelo use their own range.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class colorIndicatorManager : MonoBehaviour
{
    public GameObject[] objectsToPint;
    
    public GameObject star;
    
    public colorIndicatorManager()
    {
    }
    
    public virtual void Start()
    {
        // Looked up by name once; both asignarColor and animarEstrella use this reference.
        star = GameObject.Find("star");
    }
    
    public virtual void Update()
    {
    }
    
    public virtual IEnumerator asignarColor(Color c)
    {
        // Every name test in this coroutine reads element 0, so the whole array follows the rules
        // for its first object.
        if (objectsToPint[0].name != "iris" && objectsToPint[0].name != "pelo" && !objectsToPint[0].name.Contains("cara"))
        {
            yield return new WaitForSeconds(0.1f);
        }
        for (int i = 0; i < objectsToPint.Length; i++)
        {
            (objectsToPint[i].GetComponent(typeof(tk2dSprite)) as tk2dSprite).color = c;
            if (objectsToPint[0].name != "boca" && !objectsToPint[0].name.Contains("pestana") && !objectsToPint[0].name.Contains("maquiPomulo") && objectsToPint[0].name != "pelo")
            {
                star.active = true;
                animarEstrella(objectsToPint[i].transform.position.x, objectsToPint[i].transform.position.y);
            }
            // Iris and cara parts get no pause between objects, so all of them are tinted in the
            // same frame.
            if (objectsToPint[0].name != "iris" && !objectsToPint[0].name.Contains("cara"))
            {
                yield return new WaitForSeconds(1);
            }
        }
        if (objectsToPint[0].name == "iris")
        {
            yield return new WaitForSeconds(0.7f);
        }
        // Runs even when the star was never shown, so the star is hidden after every call.
        star.active = false;
    }
    
    public virtual void animarEstrella(float posX, float posY)
    {
    	// Sets x and then y and keeps the star's z, then sets the stars component's start flag.
    	Vector3 posicion = star.transform.position;
    	posicion.x = posX;
    	star.transform.position = posicion;
    	posicion = star.transform.position;
    	posicion.y = posY;
    	star.transform.position = posicion;
    	(star.GetComponent(typeof(stars)) as stars).comenzarAnim = true;
    }
    
    public virtual void setearOpacidad(int opacidad)
    {
        float valor = opacidad * 1f;
        Debug.Log(opacidad);
        float maximo = 266;
        // Zero or negative values change nothing. Example: 133 gives 133/266 = 0.5, so pelo gets
        // alpha 0.95 and other painted parts get 0.65. Cara, hombro and parpado parts keep their
        // alpha.
        if (opacidad > 0)
        {
            Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Seteando la opacidad", valor / maximo * 0.7f), 0.3f));
			for (int i = 0; i < objectsToPint.Length; i++)
            {
                if (objectsToPint[i].name == "pelo")
                {
                    float alfa = valor / maximo * 0.1f + 0.9f;
                    Color color = (objectsToPint[i].GetComponent(typeof(tk2dSprite)) as tk2dSprite).color;
                    color.a = alfa;
                    (objectsToPint[i].GetComponent(typeof(tk2dSprite)) as tk2dSprite).color = color;
                }
                else if (objectsToPint[i].name != "cara" && objectsToPint[i].name != "hombro" && !objectsToPint[i].name.Contains("parpado"))
                {
                    float alfa = valor / maximo * 0.7f + 0.3f;
                    Color color = (objectsToPint[i].GetComponent(typeof(tk2dSprite)) as tk2dSprite).color;
                    color.a = alfa;
                    (objectsToPint[i].GetComponent(typeof(tk2dSprite)) as tk2dSprite).color = color;
                }
                Debug.Log(RuntimeServices.op_Addition("objectsToPint[i].name ", objectsToPint[i].name));
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
