/*
 * Holds the player's stats in static fields shared across scenes. Each frame it shows the age
 * copied from Registro and clamps strength and endurance to 10 to 30 and happiness to 0 to 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour {

	public GameObject TextoIdade;
	public Text textidade;
	
	public static int idade;
	public static float playerForca = 0;
	public static float playerResistencia;
	public static int playerAlegria;
	public static int medalhaOuro;
	public static int medalhaPrata;
	public static int medalhaBronze;
	public static int nivel;
	
	public static int JogadorPremium;


	void Start () 
	{

		TextoIdade = GameObject.Find("Idade");
		textidade = TextoIdade.GetComponent<Text>();


	}
	
	void Update () 
	{

		idade = Registro.idade;
		textidade.text = idade.ToString();

		// Clamping happens only here, so values set elsewhere stay out of range until this runs;
		// playerForca starts at 0 and becomes 10 on the first frame.
		if(playerForca <= 10)
		 
		{

			playerForca = 10;
		

		}

		if(playerForca >= 30)
		
		{

			playerForca = 30;



		}


		if(playerResistencia <= 10)
		
		{

			playerResistencia = 10;
		}


		if(playerResistencia >= 30)
		
		{
			playerResistencia = 30;
		}


		if(playerAlegria >= 5)

		{

			playerAlegria = 5;
		}

		if(playerAlegria <= 0)
		
		{

			playerAlegria = 0;
		}



	}
}
