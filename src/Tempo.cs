using UnityEngine;
using UnityEngine.UI;

public class Tempo : MonoBehaviour
{

    public float segundos; 
    public static float tempoFeito;
    public static float tempoAnterior;

    private GameObject tempoTextoGo;
    private Text tempoTexto;

    // Use this for initialization
    void Start()
    {

        // The previous time is taken from the menu when the scene starts, so a new best is
        // measured against that value.
        tempoAnterior = Menu.feitoTempo;

        //valor inicial 
        segundos = 0.0f;

        //pegando o objeto do canvas e o texto 
        tempoTextoGo = GameObject.Find("Tempo");
        tempoTexto = tempoTextoGo.GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {

        //passar o numero do segundo para o canvas 
        Contagem();
    }


    //contagem do tempo toda feita!
    public void Contagem()
    {
        //apertou um btn começa a correr
        if (RoteiroGame.Saltar || RoteiroGame.Nadar || RoteiroGame.nadarAoContrario || RoteiroGame.rodar)
        {
            segundos += 1.0f * Time.deltaTime;
            // Shows hundredths of a second with the custom format 00:00; for example 12.34 seconds
            // becomes 1234 and shows as 12:34.
            tempoTexto.text = (segundos * 100).ToString("00:00");
        }

        // Checked every frame while terminarProva is true, so the best time keeps being written as
        // long as the flag stays set.
        if (RoteiroGame.terminarProva)
        {
            tempoFeito = segundos;

            if (tempoFeito < tempoAnterior)
            {
                Menu.MelhorTempo = tempoFeito;
            }

        }

    }
}
