/*
 * Drives the race scene, Jogo, from the calendar to the rewards back on the menu, plus its
 * cameras, best time, reward table, tier speeds and quote. The swimmers and raias arrays are
 * parallel, with index 0 being the player. Finished tells whether an index has touched the wall.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RaceTests
{
	// The swimmers in the scene's order, with their lanes.
	static readonly string[] swimmers = { "Cube", "Adv", "AdvTwo", "AdvTrhee", "AdvFour", "AdvSix", "AdvSeven", "AdvEight" };
	/// <summary>
	/// Lane of each entry of swimmers: the player's Cube swims lane 5.
	/// </summary>
	static readonly int[] raias = { 5, 1, 2, 3, 4, 6, 7, 8 };

	static bool Finished(int swimmer)
	{
		if (swimmer == 0)
			return RoteiroGame.terminarProva || RoteiroGame.esperandoResultado;
		// Read through dynamic from the object's first MonoBehaviour, so a script without these
		// members fails at run time.
		dynamic roteiro = GameObject.Find(swimmers[swimmer]).GetComponents<MonoBehaviour>()[0];
		return roteiro.terminandoProva || roteiro.esperandoResultado;
	}

	[Fact]
	public void Race_FromTheCalendarThroughTheFinishToTheRewardsOnTheMenu()
	{
		Game.NewCareer();
		Player.playerAlegria = 3;
		Calendario.semanas = 2;
		Game.Start("Menu");
		// Engine.exceptions is read now and compared at the end, so the whole race must add none.
		int exceptions = Engine.exceptions;
		Game.Play("press Menu.Calendariou", "wait 0.1", "press Colisao2d.btnA4");
		Assert.Equal("Jogo", Application.loadedLevelName);
		Assert.True(Game.Find<Canvas>("CanvasTutorial").enabled);

		// Timeline after entering Jogo: lane names at 5 s, tutorial gone and name camera at 10 s,
		// main camera and Largada at 20 s, jump canvas at 25 s.
		Game.Play("wait 5");
		Assert.Equal(("Ana", "Ana", "A4"), (Game.Find<TextMesh>("NomeRaia5").text, Game.Text("PlayerJogador"), Game.Text("Competicao")));
		Assert.Contains(Game.Find<TextMesh>("NomeRaia8").text, RoteiroAdvEight.advNome.Take(5));
		Assert.Contains(Game.Find<TextMesh>("NomeRaia1").text, RoteiroAdv.advNome.Take(5));
		Assert.Equal(Game.Find<TextMesh>("NomeRaia8").text, Game.Text("Player8"));
		string[] nomes = raias.Select(raia => Game.Find<TextMesh>("NomeRaia" + raia).text).ToArray();
		Game.Play("wait 5");
		Assert.False(Game.Find<Canvas>("CanvasTutorial").enabled);
		Assert.True(Game.Shown("CameraNomes") && !Game.Shown("Main Camera"));
		Game.Play("wait 10");
		Assert.True(Game.Shown("Main Camera") && RoteiroGame.Largada && !Game.Find<Canvas>("CanvasSalto").enabled);
		Game.Play("wait 5");
		Assert.True(Game.Find<Canvas>("CanvasSalto").enabled);
		Game.Play("press RoteiroGame.BtnSalto", "wait 1.1");
		Assert.True(RoteiroGame.Nadar && Game.Find<Canvas>("CanvasMovimento").enabled);

		// Swims with a speed tap every ten frames, noting each lane's name as its swimmer touches the wall.
		List<int> finished = new List<int>();
		// Capped at 5000 iterations; swimmers touching in the same iteration are noted in index
		// order.
		for (int frame = 0; frame < 5000 && !RoteiroGame.apareceResultado; frame++)
		{
			Game.Play(frame % 10 == 0 ? "press PlayerGame.BtnSpeed" : "wait 0.02");
			finished.AddRange(Enumerable.Range(0, 8).Where(i => Finished(i) && !finished.Contains(i)));
		}
		Assert.Equal(8, finished.Count);
		List<string> order = finished.Select(i => nomes[i]).ToList();
		Assert.Equal(order, Enumerable.Range(1, 8).Select(lugar => Game.Text("Nome" + lugar)));
		// The time shows in hundredths through the 00:00 format: 41.63 s becomes 4163, shown as
		// 41:63.
		Assert.Equal((Tempo.tempoFeito * 100).ToString("00:00"), Game.Text("Tempo"));
		Assert.InRange(Tempo.tempoFeito, 30, 50);
		Assert.Equal(Tempo.tempoFeito, Menu.MelhorTempo);
		// Every swimmer waits for the result at the finish wall, where it touched it.
		Game.Play("wait 2");
		Assert.All(swimmers, swimmer => Assert.InRange(Game.X(swimmer), 1030, 1050));

		// Finishing at index 0 to 2 (first to third) earns exactly one medal; the race also moves
		// the week from 2 to 3.
		int lugar = finished.IndexOf(0);
		Game.Play("press TerminandoProva.toMenu");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(3, Calendario.semanas);
		Assert.Equal(lugar < 3 ? 1 : 0, new[] { Player.medalhaOuro, Player.medalhaPrata, Player.medalhaBronze }.Sum());
		Assert.Equal(Menu.MelhorTempo.ToString("00:00"), Game.Text("MelhorTempo"));
		Assert.Equal(exceptions, Engine.exceptions);
	}

	[Fact]
	public void Race_TheCamerasFollowTheSwimmerAndSwitchViews()
	{
		Game.NewCareer();
		Colisao2d.qualCompeticao = Colisao2d.btnsApertados.A4;
		Game.Start("Jogo");
		// After the dive the main camera sits 56 ahead of Cube on x at y 9, z 267, and SwitchCam
		// toggles it to Cube's x at y -121, z 17.
		Game.Play("wait 25", "press RoteiroGame.BtnSalto", "wait 2");
		Transform camera = GameObject.Find("Main Camera").transform, cube = GameObject.Find("Cube").transform;
		Assert.Equal((cube.position.x + 56, 9f, 267f), (camera.position.x, camera.position.y, camera.position.z));
		Game.Play("press Camera.SwitchCam");
		Assert.Equal((cube.position.x, -121f, 17f), (camera.position.x, camera.position.y, camera.position.z));
		Game.Play("press Camera.SwitchCam");
		Assert.Equal(cube.position.x + 56, camera.position.x);
	}

	[Fact]
	public void Race_ABetterPreviousTimeStaysTheBest()
	{
		Game.NewCareer();
		Tempo.tempoFeito = Menu.MelhorTempo = 5;
		Game.Start("Menu");
		Colisao2d.qualCompeticao = Colisao2d.btnsApertados.A4;
		Game.Start("Jogo");
		Game.Play("wait 25", "press RoteiroGame.BtnSalto");
		// Without speed taps the swim takes longer than 5 s, and the best time keeps the lower
		// value.
		for (int segundos = 0; segundos < 100 && !RoteiroGame.esperandoResultado; segundos++)
			Game.Play("wait 1");
		Assert.True(Tempo.tempoFeito > 5);
		Assert.Equal(5, Menu.MelhorTempo);
	}

	/// <summary>
	/// Places 0 to 2 give gold, silver or bronze and 3, 2 or 1 levels; starting from happiness 3 it
	/// becomes 5, 4, 4, 3, then 1 from place 5 on.
	/// </summary>
	[Theory]
	[InlineData(0, 1, 0, 0, 5, 3)]
	[InlineData(1, 0, 1, 0, 4, 2)]
	[InlineData(2, 0, 0, 1, 4, 1)]
	[InlineData(3, 0, 0, 0, 3, 0)]
	[InlineData(5, 0, 0, 0, 1, 0)]
	[InlineData(7, 0, 0, 0, 1, 0)]
	public void Rewards_FollowThePlace(int lugar, int ouro, int prata, int bronze, int alegria, int nivel)
	{
		Game.NewCareer();
		Player.playerAlegria = 3;
		Game.Start("Jogo");
		// The test writes straight into the array the finish collider holds, putting the player's
		// name at the chosen place.
		string[] lugares = Game.Find<TerminandoProva>("ColisorFinalizando").Lugares;
		for (int i = 0; i < 8; i++)
			lugares[i] = i == lugar ? "Ana" : "Rival" + i;
		Game.Play("press TerminandoProva.toMenu");
		Assert.Equal((ouro, prata, bronze, alegria, nivel), (Player.medalhaOuro, Player.medalhaPrata, Player.medalhaBronze, Player.playerAlegria, Player.nivel));
	}

	/// <summary>
	/// Rivals of every tier run between slowest and slowest + 1, while the player's shown speed
	/// follows the level: 25 gives 27.5, up to 90 giving 32.5, one below the S rivals' 33.5.
	/// </summary>
	[Theory]
	[InlineData(Colisao2d.btnsApertados.A4, 27.5f, 25, 27.5f)]
	[InlineData(Colisao2d.btnsApertados.A3, 28.5f, 26, 28.5f)]
	[InlineData(Colisao2d.btnsApertados.A2, 30.5f, 50, 30.5f)]
	[InlineData(Colisao2d.btnsApertados.A1, 31.5f, 70, 31.5f)]
	[InlineData(Colisao2d.btnsApertados.S, 33.5f, 90, 32.5f)]
	public void Speeds_FollowTheTierForRivalsAndTheLevelForThePlayer(Colisao2d.btnsApertados tier, float slowest, int nivel, float player)
	{
		Game.NewCareer();
		Player.nivel = nivel;
		Colisao2d.qualCompeticao = tier;
		Game.Start("Jogo");
		Game.Play("wait 0.02");
		foreach (string texto in new[] { "TextoA4", "TextoA3", "TextoA2", "TextoA1", "TextoS" })
			Assert.InRange(float.Parse(Game.Text(texto)), slowest, slowest + 1);
		Assert.InRange(RoteiroAdvSeven.velocidaTotal, slowest, slowest + 1);
		Assert.Equal(player.ToString(), Game.Text("TextoVelocidade"));
	}

	[Fact]
	public void Quote_OneOfTheQuotesIsShown()
	{
		Game.Start("Jogo");
		// The quotes come from the private field arrayString of the Textos on Frases, read by
		// reflection.
		string[] quotes = (string[])typeof(Textos).GetField("arrayString", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Game.Find<Textos>("Frases"));
		Assert.Contains(Game.Text("Frases"), quotes);
	}
}
