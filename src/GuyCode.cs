/*
 * Holds roomentrance, the point KeysScene places the guy relative to.
 */
using UnityEngine;

[System.Serializable]
public class GuyCode : MonoBehaviour
{
	public Vector2 roomentrance;
	
	public GuyCode()
	{
	}
}
