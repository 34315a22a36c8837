/*
 * Copies the registration, stats, medals, times, calendar position and premium flag from other
 * scripts' static fields into PlayerPrefs. It then flushes them to storage and plays a particle
 * effect as feedback.
 */
using UnityEngine;

public class SaveGame : MonoBehaviour {


	public GameObject particulaGO;
	public ParticleSystem particulas;

	void Start () 
	{


		particulaGO = GameObject.Find("Particle System");
		particulas = particulaGO.GetComponent<ParticleSystem>();

	}
	
	void Update () 
	{
		
		
	}


	public void Save() 
	{

		// Key names must match whatever code reads these values back; Tempo.tempoFeito is stored
		// under both "TempoSave" and "TempoFeito".
		PlayerPrefs.SetString ("NomeSave", Registro.nome);
		PlayerPrefs.SetInt ("IdadeSave",Registro.idade);
		PlayerPrefs.SetFloat("ForçaSave", Player.playerForca);
		PlayerPrefs.SetFloat("ResistenciaSave", Player.playerResistencia);
		PlayerPrefs.SetInt("AlegriaSave", Player.playerAlegria);
		PlayerPrefs.SetInt("NivelSave", Player.nivel);
		PlayerPrefs.SetInt("OuroSave", Player.medalhaOuro);
		PlayerPrefs.SetInt ("PrataSave", Player.medalhaPrata);
		PlayerPrefs.SetInt ("BronzeSave", Player.medalhaBronze);
		PlayerPrefs.SetFloat ("TempoSave", Tempo.tempoFeito);
		PlayerPrefs.SetInt ("SemanaSave", Calendario.semanas);
		PlayerPrefs.SetInt ("MesSave", Calendario.numeroMes);
		PlayerPrefs.SetInt ("GoldenSave", Player.JogadorPremium);

		PlayerPrefs.SetFloat ("TempoFeito", Tempo.tempoFeito);
		PlayerPrefs.SetFloat ("TempoAntigo", Tempo.tempoAnterior);
		PlayerPrefs.SetFloat ("FeitoTempo", Menu.feitoTempo);
		PlayerPrefs.SetFloat ("Record", Menu.MelhorTempo);
	

		// Writes to persistent storage now rather than waiting for application quit, and does so
		// before the particles play.
		PlayerPrefs.Save ();

		particulas.Play();

	
	}


}
