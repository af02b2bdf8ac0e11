/*
 * Plays a pop-in on the object's scale. Scale starts at 0.7 and waits TIME_TO_START seconds from
 * the first Update. It then grows until x reaches 1.15 and shrinks until x falls below 1. Finally
 * x and y snap to exactly 1, and termine stops all further changes. Only x is tested, because y
 * moves by the same step.
 */
using UnityEngine;
 
[System.Serializable]
public class popUpEffect : MonoBehaviour{
	/***************** VARIABLES CON JS ********************/
	private bool termine;
	private bool decrementar;
	public float TIME_TO_START;//en segundos
	
	
	private float timeComienzo;
	private bool primeraVez;
	
	
	private float VELOCIDADCTTE;

	
	
	public popUpEffect (){
		primeraVez = true;
		// The 0.015 step is multiplied by frame time, so scale changes by 1.8 per second. That is
		// about 0.25 s from 0.7 to 1.15 and 0.08 s back to 1.
		VELOCIDADCTTE = 120;
	}
	public virtual void Start (){
		transform.localScale = new Vector3(0.7f,0.7f,1);
	}




	public virtual void Update (){
		if(termine == false){
			if(primeraVez == true){
				timeComienzo = Time.time;
				primeraVez = false;
			}
			
			if(Time.time - timeComienzo > TIME_TO_START){
				
		    if ((transform.localScale.x < 1.15f) && decrementar == false){
				transform.localScale = transform.localScale + new Vector3(0.015f*Time.deltaTime*VELOCIDADCTTE,0.015f * Time.deltaTime * VELOCIDADCTTE,0);
			}
			else{
				decrementar = true;
			}
			if (decrementar == true){
				transform.localScale = transform.localScale - new Vector3(0.015f*Time.deltaTime*VELOCIDADCTTE,0.015f*Time.deltaTime * VELOCIDADCTTE,0);
				// The last shrink step lands below 1, so both axes are set back to exactly 1.
				if (transform.localScale.x < 1.0f){
					
					termine = true;
				Vector3 escala = transform.localScale;
				escala.x = 1;
				transform.localScale = escala;
				escala = transform.localScale;
				escala.y = 1;
				transform.localScale = escala;
				}
			}
			}
		}
	}
	
	
	
	
	


	public virtual void Main (){	}
}
