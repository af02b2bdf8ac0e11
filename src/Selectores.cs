using System.Collections;
using UnityEngine;

/// <summary>
/// A selector row; its children are the item icons. The row pages sideways by anchoPagina, from
/// its first page (x = posOriginalX) to its last (cantidadPaginas - 1 pages to the left).
/// </summary>
[System.Serializable]
public class Selectores : MonoBehaviour
{
	public float posOriginalX;

	/// <summary>
	/// Set by the scheduler while the row is open.
	/// </summary>
	public bool habilitado;

	public float anchoPagina;

	public int cantidadPaginas;

	private float VELOCIDADCTTE;

	public Selectores()
	{
		VELOCIDADCTTE = 120;
	}

	public virtual void Start()
	{
		posOriginalX = transform.position.x;
	}

	/// <summary>
	/// Slides the row one page to the left, over several frames, stopping at the last page.
	/// </summary>
	public virtual IEnumerator moverIzquierda()
	{
		float destino = transform.position.x - anchoPagina;
		float ultimaPagina = posOriginalX - (cantidadPaginas - 1) * anchoPagina;
		if (destino < ultimaPagina)
		{
			destino = ultimaPagina;
		}
		while (transform.position.x > destino)
		{
			Vector3 posicion = transform.position;
			posicion.x = transform.position.x - 10 * VELOCIDADCTTE * Time.deltaTime;
			if (posicion.x < destino)
			{
				posicion.x = destino;
			}
			transform.position = posicion;
			yield return null;
		}
	}

	/// <summary>
	/// Slides the row one page to the right, over several frames, stopping at the first page.
	/// </summary>
	public virtual IEnumerator moverDerecha()
	{
		float destino = transform.position.x + anchoPagina;
		if (destino > posOriginalX)
		{
			destino = posOriginalX;
		}
		while (transform.position.x < destino)
		{
			Vector3 posicion = transform.position;
			posicion.x = transform.position.x + 10 * VELOCIDADCTTE * Time.deltaTime;
			if (posicion.x > destino)
			{
				posicion.x = destino;
			}
			transform.position = posicion;
			yield return null;
		}
	}

	/// <summary>
	/// Puts the row back on its first page at once.
	/// </summary>
	public virtual void bajarSelectorMostrado()
	{
		Vector3 posicion = transform.position;
		posicion.x = posOriginalX;
		transform.position = posicion;
	}
}
