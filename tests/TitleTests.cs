/*
 * Covers the title scene, registration, save and load, and ads. One test starts the built program
 * twice as a separate dotnet process in a shared temporary folder, feeding commands on standard
 * input, to show that a save outlives the process. The others stay in the test process.
 */
using System.Linq;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests
{
	[Fact]
	public void NewGame_OpensRegistration()
	{
		Game.Start("MenuPrincipal");
		Game.Play("press MenuPrincipal.GameNew");
		Assert.Equal("Registro", Application.loadedLevelName);
	}

	[Fact]
	public void LoadGame_BringsBackEverySavedValueOnTheMenu()
	{
		Game.NewCareer();
		Registro.nome = "Bia";
		Registro.idade = 23;
		Player.playerForca = 12.5f;
		Player.playerResistencia = 11;
		Player.playerAlegria = 4;
		Player.medalhaOuro = 3;
		Player.medalhaPrata = 2;
		Player.medalhaBronze = 1;
		Player.nivel = 30;
		Player.JogadorPremium = 1;
		Calendario.semanas = 3;
		Calendario.numeroMes = 7;
		// 41.6 shows as 00:42 on the menu, rounded by the 00:00 format.
		Tempo.tempoFeito = Menu.MelhorTempo = 41.6f;
		Game.Start("Menu");
		Game.Play("press SaveGame.Save");

		Game.NewCareer();
		Game.Start("MenuPrincipal");
		Game.Play("press MenuPrincipal.GameLoad");

		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(new[] { "12.5", "11", "4", "3", "2", "1", "30", "23", "00:42" },
			new[] { "Force", "Resistence", "Alegria", "MedalhaOuro", "MedalhaPrata", "MedalhaBronze", "Nivel", "Idade", "MelhorTempo" }.Select(Game.Text));
		Assert.Equal("Bia", Registro.nome);
		Assert.Equal((3, 7, 1, 41.6f), (Calendario.semanas, Calendario.numeroMes, Player.JogadorPremium, Tempo.tempoFeito));
	}

	[Fact]
	public void LoadGame_AfterTheProgramWasClosedAndStartedAgain()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		// The second run checks what the first saved: week 2 after AlimentarPobres, age 18 after
		// one press from 17, and happiness 3.
		Run(folder, "press MenuPrincipal.GameNew", "type TextoNome Caio", "press Registro.MudarIdade", "press Registro.btnParaOMenu",
			"press Menu.AlimentarPobres", "press SaveGame.Save", "quit");
		string screen = Run(folder, "press MenuPrincipal.GameLoad", "press Menu.Calendariou", "show", "press Menu.voltarMenu", "show");

		Assert.Contains("Dias \"2 WK January\"", screen);
		Assert.Contains("Idade \"18\"", screen);
		Assert.Contains("Alegria \"3\"", screen);
	}

	static string Run(string folder, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location)
		{
			WorkingDirectory = folder,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
		};
		using Process example = Process.Start(start);
		// Standard error is drained in the background so a full error pipe cannot stall the child
		// while standard output is read to the end.
		example.ErrorDataReceived += (sender, e) => { };
		example.BeginErrorReadLine();
		example.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing input gives the program end of input; ReadToEnd then waits until the process
		// closes its output.
		example.StandardInput.Close();
		string output = example.StandardOutput.ReadToEnd();
		example.WaitForExit();
		return output;
	}

	[Fact]
	public void Ads_RequestATopBannerAtStartAndShowAnAdWhenReady()
	{
		string output = Game.Output(() =>
		{
			Game.Start("MenuPrincipal");
			Game.Play("press PlayUntyAds.ShowAd");
		});
		// Both lines come from the console, caught by Game.Output.
		Assert.Contains("Banner ca-app-pub-0000000000000000/0000000000 320x50 Top", output);
		Assert.Contains("Advertisement shown", output);
	}

	[Fact]
	public void Registration_TakesTheNameAgeAndSkinThenContinues()
	{
		Game.NewCareer();
		Game.Start("MenuPrincipal");
		Game.Play("press MenuPrincipal.GameNew");
		// ToMenu appears only once a name is typed.
		Assert.False(Game.Shown("ToMenu"));
		Game.Play("type TextoNome Ana Maria");
		Assert.True(Game.Shown("ToMenu"));
		Assert.Equal("Ana Maria", Registro.nome);

		Assert.Equal("17", Game.Text("Age"));
		// Age runs from 17 to 40: 23 presses reach 40 and the next wraps to 17.
		for (int i = 0; i < 23; i++)
			Game.Play("press Registro.MudarIdade");
		Assert.Equal("40", Game.Text("Age"));
		Game.Play("press Registro.MudarIdade");
		Assert.Equal("17", Game.Text("Age"));

		// Every skin, the first one too, shows its own opaque colour in the square, and the fifth press comes back to the first.
		Color[] colours = new Color[5];
		for (int i = 0; i < 5; i++)
		{
			colours[i] = Game.Find<Image>("CorPele").color;
			Game.Play("press Registro.MudarCorPele");
		}
		// Four skins cycle, so the reading after four presses matches the first.
		Assert.Equal(4, colours.Take(4).Distinct().Count());
		Assert.All(colours, colour => Assert.Equal(1f, colour.a));
		Assert.Equal(colours[0], colours[4]);

		Game.Play("press Registro.btnParaOMenu");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
