/*
 * Drives one opponent swimmer through a two-length race as a chain of boolean states that Update
 * reads each frame. Start launches a timed dive coroutine. aoSaltar starts the outbound swim
 * toward -x, a "ColisorRodando" trigger pins the swimmer for the turn, PlayAfterGiro sends it back
 * toward +x, and a "ColisorFinalizando" trigger ends the race. EsperandoResultado then freezes it
 * in place. Speed and opponent names come from static fields chosen by Colisao2d.qualCompeticao,
 * and a second coroutine randomizes skin and shorts colour.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

public class RoteiroAdvSeven : MonoBehaviour 
{

	public static float tempo = 0;
	/// <summary>
	/// Static, so all instances of this class share one name list; NomesAdv writes only indices 0
	/// to 4, or 0 to 2 for A1.
	/// </summary>
	public static string[] advNome = new string[30];

	public static float velocidaTotal;
	public static float velocidaTotalmax;
	int numeroSorteioPele;
	int numeroSorteioShorts;

	public GameObject playerRoupa;
	public Animation animacaoAdv;
	public Rigidbody advRigid;

	public Texture2D[] pele = new Texture2D[4];
	public Material[] Shorts = new Material[8];

	public bool largada;
	public bool saltar;
	public bool nadar; 
	public bool rodar;
	public bool nadarAoContrario;
	public bool terminandoProva;
	public bool esperandoResultado;
	Vector3 posicaoFixa;

	public Transform bipedTranform;

	// Use this for initialization
	void Start () 
	{
		advRigid = GetComponent<Rigidbody>();
		animacaoAdv = GetComponent<Animation>();

		rodar = false;
		largada = false;
		nadar = false;
		nadarAoContrario = false;
		terminandoProva = false;
		esperandoResultado = false;

		StartCoroutine (RoupaPele ());
		StartCoroutine (ComecarJogoAdv ());
		NomesAdv ();
	}

	// Update is called once per frame
	void Update () 
	{
		Habilidade ();
		inciaContador ();

		// Outbound leg: runs from aoSaltar until the turn trigger clears nadar; the rodar and
		// nadarAoContrario checks keep it from competing with the turn pin or the return swim.
		if (nadar && !rodar && !nadarAoContrario)
		{
			AdvNadar ();
		}

		if (rodar && !nadar)
		{
			posicaoFixa.Set (550, transform.position.y, transform.position.z);
			transform.position = posicaoFixa;
		}

		NadarAoContrario ();

		// After the finish the swimmer is held at the x where it finished every frame, which
		// overrides any later movement.
		if (esperandoResultado)
		{
			posicaoFixa.Set (posicaoFixa.x, transform.position.y, transform.position.z);
			transform.position = posicaoFixa;
		}
	}

	public void inciaContador()
	{
		if (RoteiroGame.Largada)
		{
			largada = true;
		}
	}

	IEnumerator ComecarJogoAdv()
	{
		// Waits 20 s for the crowd and intro before the opponent gets ready. The dive then happens
		// 5.2 to 5.8 s later, 25.2 to 25.8 s after Start in total.
		yield return new WaitForSeconds (20);
		animacaoAdv.Play ("PreaparaSaltoAdv");
		yield return new WaitForSeconds (UnityEngine.Random .Range (5.2f,5.8f));
		largada = false;
		saltar = true;
		animacaoAdv.Play ("SaltoAdv");
	}


	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "ColisorRodando")
		{
			animacaoAdv.Play ("RodandoAdv");
			nadar = false;
			rodar = true;
		}

		// Requiring nadarAoContrario means crossing the finish collider on the outbound leg is
		// ignored; only the return leg ends the race.
		if (other.tag == "ColisorFinalizando" && nadarAoContrario)
		{
			nadarAoContrario = false;
			nadar = false;
			terminandoProva = true;
			animacaoAdv.Play ("ChegadaAdv");
		}
	}

	public void AdvNadar()
	{
		advRigid.transform.Translate(-Vector3.right * velocidaTotal * Time.deltaTime);
	}

	public void NadarAoContrario()
	{
		if (nadarAoContrario)
		{
			advRigid.transform.Translate(Vector3.right * velocidaTotal * Time.deltaTime);
			animacaoAdv.Play ("NadandoAdv");
		}
	}

	public void PlayAfterGiro()
	{
		// Clearing rodar releases the x=550 pin in Update, and setting nadarAoContrario blocks
		// AdvNadar, so from the next frame only the return movement runs.
		nadarAoContrario = true;
		rodar = false;
	}

	public void NomesAdv()
	{
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
		{
			advNome[0] = "Cyrus";
			advNome[1] = "Neal";
			advNome[2] = "Travis";
			advNome[3] = "Xavier";
			advNome[4] = "Fergus";

			velocidaTotal = 25;
		}

		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
		{
			advNome[0] = "Nathan";
			advNome[1] = "Nico";
			advNome[2] = "Tim";
			advNome[3] = "Arlo";
			advNome[4] = "Trey";
		}

		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2)
		{
			advNome[0] = "Mark";
			advNome[1] = "Mathias";
			advNome[2] = "Oleg";
			advNome[3] = "Pepe";
			advNome[4] = "Rowan";
		}

		else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1)
		{
			advNome[0] = "John";
			advNome[1] = "Serge";
			advNome[2] = "Basil";
		}
	}


	public void Habilidade()
	{
		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
		{
			// Assigned every frame: each branch draws uniformly from a one-unit band, rising from
			// A4 at 27.5–28.5 to S at 33.5–34.5; if no branch matches, velocidaTotal keeps its
			// last value.
			velocidaTotal = UnityEngine.Random.Range (27.5f, 28.5f);
		}

		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
		{
			velocidaTotal = UnityEngine.Random.Range (28.5f, 29.5f);
		}

		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2)
		{
			velocidaTotal = UnityEngine.Random.Range (30.5f, 31.5f);
		}

		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1)
		{
			velocidaTotal = UnityEngine.Random.Range(31.5f,32.5f);
		}

		if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.S)
		{
			velocidaTotal = UnityEngine.Random.Range(33.5f,34.5f);
		}

	}

	public void EsperandoResultado()
	{
		posicaoFixa = transform.position;
		esperandoResultado = true;
		terminandoProva = false;
		animacaoAdv.Play ("EsperandoAdv");
	}




	IEnumerator RoupaPele()
	{
		// Integer Random.Range excludes its upper bound, so the skin index is 0 to 3 for the four
		// pele slots and the shorts number is 1 to 8, one per switch case.
		numeroSorteioPele = UnityEngine.Random.Range(0,4);
		numeroSorteioShorts = UnityEngine.Random.Range(1,9);

		yield return new WaitForSeconds (1);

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

	public void aoSaltar()
	{
		// Ends the dive and starts the outbound leg that Update moves each frame.
		saltar = false;
		nadar = true;
		animacaoAdv.Play ("NadandoAdv");
	}
}
