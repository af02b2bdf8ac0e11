/*
 * Animates three dots in a loop of about 1.1 seconds. Start hides all of them. Then another dot is
 * shown every 0.3 s, all hide at 0.9 s, and at 1.1 s the timer restarts.
 */
using UnityEngine;
 
[System.Serializable]
public class puntoMov : MonoBehaviour{
	/***************** VARIABLES CON JS ********************/
	private float posX;
	private float timer;
	
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;

	
	public puntoMov (){
		
	}
	public virtual void Start (){
		posX = transform.position.x;
		timer = Time.time;
		punto1.active = false;
		punto2.active = false;
		punto3.active = false;
	}




	public virtual void Update (){
		 
		if(Time.time - timer < 0.3f){
			//ACTIVAR UNO
				punto1.active = true;
		}else if(Time.time - timer < 0.6f){
			punto2.active = true;
			//ACTIVAR 2
		}else if(Time.time - timer < 0.9f){
			punto3.active = true;
		}else if(Time.time - timer < 1.1f){
			punto1.active = false;
			punto2.active = false;
			punto3.active = false;
		}
		else{
			// This frame only resets the timer; the next frame shows the first dot again.
			timer = Time.time;
		} 
	}
	
	
	
	
	


	public virtual void Main (){	}
}
