using UnityEngine;

/// <summary>
/// Our interstitial banner: a tap on it (or on its banner sprite, a child) opens destino and
/// removes the interstitial.
/// </summary>
[System.Serializable]
public class bannerNuestro : MonoBehaviour
{
	public string destino;

	private RaycastHit hit;

	private Ray ray;

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 100))
			{
				Transform tocado = hit.transform;
				while (tocado != null && tocado != transform)
				{
					tocado = tocado.parent;
				}
				if (tocado != null)
				{
					Application.OpenURL(destino);
					Destroy(gameObject);
				}
			}
		}
	}
}
