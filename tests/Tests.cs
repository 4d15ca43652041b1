// Each test plays the start's scene from a fresh load with nothing saved.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All engine state is static, which is why the assembly turns off parallel tests.
/// </summary>
public class Tests
{
	/// <summary>
	/// xUnit builds a new instance per test, so this resets saved scores, timeScale, volume and the
	/// quit flag, then reloads the scene.
	/// </summary>
	public Tests()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = AudioListener.volume = 1;
		Application.quitRequested = false;
		Scene.Charger();
	}

	/// <summary>
	/// Commands are separated by '|'; only the state line after the last one is returned.
	/// </summary>
	static string Jouer(string commandes)
	{
		string ligne = null;
		foreach (var commande in commandes.Split('|')) ligne = Scene.Commande(commande);
		return ligne;
	}

	/// <summary>
	/// Every expected fragment must occur in the final line. A trailing space pins the whole value,
	/// so "texte=1 " would not match "texte=10".
	/// </summary>
	[Theory]
	[InlineData("tap tutorial", "screens=jeu ", "texte=0 ")]
	[InlineData("tap tutorial|wait 1.1|enter panier", "texte=1 ", "heads= sounds=point@1 ")]
	[InlineData("tap tutorial|enter panier mur", "texte=0 ", "sounds= ")]
	[InlineData("tap tutorial|wait 1.1|enter mur", "sounds=rebond@1 ")]
	[InlineData("enter mur laLimite", "sounds= ")]
	[InlineData("tap tutorial|wait 1.1|enter panier|enter laLimite mur", "screens=finJeu ", "leScoreFin=1 meilleurScore=1 ", "sounds=perdu@1 ")]
	[InlineData("enter laLimite mur|wait 1", "sounds= ")]
	[InlineData("tap tutorial|wait 1.1|enter panier|enter laLimite mur|tap reessayer|enter laLimite mur",
		"screens=tutorial,finJeu ", "leScoreFin=0 meilleurScore=1 ", "sounds=perdu@1 ")]
	[InlineData("enter laLimite mur|tap reessayer|tap tutorial|wait 1.1|enter panier|enter laLimite mur", "meilleurScore=1 ")]
	[InlineData("tap tutorial|enter laLimite mur|wait 3", "heads= ")]
	[InlineData("tap tutorial|wait 1.1|escape|enter panier", "screens=jeu,fenQuit ", "texte=0 ", "timeScale=0 ")]
	[InlineData("tap tutorial|escape|escape|wait 3", "screens=jeu,fenQuit ", "heads= ", "timeScale=0 ")]
	[InlineData("tap tutorial|escape|tap pasQuitter", "screens=tutorial ", "timeScale=1 ")]
	[InlineData("tap tutorial|escape|tap quitterValider", " quit")]
	[InlineData("escape", " quit")]
	[InlineData("tap tutorial|enter laLimite mur|escape", " quit")]
	[InlineData("tap sonOff", "volume=0")]
	[InlineData("tap sonOff|tap sonOn", "volume=1")]
	public void Commandes(string commandes, params string[] attendus)
	{
		var ligne = Jouer(commandes);
		foreach (var attendu in attendus) Assert.Contains(attendu, ligne);
	}

	[Fact]
	public void Vagues()
	{
		// After 45 frames no head is live yet; 60 more frames (1.2 s) must bring at least two.
		Jouer("tap tutorial|wait 0.9");
		Assert.Empty(Scene.Tetes());
		Jouer("wait 1.2");
		Assert.True(Scene.Tetes().Length >= 2);
		foreach (var tete in Scene.Tetes())
		{
			Assert.InRange(tete.transform.position.x, -2.5f, 2.5f);
			Assert.InRange(tete.GetComponent<Rigidbody2D>().angularVelocity, -2000f, 2000f);
		}
	}

	[Fact]
	public void TeteTourneSixSecondes()
	{
		// After 55 frames there is exactly one spinning head. It must still exist after 290 more
		// frames and be gone after another 10.
		Jouer("tap tutorial|wait 1.1");
		var tete = Assert.Single(Scene.Tetes());
		Assert.NotEqual(0f, tete.GetComponent<Rigidbody2D>().angularVelocity);
		Jouer("wait 5.8");
		Assert.Contains(tete, SceneManager.objects);
		Jouer("wait 0.2");
		Assert.DoesNotContain(tete, SceneManager.objects);
	}

	[Fact]
	public void Secousse()
	{
		// One frame into a 1 s shake of amount 0.5, the scale has moved off 1. After 55 more
		// frames it is back to 1 and the command is finished.
		Assert.DoesNotContain("scale=1,1,1", Jouer("shake mur 0.5 1"));
		Assert.Contains("scale=1,1,1 finished=True", Jouer("wait 1.1"));
	}

	[Fact]
	public void MeilleurScoreSansSauvegarde()
	{
		// Shows the end screen directly with nothing saved, so the best score must read 0 after a
		// single frame.
		Scene.Trouver("finJeu", false).SetActive(true);
		Assert.Contains("meilleurScore=0 ", Jouer("wait 0.02"));
	}
}
