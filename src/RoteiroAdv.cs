/*
 * Drives one computer-controlled swimmer as a chain of boolean stages that Update reads each
 * frame. From 25.2 to 25.8 seconds after Start it dives, swims toward negative x, is pinned at x =
 * 550 for the turn, swims back toward positive x and plays its arrival. aoSaltar and PlayAfterGiro
 * end the dive and the turn, and tagged triggers start the turn and the finish. Speed, its cap and
 * the names are static, so every RoteiroAdv shares them.
 */
using System.Collections;
using UnityEngine;

public class RoteiroAdv : MonoBehaviour
{
	public Texture2D[] pele = new Texture2D[4];
	public Material[] Shorts = new Material[8];
	public static float tempo;

	public static string[] advNome = new string[30];
	/// <summary>
	/// Units per second, static: each instance's Start re-rolls this one value, and each instance's
	/// Update adds its own increment to it.
	/// </summary>
	public static float velocidaTotal;
	/// <summary>
	/// Habilidade raises the speed only while it is below this value; if it stays at its default of
	/// zero, the speed never rises.
	/// </summary>
	public static float velocidaTotalmax;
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
		HabilidadeStart();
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
        print("ADV1" + velocidaTotal);
    }

	// Update is called once per frame
	private void Update()
	{
		Habilidade();
		inciaContador();
		if (nadar && !rodar && !nadarAoContrario)
			AdvNadar();
		// Pins x at 550 on every frame of the turn, leaving y and z free for the animation.
		if (rodar && !nadar)
		{
			posicaoFixa.Set(550, transform.position.y, transform.position.z);
			transform.position = posicaoFixa;
		}
		NadarAoContrario();
		// After the finish, the swimmer is held at the x where it finished while it waits.
		if (esperandoResultado)
		{
			posicaoFixa.Set(posicaoFixa.x, transform.position.y, transform.position.z);
			transform.position = posicaoFixa;
		}
	}

	/// <summary>
	/// Sets largada on every frame while RoteiroGame.Largada is true, so in that case the reset in
	/// ComecarJogoAdv lasts only until the next frame.
	/// </summary>
	public void inciaContador()
	{
		if (RoteiroGame.Largada) largada = true;
	}

	private IEnumerator ComecarJogoAdv()
	{
		yield return new WaitForSeconds(20f);
		animacaoAdv.Play("PreaparaSaltoAdv");
        // A random extra wait, so each opponent leaves the block at a slightly different moment.
        yield return new WaitForSeconds(Random.Range(5.2f,5.8f));
        print("aaaaaaa");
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

		// Counts only on the return leg, so touching the finish collider during the dive or the
		// outbound leg does nothing.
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
		// Example: 28 units per second over a 0.02-second frame moves 0.56 units toward negative
		// x.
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

	/// <summary>
	/// Called at the end of the turn animation. It ends the pin at x = 550 and starts the return
	/// leg.
	/// </summary>
	public void PlayAfterGiro()
	{
		nadarAoContrario = true;
		rodar = false;
	}

	/// <summary>
	/// Level S and any other value leave the names unchanged; A1 fills only three slots.
	/// </summary>
	public void NomesAdv()
	{
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
		{
			advNome[0] = "Pedro";
			advNome[1] = "Leandro";
			advNome[2] = "Jeferson";
			advNome[3] = "Henrique";
			advNome[4] = "Steve";
		}
		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
		{
			advNome[0] = "Andy";
			advNome[1] = "Bryan";
			advNome[2] = "Austin";
			advNome[3] = "Kleber";
			advNome[4] = "Edward";
		}
		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2)
		{
			advNome[0] = "Nathan";
			advNome[1] = "Nico";
			advNome[2] = "Tim";
			advNome[3] = "Arlo";
			advNome[4] = "Trey";
		}
		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1)
		{
			advNome[0] = "Gary";
			advNome[1] = "Geofrey";
			advNome[2] = "Luka";
		}
	}

    /// <summary>
    /// Raises the speed while it is below velocidaTotalmax, by 0.2 per second at A4 and by 0.3 per
    /// second at the other levels. At A3, one second of frames adds 0.3 per instance, so with one
    /// swimmer 29 becomes 29.3. The last step can pass the cap by one frame's increment.
    /// </summary>
    public void Habilidade()
    {
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4 && velocidaTotal < velocidaTotalmax)
        {
            velocidaTotal = velocidaTotal + (0.2f *  Time.deltaTime);
        }
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3 && velocidaTotal < velocidaTotalmax)
        {
            velocidaTotal = velocidaTotal + (0.3f * Time.deltaTime);
        }

        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2 && velocidaTotal < velocidaTotalmax)
        {
            velocidaTotal = velocidaTotal + (0.3f * Time.deltaTime);
        }

        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1 && velocidaTotal < velocidaTotalmax)
        {
            velocidaTotal = velocidaTotal + (0.3f * Time.deltaTime);
        }

        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.S && velocidaTotal < velocidaTotalmax)
        {
            velocidaTotal = velocidaTotal + (0.3f * Time.deltaTime);
        }
    }

    /// <summary>
    /// Freezes the current x for the hold in Update and ends the arrival stage.
    /// </summary>
    public void EsperandoResultado()
	{
		posicaoFixa = transform.position;
		esperandoResultado = true;
		terminandoProva = false;
		animacaoAdv.Play("EsperandoAdv");
	}


	private IEnumerator RoupaPele()
	{
		// The integer Random.Range excludes its upper bound, so the result is 0-3.
		numeroSorteioPele = Random.Range(0, 4);
		// The integer upper bound is excluded, so the result is 1-8.
		numeroSorteioShorts = Random.Range(1, 9);
		yield return new WaitForSeconds(1f);
		// Needs at least four entries in pele and, below, at least two materials on the renderer.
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
	/// Called at the end of the dive animation. It switches from diving to forward swimming.
	/// </summary>
	public void aoSaltar()
	{
		saltar = false;
		nadar = true;
		animacaoAdv.Play("NadandoAdv");
	}

    /// <summary>
    /// The starting speed comes from a one-unit band per level, from 27.5 to 28.5 at A4 up to 33.5
    /// to 34.5 at S; any other level keeps the previous shared value.
    /// </summary>
    public void HabilidadeStart()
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
}
