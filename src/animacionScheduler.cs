using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the face animations and keeps the brush sparkles. The face parts are the objects under
/// "liliObj" with a tk2dSpriteAnimator; each part's idle clip has the part's own name.
/// </summary>
[System.Serializable]
public class animacionScheduler : MonoBehaviour
{
	public GameObject estrellita;

	public GameObject nubecita;

	public virtual void Start()
	{
		// Found before they are hidden, because GameObject.Find does not return inactive objects.
		estrellita = GameObject.Find("estrellita");
		nubecita = GameObject.Find("nubecita");
		estrellita.active = false;
		nubecita.active = false;
	}

	public virtual void activarEstrellita()
	{
		estrellita.active = true;
	}

	public virtual void activarNubecita()
	{
		nubecita.active = true;
	}

	/// <summary>
	/// Plays nombre on every part that has that clip, waits until it has played, then puts those
	/// parts back on their idle clip.
	/// </summary>
	public virtual IEnumerator correrAnimacion(string nombre)
	{
		List<Component> animadores = buscarEnLili(typeof(tk2dSpriteAnimator));
		List<tk2dSpriteAnimator> partes = new List<tk2dSpriteAnimator>();
		for (int i = 0; i < animadores.Count; i++)
		{
			tk2dSpriteAnimator parte = (tk2dSpriteAnimator)animadores[i];
			if (parte.GetClipByName(nombre) != null)
			{
				parte.Play(nombre);
				partes.Add(parte);
			}
		}
		bool corriendo = true;
		while (corriendo)
		{
			yield return null;
			corriendo = false;
			for (int i = 0; i < partes.Count; i++)
			{
				// A hidden part's animator does not advance, so only the parts shown are waited for.
				if (partes[i].gameObject.activeInHierarchy && partes[i].IsPlaying(nombre))
				{
					corriendo = true;
				}
			}
		}
		for (int i = 0; i < partes.Count; i++)
		{
			partes[i].Play(partes[i].gameObject.name);
		}
	}

	/// <summary>
	/// Tints the parts that the named brush shows: for the cheek brush, the cheeks (the pomulo
	/// components under "liliObj").
	/// </summary>
	public virtual void asignarColor(Color c, string componente)
	{
		if (componente.Contains("lapizMaquiPomulo"))
		{
			List<Component> pomulos = buscarEnLili(typeof(pomulo));
			for (int i = 0; i < pomulos.Count; i++)
			{
				pomulo mejilla = (pomulo)pomulos[i];
				mejilla.color = HSBColor.FromColor(c);
				mejilla.ApplyColor();
			}
		}
	}

	/// <summary>
	/// The components of type tipo on every object below "liliObj", inactive ones too, walked
	/// level by level.
	/// </summary>
	private List<Component> buscarEnLili(System.Type tipo)
	{
		List<Component> encontrados = new List<Component>();
		List<Transform> pendientes = new List<Transform>();
		pendientes.Add(GameObject.Find("liliObj").transform);
		for (int i = 0; i < pendientes.Count; i++)
		{
			for (int j = 0; j < pendientes[i].childCount; j++)
			{
				Transform hijo = pendientes[i].GetChild(j);
				pendientes.Add(hijo);
				Component componente = hijo.GetComponent(tipo);
				if (componente != null)
				{
					encontrados.Add(componente);
				}
			}
		}
		return encontrados;
	}
}
