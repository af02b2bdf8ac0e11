using UnityEngine;

/// <summary>
/// The star burst. Callers place the star first and then set comenzarAnim, so the burst plays
/// where the star stands.
/// </summary>
[System.Serializable]
public class stars : MonoBehaviour
{
	public bool comenzarAnim;

	private tk2dSpriteAnimator animador;

	public virtual void Start()
	{
		animador = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
	}

	public virtual void Update()
	{
		if (comenzarAnim)
		{
			// Play restarts the clip, so every burst starts from its first frame.
			animador.Play("star");
			comenzarAnim = false;
		}
	}
}
