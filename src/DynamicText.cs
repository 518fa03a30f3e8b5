/*
 * Holds a colour and a text string; SetText only stores the string.
 */
using UnityEngine;

[System.Serializable]
public class DynamicText : MonoBehaviour
{
	public Color color;
	
	public string text;
	
	public DynamicText()
	{
	}

	public virtual void SetText(string input)
	{
		text = input;
	}
}
