/*
 * Plays the same pop as popUpEffect, but its limits are set in the inspector. Scale grows from 0.3
 * until x reaches maxSize, then shrinks until x falls below scale. Then x and y snap to scale, and
 * termine ends the effect. The TIME_TO_START delay is timed from the first Update.
 */
using UnityEngine;
 
[System.Serializable]
public class popUpEffectFlash : MonoBehaviour{
	/***************** VARIABLES CON JS ********************/
	private bool termine;
	private bool decrementar;
	public float TIME_TO_START;//en segundos
	
	
	private float timeComienzo;
	private bool primeraVez;
	
	private float VELOCIDADCTTE;
	public float maxSize;
	public float scale;
	
	public popUpEffectFlash (){
		primeraVez = true;
		VELOCIDADCTTE = 120;
		// With these defaults, at 1.8 scale per second, growing from 0.3 to 0.8 takes about 0.28 s
		// and shrinking to 0.57 takes about 0.13 s.
		maxSize = 0.8f;
		scale = 0.57f;
	}
	public virtual void Start (){
		transform.localScale = new Vector3(0.3f,0.3f,1);
	}




	public virtual void Update (){
		if(termine == false){
			if(primeraVez == true){
				timeComienzo = Time.time;
				primeraVez = false;
			}
			
			if(Time.time - timeComienzo > TIME_TO_START){
				
		    if ((transform.localScale.x < maxSize) && decrementar == false){
				transform.localScale = transform.localScale + new Vector3(0.015f*Time.deltaTime*VELOCIDADCTTE,0.015f * Time.deltaTime * VELOCIDADCTTE,0);
			}
			else{
				decrementar = true;
			}
			if (decrementar == true){
				transform.localScale = transform.localScale - new Vector3(0.015f*Time.deltaTime*VELOCIDADCTTE,0.015f*Time.deltaTime*VELOCIDADCTTE,0);
				// The final shrink step overshoots below scale, so x and y are set back to it.
				if (transform.localScale.x < scale){
					
					termine = true;
				Vector3 escala = transform.localScale;
				escala.x = scale;
				transform.localScale = escala;
				escala = transform.localScale;
				escala.y = scale;
				transform.localScale = escala;
				}
			}
			}
		}
	}
	
	
	
	
	


	public virtual void Main (){	}
}
