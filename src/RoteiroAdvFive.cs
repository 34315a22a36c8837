/*
 * Runs a computer-controlled swimmer through the dive, the outbound swim, a turn pinned at x =
 * 550, the return swim, the arrival and a hold at the finishing x, all driven by boolean flags
 * that Update reads each frame. Its dive comes a fixed 25 seconds after Start. On every frame
 * Habilidade sets a fixed speed for the level, from 25 units per second at A4 up to 100 at S.
 */
using System.Collections;
using UnityEngine;

public class RoteiroAdvFive : MonoBehaviour
{
    public Texture2D[] pele = new Texture2D[4];
    public Material[] Shorts = new Material[8];
    public static float tempo;

    /// <summary>
    /// A static name list that every RoteiroAdvFive shares; only the first five slots are ever
    /// written, three at A1.
    /// </summary>
    public static string[] advNome = new string[30];
    /// <summary>
    /// Speed of this instance, which Habilidade resets every frame; the value NomesAdv gives at A4
    /// matches what Habilidade writes anyway.
    /// </summary>
    private float velocidaTotal;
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
            // Pins x at 550 on every frame of the turn, leaving y and z to the animation.
            posicaoFixa.Set(550, transform.position.y, transform.position.z);
            transform.position = posicaoFixa;
        }
        NadarAoContrario();
        if (esperandoResultado)
        {
            // Held at the x where it finished while waiting for the result.
            posicaoFixa.Set(posicaoFixa.x, transform.position.y, transform.position.z);
            transform.position = posicaoFixa;
        }
    }

    /// <summary>
    /// While RoteiroGame.Largada is true, this sets largada every frame and undoes the reset made
    /// in ComecarJogoAdv one frame later.
    /// </summary>
    public void inciaContador()
    {
        if (RoteiroGame.Largada) largada = true;
    }

    /// <summary>
    /// Both waits are fixed here: 20 seconds until the dive preparation and 5 more until the dive,
    /// so every instance dives 25 seconds after its own Start.
    /// </summary>
    private IEnumerator ComecarJogoAdv()
    {
        yield return new WaitForSeconds(20f);
        animacaoAdv.Play("PreaparaSaltoAdv");
        print("sdfsd");
        yield return new WaitForSeconds(5f);
        print("aaaaaaa");
        largada = false;
        saltar = true;

        animacaoAdv.Play("SaltoAdv");

        print("Salatr");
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
        // Example at A1: 75 units per second over a 0.02-second frame moves 1.5 units toward
        // negative x.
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
    /// The names depend on the competition level, and level S writes none. The speed set at A4 is
    /// the same 25 that Habilidade writes.
    /// </summary>
    public void NomesAdv()
    {
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
        {
            advNome[0] = "Stefano";
            advNome[1] = "Webb";
            advNome[2] = "Willam";
            advNome[3] = "Sean";
            advNome[4] = "Steve";
            velocidaTotal = 25f;
        }
        else if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
        {
            advNome[0] = "Mark";
            advNome[1] = "Mathias";
            advNome[2] = "Oleg";
            advNome[3] = "Pepe";
            advNome[4] = "Rowan";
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
            advNome[0] = "Scott";
            advNome[1] = "Jack";
            advNome[2] = "Jef";
        }
    }

    /// <summary>
    /// A fixed speed per level, rewritten every frame: 25 at A4, 30 at A3, 45 at A2, 75 at A1 and
    /// 100 at S. Any other level leaves the current speed.
    /// </summary>
    public void Habilidade()
    {
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
        {
            velocidaTotal = 25f;
        }
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
        {
            velocidaTotal = 30f;
        }
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2)
        {
            velocidaTotal = 45f;
        }
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1)
        {
            velocidaTotal = 75f;
        }
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.S)
        {
            velocidaTotal = 100f;
        }
    }

    /// <summary>
    /// Records the current position so that Update keeps the swimmer at this x, and ends the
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
    /// After one second, applies one of four skin textures to material 0 and one of eight shorts
    /// colours to material 1; pele needs at least four entries.
    /// </summary>
    private IEnumerator RoupaPele()
    {
        // The result is 0-3, because the integer upper bound is excluded.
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

    /// <summary>
    /// Ends the dive and starts forward swimming, which Update then applies on each frame.
    /// </summary>
    public void aoSaltar()
    {
        saltar = false;
        nadar = true;
        animacaoAdv.Play("NadandoAdv");
    }
}
