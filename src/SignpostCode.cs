/*
 * Holds the sign's message text, which LockTests reads after Start.
 */
using UnityEngine;

[System.Serializable]
public class SignpostCode : MonoBehaviour
{
	public string message;
	
	public SignpostCode()
	{
	}
}
