using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one strength session through static flags in RoteiroTreinos: while treino is set, peso
/// runs every frame; once postreino is set, posTreino runs once.
/// </summary>
public class Sistemamusculacao : MonoBehaviour
{
	public static int sequencias; 
	public float forca;
	public float esforco;
	public Button btnForca;
	public Animation animationPlayer;
	public Animation aparelhoAnimation;
	public static float novoNivelPlayerForca;
	public GameObject sTextGO;
	public Text sText;
	public RectTransform barraForca;
	public Text quantoGanhou;
	public GameObject quantoGanhouGO;
	public Text aSoma;
	public GameObject aSomaGO;
	public Text seriesFeito;
	public GameObject seriesFeitoGO;

	private bool recompensado;
    // Use this for initialization
    void Start ()
	{

		quantoGanhouGO = GameObject.Find("Adquirido");
		quantoGanhou = quantoGanhouGO.GetComponent<Text>();
		seriesFeitoGO = GameObject.Find("Series");
		seriesFeito = seriesFeitoGO.GetComponent<Text>();
		aSomaGO = GameObject.Find("Total");
		aSoma = aSomaGO.GetComponent<Text>();

		// Static, so it survives scene loads; it is reset here on every Start so each session
		// counts series from zero, and gains nothing from an earlier session.
		sequencias = 0; 
		novoNivelPlayerForca = 0.0f;


		sTextGO = GameObject.Find("Sequencias");
		sText = sTextGO.GetComponent<Text>();

		esforco = 0.1f;
		// Starting energy, also the bar width in UI units; each treinoBtn press adds 2 *
		// Player.playerAlegria to it.
		forca = 30.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(RoteiroTreinos.treino == true)
		{
			peso();
		}

		// recompensado makes the reward run once, though postreino stays true afterwards.
		if(RoteiroTreinos.postreino == true && !recompensado)
		{
			posTreino();
			recompensado = true;
		}
	}
	
	public void treinoBtn() //aqui é feito cada vez que o botão é apertado, fazendo as séries de treinamento
	{
		forca = forca + (2 * Player.playerAlegria);
	}

	void peso()
	{
		sText.text = sequencias.ToString();

	 	animationPlayer.Play("musculation");
		aparelhoAnimation.Play("MusculationElastico");
		
		// Below two series the drain keeps the 0.1 set in Start; from then on it is sequencias /
		// 2, e.g. 4 series drain 2 / 2 = 1 per frame.
		if(sequencias >= 2)//calculo para aumentar o esforço proporcionalmente ao número de séries
		{	
			esforco = sequencias / 2f;
		}
		forca = forca - (esforco / 2 ); //a força do personagem diminui ao longo do treino, até que atinja o último nível
		barraForca.sizeDelta = new Vector2(forca, 21); //barra de força, representando a energia do personagem durante o treino;
		

		// The session ends when either the tenth series is reached or energy hits zero, whichever
		// comes first.
		if(sequencias == 10 || forca <= 0 ) //quando chegar a 10 séries, o treino finaliza, leva a tela de quanto ganhou
		{
			RoteiroTreinos.treino = false;
			RoteiroTreinos.postreino = true;
			
			// The 0 and 0.2 tiers apply only in the TreinoForca scene; the 0.3 tier below applies
			// in any scene, and elsewhere up to seven series gain nothing.
			if(Application.loadedLevelName == "TreinoForca")
			{
				if(sequencias <= 5) //quanto mais séries se executa antes da força acabar, mais pontos se adquire em força
				{
					novoNivelPlayerForca = 0.0f;
				}
				if(sequencias > 5 && sequencias <= 7)
				{
					novoNivelPlayerForca = 0.2f;
				}
			}
			if(sequencias > 7)
			{
				novoNivelPlayerForca = 0.3f;
			}
		
		}
	}

	void posTreino()
	{
		Calendario.semanas++; // a cada treino feito, pula um dia na semana
		Player.playerAlegria = Player.playerAlegria - 3;    

		seriesFeito.text = "Series" + sequencias.ToString();  // aqui é passado para a tela de resultados o resultado dos cálculos
		Player.playerForca = Player.playerForca + novoNivelPlayerForca;  
		quantoGanhou.text = "+" + novoNivelPlayerForca.ToString();   
		aSoma.text = "=" + Player.playerForca.ToString();
	}
}
