/*
 * Each frame, applies shorts and skin textures to the Shorts model, reusing NadadorAgasalho's
 * static indices so this model matches the chosen outfit.
 */
using UnityEngine;

public class PlayerNadador : MonoBehaviour {

	
	public Texture2D[] ArrayPele;
	public Texture2D[] ArrayShorts;
	public Texture2D[] ArrayToca;
	
	public GameObject peleRoupa;
	
	void Start () {
	
		peleRoupa = GameObject.Find("Shorts");
	
	}
	

	void Update () 
	{


		ShoppingCent();

	}

	void ShoppingCent()
	{
		peleRoupa.GetComponent<Renderer>().materials[1].mainTexture = ArrayShorts[NadadorAgasalho.numeroTexture];
		peleRoupa.GetComponent<Renderer>().materials[0].mainTexture = ArrayPele[NadadorAgasalho.numeroPele];
	}
	
	
	
}
