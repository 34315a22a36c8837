/*
 * Main-menu button handlers. GameNew opens the "Registro" scene for a fresh character. GameLoad
 * copies saved PlayerPrefs values into static fields of other classes and then opens "Menu". The
 * values survive the scene change because they sit in static fields.
 */
using UnityEngine;

public class MenuPrincipal : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {

	}

    public void GameNew()
    {

        Application.LoadLevel("Registro");
    }

    public void GameLoad()
    {

        // PlayerPrefs returns an empty string, 0 or 0f for a missing key, so loading with no save
        // gives an empty name and zeroed stats.
        Registro.nome = PlayerPrefs.GetString("NomeSave");
        Registro.idade = PlayerPrefs.GetInt("IdadeSave");
        Player.playerForca = PlayerPrefs.GetFloat("ForçaSave");
        Player.playerResistencia = PlayerPrefs.GetFloat("ResistenciaSave");
        Player.playerAlegria = PlayerPrefs.GetInt("AlegriaSave");
        Player.nivel = PlayerPrefs.GetInt("NivelSave");
        Player.medalhaOuro = PlayerPrefs.GetInt("OuroSave");
        Player.medalhaPrata = PlayerPrefs.GetInt("PrataSave");
        Player.medalhaBronze = PlayerPrefs.GetInt("BronzeSave");
        Tempo.tempoFeito = PlayerPrefs.GetFloat("TempoSave");
        Calendario.semanas = PlayerPrefs.GetInt("SemanaSave");
        Calendario.numeroMes = PlayerPrefs.GetInt("MesSave");
        Player.JogadorPremium = PlayerPrefs.GetInt("GoldenSave");
        Tempo.tempoFeito = PlayerPrefs.GetFloat("TempoFeito");
        Tempo.tempoAnterior = PlayerPrefs.GetFloat("TempoAntigo");
        Menu.feitoTempo = PlayerPrefs.GetFloat("FeitoTempo");
        Menu.MelhorTempo = PlayerPrefs.GetFloat("Record");

        // The scene is loaded only after every static is set, so the Menu scene reads the loaded
        // values.
        Application.LoadLevel("Menu");
    }
}
