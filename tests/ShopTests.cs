/*
 * Drives the shop scene: suit buttons set NadadorAgasalho.numeroTexture only when the level or
 * premium unlocks them, the swipe button switches between the dressed model and the one in shorts,
 * and the golden ticket panel turns a code into premium.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	[Fact]
	public void Shop_DressesBothModelsWithTheChosenSuitAndSkinAndSwipesBetweenThem()
	{
		Game.NewCareer();
		Player.nivel = 20;
		NadadorAgasalho.numeroPele = 2;
		Game.Start("Shop");
		// At level 20 BtnRoupa3 is still locked, so suit 2 stays and both models wear skin 2.
		Game.Play("press Shop.BtnRoupa2", "press Shop.BtnRoupa3");
		Assert.Equal(new[] { "Pele2", "Calca2", "Agasalho2" }, System.Array.ConvertAll(Game.Find<Renderer>("Body").materials, m => m.mainTexture.name));
		Assert.False(Game.Shown("NadadorSemRoupa"));

		Game.Play("press Shop.BtnSwipe", "wait 0.02");
		Assert.False(Game.Shown("NadadorRoupa"));
		Assert.Equal(new[] { "Pele2", "Shorts2" }, System.Array.ConvertAll(Game.Find<Renderer>("Shorts").materials, m => m.mainTexture.name));
		Game.Play("press Shop.BtnSwipe");
		Assert.True(Game.Shown("NadadorRoupa") && !Game.Shown("NadadorSemRoupa"));

		Game.Play("press Shop.BtnMenu");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Suits unlock at these levels: 2 at 20, 3 at 50, 5 at 80 and 7 at 90, with 4 and 6 still shut
	/// at 79 and 89; premium opens 7 at level 0. Button Uniforme(suit+1) matches.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 1, true)]
	[InlineData(19, 0, 2, false)]
	[InlineData(20, 0, 2, true)]
	[InlineData(49, 0, 3, false)]
	[InlineData(50, 0, 3, true)]
	[InlineData(79, 0, 4, false)]
	[InlineData(80, 0, 5, true)]
	[InlineData(89, 0, 6, false)]
	[InlineData(90, 0, 7, true)]
	[InlineData(0, 1, 7, true)]
	public void Suits_AreGatedByLevelUnlessPremium(int nivel, int premium, int suit, bool open)
	{
		Game.NewCareer();
		Player.nivel = nivel;
		Player.JogadorPremium = premium;
		Game.Start("Shop");
		Game.Play("press Shop.BtnRoupa" + suit);
		Assert.Equal(open ? suit : 0, NadadorAgasalho.numeroTexture);
		Assert.Equal(open, Game.Find<Button>("Uniforme" + (suit + 1)).interactable);
	}

	[Fact]
	public void GoldenTicket_AWrongCodeShowsErrorAndTheGamesCodeMakesThePlayerPremium()
	{
		Game.NewCareer();
		Game.Start("Shop");
		Game.Play("press Shop.BtnGolden", "type Codigo abc", "press GoldenTicket.enterCode");
		Assert.Equal("error", Game.Text("Codigo"));
		Assert.Equal(0, Player.JogadorPremium);

		// The right code is read from the component itself.
		Game.Play("type Codigo " + Game.Find<GoldenTicket>("GoldenTicket").codigoGolden, "press GoldenTicket.enterCode");
		Assert.Equal(1, Player.JogadorPremium);
		Assert.True(Game.Shown("CanvasShop") && !Game.Shown("CanvasGolden"));
		Assert.True(Game.Find<Button>("Uniforme8").interactable);

		Game.Play("press Shop.BtnGolden", "press GoldenTicket.Sair");
		Assert.True(Game.Shown("CanvasShop") && !Game.Shown("CanvasGolden"));
	}
}
