/*
 * Once, at Start, reads the played ship and its active skin from PlayerPrefs. For ships up to 3,
 * it replaces this renderer's main texture when the skin is 2 or 3. Skin 1 or any other value
 * keeps the texture the material already has. Later changes show only after the object starts
 * again.
 */
using UnityEngine;

public class Texture : MonoBehaviour {

	public UnityEngine.Texture texture132;
	public UnityEngine.Texture texture133;
	public UnityEngine.Texture texture2;
	public UnityEngine.Texture texture3;
	public UnityEngine.Texture texture22;
	public UnityEngine.Texture texture23;
	// Use this for initialization
	void Start () {
		// This includes 0, the value of a fresh save, so having no ship chosen counts as ship 1.
		if(PlayerPrefs.GetFloat("Ship")<=1)
		{
			if(PlayerPrefs.GetFloat("Ship1tex")==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture2);
			}
			if(PlayerPrefs.GetFloat("Ship1tex")==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture3);
			}
		}
		if(PlayerPrefs.GetFloat("Ship")==2)
		{
			if(PlayerPrefs.GetFloat("Ship2tex")==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture22);
			}
			if(PlayerPrefs.GetFloat("Ship2tex")==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture23);
			}
		}
		if(PlayerPrefs.GetFloat("Ship")==3)
		{
			if(PlayerPrefs.GetFloat("Ship3tex")==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture132);
			}
			if(PlayerPrefs.GetFloat("Ship3tex")==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture133);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
