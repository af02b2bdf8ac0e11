using UnityEngine;

/// <summary>
/// Places shared by the scenes. The screen is 480x800 with its centre at 0,0; the 720x112 banner
/// sprite is anchored at its lower-left corner, which stands at the screen's bottom edge.
/// </summary>
[System.Serializable]
public class Constantes : MonoBehaviour
{
	public const float POS_BANNER_X = -360f;

	public const float POS_BANNER_Y = -400f;
}
