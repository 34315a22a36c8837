/*
 * Each frame, dresses the Body model with jacket, pants and skin textures chosen by the static
 * indices numeroTexture and numeroPele, which other scripts such as Shop set.
 */
using UnityEngine;

public class NadadorAgasalho : MonoBehaviour {
	
	
	public Texture2D[] ArrayAgasalho;
	public Texture2D[] ArrayCalça;
	public Texture2D[] ArrayToca;
	public Texture2D[] ArrayPele;
	
	public static int numeroTexture;
	public static int numeroPele;
	
	public GameObject Roupas;
	
	private Shop instaciaShop;
	
	
	void Start () {
		
		Roupas = GameObject.Find("Body");
	}
	
	void Update () {
		
		
		Shopping();
	}
	
	
	void Shopping()
	{
		// Material slots 2, 1 and 0 get the jacket, pants and skin. ArrayAgasalho and ArrayCalça
		// need entries for every index Shop can set, 0 to 7.
		Roupas.GetComponent<Renderer>().materials[2].mainTexture = ArrayAgasalho[numeroTexture];
		Roupas.GetComponent<Renderer>().materials[1].mainTexture = ArrayCalça[numeroTexture];
		Roupas.GetComponent<Renderer>().materials[0].mainTexture = ArrayPele[numeroPele];
	}
		
}
