/*
 * Spins the object about z by -1 degree per frame until parar is set. Then it runs a short
 * wind-down: a slower turn, a pause, a swing one way and a swing back. After that, termine stops
 * all rotation. Every step is per frame, not scaled by frame time, so the spin speed follows the
 * frame rate.
 */
using UnityEngine;
 
[System.Serializable]
public class ruedaBonsai : MonoBehaviour{
	/***************** VARIABLES CON JS ********************/
	public bool parar ;
	private bool termine ;
	private int cantidad;
	
	private int estado;
	
	private readonly int CANT;
	
	public ruedaBonsai (){
		CANT = 5;
	}
	



	public virtual void Start (){	}




	public virtual void Update (){
		if(termine == false){
			
			Quaternion rot = transform.rotation;
			
			if(parar == false){
				// Keeps estado and cantidad at 0, so clearing parar before the stop restarts the
				// wind-down from its first phase.
				transform.rotation = rot * Quaternion.Euler(0,0,-1);
				estado = 0;
				cantidad = 0;
				
			}else{
				// Each stage rotates before it tests its count, so it lasts one frame longer than
				// the count. That gives 4 frames at -0.5, 4 at rest, 6 at +1 and 6 at -1, a net
				// turn of -2 degrees.
				if(estado == 0){
					transform.rotation = rot * Quaternion.Euler(0,0,-0.5f);
					
					if (cantidad < CANT -2){
						cantidad ++;
					}else{
						estado = 1;
						cantidad = 0;
					}
					
					
				}else if(estado == 1){
					transform.rotation = rot * Quaternion.Euler(0,0,0);
					
					if (cantidad < CANT -2){
						cantidad ++;
					}else{
						estado = 2;
						cantidad = 0;
					}
					
					
				}else if(estado == 2){
					transform.rotation = rot * Quaternion.Euler(0,0,1);
					
					if (cantidad < CANT){
						cantidad ++;
					}else{
						estado = 3;
						cantidad = 0;
					}
					
					
				}
				else if(estado == 3){
					transform.rotation = rot * Quaternion.Euler(0,0,-1);
					
					if (cantidad < CANT){
						cantidad ++;
					}else{
						termine = true;
					}
					
					
				}
				
				
				
				
			}
			
			
			
			
		}
		
		
		
	}
	
	
	
	
	


	public virtual void Main (){	}
}
