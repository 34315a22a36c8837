/*
 * Keeps the in-game calendar and redraws the map screen from it every frame. Update runs four
 * steps in a fixed order: place the week bar, write the week and month label, roll weeks over into
 * months and months into years, then place the five competition buttons for the current month. The
 * counters semanas and numeroMes are static, so other scripts such as Fadein.aperte and the
 * strength session can advance them, and they keep their values across scene loads. A year
 * rollover also adds one to Registro.idade.
 */
using UnityEngine;
using UnityEngine.UI;

public class Calendario : MonoBehaviour
{

	public GameObject barraSemanas;
	/// <summary>
	/// Shown as 1 to 4; a script that adds a week may push it to 5, and ContagemDiaseMes turns that
	/// 5 into week 1 of the next month.
	/// </summary>
	public static int semanas = 1;
	public static int numeroMes;
	public GameObject txtDiasGO;
	public Text txtDias;
	/// <summary>
	/// Indexed by numeroMes, so that counter must lie between 0 and 11 whenever printandoTexto
	/// runs.
	/// </summary>
	private string[] mes = {"January","February","March","April","May","June","July","August","September","October","November","December"};

	public GameObject a4;
	public GameObject a3;
	public GameObject a2;
	public GameObject a1;
	public GameObject s;

	// Use this for initialization
	void Start ()
	{
		// Each reference is looked up by object name here, replacing whatever the Inspector held;
		// Colisao2d looks up the same five button names.
		a4 = GameObject.Find("BtnA4");
		a3 = GameObject.Find("BtnA3");
		a2 = GameObject.Find("BtnA2");
		a1 = GameObject.Find("BtnA1");
		s = GameObject.Find("BtnS");
		barraSemanas = GameObject.Find("BtnBarra");
		
		txtDiasGO = GameObject.Find("Dias");
		txtDias = txtDiasGO.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		PosicaoBarra();
		printandoTexto();
		ContagemDiaseMes();
		PosiçaoCampeonatos();
	}

	public void PosicaoBarra() // esse código realiza o movimento a barra de progresso ao final de uma semana trocando
	{						   // a posição da imagem no canvas da MapScreen;
		// Only weeks 1 to 4 have a bar position, and any other value leaves the bar where it was.
		// The x values -193, -53, 84 and 224 are also the columns the competition buttons are
		// placed in.
		if(semanas == 1)
		{
			barraSemanas.transform.localPosition = new Vector3(-193, -27, 0);
		}
		if(semanas == 2)
		{
			barraSemanas.transform.localPosition = new Vector3(-53, -27, 0);
		}
		if(semanas == 3)
		{
			barraSemanas.transform.localPosition = new Vector3(84, -27, 0);
		}
		if(semanas == 4)
		{
			barraSemanas.transform.localPosition = new Vector3(224, -27, 0);
		}
	}

	public void printandoTexto()
	{
		// With semanas 2 and numeroMes 0 the label reads "2 WK January".
		txtDias.text = semanas + " WK " + mes[numeroMes];
	}

	public void ContagemDiaseMes() // semanas citadas na tela principal, cada mês possui 4 semanas, quando semanas = 5, o seguinte acontece;
	{								// numeroMes passa 1, portanto, aciona o pŕoximo array de meses...
		// Worked case: semanas 5 with numeroMes 11 gives numeroMes 12 and semanas 1. The second
		// check then sees 12, raises the age and sets numeroMes to 0. Both checks run in one call,
		// so the month is back at 0 before the next frame's label reads the array.
		if(semanas >= 5)
		{
			numeroMes = numeroMes + 1;
			semanas = 1;
		}
		if(numeroMes > 11) // quando numeroMes passa 11, significa que se passou um ano, deve ser aumentado um ano de idade no perfil
		{
			Registro.idade++;
			numeroMes = 0;
		}
	}

	public void PosiçaoCampeonatos() // libera os campeonatos que estão disponíveis durante o jogo
	{
		// Each month is a fixed layout. A button placed at one of the bar's column x values (near
		// -192, -53, 84 or 224) lines up with the bar in that week, and a button moved to (-500,
		// 0, 0) is set aside for the month. For example, numeroMes 0 puts A4 and A2 in the week 2
		// column and S in the week 4 column.
		if(numeroMes == 0)
		{
			a4.transform.localPosition = new Vector3(-53, -117, 0); 
			a3.transform.localPosition = new Vector3(-500, 0, 0);
			a2.transform.localPosition = new Vector3(-55, 62, 0); 
			a1.transform.localPosition = new Vector3(-500, 0, 0); 
			s.transform.localPosition = new Vector3(224, 4, 0);
		}
		else if(numeroMes == 1)
		{
			a4.transform.localPosition = new Vector3(225, -117, 0); 
			a3.transform.localPosition = new Vector3(-53, 2, 0); 
			a2.transform.localPosition = new Vector3(-500, 0, 0);
			a1.transform.localPosition = new Vector3(-192, -58, 0); 
			s.transform.localPosition = new Vector3(-500, 0, 0);
		}
		else if(numeroMes == 2)
		{
			a4.transform.localPosition = new Vector3(-500, 0, 0);
			a3.transform.localPosition = new Vector3(223, 2, 0);
			a2.transform.localPosition = new Vector3(-192, 62, 0); 
			a1.transform.localPosition = new Vector3(-53, -58, 0); 
			s.transform.localPosition = new Vector3(-500, 0, 0);
		}
		else if(numeroMes == 3)
		{
			a4.transform.localPosition = new Vector3(-53, -117, 0);
			a3.transform.localPosition = new Vector3(-53, 2, 0);
			a2.transform.localPosition = new Vector3(-53, 62, 0);
			a1.transform.localPosition = new Vector3(-192, -58, 0);
			s.transform.localPosition = new Vector3(-500, 0, 0);
		}
		else if(numeroMes == 4)
		{
			a4.transform.localPosition = new Vector3(-192, -117, 0);
			a3.transform.localPosition = new Vector3(-53, 2, 0);
			a2.transform.localPosition = new Vector3(84, 62, 0); 
			a1.transform.localPosition = new Vector3(-192, -58, 0); 
			s.transform.localPosition = new Vector3(-500, 0, 0);;
		}
		else if(numeroMes == 5)
		{
			a4.transform.localPosition = new Vector3(224, -117, 0); 
			a3.transform.localPosition = new Vector3(223, 2, 0);
			a2.transform.localPosition = new Vector3(-500, 0, 0); 
			a1.transform.localPosition = new Vector3(-500, 0, 0); 
			s.transform.localPosition = new Vector3(-500, 0, 0);
		}
		else if(numeroMes == 6)
		{
			a4.transform.localPosition = new Vector3(-500, 0, 0); 
			a3.transform.localPosition = new Vector3(86, 2, 0);
			a2.transform.localPosition = new Vector3(-192, 62, 0); 
			a1.transform.localPosition = new Vector3(-53, -58, 0); 
			s.transform.localPosition = new Vector3(-500, 0, 0);
		}
		else if(numeroMes == 7)
		{
			a4.transform.localPosition = new Vector3(-53, -117, 0); 
			a3.transform.localPosition = new Vector3(-500, 0, 0);
			a2.transform.localPosition = new Vector3(225, 62, 0); 
			a1.transform.localPosition = new Vector3(-500, 0, 0); 
			s.transform.localPosition = new Vector3(-500, 0, 0);
		}
		else if(numeroMes == 8)
		{
			a4.transform.localPosition = new Vector3(224, -117, 0); 
			a3.transform.localPosition = new Vector3(86, 2, 0);
			a2.transform.localPosition = new Vector3(225, 62, 0); 
			a1.transform.localPosition = new Vector3(-53, -58, 0); 
			s.transform.localPosition = new Vector3(-500, 0, 0);
		}
		else if(numeroMes == 9)
		{
			a4.transform.localPosition = new Vector3(-500, 0, 0); 
			a3.transform.localPosition = new Vector3(-500, 0, 0);
			a2.transform.localPosition = new Vector3(-500, 0, 0); 
			a1.transform.localPosition = new Vector3(-500, 0, 0); 
			s.transform.localPosition = new Vector3(224, 4, 0);
		}
		else if(numeroMes == 10)
		{
			a4.transform.localPosition = new Vector3(-53, -117, 0); 
			a3.transform.localPosition = new Vector3(86, 2, 0);
			a2.transform.localPosition = new Vector3(-53, 62, 0); 
			a1.transform.localPosition = new Vector3(86, -58, 0); 
			s.transform.localPosition = new Vector3(224, 4, 0);
		}
		else if(numeroMes == 11)
		{
			a4.transform.localPosition = new Vector3(-500, 0, 0); 
			a3.transform.localPosition = new Vector3(-500, 0, 0);
			a2.transform.localPosition = new Vector3(-500, 0, 0); 
			a1.transform.localPosition = new Vector3(-192, -58, 0); 
			s.transform.localPosition = new Vector3(-500, 0, 0);
		}

	}
}
