// Does Unity's part for the game and no more: it sets up the scenes with their objects and the
// inspector values that the scripts read, runs the frames in Unity's order, takes the player's
// input and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Jogo
{
	/// <summary>
	/// Name of the loaded scene; Ver prints it.
	/// </summary>
	public string cena;
	public List<GameObject> objetos = new List<GameObject>();
	/// <summary>
	/// Gets OnMouseOver in every frame until the next clicar or segurar, or until a scene loads.
	/// </summary>
	GameObject sobPonteiro;
	/// <summary>
	/// tocado and outro are a one-frame trigger pair set by tocar; Quadro clears tocado after
	/// delivering it.
	/// </summary>
	GameObject tocado;
	Collider outro;

	/// <summary>
	/// The 800 x 480 screen matches the GUI design size in ScalarGui, and each frame counts as 0.02
	/// s.
	/// </summary>
	public Jogo()
	{
		Screen.width = 800;
		Screen.height = 480;
		Time.deltaTime = 0.02f;
		Carregar("Loading");
	}

	public GameObject Objeto(string nome)
	{
		// Returns the first object with that name, or null after printing a message; callers must
		// cope with null.
		GameObject objeto = objetos.Find(o => o.name == nome);
		if(objeto == null)
			Console.WriteLine("Objeto desconhecido: " + nome);
		return objeto;
	}

	// clicar [OBJETO] [X Y], segurar [OBJETO] X Y, soltar, esperar N, tocar OBJETO OUTRO, ver.
	public void Executar(string linha)
	{
		// Repeated spaces give no empty parts, so "esperar  5" still reads as two parts.
		string[] partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(partes.Length == 0)
			return;
		switch(partes[0])
		{
			case "clicar":
			case "segurar":
				// Apontar fails only on an unknown object name, and then no frame runs.
				if(Apontar(partes))
				{
					// apertou holds for this one frame only, since Quadro clears it. After
					// segurar, botao stays true so GetButton keeps reporting the press until
					// soltar. After clicar it drops with no further frame.
					Input.botao = Input.apertou = true;
					Quadro();
					Input.botao = partes[0] == "segurar";
				}
				break;
			case "soltar":
				Input.botao = false;
				Quadro();
				break;
			case "esperar":
				// A count of zero or less runs no frames; a missing or non-numeric count makes
				// int.Parse throw.
				for(int i = int.Parse(partes[1]); i > 0; i--)
					Quadro();
				break;
			case "tocar":
				// The trigger reaches tocado in the next frame only; it fires only if both names
				// resolve.
				tocado = Objeto(partes[1]);
				outro = Objeto(partes[2])?.collider;
				Quadro();
				break;
			case "ver":
				Ver();
				break;
			default:
				Console.WriteLine("Comando desconhecido: " + partes[0]);
				break;
		}
	}

	// The object under the pointer, when named, and the pixel counted from the top left (the
	// middle of the screen when left out).
	bool Apontar(string[] partes)
	{
		int i = 1;
		sobPonteiro = null;
		// The part count tells the forms apart: "clicar" (1) and "clicar 10 20" (3) name no
		// object, while "clicar Bola" (2) and "clicar Bola 10 20" (4) do.
		if(partes.Length % 2 == 0)
		{
			sobPonteiro = Objeto(partes[i++]);
			if(sobPonteiro == null)
				return false;
		}
		float x = Screen.width / 2f;
		float y = Screen.height / 2f;
		if(partes.Length > i + 1)
		{
			x = float.Parse(partes[i], CultureInfo.InvariantCulture);
			y = float.Parse(partes[i + 1], CultureInfo.InvariantCulture);
		}
		// Input counts y from the bottom, so y = 100 on a 480-high screen becomes 380.
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		return true;
	}

	/// <summary>
	/// Mouse-over and trigger messages arrive between FixedUpdate and Update. The GUI list is
	/// emptied just before OnGUI, so Ver shows only the last frame's calls. apertou is cleared only
	/// after OnGUI, so GUI.Button sees the press in the same frame.
	/// </summary>
	void Quadro()
	{
		Enviar("FixedUpdate");
		if(sobPonteiro != null)
			sobPonteiro.SendMessage("OnMouseOver");
		if(tocado != null && outro != null)
			tocado.SendMessage("OnTriggerEnter", outro);
		tocado = null;
		Enviar("Update");
		GUI.desenhados.Clear();
		Enviar("OnGUI");
		Input.apertou = false;

		// The request is taken once and acted on after every message loop, so the object list
		// never changes while it is enumerated. Only "Inicio" has a scene.
		string nivel = Application.nivelPedido;
		Application.nivelPedido = null;
		if(nivel == "Inicio")
			Carregar(nivel);
		else if(nivel != null)
			Console.WriteLine("Nao ha cena para o nivel " + nivel + "; a cena fica.");
	}

	void Enviar(string mensagem)
	{
		foreach(GameObject objeto in objetos)
			objeto.SendMessage(mensagem);
	}

	// Drops the scene's objects, sets up the new ones, gives each empty texture a blank
	// placeholder named after its field, and sends Start.
	void Carregar(string nome)
	{
		cena = nome;
		objetos.Clear();
		// Otherwise OnMouseOver would keep reaching an object of the old scene.
		sobPonteiro = null;
		if(nome == "Loading")
			Criar("Loading", 0, 0, 0).AddComponent<LoadingGato>();
		else
			MontarInicio();
		// GetFields sees only public instance fields, and only fields of exactly type Texture that
		// are still null get a placeholder.
		foreach(GameObject objeto in objetos)
			foreach(MonoBehaviour script in objeto.GetComponents<MonoBehaviour>())
				foreach(FieldInfo campo in script.GetType().GetFields())
					if(campo.FieldType == typeof(Texture) && campo.GetValue(script) == null)
						campo.SetValue(script, new Texture { name = campo.Name });
		// Start is sent only after every object and placeholder exists.
		Enviar("Start");
	}

	void MontarInicio()
	{
		// The camera sits at (0, 5, -8) and tilts 30 degrees down toward the origin.
		Camera camera = Criar("Camera", 0, 5, -8).AddComponent<Camera>();
		camera.transform.rotation = Quaternion.Euler(30, 0, 0);
		Camera.main = camera;

		GameObject gato = Criar("Gato", 0, 0, 0);
		gato.AddComponent<Animation>();
		gato.AddComponent<Collider>();
		IA_gato ia = gato.AddComponent<IA_gato>();
		ia.comidaRacao = Sala("Prato", "prato", 2, 2);
		ia.comidaAgua = Sala("Agua", "agua", 3, 0);
		ia.cama = Sala("Cama", "cama", -2, 2);
		ia.arranhador = Sala("Arranhador", "arranhador", -2, -1);
		ia.inicio = Sala("Inicio", "inicio", 0, 0);
		Sala("Plano", "plano", 0, 0);
		Sala("Planon", "planon", 0, 4);
		Sala("Loja", "loja", 3, 4);
		Sala("Status", "status", -3, 4);
		Sala("Site", "Site", 4, 4);
		Sala("Pata", "pata", 0, 0.3f);
		Sala("Orelha", "pataorelha", 0, 0.5f);

		GameObject bola = Criar("Bola", 1, 0, 1);
		bola.AddComponent<Rigidbody>();
		bola.AddComponent<Renderer>();
		bola.AddComponent<Collider>();
		Bolinha bolinha = bola.AddComponent<Bolinha>();
		bolinha.cameramira = camera;
		bolinha.bolinha = bola;
		bola.AddComponent<PegarBola>().bola = true;
		bola.AddComponent<ColidirComBola>();
		ia.bolinha = bola;

		GameObject capsula = Criar("Capsula", 0, 0, 0);
		capsula.AddComponent<Capsulabrincar>();
		capsula.AddComponent<Collider>();
		GameObject parede = Criar("Parede", 0, 0, 6);
		parede.tag = "Parede";
		parede.AddComponent<Collider>();

		GameObject tela = Criar("Tela", 0, 0, 0);
		tela.AddComponent<Loja>();
		tela.AddComponent<Gui_Patreon>();
		tela.AddComponent<Idioma>();
		tela.AddComponent<Nome_Usuario>();
	}

	GameObject Criar(string nome, float x, float y, float z)
	{
		GameObject objeto = new GameObject(nome);
		objeto.transform.position = new Vector3(x, y, z);
		objetos.Add(objeto);
		return objeto;
	}

	// A room object with a Cutucada whose flag of that name is set.
	GameObject Sala(string nome, string marca, float x, float z)
	{
		GameObject objeto = Criar(nome, x, 0, z);
		// marca must be the exact, case-sensitive name of a public field of Cutucada that accepts
		// a bool.
		typeof(Cutucada).GetField(marca).SetValue(objeto.AddComponent<Cutucada>(), true);
		return objeto;
	}

	void Ver()
	{
		Console.WriteLine("Cena: " + cena + "; tela: " + Screen.orientation);
		// Find is used directly so that the Loading scene, which has no Gato, prints no
		// unknown-object message.
		GameObject gato = objetos.Find(o => o.name == "Gato");
		if(gato != null)
		{
			// Bola and Capsula exist whenever Gato does, since MontarInicio builds all three.
			Rigidbody bola = Objeto("Bola").rigidbody;
			Console.WriteLine("Gato: " + gato.transform.position + " " + gato.animation.tocando);
			Console.WriteLine("Bola: " + bola.transform.position + " " + bola.renderer.material.mainTexture?.name + (bola.useGravity ? ", com" : ", sem") + " gravidade");
			Console.WriteLine("Capsula: colisor " + (Objeto("Capsula").collider.enabled ? "ligado" : "desligado"));
		}
		foreach((string tipo, Rect rect, string texto) desenho in GUI.desenhados)
			Console.WriteLine(desenho.tipo + " " + desenho.rect + " " + desenho.texto);
	}
}
