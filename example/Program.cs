// The start: does Unity's part, building the game's one scene in code and playing it from typed commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Scene
{
	/// <summary>
	/// The shake command made by the last "shake"; Construire clears it on each load, and Commande
	/// adds the scale and finished fields to the state line only while it is set.
	/// </summary>
	public static Fungus.ShakeScale secousse;

	/// <summary>
	/// GameObject's constructor adds the object to SceneManager.objects, so everything made here is
	/// findable by Trouver; with no parent it stays top-level.
	/// </summary>
	static GameObject Objet(string nom, bool actif, GameObject parent = null)
	{
		var objet = new GameObject(nom);
		objet.SetActive(actif);
		objet.transform.parent = parent?.transform;
		return objet;
	}

	/// <summary>
	/// Each component gets an object of its own, so every name given here can be looked up
	/// separately.
	/// </summary>
	static T Ajout<T>(string nom, bool actif = true, GameObject parent = null) where T : Component, new() =>
		Objet(nom, actif, parent).AddComponent<T>();

	/// <summary>
	/// PlayOneShot records the clip's name with the listener volume, so a sound made from this clip
	/// shows in the state line as, for example, "point@1".
	/// </summary>
	static AudioClip Son(Component c, string nom)
	{
		c.gameObject.AddComponent<AudioSource>();
		return new AudioClip { name = nom };
	}

	/// <summary>
	/// SceneManager.LoadScene calls this as build, right after it empties the object list. Objects
	/// created inactive only get Start in the first frame they become active.
	/// </summary>
	public static void Construire()
	{
		secousse = null;
		var t = Ajout<tutorial>("tutorial");
		var off = Ajout<sonOff>("sonOff");
		var on = Ajout<sonOn>("sonOn", false);
		off.btOn = on.gameObject; on.btOff = off.gameObject;
		var texte = Ajout<Text>("texte", false);
		texte.text = "0";
		var panier = Ajout<Collider2D>("panier", false).gameObject;
		var fond = panier.AddComponent<fondPanier>();
		fond.score = texte; fond.sonPoint = Son(fond, "point");

		var c = Ajout<ControleurDeJeu>("controlleur", false);
		// Heads made under this inactive parent are never active in the hierarchy, so Tetes() and
		// RunFrame skip them; only copies from Instantiate, which have no parent, go live.
		var prefabs = Objet("prefabs", false);
		GameObject Tete(int i)
		{
			var tete = Ajout<Rigidbody2D>("tete" + i, true, prefabs).gameObject;
			tete.tag = "tete";
			tete.AddComponent<Collider2D>();
			tete.AddComponent<teteTourne>();
			return tete;
		}
		c.tete1 = Tete(1); c.tete2 = Tete(2); c.tete3 = Tete(3);
		c.lieuSpawn = new Vector3(2.5f, 6, 0); c.tempsDebut = 1; c.randomMin = 2; c.randomMax = 4;

		var q = Ajout<quitter>("jeuEnCours", false);
		q.fenQuit = Objet("fenQuit", false); q.panier = panier;
		// As children of fenQuit, these buttons can be tapped only while fenQuit is active.
		Ajout<pasQuitter>("pasQuitter", true, q.fenQuit);
		Ajout<quitterValider>("quitterValider", true, q.fenQuit);
		t.panier = panier; t.controlleur = c.gameObject; t.texte = texte.gameObject; t.jeuEnCours = q.gameObject;

		var p = Ajout<perdu>("laLimite");
		p.gameObject.AddComponent<Collider2D>();
		p.finJeu = Objet("finJeu", false); p.panier = panier; p.laLimite = p.gameObject; p.textScore = texte.gameObject;
		p.leScoreJeu = texte; p.controlleur = c.gameObject; p.jeuEnCours = q.gameObject;
		p.finJeu.AddComponent<quitterScore>();
		var sonPerdu = p.finJeu.AddComponent<sonPErdu>();
		sonPerdu.sonPerdu = Son(sonPerdu, "perdu");
		p.leScoreFin = Ajout<Text>("leScoreFin", true, p.finJeu);
		var meilleur = Ajout<Text>("meilleurScore", true, p.finJeu);
		meilleur.gameObject.AddComponent<meilleurScore>().leTexte = meilleur;
		Ajout<reessayer>("reessayer", true, p.finJeu);

		var mur = Ajout<Collider2D>("mur").gameObject.AddComponent<sonRebond>();
		mur.leSonRebond = Son(mur, "rebond");
	}

	public static void Charger()
	{
		// build must be set before LoadScene, which calls it.
		SceneManager.build = Construire;
		SceneManager.LoadScene(0);
		// Drops sounds recorded before the reload, so the next state line lists only new ones.
		AudioSource.played.Clear();
	}

	// A live object by name, active unless actif is false.
	public static GameObject Trouver(string nom, bool actif = true) =>
		SceneManager.objects.Find(g => g.name == nom && (g.activeInHierarchy || !actif));

	public static GameObject[] Tetes() => SceneManager.objects.Where(g => g.tag == "tete" && g.activeInHierarchy).ToArray();

	// Runs one typed command, then one frame (or the frames of a wait), and returns the state line.
	public static string Commande(string ligne)
	{
		// Extra spaces are ignored. An empty line leaves FirstOrDefault null, so no case matches
		// and a single frame still runs.
		var mots = ligne.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int images = 1;
		switch (mots.FirstOrDefault())
		{
			case "tap":
				Trouver(mots[1])?.SendMessage("OnMouseDown");
				break;
			case "escape":
				// Input.GetKeyDown sees the key during the frame run below; RunFrame clears it at
				// the end.
				Input.pressed = KeyCode.Escape;
				break;
			case "wait":
				// Frames are 0.02 s each, so "wait 1.1" runs 55 frames and "wait 0.9" runs 45;
				// "wait 0" runs none.
				images = (int)Math.Round(float.Parse(mots[1]) / 0.02f);
				break;
			case "enter":
				var zone = Trouver(mots[1]);
				// The third word names the entering object; without one, the first live head
				// enters. If either object is missing, nothing is sent.
				var entrant = (mots.Length > 2 ? Trouver(mots[2]) : Tetes().FirstOrDefault())?.GetComponent<Collider2D>();
				if (zone != null && entrant != null) zone.SendMessage("OnTriggerEnter2D", entrant);
				break;
			case "shake":
				var cible = Trouver(mots[1]);
				if (cible == null) break;
				float a = float.Parse(mots[2]);
				// Each shake adds a new "flowchart" object and replaces the command kept in
				// secousse.
				secousse = Ajout<Fungus.ShakeScale>("flowchart");
				secousse.targetObject = cible; secousse.amount = new Vector3(a, a, a); secousse.duration = float.Parse(mots[3]);
				secousse.DoTween();
				break;
		}
		// RunFrame scales each 0.02 s by Time.timeScale, so at timeScale 0 waits still run frames
		// but time does not advance.
		for (int i = 0; i < images; i++) SceneManager.RunFrame(0.02f);

		// actif false also finds hidden objects, so texts on inactive screens are read. A missing
		// one throws, and Main prints the error.
		string Texte(string nom) => Trouver(nom, false).GetComponent<Text>().text;
		// Only active screens are listed, always in this order, with jeuEnCours shortened to
		// "jeu".
		var ecrans = new[] { "tutorial", "jeuEnCours", "fenQuit", "finJeu" }.Where(n => Trouver(n) != null);
		// Each head is written as x@angularVelocity, for example "1.23@-500".
		var tetes = Tetes().Select(g => $"{g.transform.position.x:0.00}@{g.GetComponent<Rigidbody2D>().angularVelocity:0}");
		var sons = AudioSource.played.Select(s => $"{s.clip}@{s.volume}").ToArray();
		// Clearing after reading makes each sound appear in exactly one state line.
		AudioSource.played.Clear();
		var etat = $"screens={string.Join(",", ecrans).Replace("jeuEnCours", "jeu")} texte={Texte("texte")} leScoreFin={Texte("leScoreFin")}"
			+ $" meilleurScore={Texte("meilleurScore")} heads={string.Join(",", tetes)} sounds={string.Join(",", sons)}"
			+ $" timeScale={Time.timeScale} volume={AudioListener.volume}";
		if (secousse != null)
		{
			var s = secousse.targetObject.transform.localScale;
			etat += $" scale={s.x:0.###},{s.y:0.###},{s.z:0.###} finished={secousse.finished}";
		}
		return Application.quitRequested ? etat + " quit" : etat;
	}

	static void Main()
	{
		Charger();
		string ligne;
		// Stops when the game asks to quit or input ends. A failing command prints "? " with the
		// message, and the loop goes on.
		while (!Application.quitRequested && (ligne = Console.ReadLine()) != null)
		{
			try { Console.WriteLine(Commande(ligne)); }
			catch (Exception e) { Console.WriteLine("? " + e.Message); }
		}
	}
}
