using UnityEngine;

/// <summary>
/// Held by GameManager.StuntControl; nothing in the game calls it.
/// </summary>
public class AIStuntControl : MonoBehaviour {

}
