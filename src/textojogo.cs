/*
 * Fills in the name labels for a race. Start finds each opponent's intro Text (Player1 to Player8
 * without 5), each lane's TextMesh (NomeRaia1 to NomeRaia8 without 5), the player's labels and the
 * competition label. It then writes the competition code and the registered name, and starts a
 * coroutine. Meanwhile Update re-rolls a random index for every opponent lane each frame. After 5
 * s, the coroutine uses the latest indices to pick names from each opponent class's advNome array.
 * It writes the same name to both labels of that lane and puts Registro.nome in lane 5.
 * TerminandoProva later reads these lane texts to build the podium.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class textojogo : MonoBehaviour
{
    //tipo de campeonato texto 
    public GameObject tipoCampeonatoGO;
    /// <summary>
    /// Shows the competition code written by tipoCampeonato.
    /// </summary>
    public Text tipoCAmpeonatoText;

    //nome1 objeto para pegar o texto desse objeto
    public GameObject nomeTexto1GO;
    /// <summary>
    /// Lane 1 name shown in the pool. TerminandoProva reads its text as the first opponent's name.
    /// </summary>
    public TextMesh nomeTexto1;

    public GameObject textocomecoGO1;
    /// <summary>
    /// Lane 1 name shown in the intro list. It always gets the same string as nomeTexto1.
    /// </summary>
    public Text textoComeco1;

    //comparador dos adversarios 
    public int nome1;
    public int nome2;
    public int nome3;
    public int nome4;
    public int nome6; //pois a 5 sera o do jogador
    public int nome7;
    public int nome8;

    public GameObject textocomecoGO2;
    public Text textoComeco2;

    public GameObject nomeTexto2GO;
    public TextMesh nomeTexto2;

    //terceiro
    public GameObject textocomecoGO3;
    public Text textoComeco3;

    public GameObject nomeTexto3GO;
    public TextMesh nomeTexto3;

    //quarto
    public GameObject textocomecoGO4;
    public Text textoComeco4;

    public GameObject nomeTexto4GO;
    public TextMesh nomeTexto4;

    //sexto
    public GameObject textocomecoGO6;
    public Text textoComeco6;

    public GameObject nomeTexto6GO;
    public TextMesh nomeTexto6;

    //sétimo
    public GameObject textocomecoGO7;
    public Text textoComeco7;

    public GameObject nomeTexto7GO;
    public TextMesh nomeTexto7;

    //oitavo
    public GameObject textocomecoGO8;
    public Text textoComeco8;

    public GameObject nomeTexto8GO;
    public TextMesh nomeTexto8;

    public GameObject playerNameApareceGO;
    /// <summary>
    /// Intro label for the player, set once in Start from Registro.nome.
    /// </summary>
    public Text playerNameAparece;

    public GameObject textoPiscinaGO;
    /// <summary>
    /// Lane 5 TextMesh. The coroutine writes the player's name here, and TerminandoProva reads it
    /// as the player's entry.
    /// </summary>
    public TextMesh textoPiscina;

    void Awake()
    {
        
    }

    void Start()
    {
        //primeiro
        textocomecoGO1 = GameObject.Find("Player1");
        textoComeco1 = textocomecoGO1.GetComponent<Text>();

        //segundo
        textocomecoGO2 = GameObject.Find("Player2");
        textoComeco2 = textocomecoGO2.GetComponent<Text>();

        //terceiro
        textocomecoGO3 = GameObject.Find("Player3");
        textoComeco3 = textocomecoGO3.GetComponent<Text>();

        //quarto
        textocomecoGO4 = GameObject.Find("Player4");
        textoComeco4 = textocomecoGO4.GetComponent<Text>();

        //sexto
        textocomecoGO6 = GameObject.Find("Player6");
        textoComeco6 = textocomecoGO6.GetComponent<Text>();

        //sétimo
        textocomecoGO7 = GameObject.Find("Player7");
        textoComeco7 = textocomecoGO7.GetComponent<Text>();

        //oitavo
        textocomecoGO8 = GameObject.Find("Player8");
        textoComeco8 = textocomecoGO8.GetComponent<Text>();

        //numero de texto no objeto
        nomeTexto1GO = GameObject.Find("NomeRaia1");
        nomeTexto1 = nomeTexto1GO.GetComponent<TextMesh>();

        //segunda raia
        nomeTexto2GO = GameObject.Find("NomeRaia2");
        nomeTexto2 = nomeTexto2GO.GetComponent<TextMesh>();

        //terceira raia
        nomeTexto3GO = GameObject.Find("NomeRaia3");
        nomeTexto3 = nomeTexto3GO.GetComponent<TextMesh>();

        //quarta raia
        nomeTexto4GO = GameObject.Find("NomeRaia4");
        nomeTexto4 = nomeTexto4GO.GetComponent<TextMesh>();

        //sexta raia player será a 5
        nomeTexto6GO = GameObject.Find("NomeRaia6");
        nomeTexto6 = nomeTexto6GO.GetComponent<TextMesh>();

        //sétima raia
        nomeTexto7GO = GameObject.Find("NomeRaia7");
        nomeTexto7 = nomeTexto7GO.GetComponent<TextMesh>();

        //oitava raia
        nomeTexto8GO = GameObject.Find("NomeRaia8");
        nomeTexto8 = nomeTexto8GO.GetComponent<TextMesh>();

        //aparecer o nome do player inicial 

        playerNameApareceGO = GameObject.Find("PlayerJogador");
        playerNameAparece = playerNameApareceGO.GetComponent<Text>();

        textoPiscinaGO = GameObject.Find("NomeRaia5");
        textoPiscina = textoPiscinaGO.GetComponent<TextMesh>();

        //pegar tipo de campeonato 
        tipoCampeonatoGO = GameObject.Find("Competicao");
        tipoCAmpeonatoText = tipoCampeonatoGO.GetComponent<Text>();
        // This is called only after the label has been looked up, because it writes into
        // tipoCAmpeonatoText.
        tipoCampeonato();

        playerNameAparece.text = Registro.nome;

        // The 5 s wait in the coroutine gives Update several frames to roll the indices before
        // they are used.
        StartCoroutine(tempo());

    }

    void Update()
    {
        Nomes();
    }

    /// <summary>
    /// Random.Range with int arguments excludes the maximum, so each index is 0 to 4. Each advNome
    /// array therefore needs at least five entries.
    /// </summary>
    public void Nomes()
    {
        //randomizar os nomes
        //nome 1
        nome1 = Random.Range(0, 5);
        nome2 = Random.Range(0, 5);
        nome3 = Random.Range(0, 5);
        nome4 = Random.Range(0, 5);
        nome6 = Random.Range(0, 5);
        nome7 = Random.Range(0, 5);
        nome8 = Random.Range(0, 5);

        // In the S championship, lane 1 draws from 0 to 6 instead. RoteiroAdv.advNome then needs
        // at least seven entries.
        if(Colisao2d.campeonatoS == true)
        {
            nome1 = Random.Range(0, 7);
        }

        
    }

    IEnumerator tempo()
    {
        // When this resumes, the nameN fields hold the values from the latest Update. They stay
        // fixed in the labels from then on, even though Nomes keeps re-rolling them.
        yield return new WaitForSeconds(5.0f);

        //primeira raia
        nomeTexto1.text = RoteiroAdv.advNome[nome1];
        textoComeco1.text = RoteiroAdv.advNome[nome1];

        //segunda raia
        nomeTexto2.text = RoteiroAdvTwo.advNome[nome2];
        textoComeco2.text = RoteiroAdvTwo.advNome[nome2];

        //terceira raia
        nomeTexto3.text = RoteiroAdvThree.advNome[nome3];
        textoComeco3.text = RoteiroAdvThree.advNome[nome3];

        //quarta raia
        nomeTexto4.text = RoteiroAdvFour.advNome[nome4];
        textoComeco4.text = RoteiroAdvFour.advNome[nome4];

        //sexta raia
        nomeTexto6.text = RoteiroAdvSix.advNome[nome6];
        textoComeco6.text = RoteiroAdvSix.advNome[nome6];

        //sétima raia
        nomeTexto7.text = RoteiroAdvSeven.advNome[nome7];
        textoComeco7.text = RoteiroAdvSeven.advNome[nome7];

        //oitava raia
        nomeTexto8.text = RoteiroAdvEight.advNome[nome8];
        textoComeco8.text = RoteiroAdvEight.advNome[nome8];

        //name da quinta raia
        textoPiscina.text = Registro.nome;
    }


    /// <summary>
    /// The five checks are independent, and at most one can match. Example: qualCompeticao equal to
    /// A3 writes "A3". A value outside A1 to A4 and S leaves the label's text unchanged.
    /// </summary>
    void tipoCampeonato()
    {
        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A4)
        {
            tipoCAmpeonatoText.text = "A4";

        }

        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A3)
        {
            tipoCAmpeonatoText.text = "A3";
        }


        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A2)
        {
            tipoCAmpeonatoText.text = "A2";
        }


        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.A1)
        {
            tipoCAmpeonatoText.text = "A1";
        }

        if (Colisao2d.qualCompeticao == Colisao2d.btnsApertados.S)
        {
            tipoCAmpeonatoText.text = "S";
        }
    }
}
