/*
 * Holds xlonly, the notice tests expect shown on a locked XL tap.
 */
using UnityEngine;

[System.Serializable]
public class PopulateListCode : MonoBehaviour
{
	public GameObject xlonly;
	
	public PopulateListCode()
	{
	}
}
