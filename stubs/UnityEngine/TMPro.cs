// Stands in for TextMeshPro's text component and UnityScript's Array.
namespace TMPro
{
	public class TextMeshPro : UnityEngine.Behaviour
	{
		public string text;
	}
}

namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList
	{
		public virtual void Push(object value)
		{
			Add(value);
		}
	}
}
