/*
 * Runs a computer-controlled swimmer through the same stages as RoteiroAdv. It dives 25.2 to 25.8
 * seconds after Start, swims toward negative x, is pinned at x = 550 for the turn, returns toward
 * positive x, plays its arrival at the finish trigger and is then held at the finishing x. Speed
 * here is a private per-instance field. Habilidade redraws it every frame from a one-unit band for
 * the level, so the pace jitters inside that band instead of climbing.
 */
using System.Collections;
using UnityEngine;

public class RoteiroAdvEight : MonoBehaviour
{
    public Texture2D[] pele = new Texture2D[4];
    public Material[] Shorts = new Material[8];
    public static float tempo;

    /// <summary>
    /// Static, so every RoteiroAdvEight shares it, and it is separate from the arrays of the other
    /// opponent classes.
    /// </summary>
    public static string[] advNome = new string[30];
    /// <summary>
    /// Speed of this instance in units per second. Habilidade rewrites it on every Update, so the
    /// 25 that NomesAdv sets at A4 lasts only until the first Update.
    /// </summary>
    private float velocidaTotal;
    private float velocidaTotalmax;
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
        if (rodar && !nadar)
        {
            // Pins x at 550 on every frame of the turn; PlayAfterGiro clears rodar to end it.
            posicaoFixa.Set(550, transform.position.y, transform.position.z);
            transform.position = posicaoFixa;
        }
        NadarAoContrario();
        if (esperandoResultado)
        {
            // After the finish, the swimmer is held at the x where it finished.
            posicaoFixa.Set(posicaoFixa.x, transform.position.y, transform.position.z);
            transform.position = posicaoFixa;
        }
    }

    public void inciaContador()
    {
        // Sets largada on every frame while RoteiroGame.Largada is true, which undoes the reset in
        // ComecarJogoAdv on the next frame.
        if (RoteiroGame.Largada) largada = true;
    }

    /// <summary>
    /// After 20 seconds plays the dive preparation, then after a random 5.2 to 5.8 seconds sets
    /// saltar and plays the dive.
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

        // Accepted only on the return leg, so the finish collider is ignored before the turn.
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
        // Example at A2: about 31 units per second over a 1/60-second frame moves about 0.52 units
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

    /// <summary>
    /// Only the first five slots are written, three at A1; level S leaves the names as they were.
    /// The next Habilidade call overwrites the speed set at A4.
    /// </summary>
    public void NomesAdv()
    {
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
        {
            advNome[0] = "Mark";
            advNome[1] = "Mathias";
            advNome[2] = "Oleg";
            advNome[3] = "Pepe";
            advNome[4] = "Rowan";
            velocidaTotal = 25f;
        }
        else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
        {
            advNome[0] = "Stefano";
            advNome[1] = "Webb";
            advNome[2] = "Willam";
            advNome[3] = "Sean";
            advNome[4] = "Steve";
        }
        else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2)
        {
            advNome[0] = "Darrell";
            advNome[1] = "Lynn";
            advNome[2] = "Milton";
            advNome[3] = "Broderick";
            advNome[4] = "Caleb";
        }
        else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1)
        {
            advNome[0] = "Bradley";
            advNome[1] = "Boris";
            advNome[2] = "Conrad";
        }
    }

    /// <summary>
    /// Draws a new speed on each frame rather than adding to it. At A3 every frame picks a value
    /// between 28.5 and 29.5, which averages about 29 units per second. A level outside these five
    /// leaves the speed unchanged.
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
    /// Stores the current position so that Update holds this x from the next frame on, and ends the
    /// arrival stage.
    /// </summary>
    public void EsperandoResultado()
    {
        posicaoFixa = transform.position;
        esperandoResultado = true;
        terminandoProva = false;
        animacaoAdv.Play("EsperandoAdv");
    }


    /// <summary>
    /// After one second, puts one of four skin textures on material 0 and one of eight shorts
    /// colours on material 1; pele needs at least four entries.
    /// </summary>
    private IEnumerator RoupaPele()
    {
        // The integer upper bound is excluded, so the result is 0-3.
        numeroSorteioPele = Random.Range(0, 4);
        // The result is 1-8.
        numeroSorteioShorts = Random.Range(1, 9);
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

    public void aoSaltar()
    {
        saltar = false;
        nadar = true;
        animacaoAdv.Play("NadandoAdv");
    }
}
