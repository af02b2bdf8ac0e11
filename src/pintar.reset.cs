using UnityEngine;

public partial class pintar
{
	/// <summary>
	/// Puts the brush back to where a path starts; called before a path (false) and at its end
	/// (true). The shared statics a path changes (unaVez, VELOCIDAD_X, DELINEADOR_VELOCIDAD_X) get
	/// their starting values back, so a path run after another starts right. With setearBase the
	/// sparkles are taken off the brush and hidden, so destroying the brush does not destroy them.
	/// </summary>
	public virtual void reset(bool setearBase)
	{
		estado = 0;
		setieEstrellaNube = false;
		corriAnim = false;
		comenzar = false;
		primeraVez = true;
		unaVez = true;
		VELOCIDAD_X = 3f;
		DELINEADOR_VELOCIDAD_X = 3f;
		Vector3 posicion = transform.position;
		if (elemento == "lapizLabio")
		{
			posicion.x = labioXInicial;
			posicion.y = labioY;
		}
		else if (elemento == "lapizCeja")
		{
			posicion.x = cejaXFinal;
			posicion.y = cejaY;
		}
		else if (elemento == "lapizMaquiOjo")
		{
			posicion.x = maquiOjoXFinal;
			posicion.y = maquiOjoYInicial;
		}
		else if (elemento == "lapizDelineador")
		{
			posicion.x = delineadorXFinal;
			posicion.y = delineadorYInicial;
		}
		else if (elemento == "lapizParpado")
		{
			posicion.x = parpadoXFinal;
			posicion.y = parpadoYInicial;
		}
		else if (elemento == "lapizRimel")
		{
			posicion.x = rimelXInicial;
			posicion.y = rimelYInicial;
		}
		else if (elemento == "lapizMaquiPomulo")
		{
			posicion.x = MAQUI_POMULO_X;
			posicion.y = MAQUI_POMULO_Y;
		}
		transform.position = posicion;
		if (setearBase)
		{
			GameObject[] chispas = { estrellita, nubecita };
			for (int i = 0; i < chispas.Length; i++)
			{
				if (chispas[i] != null)
				{
					if (chispas[i].transform.parent == transform)
					{
						chispas[i].transform.parent = null;
					}
					chispas[i].active = false;
				}
			}
		}
	}
}
