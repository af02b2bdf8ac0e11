/*
 * Keeps a sprite's color as hue, saturation and brightness and pushes each change to the sprite
 * and to the parent's hierarchy. Start must run first, because it caches the sprite and reads its
 * starting color.
 */
using UnityEngine;
 
[System.Serializable]
public class pomulo : MonoBehaviour{
 
	public HSBColor color ;
	public tk2dSprite sprite;
	
	public pomulo(){
		
	}
	
	public virtual void Start(){
		sprite = (tk2dSprite)(GetComponent(typeof(tk2dSprite)));
		color = HSBColor.FromColor(sprite.color);
	}
	public virtual void Update(){
	}
	public virtual void SetHue(float hue){
		color.h = hue;
		ApplyColor();
	}
	public virtual void ApplyColor(){
		//update Sprite immediately
		sprite.color = color.ToColor() ;
		// Requires a parent; the message reaches the parent and every object beneath it, this one
		// included.
		Transform padre = transform.parent;
		// BroadcastMessage
		padre.BroadcastMessage("OnColorChange",color,SendMessageOptions.DontRequireReceiver);
	}
	public virtual void SetSaturationBrightness(Vector2 sb){
		color.s = sb.x;
		color.b = sb.y;
		ApplyColor();
	}

	public virtual void Main (){	}
}
