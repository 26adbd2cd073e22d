using UnityEngine;

/// <summary>
/// While enabled, an enemy's touch does not remove the follower pet.
/// </summary>
public class PetAttack : MonoBehaviour {
}
