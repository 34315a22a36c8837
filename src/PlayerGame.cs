using UnityEngine;
using UnityEngine.UI;

//classe player
public class PlayerGame : MonoBehaviour
{
    //variáveis binárias
    bool botaoApertadoSpeed;
    /// <summary>
    /// Neither flag is read or written in this class.
    /// </summary>
    bool botaoFolego;


    //variaveis de velocidade do player
    public static float velocidadeTotal;
    public static float velocidadeMinima;
    public static float velocidadeTreino;

    //variaveis do tipo vetor
    private Rigidbody playerRigd;
    public Vector3 vectorPlayer;

    //array de textures
    public Texture2D[] shortsPlayer;

    //objeto do codigo toca player nos objetos raycast que chocam com os triggers
    public GameObject tocaPlayer;

    //qual canvas vai aparecer na hora do salto ou da nadada
    public GameObject GOSaltarCanvas;
    public Canvas saltarCanvas;

    public GameObject GONadarCanvas;
    public Canvas nadarCanvas;

    //objetos para animar os botoes
    public GameObject controleRight;
    public GameObject controleLeft;

    //variavel do tempo de aparecer o BTN RIGTH E LEFT
    public float tempoBtnRight;
    public float tempoBtnLeft;

    //variaveis de menu e save
    public int tempo;
    public string nome;

    //animator
    Animator animPlayer;

    // Use this for initialization
    void Start()
    {
        //VelocidadeTotal//

        velocidadeTreino = (Player.playerForca + Player.playerResistencia);

        animPlayer = GetComponent<Animator>();

        //pegando o rigid body do player
        playerRigd = GetComponent<Rigidbody>();

        //pegando o canvas bool saltar 
        GOSaltarCanvas = GameObject.Find("CanvasSalto");
        saltarCanvas = GOSaltarCanvas.GetComponent<Canvas>();

        GONadarCanvas = GameObject.Find("CanvasMovimento");
        nadarCanvas = GONadarCanvas.GetComponent<Canvas>();

        //pegando os controles no objeto do canvas que vai aparecer
        controleLeft = GameObject.Find("BtnLeft");
        controleRight = GameObject.Find("BtnRight");

        //setar os dois não para começar aparecendo en outro
        saltarCanvas.enabled = false;
        nadarCanvas.enabled = false;

        //setar os tempos do LEFT E RIGHT tudo como 0
        tempoBtnLeft = 0.0f;
        tempoBtnRight = 0.0f;

        // Runs last so the level-based speed overwrites any value left over from the previous
        // race.
        SetaHabilidadeDoPlayer();

    }

    void Update()
    {
       
        estatusTerminaProva();
    }

    //usar o fixedUpdate para beneficiar a performance
    void FixedUpdate()
    {
        AparecerBtns();
        Movimento();
    }

    //aparecer os botoes falando quando se tem que apertar
    void AparecerBtns()
    {
        //jogo sado nas olimpiadas
        if (RoteiroGame.Saltar)
        { saltarCanvas.enabled = true; }
        else if (!RoteiroGame.Saltar)
        { saltarCanvas.enabled = false; }

        if(RoteiroGame.Nadar)
        { nadarCanvas.enabled = true; }
        else if(RoteiroGame.Nadar)
        { nadarCanvas.enabled = false; }

        //tempo de aparecer os btns LEFT E RIGHT 
        if(RoteiroGame.Nadar || RoteiroGame.nadarAoContrario)
        {
            // Both timers grow at the same rate from zero, so the two buttons blink together:
            // hidden for half a second, then shown for half a second.
            tempoBtnRight += 1.0f * Time.deltaTime;
            tempoBtnLeft += 1.0f * Time.deltaTime;
            
            //aparece balatantemente o botao 
            if(tempoBtnRight >= 0.5f && tempoBtnRight <= 1.0f)
            {
              controleRight.SetActive(true);
            }
            else { controleRight.SetActive(false); }
            // Reset only after reaching 1.0, so the frame that reaches it shows the button and the
            // next cycle starts hidden.
            if (tempoBtnRight >= 1.0f) { tempoBtnRight = 0.0f; }

            if (tempoBtnLeft >= 0.5f && tempoBtnLeft <= 1.0f)
            {
                controleLeft.SetActive(true);
            }
            else { controleLeft.SetActive(false); }
            if (tempoBtnLeft >= 1.0f) { tempoBtnLeft = 0.0f; }
            
        }

    }

    /// <summary>
    /// Runs from FixedUpdate, where Time.deltaTime gives the fixed step, so speed drops by 0.002
    /// per second going out and 0.003 per second coming back, keeping on falling unless BtnSpeed is
    /// pressed.
    /// </summary>
    public void Movimento()
    {

        if (RoteiroGame.Nadar)
        {
            velocidadeTotal -= 0.002f * Time.deltaTime;
            // The outward leg moves along negative x and the return leg along positive x; the
            // speed value itself stays positive.
            playerRigd.transform.Translate(-velocidadeTotal * Time.deltaTime, 0, 0);
        }
        else if (RoteiroGame.nadarAoContrario)
        {
            velocidadeTotal -= 0.003f * Time.deltaTime;
            playerRigd.transform.Translate(velocidadeTotal * Time.deltaTime, 0, 0);
        }
    }

    //segunda situação botao speed
    public void BtnSpeed()
    {

        if (RoteiroGame.Nadar)
        {
            velocidadeTotal += velocidadeTreino / 800;
            
        }
        else if(RoteiroGame.nadarAoContrario)
        {
            velocidadeTotal += velocidadeTreino / 800;
            
        }
    }

    public void estatusTerminaProva()
    {
        //se terminar a prova desativar a interface botoes

        if (RoteiroGame.apareceResultado)
        {
            nadarCanvas.enabled = false;
        }
    }


    //hab// passar a habilidade para o player
    public void SetaHabilidadeDoPlayer()
    {
        // The level brackets start the player from 27.5 up to 32.5; every level from 0 up falls
        // into exactly one bracket.
        if(Player.nivel <= 25)
        {
            velocidadeTotal = 27.5f;

        }
        if(Player.nivel > 25 && Player.nivel < 50)
        {
            velocidadeTotal = 28.5f;
        }
        if(Player.nivel >= 50 && Player.nivel < 70)
        {
            velocidadeTotal = 30.5f;
        }
        if (Player.nivel >= 70 && Player.nivel < 90)
        {
            velocidadeTotal = 31.5f;
        }
        if (Player.nivel >= 90)
        {
            velocidadeTotal = 32.5f;
        }
    }
}
