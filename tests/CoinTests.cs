/*
 * Checks coin pickup against the static managerMonedas.totalMonedas: Level builds the player and
 * one coin with a one-second lifetime and runs a frame; one test has the player take the coin, the
 * other shows that a non-coin contact counts nothing while the coin still expires.
 */
using UnityEngine;
using Xunit;

// Coins: managerMonedas on the player counts the coins (DestruirMoneda objects) of the level.
public class CoinTests : Scene
{
	GameObject galrero, moneda;

	void Level ()
	{
		// Preset to 5 so that the 0 asserted after Run proves a reset.
		managerMonedas.totalMonedas = 5;
		galrero = Obj ("Galrero", "Player");
		galrero.AddComponent<managerMonedas> ();
		moneda = Obj ("Moneda");
		moneda.AddComponent<DestruirMoneda> ().tiempoDeMuerte = 1;
		Run ();
	}

	[Fact]
	public void ThePlayerTakesACoinAndTheLevelCountsFromZero ()
	{
		Level ();
		Assert.Equal (0, managerMonedas.totalMonedas);
		ManagerSonidoA1.sonarMoneda = false;
		Enter (galrero, moneda);
		Run ();
		Assert.Equal (1, managerMonedas.totalMonedas);
		Assert.True (moneda == null);
		Assert.True (ManagerSonidoA1.sonarMoneda);
	}

	[Fact]
	public void OtherContactsAndUntakenCoinsCountNothing ()
	{
		Level ();
		GameObject caja = Obj ("Caja", "Caja");
		Enter (galrero, caja);
		Seconds (1.1f);
		Assert.True (moneda == null);
		Assert.False (caja == null);
		Assert.Equal (0, managerMonedas.totalMonedas);
	}
}
