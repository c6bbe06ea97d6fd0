// The host's part of the game screen: lays out the scene that the engine would load, starts it, and
// plays it from standard input, printing what the screen shows after each line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The scene needs the question-bank path as the first argument; with no arguments, args[0] throws
// before anything is built.
Adegan adegan = new Adegan(args[0]);
// Mulai has to follow the constructor, because it runs the Start methods of components that the
// constructor has created and filled.
adegan.Mulai();
Console.WriteLine(adegan.Layar());
// Each input line is one command until end of input, and the screen is printed once before the
// first command and again after each one.
for (string baris; (baris = Console.ReadLine()) != null;)
{
	adegan.Jalankan(baris);
	Console.WriteLine(adegan.Layar());
}

public class Adegan
{
	/// <summary>
	/// A seconds command runs Math.Round(seconds / langkah) frames, so "2" gives 64 frames and
	/// "0.01" gives 0.32, which rounds to 0, so no frame runs.
	/// </summary>
	public const float langkah = 1f / 32f;//lama satu frame dalam detik

	public readonly Responder responder;
	readonly GoogleAdsTwo iklan;
	/// <summary>
	/// Holds every object Buat made, in creation order, which is the order Layar prints text lines
	/// and lists.
	/// </summary>
	readonly List<GameObject> benda = new List<GameObject>();
	/// <summary>
	/// Objects from the GameObject-typed fields of Responder, plus PanelNoAction, which Layar reads
	/// for the "panel:" line.
	/// </summary>
	readonly List<GameObject> panel = new List<GameObject>();

	public Adegan(string berkasSoal)
	{
		responder = Buat("Responder").AddComponent<Responder>();
		// GetFields returns only public fields, and only those typed Text, Image, Button or
		// GameObject get a new object named after the field; array fields are filled from the
		// question bank below.
		foreach (FieldInfo field in typeof(Responder).GetFields())
		{
			if (field.FieldType == typeof(Text)) field.SetValue(responder, Buat(field.Name).AddComponent<Text>());
			if (field.FieldType == typeof(Image)) field.SetValue(responder, Buat(field.Name).AddComponent<Image>());
			if (field.FieldType == typeof(Button))
			{
				GameObject tombol = Buat(field.Name);
				// The Image is added before the Button, so Button.image and Layar's colour check
				// find one on every button.
				tombol.AddComponent<Image>();
				field.SetValue(responder, tombol.AddComponent<Button>());
			}
			if (field.FieldType == typeof(GameObject))
			{
				GameObject g = Buat(field.Name);
				g.AddComponent<Image>();
				// Fields whose name starts with "panel", plus emptyObject and soundTimer, start
				// hidden, and every other GameObject field starts active.
				g.SetActive(!(field.Name.StartsWith("panel") || field.Name == "emptyObject" || field.Name == "soundTimer"));
				panel.Add(g);
				field.SetValue(responder, g);
			}
		}
		// These objects are reached only by name, as the tests do with GameObject.Find("host").
		foreach (string nama in new[] { "Tanya Jawab", "host", "PhoneFriends", "Ask Audience Final" })
		{
			Buat(nama).AddComponent<Animator>();
		}
		panel.Add(Buat("PanelNoAction"));
		Buat("text awal tanya").AddComponent<Text>();
		Buat("badanPemain").AddComponent<Image>();
		iklan = Buat("ads").AddComponent<GoogleAdsTwo>();

		//bank soal: pertanyaan|A|B|C|D|jawaban
		string[][] soal = File.ReadAllLines(berkasSoal).Where(baris => baris.Trim() != "").Select(baris => baris.Split('|')).ToArray();
		// Blank lines are dropped, and a line with fewer than six '|' fields makes s[5] throw;
		// index i means the same question in all six arrays.
		responder.arrayPertanyaan = soal.Select(s => s[0]).ToArray();
		responder.arrayPilihanA = soal.Select(s => s[1]).ToArray();
		responder.arrayPilihanB = soal.Select(s => s[2]).ToArray();
		responder.arrayPilihanC = soal.Select(s => s[3]).ToArray();
		responder.arrayPilihanD = soal.Select(s => s[4]).ToArray();
		responder.jawaban = soal.Select(s => s[5]).ToArray();
	}//end of Adegan

	GameObject Buat(string nama)
	{
		GameObject g = new GameObject(nama);
		// Every object gets an AudioSource, which lets Layar's "suara" filter read isPlaying
		// without a null check.
		g.AddComponent<AudioSource>();
		benda.Add(g);
		return g;
	}//end of Buat

	//the engine starts every script of the scene
	public void Mulai()
	{
		// iklan is started before responder; Start is looked up as a non-public instance method,
		// and if it is missing, GetMethod returns null and the call throws.
		foreach (MonoBehaviour skrip in new MonoBehaviour[] { iklan, responder })
		{
			skrip.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(skrip, null);
		}
	}//end of Mulai

	// A number lets that many seconds of frames pass; any other line names a public method of
	// Responder, the button pressed, with its argument after a space ("resposta B").
	public void Jalankan(string baris)
	{
		// With a limit of 2, everything after the first space stays one argument, so "resposta B"
		// gives the method "resposta" and the argument "B".
		string[] kata = baris.Trim().Split(' ', 2);
		// The invariant culture makes "0.5" parse the same on every machine, which here gives 16
		// frames.
		if (float.TryParse(kata[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float detik))
		{
			Time.deltaTime = langkah;
			for (int frame = 0; frame < Math.Round(detik / langkah); frame++)
			{
				// In each frame Update runs before the coroutines resume, with deltaTime fixed at
				// langkah.
				responder.Update();
				responder.ResumeCoroutines();
			}
			return;
		}
		// DeclaredOnly restricts commands to Responder's own public methods, so inherited members
		// such as StartCoroutine cannot be called this way.
		MethodInfo metode = typeof(Responder).GetMethod(kata[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
		if (metode == null)
		{
			Console.WriteLine("tidak ada tombol " + kata[0]);
			return;
		}
		// A method with no parameters gets no arguments; any other gets the text after the space,
		// or "" when there is none.
		metode.Invoke(responder, metode.GetParameters().Length == 0 ? null : new object[] { kata.Length > 1 ? kata[1] : "" });
	}//end of Jalankan

	public string Layar()
	{
		// For an object without Text, the null-conditional yields null, and null > 0 is false, so
		// the object is skipped.
		List<string> layar = benda.Where(g => g.GetComponent<Text>()?.text.Length > 0)
			.Select(g => "  " + g.name + ": " + g.GetComponent<Text>().text).ToList();
		// A panel is listed only while it is active and has no sprite, since objects with sprites
		// appear under "gambar".
		layar.Add("panel: " + Daftar(panel.Where(g => g.activeSelf && g.GetComponent<Image>()?.sprite == null), g => ""));
		layar.Add("warna: " + Daftar(benda.Where(g => g.GetComponent<Button>() != null && Warna(g.GetComponent<Image>().color) != null), g => "=" + Warna(g.GetComponent<Image>().color)));
		layar.Add("mati: " + Daftar(benda.Where(g => g.GetComponent<Button>()?.interactable == false), g => ""));
		layar.Add("gambar: " + Daftar(benda.Where(g => g.GetComponent<Image>()?.sprite != null), g => "=" + g.GetComponent<Image>().sprite.name));
		layar.Add("animasi: " + Daftar(benda.Where(g => g.GetComponent<Animator>()?.trigger != null), g => "=" + g.GetComponent<Animator>().trigger));
		layar.Add("suara: " + Daftar(benda.Where(g => g.GetComponent<AudioSource>().isPlaying), g => ""));
		return string.Join("\n", layar);
	}//end of Layar

	/// <summary>
	/// Joins the names with ", " and appends each suffix, for example "btnA=hijau".
	/// </summary>
	static string Daftar(IEnumerable<GameObject> daftar, Func<GameObject, string> isi) => string.Join(", ", daftar.Select(g => g.name + isi(g)));

	/// <summary>
	/// Pure white returns null, which keeps plain buttons off the "warna" line; Equals compares
	/// alpha too, so half-transparent red falls through to RGB, and (0.5,0,0) prints "128,0,0".
	/// </summary>
	static string Warna(Color c) =>
		c.r >= 1f && c.g >= 1f && c.b >= 1f ? null
		: c.Equals(Color.red) ? "merah" : c.Equals(Color.green) ? "hijau" : c.Equals(Color.yellow) ? "kuning"
		: Mathf.RoundToInt(c.r * 255) + "," + Mathf.RoundToInt(c.g * 255) + "," + Mathf.RoundToInt(c.b * 255);
}//end of Adegan
