using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the example does: its scenes, its frames and its commands.
/// </summary>
static class Game
{
	public static void NewCareer()
	{
		Registro.nome = "Ana";
		Registro.idade = 17;
		Player.playerForca = 10;
		Player.playerResistencia = 10;
		Player.playerAlegria = 5;
		Player.nivel = Player.medalhaOuro = Player.medalhaPrata = Player.medalhaBronze = Player.JogadorPremium = 0;
		Calendario.semanas = 1;
		Calendario.numeroMes = 0;
		NadadorAgasalho.numeroTexture = NadadorAgasalho.numeroPele = 0;
		Tempo.tempoFeito = Menu.MelhorTempo = 0;
	}

	/// <summary>
	/// Loads the scene and runs its first frame.
	/// </summary>
	public static void Start(string scene)
	{
		Scenes.Register();
		Engine.quit = false;
		Engine.LoadScene(scene);
		Engine.RunFrame();
	}

	public static string Play(params string[] commands) => string.Concat(commands.Select(Program.Command));

	public static string Output(Action play)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { play(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	public static T Find<T>(string name) where T : class => GameObject.Find(name)?.GetComponent<T>();

	public static string Text(string name) => Find<Text>(name).text;

	public static bool Shown(string name) => GameObject.Find(name) != null;

	public static float X(string name) => GameObject.Find(name).transform.position.x;
}
