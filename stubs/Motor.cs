// Stand-in for Unity's UnityEngine, which can't be had here: the engine's services that the game's
// scripts call. The host in exemplo/ sets the screen, the frame time and the input, clears the GUI
// calls of each frame and loads the level that is asked for. No browser opens and nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		Mouse0
	}

	public enum ScreenOrientation
	{
		Unknown,
		LandscapeLeft
	}

	// botao: the button is down; apertou: it went down in this frame. Fire1 is the left button.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool botao;
		public static bool apertou;

		public static bool GetButton(string buttonName)
		{
			return botao;
		}

		public static bool GetButtonDown(string buttonName)
		{
			return apertou;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return apertou;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		public static int Range(int min, int max)
		{
			return System.Random.Shared.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
		public static ScreenOrientation orientation;
	}

	// nivelPedido: the level asked for in this frame, by name or by index.
	public static class Application
	{
		public static string nivelPedido;

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			nivelPedido = name;
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(index.ToString());
		}
	}

	// Kept in memory; the first use reads the file in the working directory and Save writes it.
	public static class PlayerPrefs
	{
		const string arquivo = "PlayerPrefs.txt";
		static Dictionary<string, string> valores;

		static Dictionary<string, string> Valores
		{
			get
			{
				if(valores == null)
					valores = File.Exists(arquivo) ? File.ReadAllLines(arquivo).Select(linha => linha.Split('=', 2)).ToDictionary(par => par[0], par => par[1]) : new Dictionary<string, string>();
				return valores;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int valor;
			return int.TryParse(GetString(key), out valor) ? valor : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static string GetString(string key)
		{
			string valor;
			return Valores.TryGetValue(key, out valor) ? valor : "";
		}

		public static void SetString(string key, string value)
		{
			Valores[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(arquivo, Valores.Select(par => par.Key + "=" + par.Value));
		}
	}

	// desenhados: each GUI call of the frame (kind, rect in GUI units, text or texture name).
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
		public static GUISkin skin;
		public static List<(string tipo, Rect rect, string texto)> desenhados = new List<(string tipo, Rect rect, string texto)>();

		public static void Box(Rect position, string text)
		{
			desenhados.Add(("Box", position, text));
		}

		public static void Label(Rect position, string text)
		{
			desenhados.Add(("Label", position, text));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			desenhados.Add(("DrawTexture", position, image == null ? null : image.name));
		}

		// True in the frame the button goes down with the pointer inside the rect; GUI y runs
		// from the top.
		public static bool Button(Rect position, string text)
		{
			desenhados.Add(("Button", position, text));
			Vector3 canto = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0));
			Vector3 oposto = matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0));
			Vector3 ponteiro = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
			return Input.GetButtonDown("Fire1") && new Rect(canto.x, canto.y, oposto.x - canto.x, oposto.y - canto.y).Contains(ponteiro);
		}
	}
}
