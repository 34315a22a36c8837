/*
 * Checks the menu scene through the Game helper: each test resets the career statics with
 * NewCareer, sets what it needs, loads a scene with Start, then sends "press Class.method" and
 * "wait seconds" commands through Play. Results are read from labels, sprite names, button states,
 * x positions and statics. Values set before Start show on the first frame; later changes show
 * only after a wait runs another frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Happiness picks the face sprite: 3 gives Normal, 4 Feliz and 2 Triste.
	/// </summary>
	[Fact]
	public void Menu_ShowsThePlayerStatics()
	{
		Game.NewCareer();
		Player.playerForca = 15;
		Player.playerResistencia = 20;
		Player.playerAlegria = 3;
		Player.medalhaOuro = 1;
		Player.medalhaPrata = 2;
		Player.medalhaBronze = 3;
		Player.nivel = 55;
		Registro.idade = 30;
		Menu.MelhorTempo = 38;
		Game.Start("Menu");

		Assert.Equal(new[] { "15", "20", "3", "1", "2", "3", "55", "30", "00:38" },
			new[] { "Force", "Resistence", "Alegria", "MedalhaOuro", "MedalhaPrata", "MedalhaBronze", "Nivel", "Idade", "MelhorTempo" }.Select(Game.Text));
		Assert.Equal("Normal", Game.Find<Image>("AlegriaImagem").sprite.name);
		// Level 55 lies in the 50 to 69 band, so the tier reads A2.
		Assert.Equal("A2", Game.Find<Image>("QualCompeticao").sprite.name);

		Player.playerAlegria = 4;
		Player.playerForca = 16;
		Game.Play("wait 0.02");
		Assert.Equal("Feliz", Game.Find<Image>("AlegriaImagem").sprite.name);
		Assert.Equal("16", Game.Text("Force"));
		Player.playerAlegria = 2;
		Game.Play("wait 0.02");
		Assert.Equal("Triste", Game.Find<Image>("AlegriaImagem").sprite.name);
	}

	/// <summary>
	/// Each frame clamps force and resistance to 10..30 and happiness to 0..5: 31 becomes 30, 9
	/// becomes 10, 6 becomes 5 and -1 becomes 0.
	/// </summary>
	[Fact]
	public void Menu_HoldsTheStatsInTheirRanges()
	{
		Game.NewCareer();
		Game.Start("Menu");
		Player.playerForca = 31;
		Player.playerResistencia = 9;
		Player.playerAlegria = 6;
		Game.Play("wait 0.04");
		Assert.Equal((30f, 10f, 5), (Player.playerForca, Player.playerResistencia, Player.playerAlegria));
		Player.playerForca = 9;
		Player.playerResistencia = 31;
		Player.playerAlegria = -1;
		Game.Play("wait 0.04");
		Assert.Equal((10f, 30f, 0), (Player.playerForca, Player.playerResistencia, Player.playerAlegria));
	}

	[Fact]
	public void Menu_WithNoName_GoesBackToTheTitleAfterTwoSeconds()
	{
		Game.NewCareer();
		Registro.nome = null;
		Game.Start("Menu");
		// At 1.9 s the menu is still up; the next 0.1 s reaches the two-second limit.
		Game.Play("wait 1.9");
		Assert.Equal("Menu", Application.loadedLevelName);
		Game.Play("wait 0.1");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
	}

	/// <summary>
	/// Sprite bands are A4 up to 25, A3 from 26, A2 from 50, A1 from 70 and S from 90. At 25 the
	/// sprite still reads A4 while BtnA3 is already open.
	/// </summary>
	[Theory]
	[InlineData(25, "A4", "BtnA2")]
	[InlineData(26, "A3", "BtnA2")]
	[InlineData(49, "A3", "BtnA2")]
	[InlineData(50, "A2", "BtnA1")]
	[InlineData(69, "A2", "BtnA1")]
	[InlineData(70, "A1", "BtnS")]
	[InlineData(89, "A1", "BtnS")]
	[InlineData(90, "S", null)]
	public void Tiers_UnlockByLevel(int nivel, string tier, string firstLocked)
	{
		Game.NewCareer();
		Player.nivel = nivel;
		Game.Start("Menu");
		Assert.Equal(tier, Game.Find<Image>("QualCompeticao").sprite.name);
		Game.Play("press Menu.Calendariou");
		string[] buttons = { "BtnA4", "BtnA3", "BtnA2", "BtnA1", "BtnS" };
		// Null means all five are open; otherwise the index splits the row, e.g. BtnA1 gives 3, so
		// A4, A3 and A2 are open and A1 and S are not.
		int locked = firstLocked == null ? 5 : System.Array.IndexOf(buttons, firstLocked);
		Assert.Equal(buttons.Select((b, i) => i < locked), buttons.Select(b => Game.Find<Button>(b).interactable));
	}

	[Fact]
	public void Menu_ButtonsOpenWhatTheirHandlersSay()
	{
		Game.NewCareer();
		Game.Start("Menu");
		Game.Play("press Menu.Calendariou");
		Assert.True(Game.Shown("CalendarioCanvas") && !Game.Shown("MenuCanvas"));
		Game.Play("press Menu.Caridade");
		Assert.True(Game.Shown("CaridadeCanvas") && !Game.Shown("CalendarioCanvas"));
		Game.Play("press Menu.backtoCaridade");
		Assert.True(Game.Shown("CalendarioCanvas") && !Game.Shown("CaridadeCanvas"));
		Game.Play("press Menu.voltarMenu");
		Assert.True(Game.Shown("MenuCanvas") && !Game.Shown("CalendarioCanvas"));
		Game.Play("press Menu.GoToExit");
		Assert.True(Game.Shown("MenuExit"));
		Game.Play("press Menu.GoToExitToMenu");
		Assert.False(Game.Shown("MenuExit"));
		// The help button writes an OpenURL line to the console, which Game.Output catches by
		// swapping Console.Out around the press.
		Assert.Contains("OpenURL https://forms.example/ajudenos", Game.Output(() => Game.Play("press Menu.Ajudenos")));

		foreach ((string button, string scene, string back) in new[] { ("BtnShop", "Shop", "Shop.BtnMenu"),
			("TreinoForca", "TreinoForca", "RoteiroTreinos.BtnVoltar"), ("TreinoVelocidade", "TreinoVelocidade", "RoteiroTreinos.BtnVoltar") })
		{
			Game.Play("press Menu." + button);
			Assert.Equal(scene, Application.loadedLevelName);
			Game.Play("press " + back);
			Assert.Equal("Menu", Application.loadedLevelName);
		}
		Game.Play("press Menu.BtnSair");
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// Each choice passes a week and adds happiness up to 5, except DoarSangue, which moves two
	/// weeks (4 to 6) and takes happiness from 0 to 5.
	/// </summary>
	[Fact]
	public void Charity_PassesWeeksAndRaisesHappinessHeldAtFive()
	{
		Game.NewCareer();
		Player.playerAlegria = 0;
		Game.Start("Menu");
		Game.Play("press Menu.Calendariou", "press Menu.Caridade", "press Menu.EnsinarCriancas");
		Assert.Equal((2, 2), (Calendario.semanas, Player.playerAlegria));
		// Each choice closes the charity panel and goes back to the menu.
		Assert.True(Game.Shown("MenuCanvas") && !Game.Shown("CaridadeCanvas"));
		// Pressed with the charity panel closed, the handler still runs.
		Game.Play("press Menu.AlimentarPobres");
		Assert.Equal((3, 5), (Calendario.semanas, Player.playerAlegria));
		Game.Play("press Menu.Calendariou", "press Menu.Caridade", "press Menu.PlantarArvore");
		Assert.Equal((4, 5), (Calendario.semanas, Player.playerAlegria));
		Assert.True(Game.Shown("MenuCanvas") && !Game.Shown("CaridadeCanvas"));
		Player.playerAlegria = 0;
		Game.Play("press Menu.Calendariou", "press Menu.Caridade", "press Menu.DoarSangue");
		Assert.Equal((6, 5), (Calendario.semanas, Player.playerAlegria));
		Assert.True(Game.Shown("MenuCanvas") && !Game.Shown("CaridadeCanvas"));
	}

	/// <summary>
	/// The bar's x follows the week and each tier button's x follows the month: in week 2 of
	/// January the bar is at -53 beside A4 (-53) and A2 (-55); in week 4 of October it is at 224 on
	/// S with every A tier at -500.
	/// </summary>
	[Fact]
	public void Calendar_ShowsTheWeekAndPlacesTheMonthsChampionships()
	{
		Game.NewCareer();
		Calendario.semanas = 2;
		Game.Start("Menu");
		Game.Play("press Menu.Calendariou");
		Assert.Equal("2 WK January", Game.Text("Dias"));
		Assert.Equal(new[] { -53f, -53, -500, -55, -500, 224 }, new[] { "BtnBarra", "BtnA4", "BtnA3", "BtnA2", "BtnA1", "BtnS" }.Select(Game.X));
		Calendario.semanas = 4;
		Calendario.numeroMes = 9;
		Game.Play("wait 0.02");
		Assert.Equal("4 WK October", Game.Text("Dias"));
		Assert.Equal(new[] { 224f, -500, -500, -500, -500, 224 }, new[] { "BtnBarra", "BtnA4", "BtnA3", "BtnA2", "BtnA1", "BtnS" }.Select(Game.X));
	}

	/// <summary>
	/// Opening the calendar folds week 5 into week 1 of the next month; from month 11 it rolls to 0
	/// and adds a year of age, which the menu label shows only after going back.
	/// </summary>
	[Fact]
	public void Calendar_WrapsWeeksIntoMonthsAndMonthsIntoYears()
	{
		Game.NewCareer();
		Calendario.semanas = 5;
		Calendario.numeroMes = 3;
		Game.Start("Menu");
		Game.Play("press Menu.Calendariou");
		Assert.Equal((1, 4, 17), (Calendario.semanas, Calendario.numeroMes, Registro.idade));
		Calendario.semanas = 5;
		Calendario.numeroMes = 11;
		Game.Play("wait 0.04");
		Assert.Equal((1, 0, 18), (Calendario.semanas, Calendario.numeroMes, Registro.idade));
		Assert.Equal("1 WK January", Game.Text("Dias"));
		Game.Play("press Menu.voltarMenu");
		Assert.Equal("18", Game.Text("Idade"));
	}

	[Fact]
	public void Championship_StartsOnlyTheUnlockedTierThatTheWeekBarTouches()
	{
		Game.NewCareer();
		Calendario.semanas = 2;
		Colisao2d.qualCompeticao = Colisao2d.btnsApertados.none;
		Game.Start("Menu");
		// The wait lets the calendar run frames before the presses.
		Game.Play("press Menu.Calendariou", "wait 0.1");
		// Week 2 of January touches A4 and the locked A2; A3 and S are elsewhere.
		Game.Play("press Colisao2d.btnA2", "press Colisao2d.btnA3", "press Colisao2d.btnAs", "press Colisao2d.NONE");
		// A2 is locked at level 0 and A3 and S are not touched, so nothing starts; NONE leaves
		// none while the bar touches a button.
		Assert.Equal(("Menu", Colisao2d.btnsApertados.none), (Application.loadedLevelName, Colisao2d.qualCompeticao));
		Game.Play("press Colisao2d.btnA4");
		Assert.Equal(("Jogo", Colisao2d.btnsApertados.A4), (Application.loadedLevelName, Colisao2d.qualCompeticao));
	}

	[Fact]
	public void Championship_NoneMarksNoChoiceWhenTheBarTouchesNothing()
	{
		Game.NewCareer();
		Game.Start("Menu");
		// In week 1 the bar touches no championship, so NONE records nao.
		Game.Play("press Menu.Calendariou", "wait 0.1", "press Colisao2d.NONE");
		Assert.Equal(Colisao2d.btnsApertados.nao, Colisao2d.qualCompeticao);
	}

	/// <summary>
	/// Tired flips the Fade image on and off; confirming with aperte turns it off and moves the
	/// week from 1 to 2.
	/// </summary>
	[Fact]
	public void Rest_TogglesTheFadeAndConfirmingPassesAWeek()
	{
		Game.NewCareer();
		Game.Start("Menu");
		Game.Play("press Fadein.tired");
		Assert.True(Game.Find<Image>("Fade").enabled);
		Game.Play("press Fadein.tired");
		Assert.False(Game.Find<Image>("Fade").enabled);
		Game.Play("press Fadein.tired", "press Fadein.aperte");
		Assert.False(Game.Find<Image>("Fade").enabled);
		Assert.Equal(2, Calendario.semanas);
	}

	[Fact]
	public void Save_WritesEveryValueToDiskAndPlaysTheParticles()
	{
		Game.NewCareer();
		Player.nivel = 7;
		// Deleting the file first means the check reads only this save.
		System.IO.File.Delete("PlayerPrefs.txt");
		Game.Start("Menu");
		Game.Play("press SaveGame.Save");
		Assert.True(Game.Find<ParticleSystem>("Particle System").isPlaying);
		string saved = System.IO.File.ReadAllText("PlayerPrefs.txt");
		// Keys are percent-encoded, so ForçaSave is written as For%C3%A7aSave, each followed by a
		// tab.
		Assert.All(new[] { "NomeSave", "IdadeSave", "For%C3%A7aSave", "ResistenciaSave", "AlegriaSave", "NivelSave", "OuroSave", "PrataSave", "BronzeSave",
			"TempoSave", "SemanaSave", "MesSave", "GoldenSave", "TempoFeito", "TempoAntigo", "FeitoTempo", "Record" }, key => Assert.Contains(key + "\t", saved));
		// With tempoFeito at 0, FeitoTempo is still saved as 1000.
		Assert.Equal(("Ana", 7, 10f, 1000f), (PlayerPrefs.GetString("NomeSave"), PlayerPrefs.GetInt("NivelSave"), PlayerPrefs.GetFloat("ForçaSave"), PlayerPrefs.GetFloat("FeitoTempo")));
	}
}
