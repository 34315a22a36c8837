using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the race through static flags in order: tutorial, names, Largada, Saltar, Nadar, rodar,
/// nadarAoContrario, terminarProva, esperandoResultado; other scripts read these flags.
/// </summary>
public class RoteiroGame : MonoBehaviour
{
    //sons
    public AudioSource somTakeYourMark;
    public AudioSource somBam;
    public AudioSource somTorcida;
    public AudioSource somApareceNome;
    public AudioSource somSaltar;
    public AudioSource somAplausos;

    //tutorial
    public static bool tutorial;

    //enquanto mostrarNomes
    public static bool apareceNome;

    //experando terminar a prova
    public static bool esperaResultado;

    //aparecer resultado
    public static bool apareceResultado;

    //bool de for True eu salto, o player caminha e as adv caminham
    public static bool Saltar;

    //bool caso tenha terminado a nadada termine a prova
    public static bool terminarProva;

    //bool caso player precise rodar na hora de finalizar a prova
    public static bool rodar;

    //static
    public static bool Largada = true;

    //enquanto player nada
    public static bool Nadar;

    //enquanto o player nada ao contrario ele fica virado 
    public static bool nadarAoContrario;

    public static bool chegada;

    public bool load;
    public bool escalacao;

    //esperando resultado
    public static bool esperandoResultado;

    //comemoração
    public bool comemoração; 

    //animator
    public Animation animacoes;
    public Rigidbody playerRigidBody;

    //Nome aparece do meio da tela 
    public GameObject nomeMostrar;
    public Animator nomeAnimation;

    public GameObject canvasTutorialGO;
    public Canvas canvasTutorial;

    public GameObject canvasNomesGO;
    public Canvas canvasNomes;

    //camera na mesa 
    public GameObject cameraTVGO;
    public GameObject cameraSegundaGO;



    void Start()
    {
        //pegar as cameras
        cameraTVGO = GameObject.Find("Main Camera");
        cameraSegundaGO = GameObject.Find("CameraNomes");

        esperaResultado = false;

        apareceResultado = false;
        tutorial = true;
        apareceNome = false;
        // Statics outlive the scene, so every flag is reset here before the coroutine starts a new
        // race.
        Largada = false;

        Saltar = false;

        Nadar = false;

        rodar = false;

        nadarAoContrario = false;

        terminarProva = false;

        esperandoResultado = false;

        comemoração = false;

        //animator
        animacoes = GetComponent<Animation>();

        playerRigidBody = GetComponent<Rigidbody>();

        //Nomes da raia
        nomeMostrar = GameObject.Find("NomesRaias");
        nomeAnimation = nomeMostrar.GetComponent<Animator>();

        //tutorial
        canvasTutorialGO = GameObject.Find("CanvasTutorial");
        canvasTutorial = canvasTutorialGO.GetComponent<Canvas>();

        canvasNomesGO = GameObject.Find("CanvasNomes");
        canvasNomes = canvasNomesGO.GetComponent<Canvas>();

        StartCoroutine(ComecarJogo());
        


    }

    void Update()
    {

        EstatusInicio();

        Giro();


        if (esperandoResultado)
        {
            animacoes.Play("EsperandoCopia");
        }

        somDaTorcida();


    }


    void OnTriggerEnter(Collider other)
    {
        // The turn collider ends the outward swim; Giro then plays the turn animation until
        // playAfterGiro sets the return leg.
        if (other.tag == "ColisorRodando") 
        { Nadar = false; rodar = true;}


        // The finish only counts on the return leg, so passing the wall during the dive or
        // tutorial does not end the race.
        if (other.tag == "ColisorFinalizando" && !Largada && !tutorial && !Saltar && nadarAoContrario) 
        { nadarAoContrario = false; Nadar = false; terminarProva = true; animacoes.Play("ChegadaCopia");}

        
    }
    
    //coroutine pra toda jogabilidade do game
    //sendo ele a parte cinematica do game e a parte de jogo
    IEnumerator ComecarJogo()

    {

        tutorial = true;
        // Ten seconds of tutorial, then ten seconds of names on the second camera, then five
        // seconds before the start: 25 seconds in all, which matches the wait in TerminandoProva.
        yield return new WaitForSeconds(10.0f);

        tutorial = false;
        apareceNome = true;

        //funcao mostrar nome

        //set cameras para mostrar os nomes na mesa 
        cameraTVGO.SetActive(false);
        cameraSegundaGO.SetActive(true);

        if (apareceNome)
        {
            yield return new WaitForSeconds(10.0f);
            canvasNomes.enabled = false;
        }
        //retornar a camera principal
        cameraTVGO.SetActive(true);
        cameraSegundaGO.SetActive(false);

        apareceNome = false;



        //animacoes

        //fase 1 Largada do game TAKE YOUR MARK

        Largada = true;

        somTakeYourMark.Play();

        //animacao do preparo

        animacoes.Play("PreaparaSaltoCopia");

        //esperar aparecer o nome e acender o bam 

        yield return new WaitForSeconds(5.0f);
        
        
        nomeAnimation.Play("FadeinNomes");
        Largada = false;

        //fim da fase 1
        //fase 2 : saltar o player começa e as adv tb

        Saltar = true;

        somTorcida.Play();

        somBam.Play();

        somSaltar.Play();


        nomeMostrar.SetActive(false);





    }


    //funcoes de ativar bstates atraves dos botoes

    public void BtnSalto()
    {
        animacoes.Play("SaltoCopia");
        Saltar = false;
    }


    //aqui comeca as animacoes de nadar e rodar
    public void Giro()
    {
        if(Nadar)
        {
            animacoes.Play("NadandoCopia");
            
        }

        if(rodar)
        {
            Nadar = false;
            animacoes.Play("RodandoCopia");

        }

        if(nadarAoContrario)
        {
            animacoes.Play("NadandoCopia");
            

        }
      

    }

    //aqui o player já terminou


    public void playAfterGiro()
    {
        // Called at the end of the turn animation, so the return leg begins only when the turn is
        // done.
        nadarAoContrario = true;
        rodar = false;
    }

    //aqui o player ta esperando as coisas terminarem

    public void EsperandoResu()
    {
        // Takes effect only after the tutorial and the name display are over.
        if(!(RoteiroGame.tutorial) && !(RoteiroGame.apareceNome)) 
        { terminarProva = false; esperandoResultado = true;
            //somente após o fim da prova 
            somAplausos.Play();
        }
       
    }

    //estatuso do TUTORIAL 

    public void EstatusInicio()
    {
        if (tutorial) { canvasTutorial.enabled = true; }
        else { canvasTutorial.enabled = false; }
    }

    //Esse metodo é para tirar o saltar como true e passar para o status de nadar

    public void aoSaltar ()
    {
        Saltar = false;
        Nadar =true;
    }

    //som da torcida diminuir volume e aumentar o pitch

    public void somDaTorcida()
    {
        // The turn is checked first, so during rodar only the pitch drops and the volume is left
        // as it is.
        if(rodar)
        {
            somTorcida.pitch = 0.5f;
        }
        else if(Saltar || Nadar || rodar || nadarAoContrario)
        {
            somTorcida.volume = 1;
            somTorcida.pitch = 1;
        }
        else if(Largada || terminarProva)
        {
            // Takes 0.01 off the volume every frame, so the fade speed depends on frame rate;
            // AudioSource keeps volume from going below zero.
            somTorcida.volume -= 0.01f; somTorcida.pitch = 1;
        }

    }

    //metodos teste do corredor acelerar e diminuir velocidade 

    public void btnSpeedUpADV()
    {
        // Test buttons that change the static speeds directly, and those changes carry over into
        // later scenes.
        RoteiroAdv.velocidaTotal += 0.5f;
    }

    public void btnSpeedDownADV()
    {
        RoteiroAdv.velocidaTotal -= 0.5f;
    }

    public void btnSpeedUpPlayer()
    {
        PlayerGame.velocidadeTotal += 0.5f;
    }


    public void btnSpeedDownPlayer()
    {
        PlayerGame.velocidadeTotal -= 0.5f;
    }
}
