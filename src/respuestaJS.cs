/*
 * Moves a panel up and down through frame-driven states. Setting comenzar drops the panel with
 * growing speed until y is below 0, bounces it up and back down, then clears comenzar. Setting
 * irse, while comenzar is clear, dips the panel down for ten frames and then speeds it upward
 * until it leaves. Both sequences share estado, cant and gravedad, and comenzar wins when both
 * flags are set.
 */
using UnityEngine;
 
[System.Serializable]
public class respuestaJS : MonoBehaviour{
	/***************** VARIABLES CON JS ********************/
	public bool comenzar ;
	public bool irse;
	private int cant;
	private int estado;
	private readonly int CANTIDAD;
	
	private float time;
	
	private readonly float VELOCIDAD ;
	private readonly float VELOCIDAD_REVOTE;
	
	private float gravedad;
	
	public int tipo;
	private readonly int CARTEL_SHARE;
	private readonly int CARTEL_INVITE_10_FRIENDS;
	private float VEL_CTTE;
	public bool irseDejandoNivel ;

	
	public respuestaJS (){
		CANTIDAD = 10;
		VELOCIDAD = 0.8f ;
		VELOCIDAD_REVOTE = 5;
		tipo = 1;
		CARTEL_SHARE = 1;
		CARTEL_INVITE_10_FRIENDS = 2;
		VEL_CTTE = 80;
		irseDejandoNivel = true;
	}
	public virtual void Start (){
	}
	public virtual void Update (){
		if(comenzar == true){
			if(estado==0){
			
			
			// Speed grows by 0.8 each frame. Each frame the panel moves speed times frame time
			// times 80.
			gravedad += VELOCIDAD;
			
			Vector3 posicion = transform.position;
			posicion.y = transform.position.y - gravedad*Time.deltaTime*VEL_CTTE;
			transform.position = posicion;
			
			if(transform.position.y<0){
				estado = 1;
				gravedad = 0;
			}
				
			}
			else if(estado == 1){
				
				// cant counts frames, not seconds. The first 5 frames raise speed from 1.6 to 8.0
				// and the next 5 lower it back to 0, all moving up, so the bounce height depends
				// on frame time.
				if(cant < CANTIDAD/2){
					
					gravedad += VELOCIDAD*2;
					
					Vector3 posicion = transform.position;{
						posicion.y = transform.position.y + gravedad*Time.deltaTime*VEL_CTTE;
						transform.position = posicion;
						cant++;
						
						
					}
			
			
				}
				else if (cant < CANTIDAD){
					gravedad -= VELOCIDAD*2 ;
					
					Vector3 posicion = transform.position;{
						posicion.y = transform.position.y + gravedad*Time.deltaTime*VEL_CTTE;
						transform.position = posicion;
						cant++;
						
						
					}
					
					
				}
				else{
					cant = 0;
					estado = 2;
					gravedad = 0;
				}
				
				
				
				
			}
			else if(estado == 2){
				// Five frames with speed going from -0.8 to -4.0 settle the panel back down.
				if(cant < CANTIDAD/2){

					gravedad -= VELOCIDAD;
					
					Vector3 posicion = transform.position;{
						posicion.y = transform.position.y + gravedad*Time.deltaTime*VEL_CTTE;
						transform.position = posicion;
						cant++;
						
						
					}
			
			
				}
				else{
					// Leaves estado, cant and gravedad at 0, which is the state the irse sequence
					// starts from.
					cant = 0;
					estado = 0;
				
					time = Time.time;
					gravedad = 0;
				
					comenzar = false;
				}
				
				
			}
			
			
			
			
			
			
		}else if(irse==true ){
			if(estado == 0){
				if(cant < CANTIDAD){
			
			
			gravedad += VELOCIDAD;
			
			Vector3 posicion = transform.position;{
						// Falls 1.5 times as fast as the opening drop, for exactly ten frames.
						posicion.y = transform.position.y - gravedad*1.5f*Time.deltaTime*VEL_CTTE;
						transform.position = posicion;
						cant++;
						
						
					}
				
			}else{
				cant = 0;
				estado = 1;
				gravedad = 0;
				
				
			}
			}
			else if(estado == 1) {
				
				// Speed keeps growing by 0.8 each frame, with no cap, until the panel passes y
				// 733.
				gravedad += VELOCIDAD;
			
			Vector3 posicion = transform.position;{
						posicion.y = transform.position.y + gravedad*Time.deltaTime*VEL_CTTE;
						transform.position = posicion;
			
			
			}
			
			// Above y 733 the panel counts as off screen. A share dialog (tipo 1) with
			// irseDejandoNivel loads mainMenu. Any other dialog just stops and resets estado and
			// its speed, so its next drop starts from rest.
			if (transform.position.y > 733){
				
				if(tipo == CARTEL_SHARE && irseDejandoNivel == true ){
				
					Application.LoadLevel("mainMenu");
				
				}else{
					irse = false;
					estado = 0;
					gravedad = 0;
					
				}
				
				
		
			}
			
			
				
			
			
			
			
			
			}
			
			
			
			
			
		}
		
		
	}
	
	
	
	
	


	public virtual void Main (){	}
}
