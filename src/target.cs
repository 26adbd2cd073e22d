using UnityEngine;

/// <summary>
/// Marks an enemy that a shot is already aimed at; the shot removes it when it goes.
/// </summary>
public class target : MonoBehaviour {
}
