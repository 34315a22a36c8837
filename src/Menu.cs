/*
 * Drives the main menu scene. Start looks up UI objects by name, hides the sub-panels and fills
 * the medal, level and best-time labels. Update then redraws the stats, the competition tier image
 * and the happiness icon every frame from static Player fields. Button handlers switch between the
 * menu, calendar, charity and exit canvases or load other scenes. Charity actions advance
 * Calendario.semanas and add to Player.playerAlegria.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Menu : MonoBehaviour {



	public GameObject calendarioCanvas;
	public GameObject menuCanvas;
	public GameObject menuExit;
	
	public GameObject canvasCaridade;

	public GameObject force;
	public Text txtForce;
	
	public GameObject resistence;
	public Text txtResistence;
	
	public GameObject alegria;
	public Text txtAlegria;

	public GameObject medalhaOuroTextGO;
	public Text medalhaOuroText;
	
	public GameObject medalhaPrataTextGO;
	public Text medalhaPrataText;
	
	public GameObject medalhaBronzeTextGO;
	public Text medalhaBronzeText;

	public GameObject pontosTextGO;
	public Text pontosText;

	public GameObject melhorTempoGO;
	public Text melhorTempo;

	/// <summary>
	/// These are static so the values outlive scene loads; SaveGame writes them to PlayerPrefs
	/// under "FeitoTempo" and "Record".
	/// </summary>
	public static float feitoTempo;
	public static float MelhorTempo;

	/// <summary>
	/// Unlock flags for the competition tiers, rewritten every frame by verificaQualCompeticao from
	/// Player.nivel; a higher tier is only set when all lower ones are set too.
	/// </summary>
	public static bool atualCompeticaoA4;
	public static bool atualCompeticaoA3;
	public static bool atualCompeticaoA2;
	public static bool atualCompeticaoA1;
	public static bool atualCompeticaoS;

	public GameObject atualCompeticao;
	public Sprite[] atualTextureCompeticao;

	public GameObject fadeGO;
	public Animator fade;
	public int animationState;

	public GameObject statusAlegria;
	public Sprite[] statusAlegriaTexture;




	void Start () {


		// Scene objects are found by exact name; if one is missing, Find returns null and the
		// following GetComponent call throws.
		statusAlegria = GameObject.Find ("AlegriaImagem");

		atualCompeticao = GameObject.Find ("QualCompeticao");

		melhorTempoGO = GameObject.Find("MelhorTempo");
		melhorTempo = melhorTempoGO.GetComponent<Text>();


	


		fadeGO = GameObject.Find("Fade");
		fade = fadeGO.GetComponent<Animator>();
		



		force = GameObject.Find ("Force");
		txtForce = force.GetComponent<Text>();

		resistence = GameObject.Find ("Resistence");
		txtResistence = resistence.GetComponent<Text>();

		alegria = GameObject.Find ("Alegria");
		txtAlegria = alegria.GetComponent<Text>();




		medalhaOuroTextGO = GameObject.Find("MedalhaOuro");
		medalhaOuroText = medalhaOuroTextGO.GetComponent<Text>();

		medalhaPrataTextGO = GameObject.Find("MedalhaPrata");
		medalhaPrataText = medalhaPrataTextGO.GetComponent<Text>();

		medalhaBronzeTextGO = GameObject.Find("MedalhaBronze");
		medalhaBronzeText = medalhaBronzeTextGO.GetComponent<Text>();

		pontosTextGO = GameObject.Find("Nivel");
		pontosText = pontosTextGO.GetComponent<Text>();





		// The sub-panels start hidden so only the main menu shows; the button handlers below
		// toggle them.
		calendarioCanvas.SetActive(false);

		menuExit.SetActive(false);

		canvasCaridade.SetActive (false);


		medalhaOuroText.text = Player.medalhaOuro.ToString();

		medalhaPrataText.text = Player.medalhaPrata.ToString();

		medalhaBronzeText.text = Player.medalhaBronze.ToString();

		pontosText.text = Player.nivel.ToString();



		feitoTempo = Tempo.tempoFeito;

		// When Tempo.tempoFeito is 0, both the shown time and Tempo.tempoAnterior are seeded with
		// 1000 instead of zero.
		if(feitoTempo == 0)
		
		{

			feitoTempo = 1000f;
			Tempo.tempoAnterior = 1000f;

			
		}

		// The custom format rounds to a whole number and inserts a literal colon after the second
		// of four digits, e.g. 125.4 gives "01:25".
		melhorTempo.text =  MelhorTempo.ToString("00:00");


	
		StartCoroutine(VerificaSeTemNome()); 
	


		print ("melhorTempo " + MelhorTempo);
		print ("feitoTempo "+ feitoTempo);
		print ("AntigoTempo "+ Tempo.tempoAnterior);

	}
	
	void Update () 
	{

		transformaHabilidadeEmTexto ();
		verificaQualCompeticao ();
		StatusAlegria ();



	}



	IEnumerator VerificaSeTemNome()
	{


		// Only a null Registro.nome, checked two seconds after Start, sends the player back to the
		// MenuPrincipal scene.
		yield return new WaitForSeconds(2);
			if(Registro.nome == null)
			{

				Application.LoadLevel("MenuPrincipal");


			
		}

	}




	public void BtnShop()
	{
		Application.LoadLevel("Shop");
	
	}

	public void BtnSair()
	{
		Application.Quit();

	}




	public void TreinoForca()
	{

		Application.LoadLevel ("TreinoForca");
	}

	public void TreinoVelocidade()
	{

		Application.LoadLevel ("TreinoVelocidade");
	}


	public void Config()
	{
	}

	public void Calendariou()
	{
		calendarioCanvas.SetActive (true);
		menuCanvas.SetActive (false);
	}

	public void voltarMenu()
	{
		calendarioCanvas.SetActive (false);
		menuCanvas.SetActive (true);

	}


	public void GoToExit()
	{
		menuExit.SetActive (true);
	}

	public void GoToExitToMenu()
	{
		menuCanvas.SetActive (true);
		menuExit.SetActive (false);
	}

	/// <summary>
	/// Opened from the calendar, this replaces the calendar with the charity panel; backtoCaridade
	/// goes back.
	/// </summary>
	public void Caridade()
	{
		canvasCaridade.SetActive (true);
		calendarioCanvas.SetActive (false);
	}

	public void backtoCaridade()
	{
		calendarioCanvas.SetActive (true);
		canvasCaridade.SetActive (false);
	}

	/// <summary>
	/// Each charity action spends weeks, grants happiness and returns to the main menu. Gains past
	/// the cap are cut on Player's next Update, e.g. 4 + 2 becomes 5.
	/// </summary>
	public void EnsinarCriancas()
	{
		Calendario.semanas +=1;
		Player.playerAlegria += 2;
		
		menuCanvas.SetActive (true);
		canvasCaridade.SetActive (false);
		
	}

	public void AlimentarPobres()
	{
		Calendario.semanas += 1;
		Player.playerAlegria += 3;
		
		menuCanvas.SetActive (true);
	 	canvasCaridade.SetActive (false);
		
	}

	public void PlantarArvore()
	{
		Calendario.semanas += 1;
		Player.playerAlegria += 1;

		menuCanvas.SetActive (true);
		canvasCaridade.SetActive (false);
	}

	public void DoarSangue()
	{
		Calendario.semanas += 2;
		Player.playerAlegria += 5;
		
		menuCanvas.SetActive (true);
		canvasCaridade.SetActive (false);	
		
	}

	public void Ajudenos()
	{
		
		Application.OpenURL("https://forms.example/ajudenos");
		
		
	}



	/// <summary>
	/// Maps Player.nivel to a tier: up to 25 is tier 0, 26 to 49 is 1, 50 to 69 is 2, 70 to 89 is
	/// 3, and 90 and above is 4. The ranges don't overlap, so exactly one block runs, and
	/// atualTextureCompeticao needs five sprites. For example, level 60 sets A4, A3 and A2, clears
	/// A1 and S, and shows sprite 2.
	/// </summary>
	public void verificaQualCompeticao()
	{




		if(Player.nivel <= 25)
		{

			atualCompeticaoA4 = true;
			atualCompeticaoA3 = false;
			atualCompeticaoA2 = false;
			atualCompeticaoA1 = false;
			atualCompeticaoS = false;
			atualCompeticao.GetComponent<Image>().sprite = atualTextureCompeticao[0];

		
		}

		if(Player.nivel > 25 && Player.nivel < 50)
		{

			
			atualCompeticaoA4 = true;
			atualCompeticaoA3 = true;
			atualCompeticaoA2 = false;
			atualCompeticaoA1 = false;
			atualCompeticaoS = false;
			atualCompeticao.GetComponent<Image>().sprite = atualTextureCompeticao[1];

			
			
		}


		if(Player.nivel >= 50 && Player.nivel < 70)
		{
			
			atualCompeticaoA4 = true;
			atualCompeticaoA3 = true;
			atualCompeticaoA2 = true;
			atualCompeticaoA1 = false;
			atualCompeticaoS = false;
			atualCompeticao.GetComponent<Image>().sprite = atualTextureCompeticao[2];
			
			
		}

		if(Player.nivel >= 70 && Player.nivel < 90)
		{
			
			atualCompeticaoA4 = true;
			atualCompeticaoA3 = true;
			atualCompeticaoA2 = true;
			atualCompeticaoA1 = true;
			atualCompeticaoS = false;
			atualCompeticao.GetComponent<Image>().sprite = atualTextureCompeticao[3];
			
		}


		if(Player.nivel >= 90)
		{
			
			atualCompeticaoA4 = true;
			atualCompeticaoA3 = true;
			atualCompeticaoA2 = true;
			atualCompeticaoA1 = true;
			atualCompeticaoS = true;
			atualCompeticao.GetComponent<Image>().sprite = atualTextureCompeticao[4];

	
		}


		}

	public void transformaHabilidadeEmTexto()
	{
		txtForce.text = Player.playerForca.ToString();
		txtResistence.text = Player.playerResistencia.ToString();
		txtAlegria.text = Player.playerAlegria.ToString();
	}



	/// <summary>
	/// Picks the happiness icon: 2 or less uses sprite 0, exactly 3 uses sprite 1, and 4 or more
	/// uses sprite 2, so every integer value is covered.
	/// </summary>
	public void StatusAlegria()
	{

		if(Player.playerAlegria <= 2)
		{
			statusAlegria.GetComponent<Image>().sprite = statusAlegriaTexture[0];

		}

		if(Player.playerAlegria == 3)
		{
			statusAlegria.GetComponent<Image>().sprite = statusAlegriaTexture[1];

		}

		if(Player.playerAlegria >= 4)
		{
			statusAlegria.GetComponent<Image>().sprite = statusAlegriaTexture[2];
		}
	}




}
