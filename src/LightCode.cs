/*
 * Empty component with only a constructor and an empty Main.
 */
using UnityEngine;

[System.Serializable]
public class LightCode : MonoBehaviour
{
	public LightCode()
	{
	}

	public virtual void Main()
	{
	}
}
