/*
 * Drives the game through Game's scripted presses and waits, and asserts on the shown canvases,
 * text fields and static Player and Calendario values. Begin takes each training scene from the
 * menu through the tutorial and countdown. Lift, or a loop in the test itself, then presses or
 * waits until RoteiroTreinos.treino goes false. Each test calls Game.NewCareer before Begin.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrainingTests
{
	/// <summary>
	/// The property is evaluated on every access, so each read finds the component in whichever
	/// scene is loaded at that moment.
	/// </summary>
	static Sistemamusculacao Musculacao => Game.Find<Sistemamusculacao>("Atleta");

	/// <summary>
	/// From the menu through the tutorial and the 3-2-1 count to the training.
	/// </summary>
	static void Begin(string treino)
	{
		Game.Start("Menu");
		Game.Play("press Menu." + treino);
		Assert.Equal(treino, Application.loadedLevelName);
		Assert.True(Game.Shown("CanvasTutorial"));
		Game.Play("press RoteiroTreinos.BtnPassarContagem");
		Assert.Equal("3", Game.Find<SpriteRenderer>("Contagem").sprite.name);
		// Each 2-second wait moves the countdown one sprite lower, and the assertion checks it by
		// sprite name.
		Game.Play("wait 2");
		Assert.Equal("2", Game.Find<SpriteRenderer>("Contagem").sprite.name);
		Game.Play("wait 2");
		Assert.Equal("1", Game.Find<SpriteRenderer>("Contagem").sprite.name);
		Game.Play("wait 2");
		Assert.False(Game.Shown("Contagem"));
		Assert.True(RoteiroTreinos.treino && Game.Shown("CanvasTreino"));
	}

	/// <summary>
	/// Taps only when the energy runs low, until that many series are done; then the energy runs out.
	/// </summary>
	static void Lift(int series)
	{
		while (RoteiroTreinos.treino)
			Game.Play(Sistemamusculacao.sequencias < series && Musculacao.forca < 15 ? "press Sistemamusculacao.treinoBtn" : "wait 0.02");
	}

	[Fact]
	public void Strength_CountsTheSeriesUntilTenAndRewardsOnce()
	{
		Game.NewCareer();
		Begin("TreinoForca");
		Lift(10);
		Game.Play("wait 1");
		Assert.True(Game.Shown("CanvasPosTreino") && !Game.Shown("CanvasTreino"));
		// Select passes each label name through Game.Text, so the expected strings are compared in
		// the order Series, Adquirido, Total.
		Assert.Equal(new[] { "Series10", "+0.3", "=10.3" }, new[] { "Series", "Adquirido", "Total" }.Select(Game.Text));
		Assert.Equal((2, 2, 10.3f), (Calendario.semanas, Player.playerAlegria, Player.playerForca));
		Game.Play("press RoteiroTreinos.BtnVoltar");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("10.3", Game.Text("Force"));
	}

	[Theory]
	[InlineData(5, "+0")]
	[InlineData(6, "+0.2")]
	[InlineData(7, "+0.2")]
	[InlineData(8, "+0.3")]
	public void Strength_GainsByTheSeriesDoneBeforeTheEnergyRunsOut(int series, string gain)
	{
		Game.NewCareer();
		Begin("TreinoForca");
		Lift(series);
		Assert.Equal(series, Sistemamusculacao.sequencias);
		Game.Play("wait 0.02");
		Assert.Equal(gain, Game.Text("Adquirido"));
	}

	[Fact]
	public void Speed_CountsPointsUntilTheEnergyRunsOutAndRewardsOnce()
	{
		Game.NewCareer();
		Begin("TreinoVelocidade");
		Game.Play("wait 20");
		SistemaEsteira esteira = Game.Find<SistemaEsteira>("Atleta");
		Assert.True(esteira.forca <= 0 && esteira.pontos > 8 && esteira.pontos < 10);
		// For example, 9 pontos gives a gain of 0.09 and a Total of "=10.09".
		float gain = esteira.pontos / 100;
		Assert.Equal(new[] { esteira.pontos.ToString("00:00"), "+" + gain, "=" + (10 + gain) }, new[] { "Series", "Adquirido", "Total" }.Select(Game.Text));
		Assert.Equal((2, 2, 10 + gain), (Calendario.semanas, Player.playerAlegria, Player.playerResistencia));
		Game.Play("press RoteiroTreinos.BtnVoltar");
		Assert.Equal((10 + gain).ToString(), Game.Text("Resistence"));
	}

	[Fact]
	public void Speed_EndsAtFiftyPointsWhileTheTapsKeepTheEnergyUp()
	{
		Game.NewCareer();
		Begin("TreinoVelocidade");
		while (RoteiroTreinos.treino)
			Game.Play("press SistemaEsteira.treinoBtn");
		Assert.Equal(50, Game.Find<SistemaEsteira>("Atleta").pontos, 1);
		Assert.Equal(10.5f, Player.playerResistencia, 2);
	}

	[Fact]
	public void Speed_GivesNoGainAtHappinessThreeOrLess()
	{
		Game.NewCareer();
		// This is set before Begin so that the run starts with playerAlegria at 3.
		Player.playerAlegria = 3;
		Begin("TreinoVelocidade");
		Game.Play("wait 20");
		Assert.Equal(("+0", 10f), (Game.Text("Adquirido"), Player.playerResistencia));
	}
}
