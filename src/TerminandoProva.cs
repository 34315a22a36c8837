/*
 * Records the finishing order of the race and shows the results. Start finds the eight result
 * labels, the result canvas, the player and seven opponents. It then starts a coroutine that
 * copies the lane names from the player's textojogo component. OnTriggerEnter appends a swimmer's
 * name to myPodio when a tagged swimmer reaches the trigger during the race. Once eight names are
 * in the list, the flags in RoteiroGame make ApareceNomes fill the labels and show the canvas.
 * toMenu advances the week, loads Menu and runs Recompensas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class TerminandoProva : MonoBehaviour
{

    /// <summary>
    /// Needs at least eight slots. List.CopyTo throws if the list holds more entries than the array
    /// has room for, and the display reads indices 0 to 7.
    /// </summary>
    public string[] Lugares;

    public string playerNome;


    public string advName1;
    public string advName2;
    public string advName3;
    public string advName4;
    /// <summary>
    /// There is no lane 5 opponent because lane 5 holds the player's name.
    /// </summary>
    public string advName6;
    public string advName7;
    public string advName8;

    //criar as listas e pegar os objetos do player e os NPCS
    public GameObject myPlayer;
    public GameObject adv1;
    public GameObject adv2;
    public GameObject adv3;
    public GameObject adv4;
    public GameObject adv6;
    public GameObject adv7;
    public GameObject adv8;

    public GameObject canvasResultado;

    public GameObject nome1;
    public GameObject nome2;
    public GameObject nome3;
    public GameObject nome4;
    public GameObject nome5;
    public GameObject nome6;
    public GameObject nome7;
    public GameObject nome8;

    /// <summary>
    /// Entry order is finishing order. A swimmer that enters the trigger again is added again, so
    /// entries are counted, not swimmers.
    /// </summary>
    public List<string> myPodio = new List<string>();
    

    void Start()
    {
        //pegando os objetos 
        nome1 = GameObject.Find("Nome1");
        nome2 = GameObject.Find("Nome2");
        nome3 = GameObject.Find("Nome3");
        nome4 = GameObject.Find("Nome4");
        nome5 = GameObject.Find("Nome5");
        nome6 = GameObject.Find("Nome6");
        nome7 = GameObject.Find("Nome7");
        nome8 = GameObject.Find("Nome8");

        canvasResultado = GameObject.Find("CanvasResultado");

        //pegando os players
        myPlayer = GameObject.Find("PlayerUnity");
        adv1 = GameObject.Find("Adv");
        adv2 = GameObject.Find("AdvTwo");
        adv3 = GameObject.Find("AdvTrhee");
        adv4 = GameObject.Find("AdvFour");
        adv6 = GameObject.Find("AdvSix");
        adv7 = GameObject.Find("AdvSeven");
        adv8 = GameObject.Find("AdvEight");

        StartCoroutine(instanciadorNome());
    }

    void Update()
    {
        verificaSeTerminaramProva();
        ApareceNomes();

        

    }

    IEnumerator instanciadorNome()

    {
        // After 25 s, which equals the 10 + 10 + 5 s of waits in RoteiroGame.ComecarJogo,
        // textojogo has already written the lane names, since its own coroutine writes them after
        // 5 s.
        yield return new WaitForSeconds(25.0f);

        // The names come from the TextMesh lane labels kept by textojogo on the player object.
        // Lane 5 holds the player's registered name.
        playerNome = myPlayer.GetComponent<textojogo>().textoPiscina.text ;

        advName1 = myPlayer.GetComponent<textojogo>().nomeTexto1.text; 
        advName2 = myPlayer.GetComponent<textojogo>().nomeTexto2.text;
        advName3 = myPlayer.GetComponent<textojogo>().nomeTexto3.text;
        advName4 = myPlayer.GetComponent<textojogo>().nomeTexto4.text;
        advName6 = myPlayer.GetComponent<textojogo>().nomeTexto6.text;
        advName7 = myPlayer.GetComponent<textojogo>().nomeTexto7.text;
        advName8 = myPlayer.GetComponent<textojogo>().nomeTexto8.text;
    }

    void OnTriggerEnter(Collider other)
    {

        // Contacts during the start signal, the dive, the tutorial or the name display are
        // ignored, so only arrivals during the swim are ranked.
        if(RoteiroGame.Largada == false && RoteiroGame.Saltar == false && RoteiroGame.tutorial == false && RoteiroGame.apareceNome == false)
        {

        //secundado os triggers chegar em cada piscina coloca a string correspondente em uma lista
        if (other.tag == "player1") { myPodio.Add(playerNome); }
        if (other.tag == "adv1") { myPodio.Add(advName1); }
        if (other.tag == "adv2") { myPodio.Add(advName2); }
        if (other.tag == "adv3") { myPodio.Add(advName3); }
        if (other.tag == "adv4") { myPodio.Add(advName4); }
        if (other.tag == "adv6") { myPodio.Add(advName6); }
        if (other.tag == "adv7") { myPodio.Add(advName7); }
        if (other.tag == "adv8") { myPodio.Add(advName8); }


        // Lugares is refreshed after every arrival so it mirrors the list in order.
        myPodio.CopyTo(Lugares);
        }
    }

    /// <summary>
    /// esperaResultado is set only while the count is exactly 8. A ninth entry stops it from being
    /// set again.
    /// </summary>
    public void verificaSeTerminaramProva()
    {
        //terceiro verificar se a lista tem 8 caso tenha mostrar o podio
        if(myPodio.Count == 8)
        { RoteiroGame.esperaResultado = true;
        }


    }

    /// <summary>
    /// Clearing esperaResultado at the end means the labels are written once each time it is
    /// raised. apareceResultado stays true and keeps the canvas visible.
    /// </summary>
    public void ApareceNomes()
    {


        //rato de mostrar 
        if (RoteiroGame.esperaResultado)
        {
            //Ordenar posições 

            myPodio.CopyTo(Lugares);

            // Lugares[0] is the first swimmer to reach the trigger.
            nome1.GetComponent<Text>().text = Lugares[0].ToString();
            nome2.GetComponent<Text>().text = Lugares[1].ToString();
            nome3.GetComponent<Text>().text = Lugares[2].ToString();
            nome4.GetComponent<Text>().text = Lugares[3].ToString();
            nome5.GetComponent<Text>().text = Lugares[4].ToString();
            nome6.GetComponent<Text>().text = Lugares[5].ToString();
            nome7.GetComponent<Text>().text = Lugares[6].ToString();
            nome8.GetComponent<Text>().text = Lugares[7].ToString();
            






            RoteiroGame.apareceResultado = true;
            RoteiroGame.esperaResultado = false;
        }


        // GameObject.Find only finds active objects, so the canvas is active when the scene loads.
        // It is hidden on the first Update and shown only after the results are filled in.
        if (RoteiroGame.apareceResultado) {canvasResultado.SetActive(true);
        }
        else { canvasResultado.SetActive(false); }

    }

    /// <summary>
    /// Matching is by name string against Registro.nome. Example: second place gives one silver
    /// medal, +1 alegria and +2 nivel. Places 4 and 5 change nothing. Places 6 to 8, or a ninth
    /// slot if the array has one, cost 2 alegria.
    /// </summary>
    public void Recompensas()
    {

        if (Lugares[0] == Registro.nome)
        { Player.medalhaOuro ++; Player.playerAlegria +=2; Player.nivel += 3; }
        if (Lugares[1] == Registro.nome)
        { Player.medalhaPrata ++; Player.playerAlegria ++; Player.nivel += 2; }
        if (Lugares[2] == Registro.nome)
        { Player.medalhaBronze ++; Player.playerAlegria ++; Player.nivel ++; }

        if (Lugares[5] == Registro.nome || Lugares[6] == Registro.nome || Lugares[7] == Registro.nome || (Lugares.Length > 8 && Lugares[8] == Registro.nome))
        { Player.playerAlegria-=2; }
    } 


    //fim de jogo voltar pro menu
    public void toMenu()
    {
        // The week advances once per call to this handler.
        Calendario.semanas ++;
        Application.LoadLevel("Menu");
        Recompensas();
    }

   
}
