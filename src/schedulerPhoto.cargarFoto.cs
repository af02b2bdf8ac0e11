using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class schedulerPhoto
{
	/// <summary>
	/// Loads the saved photo at path (relative to persistentDataPath) into a texture, makes a
	/// sprite of it centred on its object, scaled to fill the tamFinaWidth x tamFinaHeight frame,
	/// and keeps it in go, which onLeft/onRight destroy before the next load. A missing file shows
	/// nothing.
	/// </summary>
	public virtual IEnumerator cargarFoto(int index, string path)
	{
		string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition("file://", Application.persistentDataPath), path);
		Debug.Log(RuntimeServices.op_Addition("cargando foto de ", str));
		WWW t_load = new WWW(str);
		yield return t_load;
		if (string.IsNullOrEmpty(t_load.error))
		{
			// Sized to the screen to start; LoadImageIntoTexture resizes it to the image.
			Texture2D tex = new Texture2D(tamWidth, tamHeight);
			t_load.LoadImageIntoTexture(tex);
			Rect region = new Rect(0.0f, 0.0f, tex.width, tex.height);
			tk2dSpriteCollectionSize size = tk2dSpriteCollectionSize.ForTk2dCamera();
			GameObject spriteGO = tk2dSprite.CreateFromTexture(tex, size, region, new Vector2(tex.width / 2f, tex.height / 2f));
			Vector3 scale = spriteGO.transform.localScale;
			scale.x = (float)tamFinaWidth / tex.width;
			scale.y = (float)tamFinaHeight / tex.height;
			spriteGO.transform.localScale = scale;
			spriteGO.name = "foto";
			go = spriteGO;
		}
	}
}
