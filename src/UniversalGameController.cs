using UnityEngine;

/// <summary>
/// Put this script onto the game controller; its state is read from anywhere through Instance.
/// </summary>
public class UniversalGameController : MonoBehaviour
{
	public static UniversalGameController Instance;

	public GameStates gamestate;

	void Awake ()
	{
		Instance = this;
	}
}
