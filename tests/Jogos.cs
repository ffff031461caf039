// What the game does, each through exemplo's scene set-up and frame loop, with the input given as
// the host takes it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs on a new instance, so the constructor resets shared state before every test; the
/// assembly attribute above runs tests one at a time because they all share static fields,
/// PlayerPrefs and the console.
/// </summary>
public class Jogos
{
	// The static fields of the scripts and of the stand-in as they stand at launch.
	static readonly Dictionary<FieldInfo, object> iniciais = typeof(IA_gato).Assembly.GetTypes()
		.Concat(typeof(GameObject).Assembly.GetTypes())
		.SelectMany(tipo => tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(campo => !campo.IsLiteral && !campo.IsInitOnly)
		.ToDictionary(campo => campo, campo => campo.GetValue(null));

	/// <summary>
	/// OpenURL, LoadLevel and Debug.Log print to the console, so tests check what the game did by
	/// searching this text.
	/// </summary>
	readonly StringWriter saida = new StringWriter();
	Jogo jogo;

	public Jogos()
	{
		// Every static field of both assemblies that is neither const nor readonly goes back to
		// the value captured when this class was first used. Without this, flags such as
		// IA_gato.comer or Loja.loja set by one test would leak into the next.
		foreach(KeyValuePair<FieldInfo, object> campo in iniciais)
			campo.Key.SetValue(null, campo.Value);
		// Redirected before the Jogo is built, so anything it prints during set-up is captured
		// too.
		Console.SetOut(saida);
		jogo = new Jogo();
	}

	/// <summary>
	/// Feeds commands one by one, in order, as the host's input loop does.
	/// </summary>
	void Rodar(params string[] comandos)
	{
		foreach(string comando in comandos)
			jogo.Executar(comando);
	}

	string Clipe()
	{
		// The clip of the last CrossFade on the cat, or null if none was asked for.
		return jogo.Objeto("Gato").animation.tocando;
	}

	Vector3 Posicao(string nome)
	{
		return jogo.Objeto(nome).transform.position;
	}

	// Within 0.1 on x and on z, as the cat's own arrival checks count it.
	void GatoEm(Vector3 alvo)
	{
		Vector3 distancia = Posicao("Gato") - alvo;
		// y is not compared, so a cat standing on top of the target still passes.
		Assert.True(Math.Abs(distancia.x) <= 0.1f && Math.Abs(distancia.z) <= 0.1f, "gato em " + Posicao("Gato") + ", longe de " + alvo);
	}

	static bool Desenhado(string tipo, string texto)
	{
		// Looks only at the calls now in the list, and needs an exact match on both kind and text.
		return GUI.desenhados.Exists(desenho => desenho.tipo == tipo && desenho.texto == texto);
	}

	[Fact]
	public void ComecaEmPaisagemEMontaACasa()
	{
		// The game opens on "Loading" and is in "Inicio" after "esperar 2".
		Assert.Equal("Loading", jogo.cena);
		Rodar("esperar 2");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.Equal("Inicio", jogo.cena);
		GatoEm(new Vector3(0, 0, 0));
		Assert.Equal("Idle03", Clipe());
	}

	[Fact]
	public void NomeCurtoViraAnonimoENomeLongoFicaNaSaudacao()
	{
		// A one-letter name is replaced by "Anonimo", while a three-letter name is kept and
		// appears in the greeting.
		PlayerPrefs.SetString("NomeUsuario", "A");
		Rodar("esperar 3");
		Assert.Equal("Anonimo", PlayerPrefs.GetString("NomeUsuario"));

		PlayerPrefs.SetString("NomeUsuario", "Ana");
		PlayerPrefs.SetInt("brasil", 1);
		// A new Jogo does not reset the static fields, so the prefs set above are still there when
		// it starts.
		jogo = new Jogo();
		Rodar("esperar 3");
		Assert.Equal("Ana", PlayerPrefs.GetString("NomeUsuario"));
		Assert.Equal("Bem vindo, Ana", Idioma.RGbemvindo);
	}

	[Fact]
	public void IdiomaSalvoDaOsTextosDaLojaEOUltimoGanha()
	{
		Rodar("esperar 2", "clicar Loja 100 400");
		Assert.True(Desenhado("Button", "Outros Jogos Pets"));

		PlayerPrefs.SetInt("ingles", 1);
		jogo = new Jogo();
		Rodar("esperar 2", "clicar Loja 100 400");
		Assert.True(Desenhado("Button", "More Games Pets"));

		// With both brasil and espanha set, the Spanish text is the one shown, ingles is written
		// back as "0", and brasil stays 1.
		PlayerPrefs.SetString("ingles", "");
		PlayerPrefs.SetInt("brasil", 1);
		PlayerPrefs.SetInt("espanha", 1);
		jogo = new Jogo();
		Rodar("esperar 2", "clicar Loja 100 400");
		Assert.True(Desenhado("Button", "Otros juegos Pets"));
		Assert.Equal("0", PlayerPrefs.GetString("ingles"));
		Assert.Equal(1, PlayerPrefs.GetInt("brasil"));
	}

	[Fact]
	public void CliqueNoChaoLevaOGatoAondeORaioEncontraOChao()
	{
		// The cat gallops while it is on its way to the spot that was clicked.
		Rodar("esperar 2", "clicar Plano 600 240", "esperar 5");
		Assert.Equal("Gallop", Clipe());
		Rodar("esperar 300");
		// The camera at (0, 5, -8), 30 degrees down with a field of view of 60, sees pixel
		// (600, 240) of the 800 x 480 screen on the floor at (4.81, 0, 0.66).
		GatoEm(new Vector3(4.81f, 0, 0.66f));
		Assert.Contains(Clipe(), new[] { "Idle01", "Idle02", "Idle03" });
	}

	[Fact]
	public void ComeBebeEVoltaParaSentarNoInicio()
	{
		// While the shop is open, a click on the plate does not set comer.
		Rodar("esperar 2", "clicar Loja 100 400", "clicar Prato", "esperar 5");
		Assert.False(IA_gato.comer);

		// The click at (675, 75) closes the shop, as the last shop test shows. The cat eats at the
		// plate and, 1150 frames later, is idle again at Inicio.
		Rodar("clicar 675 75", "clicar Prato", "esperar 400");
		GatoEm(Posicao("Prato"));
		Assert.Equal("eating", Clipe());
		Rodar("esperar 1150");
		GatoEm(Posicao("Inicio"));
		Assert.Equal("Idle03", Clipe());

		// A click on the plate while the cat is heading for the water leaves comer false, and the
		// cat still drinks at the water.
		Rodar("clicar Agua", "esperar 5", "clicar Prato", "esperar 415");
		Assert.False(IA_gato.comer);
		GatoEm(Posicao("Agua"));
		Assert.Equal("eating", Clipe());
	}

	[Fact]
	public void NaCamaDeitaDormeEOChaoAcorda()
	{
		// On the bed the cat first plays Idle01, then C_sleep after 150 more frames; a click on
		// the floor wakes it and it gallops off.
		Rodar("esperar 2", "clicar Cama", "esperar 400");
		GatoEm(Posicao("Cama"));
		Assert.Equal("Idle01", Clipe());
		Rodar("esperar 150");
		Assert.Equal("C_sleep", Clipe());
		Rodar("clicar Plano 600 240", "esperar 3");
		Assert.False(IA_gato.dormindo);
		Assert.Equal("Gallop", Clipe());
	}

	[Fact]
	public void ArranhaAteOProximoCliqueEVoltaParaOInicio()
	{
		Rodar("esperar 2", "clicar Arranhador", "esperar 380");
		GatoEm(Posicao("Arranhador"));
		Assert.Equal("A_nail_pole_start", Clipe());
		Rodar("esperar 100");
		Assert.Equal("A_nail_pole_idle", Clipe());
		// After scratching, a floor click sends the cat back to Inicio, not to the clicked point.
		Rodar("clicar Plano", "esperar 500");
		GatoEm(Posicao("Inicio"));
	}

	[Fact]
	public void CarinhoECutucadaVoltamAoDescanso()
	{
		Rodar("esperar 2", "clicar Pata", "esperar 2");
		Assert.Equal("B_wash", Clipe());
		Rodar("esperar 200");
		Assert.Equal("Idle03", Clipe());
		Rodar("clicar Orelha", "esperar 2");
		Assert.Equal("B_picks", Clipe());
		Rodar("esperar 100");
		Assert.Equal("Idle03", Clipe());
		Rodar("clicar Gato", "esperar 2");
		// Either clip may play after a poke, so both are accepted.
		Assert.Contains(Clipe(), new[] { "Attack01", "B_picks" });
		Rodar("esperar 100");
		Assert.Equal("Idle03", Clipe());
	}

	[Fact]
	public void BolaArrastadaPegaSoltaEAcabaNoTempoOuNaParede()
	{
		// Holding the button at the centre of the screen grabs the ball; the capsule's collider
		// stays on while it is held.
		Rodar("esperar 2", "segurar Bola 400 240");
		Rigidbody bola = jogo.Objeto("Bola").rigidbody;
		Assert.True(jogo.Objeto("Capsula").collider.enabled);
		Rodar("esperar 2");
		// The middle of the screen, 10 along the camera's axis from (0, 5, -8), 30 degrees down.
		Assert.True((bola.transform.position - new Vector3(0, 0, 0.66f)).magnitude < 0.01f, "bola em " + bola.transform.position);
		Assert.Equal("clicado", bola.renderer.material.mainTexture.name);
		Rodar("esperar 110");
		Assert.Equal("Attack01", Clipe());

		// On release gravity comes back, and the velocity points up and forward, gained through
		// AddForce. The capsule's collider turns off 175 frames later.
		Rodar("soltar", "esperar 2");
		Assert.True(bola.useGravity);
		Assert.Equal("nclicado", bola.renderer.material.mainTexture.name);
		Assert.True(bola.velocity.y > 0 && bola.velocity.z > 0);
		Assert.True(jogo.Objeto("Capsula").collider.enabled);
		Rodar("esperar 175");
		Assert.False(jogo.Objeto("Capsula").collider.enabled);
		Assert.True(IA_gato.cInicio);

		// A click on the ball followed by a hit on a wall ends the play: brincarB is false and the
		// capsule's collider stays off.
		Rodar("clicar Bola", "tocar Bola Parede");
		Assert.False(IA_gato.brincarB);
		Assert.False(jogo.Objeto("Capsula").collider.enabled);
	}

	[Fact]
	public void OcupadoComendoIgnoraACamaEACutucada()
	{
		// While the cat is eating, a click on the bed does not set deitar and a poke does not
		// change the clip.
		Rodar("esperar 2", "clicar Prato", "esperar 400", "clicar Cama", "esperar 5");
		Assert.False(IA_gato.deitar);
		Assert.Equal("eating", Clipe());
		Rodar("clicar Gato", "esperar 100");
		Assert.Equal("eating", Clipe());
	}

	[Fact]
	public void StatusAbreEOProximoCliqueFechaSemComer()
	{
		Rodar("esperar 2", "clicar Status 100 100");
		Assert.True(Status.status);
		// The first click after Status opens only closes the panel; the cat neither eats nor
		// moves.
		Rodar("clicar Prato", "esperar 50");
		Assert.False(Status.status);
		Assert.False(IA_gato.comer);
		GatoEm(Posicao("Inicio"));
	}

	[Fact]
	public void LojaMostraJogosItensTravadosEFecha()
	{
		Rodar("esperar 2", "clicar Loja 100 400", "clicar 425 150");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", saida.ToString());

		Rodar("clicar 125 100");
		Assert.Equal(4, GUI.desenhados.Count(desenho => desenho.tipo == "Button"));
		HashSet<bool> cadeados = new HashSet<bool>();
		// The lock texture shows in some frames and not in others, so over 150 frames both results
		// must turn up.
		for(int i = 0; i < 150; i++)
		{
			Rodar("esperar 1");
			cadeados.Add(Desenhado("DrawTexture", "Cadeado"));
		}
		Assert.Equal(2, cadeados.Count);

		// With two items unlocked, both kinds can be bought, and no button is drawn at GUI x 525.
		LiberarItem.NivelPub = 2;
		Rodar("clicar 275 115");
		Assert.Equal(1, compraveis.especie);
		Rodar("clicar 425 105");
		Assert.Equal(2, compraveis.especie);
		Assert.DoesNotContain(GUI.desenhados, desenho => desenho.tipo == "Button" && desenho.rect.x == 525);

		Rodar("clicar 125 170", "clicar 275 115");
		// A level load is only requested; the scene name stays "Inicio".
		Assert.Contains("LoadLevel 3", saida.ToString());
		Assert.Equal("Inicio", jogo.cena);
		Rodar("clicar 675 75");
		Assert.False(Loja.loja);
	}

	[Fact]
	public void SiteAbreOEnderecoOuFecha()
	{
		Rodar("esperar 2", "clicar Site 100 100");
		Assert.True(Gui_Patreon.popapsite);
		Rodar("clicar 390 240");
		Assert.False(Gui_Patreon.popapsite);
		Assert.Contains("OpenURL http://www.catgame.example/", saida.ToString());

		Rodar("clicar Site 100 100", "clicar 470 240");
		Assert.False(Gui_Patreon.popapsite);
		// Across both popups, only one URL is opened, because the button at (470, 240) closes the
		// popup without opening anything.
		Assert.Single(saida.ToString().Split('\n'), linha => linha.StartsWith("OpenURL"));
	}

	[Fact]
	public void ComandoOuObjetoDesconhecidoEDitoEOJogoSegue()
	{
		// An unknown command or object is reported on the console, and the cat stays idle.
		Rodar("esperar 2", "pular", "clicar Sofa", "esperar 1");
		Assert.Contains("Comando desconhecido: pular", saida.ToString());
		Assert.Contains("Objeto desconhecido: Sofa", saida.ToString());
		Assert.Equal("Idle03", Clipe());
	}
}
