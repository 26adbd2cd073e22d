/*
 * Empty component with no behaviour of its own.
 */
using UnityEngine;

public class raycastbtn : MonoBehaviour {
void Start () {}
void Update () {}}
