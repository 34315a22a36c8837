/*
 * Tracks which competition button this object's 2D trigger is overlapping and starts the race
 * scene for it. Trigger stay and exit set and clear one static flag per button tag. A button
 * handler loads the "Jogo" scene and stores the choice in qualCompeticao only when its overlap
 * flag is set and the current-competition flags in Menu allow it. Every frame btnInteractable
 * greys out buttons by the same rule. The flags are static, so the choice can still be read after
 * the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Colisao2d : MonoBehaviour  
{

	public GameObject botnA4;
	public GameObject botnA3;
	public GameObject botnA2;
	public GameObject botnA1;
	public GameObject botnS;
	/// <summary>
	/// Several of these can be true at once if triggers overlap, because nothing clears one when
	/// another is set.
	/// </summary>
	public static bool campeonatoA4;   // as variaveis estáticas servem para identificar qual o campeonato o player está.
	public static bool campeonatoA3;
	public static bool campeonatoA2;
	public static bool campeonatoA1;
	public static bool campeonatoS;
	public static btnsApertados qualCompeticao; // um enum que anuncia qual o campeonato foi escolhido.

	/// <summary>
	/// As a static field, qualCompeticao starts at none; NONE sets nao when no overlap flag is set.
	/// </summary>
	public enum btnsApertados
	{
		none,
		A4,
		A3,
		A2,
		A1,
		S,
		nao
	}


	void Start () 
	{
		// Uses the same object names as Calendario, which moves these buttons each month.
		botnA4 = GameObject.Find("BtnA4");
		botnA3 = GameObject.Find("BtnA3");
		botnA2 = GameObject.Find("BtnA2");
		botnA1 = GameObject.Find("BtnA1");
		botnS = GameObject.Find("BtnS");
	}

	// Update is called once per frame
	void Update ()
	{
		btnInteractable();
	}


	/// <summary>
	/// Tags btn4, btn3, btn2, btn1 and btnS map to A4, A3, A2, A1 and S.
	/// </summary>
	void OnTriggerStay2D(Collider2D collisionInfo)  // são colisões qual o player está no campeonato
	{
		if(collisionInfo.gameObject.tag == "btn4")
		{
			campeonatoA4 = true;
		}
		if(collisionInfo.gameObject.tag == "btn3")
		{
			campeonatoA3 = true;
		}
		if(collisionInfo.gameObject.tag == "btn2")
		{
			campeonatoA2 = true;
		}
		if(collisionInfo.gameObject.tag == "btn1")
		{
			campeonatoA1 = true;
		}
		if(collisionInfo.gameObject.tag == "btnS")
		{
			campeonatoS = true;
		}
	}

	void OnTriggerExit2D(Collider2D ColisionSair)
	{
		if(ColisionSair.gameObject.tag == "btn4")
		{
			campeonatoA4 = false;
		}
		if(ColisionSair.gameObject.tag == "btn3")
		{
			campeonatoA3 = false;
		}
		if(ColisionSair.gameObject.tag == "btn2")
		{
			campeonatoA2 = false;
		}
		if(ColisionSair.gameObject.tag == "btn1")
		{
			campeonatoA1 = false;
		}
		if(ColisionSair.gameObject.tag == "btnS")
		{
			campeonatoS = false;
		}
	}


	public void btnA4() // a partir do btnajustado, sendo apertado, e a variável estática de colisão ativada, o jogo é iniciado.
	{
		// A4 and A3 open with any of the five Menu flags. The later handlers need narrower ones:
		// A2 needs A2, A1 or S; A1 needs A1 or S; and S needs S itself.
		if(Menu.atualCompeticaoA4 == true || Menu.atualCompeticaoA3 == true || Menu.atualCompeticaoA2 == true ||
		   Menu.atualCompeticaoA1 == true || Menu.atualCompeticaoS == true)
		{
			if(campeonatoA4 == true)
			{
				qualCompeticao = btnsApertados.A4;
				Application.LoadLevel("Jogo");
			}
		}
	}

	public void btnA3()
	{
		if(Menu.atualCompeticaoA4 == true || Menu.atualCompeticaoA3 == true || Menu.atualCompeticaoA2 == true ||
		   Menu.atualCompeticaoA1 == true || Menu.atualCompeticaoS == true)
		{
			if(campeonatoA3 == true)
			{
				Application.LoadLevel("Jogo");
				qualCompeticao = btnsApertados.A3;
			}
		}
	}

	public void btnA2()
	{
		if(Menu.atualCompeticaoA2 == true || Menu.atualCompeticaoA1 == true || Menu.atualCompeticaoS == true)
		{
			if(campeonatoA2 == true)
			{
				Application.LoadLevel("Jogo");
				qualCompeticao = btnsApertados.A2;
			}
		}
	}

	public void btnA1()
	{
		if(Menu.atualCompeticaoA1 == true || Menu.atualCompeticaoS == true)
		{
			if(campeonatoA1 == true)
			{
				Application.LoadLevel("Jogo");
				qualCompeticao = btnsApertados.A1;
			}
		}
	}

	public void btnAs()
	{
		if(Menu.atualCompeticaoS == true)
		{
			if(campeonatoS == true)
			{
				Application.LoadLevel("Jogo");
				qualCompeticao = btnsApertados.S;
			}
		}
	}

	public void NONE()
	{
		if(campeonatoA4 == false && campeonatoA3 == false && campeonatoA2 == false && campeonatoA1 == false && campeonatoS == false)
		{
			qualCompeticao = btnsApertados.nao;
		}
	}


	/// <summary>
	/// Re-evaluated every frame, so a button becomes usable as soon as Menu sets a matching flag;
	/// each button uses the same condition as its btn handler.
	/// </summary>
	public void btnInteractable()  //ajusta a interatividade dos botões de competição, bloqueando os campeonatos ainda não adquiridos
	{
		if(Menu.atualCompeticaoA4 == true || Menu.atualCompeticaoA3 == true || Menu.atualCompeticaoA2 == true ||
		   Menu.atualCompeticaoA1 == true || Menu.atualCompeticaoS == true)
		{
			botnA4.GetComponent<Button>().interactable = true;
		}
		else
		{
			botnA4.GetComponent<Button>().interactable = false;
		}


		if(Menu.atualCompeticaoA4 == true || Menu.atualCompeticaoA3 == true || Menu.atualCompeticaoA2 == true ||
		   Menu.atualCompeticaoA1 == true || Menu.atualCompeticaoS == true)
		{
			botnA3.GetComponent<Button>().interactable = true;
		}
		else
		{
			botnA3.GetComponent<Button>().interactable = false;
		}

		if(Menu.atualCompeticaoA2 == true || Menu.atualCompeticaoA1 == true || Menu.atualCompeticaoS == true)
		{
			botnA2.GetComponent<Button>().interactable = true;
		}
		else
		{
			botnA2.GetComponent<Button>().interactable = false;
		}

		if(Menu.atualCompeticaoA1 == true || Menu.atualCompeticaoS == true)
		{
			botnA1.GetComponent<Button>().interactable = true;
		}
		else
		{
			botnA1.GetComponent<Button>().interactable = false;
		}

		if(Menu.atualCompeticaoS == true)
		{
			botnS.GetComponent<Button>().interactable = true;
		}
		else
		{
			botnS.GetComponent<Button>().interactable = false;
		}
	}
}
