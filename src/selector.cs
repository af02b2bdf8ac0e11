using UnityEngine;

/// <summary>
/// Sits on the first icon of a selector row and moves the whole row (the icon's parent) up into
/// view or back down, by the same distance as the stars.
/// </summary>
[System.Serializable]
public class selector : MonoBehaviour
{
	public bool subir;

	public bool bajar;

	private float cantY;

	private float tamSelector;

	private float VELOCIDADCTTE;

	public selector()
	{
		VELOCIDADCTTE = 120;
	}

	public virtual void Start()
	{
		tamSelector = GameObject.Find("acc_abeja").renderer.bounds.size.y + 10;
	}

	public virtual void Update()
	{
		Transform fila = transform.parent;
		if (subir)
		{
			if (!(cantY >= tamSelector))
			{
				Vector3 posicion = fila.position;
				// Steps scale with deltaTime: 1200 units per second.
				posicion.y = fila.position.y + 10 * VELOCIDADCTTE * Time.deltaTime;
				fila.position = posicion;
				cantY += 10 * VELOCIDADCTTE * Time.deltaTime;
			}
			else
			{
				subir = false;
			}
		}
		if (bajar)
		{
			if (!(cantY <= 0))
			{
				Vector3 posicion = fila.position;
				posicion.y = fila.position.y - 10 * VELOCIDADCTTE * Time.deltaTime;
				fila.position = posicion;
				cantY -= 10 * VELOCIDADCTTE * Time.deltaTime;
			}
			else
			{
				bajar = false;
			}
		}
	}
}
