using UnityEngine;

[System.Serializable]
public class SignpostCode : MonoBehaviour
{
	public string message = System.String.Empty;
	
	public SignpostCode()
	{
	}
}
