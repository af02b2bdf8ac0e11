using UnityEngine;

/// <summary>
/// The preview of the zone being painted. It starts out of view at posOriginalX; comenzar slides
/// it in by desplazamiento along x and atras slides it back out. Each flag clears on arrival.
/// </summary>
[System.Serializable]
public class zonaPintarJS : MonoBehaviour
{
	public bool comenzar;

	public bool atras;

	public float desplazamiento;

	private float posOriginalX;

	private float VELOCIDADCTTE;

	public zonaPintarJS()
	{
		VELOCIDADCTTE = 120;
	}

	public virtual void Start()
	{
		posOriginalX = transform.position.x;
	}

	public virtual void Update()
	{
		if (comenzar)
		{
			// Coming in wins over a pending return.
			atras = false;
			if (deslizar(posOriginalX + desplazamiento))
			{
				comenzar = false;
			}
		}
		if (atras)
		{
			if (deslizar(posOriginalX))
			{
				atras = false;
			}
		}
	}

	/// <summary>
	/// Moves one frame's step toward destino along x; true once there.
	/// </summary>
	private bool deslizar(float destino)
	{
		Vector3 posicion = transform.position;
		float paso = 10 * VELOCIDADCTTE * Time.deltaTime;
		if (posicion.x < destino - paso)
		{
			posicion.x += paso;
		}
		else if (posicion.x > destino + paso)
		{
			posicion.x -= paso;
		}
		else
		{
			posicion.x = destino;
		}
		transform.position = posicion;
		return posicion.x == destino;
	}
}
