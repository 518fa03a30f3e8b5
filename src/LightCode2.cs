/*
 * Empty component; its Start, Update and Main do nothing.
 */
using UnityEngine;

[System.Serializable]
public class LightCode2 : MonoBehaviour
{
	public LightCode2()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
