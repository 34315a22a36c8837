/*
 * Runs the treadmill exercise while the training flag is set. Points grow with time and strength
 * decays by an effort that grows with the points. Presses of the button restore strength in
 * proportion to the player's mood. Reaching 50 points or running out of strength switches to
 * post-training. The reward is then applied once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SistemaEsteira : MonoBehaviour 
{
	public float tempo, pontos, forca, esforco;
	public Button  btnForca;
	public Animation animationPlayer;
	public AnimationClip clipanimationPlayer;
	public static float novoNivelPlayer;
	public GameObject sTextGO;
	public Text sText;
	public RectTransform barraForca;

	public Text quantoGanhou;
	public GameObject quantoGanhouGO;
	public Text aSoma;
	public GameObject aSomaGO;
	public Text tempoFeito;
	public GameObject tempoFeitoGO;

	/// <summary>
	/// Needed because postreino stays true across frames, and without it the reward would be added
	/// every frame.
	/// </summary>
	private bool recompensado;

	void Start () 
	{
		quantoGanhouGO = GameObject.Find("Adquirido");
		quantoGanhou = quantoGanhouGO.GetComponent<Text>();
		
		tempoFeitoGO = GameObject.Find("Series");
		tempoFeito = tempoFeitoGO.GetComponent<Text>();
		
		aSomaGO = GameObject.Find("Total");
		aSoma = aSomaGO.GetComponent<Text>();

		sTextGO=GameObject.Find("Sequencias");
		sText=sTextGO.GetComponent<Text>();
		tempo=1;
		esforco=0.1f;
		forca=100;
		// Static, so a gain from an earlier session is cleared before this one.
		novoNivelPlayer=0;
	}
	void Update () 
	{
		if(RoteiroTreinos.treino==true)
		{
			peso();
		}
		if(RoteiroTreinos.postreino==true && !recompensado)
		{
			posTreino();
			recompensado=true;
		}
	}

	public void treinoBtn()
	{
		forca+=1*Player.playerAlegria;
	}
	void peso ()
	{
		pontos+=tempo*Time.deltaTime;
		sText.text=pontos.ToString("0000");
			
		// A strength of 100 plays the run animation at normal speed.
		animationPlayer["corrida"].speed=forca/100;
		
		if(pontos>=2)
		{
			// Effort stays at 0.1 until there are 2 points. After that it is half the points, so
			// at 20 points strength falls by 1 each frame.
			esforco=pontos/2;
		}
		forca-=esforco/10;
		
		barraForca.sizeDelta = new Vector2(forca/2, 21);
		if(pontos>=50||forca<=0)
		{
			
			RoteiroTreinos.treino=false;
			RoteiroTreinos.postreino=true;
			if(Application.loadedLevelName=="TreinoVelocidade")
			{
				// A gain is set only in this level, and 50 points gives 0.5.
				novoNivelPlayer=(pontos/100);
			}
		}
	}

	void posTreino()
	{
		// A mood of 3 or less cancels the gain. The check runs before the mood drops by 3.
		if(Player.playerAlegria<=3)
		{
			novoNivelPlayer=0;
		}
		Calendario.semanas++;
		Player.playerAlegria-=3;
		// The colon is a literal, so 45.3 points shows as "00:45".
		tempoFeito.text= pontos.ToString("00:00");
		Player.playerResistencia+=novoNivelPlayer;	
		quantoGanhou.text="+"+novoNivelPlayer.ToString();
		aSoma.text="="+Player.playerResistencia.ToString();
	}
}
