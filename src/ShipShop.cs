/*
 * Each frame, sets this object's main texture to match the skin being viewed. The loaded scene
 * name picks the ship: "ShipShop" for ship 1, "Ship2" and "Ship3". The static tex values of that
 * ship's two page classes then pick among its three textures. A tex outside 1 to 3 leaves the
 * current texture alone. Within a scene the picker class is checked second, so a non-zero picker
 * tex overrides the page's value.
 */
using UnityEngine;

public class ShipShop : MonoBehaviour {

	public UnityEngine.Texture texture11;
	public UnityEngine.Texture texture12;
	public UnityEngine.Texture texture13;
	public UnityEngine.Texture texture21;
	public UnityEngine.Texture texture22;
	public UnityEngine.Texture texture23;
	public UnityEngine.Texture texture31;
	public UnityEngine.Texture texture32;
	public UnityEngine.Texture texture33;

	/// <summary>
	/// Not read here. ShopCam's next button steps it from 1 to 2, 2 to 3 and 3 back to 1, and
	/// leaves any other value, including its default of 0, unchanged.
	/// </summary>
	public static int ship;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName=="ShipShop")
		{
			if(Ship1.tex==1)
			{
				// Renderer.material gives this renderer its own material instance, so other
				// objects that share the material are not repainted.
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture11);
			}
			if(Ship1.tex==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture12);
			}
			if(Ship1.tex==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture13);
			}
			// For example, Ship1.tex 2 and Ship1P.tex 3 end this frame with texture13.
			if(Ship1P.tex==1)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture11);
			}
			if(Ship1P.tex==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture12);
			}
			if(Ship1P.tex==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture13);
			}
		}
		if(Application.loadedLevelName=="Ship2")
		{
			if(Ship2.tex==1)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture21);
			}
			if(Ship2.tex==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture22);
			}
			if(Ship2.tex==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture23);
			}
			if(Ship2P.tex==1)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture21);
			}
			if(Ship2P.tex==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture22);
			}
			if(Ship2P.tex==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture23);
			}
		}
		if(Application.loadedLevelName=="Ship3")
		{
			if(Ship3.tex==1)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture31);
			}
			if(Ship3.tex==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture32);
			}
			if(Ship3.tex==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture33);
			}
			if(Ship3P.tex==1)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture31);
			}
			if(Ship3P.tex==2)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture32);
			}
			if(Ship3P.tex==3)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture33);
			}
		}
	}
}
