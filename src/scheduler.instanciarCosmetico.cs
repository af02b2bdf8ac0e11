using UnityEngine;

public partial class scheduler
{
	/// <summary>
	/// Replaces the brush: the previous one is destroyed and the prefab str from Resources is kept,
	/// inactive until a colour is picked, as cosmeticoActual. A null str (a zone with no brush)
	/// leaves none.
	/// </summary>
	public void instanciarCosmetico(string str)
	{
		if (cosmeticoActual != null)
		{
			// reset(true) takes the sparkles off the old brush first, so they are not destroyed
			// with it.
			((pintar)cosmeticoActual.GetComponent(typeof(pintar))).reset(true);
			Destroy(cosmeticoActual);
		}
		cosmeticoActual = null;
		if (str != null)
		{
			cosmeticoActual = (GameObject)Instantiate(Resources.Load(str));
			cosmeticoActual.active = false;
		}
	}
}
