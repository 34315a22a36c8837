/*
 * Runs a computer-controlled swimmer through the dive, the outbound swim, a turn pinned at x =
 * 550, the return swim, the arrival and a hold at the finishing x, using boolean stage flags that
 * Update reads. The speed is a static field that all RoteiroAdvFour instances share. Each
 * instance's Habilidade redraws it from a one-unit band for the level just before that instance
 * moves, so every step uses a fresh draw.
 */
using System.Collections;
using UnityEngine;

public class RoteiroAdvFour : MonoBehaviour
{
	public Texture2D[] pele = new Texture2D[4];
	public Material[] Shorts = new Material[8];
	public static float tempo;

	/// <summary>
	/// A static name list for RoteiroAdvFour; NomesAdv writes only its first five slots, three at
	/// A1.
	/// </summary>
	public static string[] advNome = new string[30];
	public static float velocidaTotalmax;
	/// <summary>
	/// Static, so one value serves every RoteiroAdvFour; each instance overwrites it in Habilidade
	/// just before using it to move.
	/// </summary>
	public static float velocidaTotal;
	public Animation animacaoAdv;
	public Transform bipedTranform;
	public Rigidbody advRigid;
	public bool esperandoResultado;

	private int numeroSorteioPele;
	private int numeroSorteioShorts;

	public GameObject playerRoupa;

	public bool rodar;
	private Vector3 posicaoFixa;
	public bool largada, saltar, nadar, nadarAoContrario, terminandoProva;

	private void Start()
	{
		advRigid = GetComponent<Rigidbody>();
		animacaoAdv = GetComponent<Animation>();
		rodar = false;
		largada = false;
		nadar = false;
		nadarAoContrario = false;
		terminandoProva = false;
		esperandoResultado = false;
		StartCoroutine(RoupaPele());
		StartCoroutine(ComecarJogoAdv());
		NomesAdv();
	}

	// Update is called once per frame
	private void Update()
	{
		Habilidade();
		inciaContador();
		if (nadar && !rodar && !nadarAoContrario)
			AdvNadar();
		// Pins x at 550 on every frame of the turn until PlayAfterGiro clears rodar.
		if (rodar && !nadar)
		{
			posicaoFixa.Set(550, transform.position.y, transform.position.z);
			transform.position = posicaoFixa;
		}
		NadarAoContrario();
		if (esperandoResultado)
		{
			// Held at the x where it finished.
			posicaoFixa.Set(posicaoFixa.x, transform.position.y, transform.position.z);
			transform.position = posicaoFixa;
		}
	}

	/// <summary>
	/// Sets largada again on every frame while RoteiroGame.Largada is true, so in that case the
	/// reset in ComecarJogoAdv does not persist.
	/// </summary>
	public void inciaContador()
	{
		if (RoteiroGame.Largada) largada = true;
	}

	/// <summary>
	/// Waits 20 seconds and plays the dive preparation, then waits a random 5.2 to 5.8 seconds
	/// before marking and playing the dive.
	/// </summary>
	private IEnumerator ComecarJogoAdv()
	{
		yield return new WaitForSeconds(20f);
		animacaoAdv.Play("PreaparaSaltoAdv");
		yield return new WaitForSeconds(Random.Range(5.2f, 5.8f));
		largada = false;
		saltar = true;

		animacaoAdv.Play("SaltoAdv");
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "ColisorRodando")
		{
			animacaoAdv.Play("RodandoAdv");

			nadar = false;
			rodar = true;
		}

		// Counts only on the return leg, so the finish collider is ignored before the turn.
		if (other.tag == "ColisorFinalizando" && nadarAoContrario)
		{
			nadarAoContrario = false;
			nadar = false;
			terminandoProva = true;
			animacaoAdv.Play("ChegadaAdv");
		}
	}

	public void AdvNadar()
	{
		// Example at S: about 34 units per second over a 0.02-second frame moves about 0.68 units
		// toward negative x.
		advRigid.transform.Translate(velocidaTotal * -Vector3.right * Time.deltaTime);
	}

	public void NadarAoContrario()
	{
		if (nadarAoContrario)
		{
			advRigid.transform.Translate(velocidaTotal * Vector3.right * Time.deltaTime);
			animacaoAdv.Play("NadandoAdv");
		}
	}

	public void PlayAfterGiro()
	{
		nadarAoContrario = true;
		rodar = false;
	}

	public void NomesAdv()
	{
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
		{
			advNome[0] = "Bruce";
			advNome[1] = "Ernest";
			advNome[2] = "Lee";
			advNome[3] = "Anselm";
			advNome[4] = "Lee";
		}
		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
		{
			advNome[0] = "Lynn";
			advNome[1] = "Claude";
			advNome[2] = "Milo";
			advNome[3] = "Peter";
			advNome[4] = "Warren";
		}
		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2)
		{
			advNome[0] = "Chester";
			advNome[1] = "Drew";
			advNome[2] = "Randolph";
			advNome[3] = "Cameron";
			advNome[4] = "Kevin";
		}
		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1)
		{
			advNome[0] = "Sanford";
			advNome[1] = "Stuart";
			advNome[2] = "Waldo";
		}
	}

	/// <summary>
	/// Redraws the speed on every frame instead of adding to it. At A4 each frame picks a value
	/// between 27.5 and 28.5, which averages about 28 units per second.
	/// </summary>
	public void Habilidade()
	{
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
		{
			velocidaTotal = Random.Range(27.5f, 28.5f);
		}
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
		{
			velocidaTotal = Random.Range(28.5f, 29.5f);
		}
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2)
		{
			velocidaTotal = Random.Range(30.5f, 31.5f);
		}
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1)
		{
			velocidaTotal = Random.Range(31.5f, 32.5f);
		}
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.S)
		{
			velocidaTotal = Random.Range(33.5f, 34.5f);
		}
	}

	/// <summary>
	/// Records the current position so that Update holds this x, and ends the arrival stage.
	/// </summary>
	public void EsperandoResultado()
	{
		posicaoFixa = transform.position;
		esperandoResultado = true;
		terminandoProva = false;
		animacaoAdv.Play("EsperandoAdv");
	}

	/// <summary>
	/// After one second, picks the skin texture and the shorts colour; pele needs at least four
	/// entries.
	/// </summary>
	private IEnumerator RoupaPele()
	{
		// The result is 0-3, because the integer upper bound is excluded.
		numeroSorteioPele = UnityEngine.Random.Range(0, 4);
		// The result is 1-8.
		numeroSorteioShorts = UnityEngine.Random.Range(1, 9);
		yield return new WaitForSeconds(1f);
		playerRoupa.GetComponent<Renderer>().materials[0].mainTexture = pele[numeroSorteioPele];

		switch (numeroSorteioShorts)
		{
			case 1:
				playerRoupa.GetComponent<Renderer>().materials[1].color = Color.blue;
				break;
			case 2:
				playerRoupa.GetComponent<Renderer>().materials[1].color = Color.magenta;
				break;
			case 3:
				playerRoupa.GetComponent<Renderer>().materials[1].color = Color.black;
				break;
			case 4:
				playerRoupa.GetComponent<Renderer>().materials[1].color = Color.white;
				break;
			case 5:
				playerRoupa.GetComponent<Renderer>().materials[1].color = Color.yellow;
				break;
			case 6:
				playerRoupa.GetComponent<Renderer>().materials[1].color = Color.green;
				break;
			case 7:
				playerRoupa.GetComponent<Renderer>().materials[1].color = Color.grey;
				break;
			case 8:
				playerRoupa.GetComponent<Renderer>().materials[1].color = Color.cyan;
				break;
		}
	}

	/// <summary>
	/// Ends the dive and enables forward swimming, which Update then applies on each frame.
	/// </summary>
	public void aoSaltar()
	{
		saltar = false;
		nadar = true;
		animacaoAdv.Play("NadandoAdv");
	}
}
