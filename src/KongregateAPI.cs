/*
 * Persists across scene loads and asks the hosting page's script to initialise its API, naming
 * this object and OnKongregateAPILoaded as the callback target. The callback sets a global flag
 * and activates k.
 */
using UnityEngine;

[System.Serializable]
public class KongregateAPI : MonoBehaviour
{
	public GameObject k;
	
	public KongregateAPI()
	{
	}

	public virtual void Start()
	{
		Object.DontDestroyOnLoad(gameObject);
		Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){" + " kongregateUnitySupport.initAPI('" + this.gameObject.name + "', 'OnKongregateAPILoaded');" + "};");
	}

	public virtual void Update()
	{
	}

	public virtual void OnKongregateAPILoaded(string userInfoString)
	{
		Globals.kongregate = true;
		k.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
