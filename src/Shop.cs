/*
 * Runs the outfit shop scene. Each frame, Update shows the money and level, sets which uniform
 * buttons are interactable from Player.nivel and Player.JogadorPremium, and shows one of the two
 * swimmer models. Each BtnRoupa handler writes an outfit index into the static
 * NadadorAgasalho.numeroTexture, which carries the choice to the dressed models.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour {

	public GameObject canvasGolden;
	public GameObject canvasShop;


	public bool escolhaNadador;
	public GameObject nadadorRoupa;
	public GameObject nadadorSemRoupa;

	public int dinheiro;
	public Text txtDinheiro;

	public Button btnUniforme1;
	public Button btnUniforme2;
	public Button btnUniforme3;
	public Button btnUniforme4;
	public Button btnUniforme5;
	public Button btnUniforme6;
	public Button btnUniforme7;
	public Button btnUniforme8;

	public GameObject pointTextGO;
	public Text pointText;

	void Start () {


		pointTextGO = GameObject.Find("Points");
		pointText = pointTextGO.GetComponent<Text>();


		canvasGolden.SetActive(false);

	}
	
	void Update () 
	{

		txtDinheiro.text = dinheiro.ToString();
		LiberarUniformes ();

		Swipe();


		pointText.text = Player.nivel.ToString();

		print ("premiu é" + Player.JogadorPremium);


	}

	/// <summary>
	/// Application.LoadLevel returns to this method, so the chosen index is still written to
	/// PlayerPrefs under "key".
	/// </summary>
	public void BtnMenu()
	{
		Application.LoadLevel("Menu");

		PlayerPrefs.SetInt("key", NadadorAgasalho.numeroTexture);

	}

	public void BtnRoupa0()
	{

		NadadorAgasalho.numeroTexture = 0;

	}

	public void BtnRoupa1()
	{
		NadadorAgasalho.numeroTexture = 1;	

	}

	/// <summary>
	/// Outfits 2 to 7 repeat the thresholds of LiberarUniformes (20, 50, 80, 80, 90, 90) or premium
	/// value 1. Below the threshold, a click leaves the current outfit unchanged.
	/// </summary>
	public void BtnRoupa2()
	{

		if(Player.nivel >= 20 || Player.JogadorPremium == 1){
		
		NadadorAgasalho.numeroTexture = 2;
	
		}
	
	}

	public void BtnRoupa3()
	{
		
		if(Player.nivel >= 50|| Player.JogadorPremium == 1){

			NadadorAgasalho.numeroTexture = 3;

		}

		
	}


	public void BtnRoupa4()
	{

		if(Player.nivel >= 80|| Player.JogadorPremium == 1){

			NadadorAgasalho.numeroTexture = 4;


		}

	}



	public void BtnRoupa5()
	{

		if(Player.nivel >= 80 || Player.JogadorPremium == 1){

			NadadorAgasalho.numeroTexture = 5;
			
		}

		
	}

	public void BtnRoupa6()
	{

		if(Player.nivel >= 90|| Player.JogadorPremium == 1){

			NadadorAgasalho.numeroTexture = 6;
			
		}



	}



	public void BtnRoupa7()
	{

		if(Player.nivel >= 90 || Player.JogadorPremium == 1){

			NadadorAgasalho.numeroTexture = 7;

		}


	}



	/// <summary>
	/// Only flips the flag; Swipe applies the matching model visibility on the next Update.
	/// </summary>
	public void BtnSwipe()
	{


		if(escolhaNadador)

		{

			escolhaNadador = false;
		}

		else
		{

			escolhaNadador = true;

		}

	}


	public void BtnGolden()
	{

		canvasGolden.SetActive(true);
		canvasShop.SetActive(false);
	}




	/// <summary>
	/// Buttons 1 and 2 are not touched here; buttons 3 to 8 unlock at levels 20, 50, 80 and 90 or
	/// with premium. For example, at level 55 without premium, buttons 3 and 4 are enabled, the
	/// first block is skipped, and buttons 5 to 8 keep whatever state they already had.
	/// </summary>
	void LiberarUniformes()
	{

		if(Player.nivel < 20 && Player.JogadorPremium == 0)
		{
			
			btnUniforme3.interactable = false;
			btnUniforme4.interactable = false;
			btnUniforme5.interactable = false;
			btnUniforme6.interactable = false;
			btnUniforme7.interactable = false;
			btnUniforme8.interactable = false;
			

		}

		
		if(Player.nivel >= 20 || Player.JogadorPremium == 1)
		{
			
			btnUniforme3.interactable = true;
			
			
		}

	
		if(Player.nivel >= 50 || Player.JogadorPremium == 1)
		{
			
			
			btnUniforme4.interactable = true;
			
			
		}
		
		
		if(Player.nivel >= 80 || Player.JogadorPremium == 1)
		{

			
			btnUniforme5.interactable = true;
			btnUniforme6.interactable = true;
			
		}



		if(Player.nivel >= 90 || Player.JogadorPremium == 1)
		{
			
			btnUniforme7.interactable = true;
			btnUniforme8.interactable = true;
		}

	}




	void Swipe()
	{



		if(escolhaNadador)
		{
			
			nadadorRoupa.gameObject.SetActive(false);
			nadadorSemRoupa.gameObject.SetActive(true);
			
			
		}
		
		else
			
		{
			
			nadadorRoupa.gameObject.SetActive(true);
			nadadorSemRoupa.gameObject.SetActive(false);
		}

	}
	
}
