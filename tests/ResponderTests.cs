// What the game screen does, played through the example's scene as the host joins it. The right
// option is found by its text, never by a fixed letter.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts a fresh scene from soal.txt beside the build, with PlayerPrefs.txt deleted and
/// console output captured, and plays it through Adegan.Jalankan, one host line at a time. The
/// right option is found by comparing option texts with the answer stored for the question on
/// screen, so the shuffled order never matters. Times passed as seconds run whole frames of the
/// clock and coroutines, so each assertion describes the screen at that moment of the round. Saved
/// scores are read back from the preferences file.
/// </summary>
public class ResponderTests
{
	/// <summary>
	/// These letters match the field suffixes pilihanA–D and btnA–D used by Pilihan and Tombol.
	/// </summary>
	static readonly string[] huruf = { "A", "B", "C", "D" };
	/// <summary>
	/// Debug.Log and Application.LoadLevel write to the console, so capturing it lets tests check
	/// ad and scene-loading messages.
	/// </summary>
	readonly StringWriter keluaran = new StringWriter();
	readonly Adegan adegan;
	Responder r => adegan.responder;

	/// <summary>
	/// xUnit creates a new instance for each test, so every test begins with no saved preferences
	/// and its own scene; File.Delete does not throw when the file is absent.
	/// </summary>
	public ResponderTests()
	{
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(keluaran);
		// Mulai is left to each test, so preferences can be set before Start reads them.
		adegan = new Adegan(Path.Combine(AppContext.BaseDirectory, "soal.txt"));
	}

	void Main(params string[] baris) { foreach (string b in baris) adegan.Jalankan(b); }
	/// <summary>
	/// If the on-screen text is not in the bank, IndexOf returns -1 and the lookup throws.
	/// </summary>
	string Benar() => r.jawaban[Array.IndexOf(r.arrayPertanyaan, r.pertanyaan.text)];
	Text Pilihan(string h) => (Text)typeof(Responder).GetField("pilihan" + h).GetValue(r);
	Button Tombol(string h) => (Button)typeof(Responder).GetField("btn" + h).GetValue(r);
	/// <summary>
	/// Single fails unless exactly one option carries the answer text.
	/// </summary>
	string HurufBenar() => huruf.Single(h => Pilihan(h).text == Benar());
	string HurufSalah() => huruf.First(h => Pilihan(h).text != Benar());
	/// <summary>
	/// Find returns the newest active object of that name, which is this test's scene and not an
	/// earlier one.
	/// </summary>
	string TeksHost() => GameObject.Find("text awal tanya").GetComponent<Text>().text;

	// Each question as the player meets it: the clock starts 15 s after it is shown, then the right answer.
	void JawabBenar(int kali) { for (int i = 0; i < kali; i++) Main("15", "resposta " + HurufBenar(), "5"); }

	[Fact]
	public void Start_DrawsAQuestionShufflesItsOptionsAndReadsTheMenuSettings()
	{
		// These are set before Mulai, and the test expects pemainPrefs 1 to show "karakter peserta
		// 2" and music 1 to leave the sound off.
		PlayerPrefs.SetInt("pemainPrefs", 1);
		PlayerPrefs.SetInt("music", 1);
		adegan.Mulai();

		int soal = Array.IndexOf(r.arrayPertanyaan, r.pertanyaan.text);
		Assert.True(soal >= 0);
		string[] pilihanSoal = { r.arrayPilihanA[soal], r.arrayPilihanB[soal], r.arrayPilihanC[soal], r.arrayPilihanD[soal] };
		// Both lists are sorted, so only the set of options is checked and not their shuffled
		// order.
		Assert.Equal(pilihanSoal.OrderBy(p => p), huruf.Select(h => Pilihan(h).text).OrderBy(p => p));
		Assert.Equal("Pertanyaan 1 dari 15 pertanyaan", r.infoPertanyaan.text);
		Assert.Equal("karakter peserta 2", GameObject.Find("badanPemain").GetComponent<Image>().sprite.name);
		Assert.False(r.GetComponent<AudioSource>().isPlaying);
		// The audience chart sprite is named after the right letter in lowercase, for example
		// "chart_b_".
		Assert.StartsWith("chart_" + HurufBenar().ToLower() + "_", r.imgBantuanAsk.GetComponent<Image>().sprite.name);
		Assert.StartsWith("phonefrend", r.imgBantuanPhone.GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void ReadyDialog_YesAnnouncesThePrizeAndStartsTheClockNoOpensTheExitPanel()
	{
		adegan.Mulai();
		// At 14 s the clock is still stopped, and by 15 s it runs, matching the 15 s delay
		// JawabBenar assumes.
		Main("btnJawabSiapYes", "14");
		Assert.Equal("Pertanyaan untuk hadiah Rp.50.000", TeksHost());
		Assert.False(r.timerIsActive);
		Main("1");
		Assert.True(r.timerIsActive);

		Main("btnJawabSiapNo");
		Assert.True(r.panelKeluar.activeSelf);
	}

	[Fact]
	public void Clock_CountsDownWarnsAtTenAndTimesOut()
	{
		adegan.Mulai();
		// After 20 s of a running clock the timer shows 10 and the slider is half full, which
		// points to a 30 s clock.
		Main("btnJawabSiapYes", "15", "20");
		Assert.Equal("10", r.timerText.text);
		Assert.True(r.soundTimer.activeSelf);
		Assert.Equal(0.5f, r.circularSilder.fillAmount, 0.01f);

		// Ten more seconds reach zero, which shows the time-out panel with Rp.0, and the
		// play-again panel follows 3 s later.
		Main("10");
		Assert.True(r.panelWaktuHabis.activeSelf);
		Assert.Equal("Rp.0", r.txtFinalHadiah.text);
		Assert.False(r.panelMainLagi.activeSelf);
		Main("3");
		Assert.True(r.panelMainLagi.activeSelf);
	}

	[Fact]
	public void RightAnswer_WinsTheLevelsPrizeAndMovesToTheNextLevel()
	{
		adegan.Mulai();
		string benar = HurufBenar();
		Main("btnJawabSiapYes", "15", "resposta " + benar, "2");
		Assert.Equal(Color.green, Tombol(benar).image.color);
		Assert.Equal("Rp.50.000", r.txtHadiah.text);
		Assert.True(r.panelKoreksi.GetComponent<AudioSource>().isPlaying);

		Main("3");
		Assert.False(r.panelKoreksi.activeSelf);
		Assert.NotEqual(Color.green, Tombol(benar).image.color);
		Assert.Equal(Color.yellow, r.btnLevel2.image.color);
		Assert.Equal("Pertanyaan untuk hadiah Rp.125.000", TeksHost());
	}

	[Fact]
	public void WrongAnswer_ShowsTheRightOneAndPaysTheLastMilestone()
	{
		adegan.Mulai();
		// The first question is won and the second is read before HurufBenar and HurufSalah are
		// taken for it.
		Main("btnJawabSiapYes", "15", "resposta " + HurufBenar(), "5", "15");
		string benar = HurufBenar(), salah = HurufSalah();
		Main("resposta " + salah, "2");
		Assert.Equal(Color.red, Tombol(salah).image.color);
		Assert.Equal(Color.green, Tombol(benar).image.color);
		Assert.True(r.panelKoreksiSalahGO.activeSelf);
		Assert.Equal("Rp.50.000", r.txtFinalHadiahJwbSalah.text);

		Main("3");
		Assert.False(r.panelKoreksiSalahGO.activeSelf);
		Assert.True(r.panelMainLagi.activeSelf);
	}

	[Fact]
	public void WinningTheRound_AsksAllFifteenLevelsAndSavesTheScore()
	{
		// Score keys end in the theme id, so 3 here gives "angkaHasil3".
		PlayerPrefs.SetInt("idTema", 3);
		adegan.Mulai();
		Main("btnJawabSiapYes");
		JawabBenar(14);
		Assert.Equal("Pertanyaan 15 dari 15 pertanyaan", r.infoPertanyaan.text);
		Assert.False(r.panelJuara.activeSelf);

		JawabBenar(1);
		Assert.True(r.panelJuara.activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("angkaHasil3"));
		Assert.Equal(15, PlayerPrefs.GetInt("acertos3"));
		Assert.Equal(15, PlayerPrefs.GetInt("acertosTemp3"));
		// A whole minute passes without a time-out, so winning stops the clock.
		Main("60");
		Assert.False(r.panelWaktuHabis.activeSelf);
	}

	[Fact]
	public void RoundAfterALostOne_CountsOnlyItsOwnAnswers()
	{
		adegan.Mulai();
		Main("btnJawabSiapYes");
		JawabBenar(1);
		// A lost round followed by mainLagi puts the counter back to question 1.
		Main("15", "resposta " + HurufSalah(), "5", "mainLagi");
		Assert.Equal("Pertanyaan 1 dari 15 pertanyaan", r.infoPertanyaan.text);

		Main("btnJawabSiapYes");
		JawabBenar(15);
		// With idTema never set, GetInt returns 0, hence the "0" suffix; 15 shows the earlier
		// round's answer is not counted.
		Assert.Equal(10, PlayerPrefs.GetInt("angkaHasilTemp0"));
		Assert.Equal(15, PlayerPrefs.GetInt("acertosTemp0"));
	}

	[Fact]
	public void FiftyFifty_BlanksTwoWrongOptionsAndKeepsTheRightOne()
	{
		adegan.Mulai();
		string benar = Benar();
		Main("limapuluh");
		string[] kosong = huruf.Where(h => Pilihan(h).text == "").ToArray();
		Assert.Equal(2, kosong.Length);
		Assert.All(kosong, h => Assert.False(Tombol(h).interactable));
		Assert.Single(huruf, h => Pilihan(h).text == benar);
		Assert.False(r.btnLimapuluh.interactable);
		Assert.True(r.btnLimapuluh_close.activeSelf);
	}

	[Fact]
	public void AskTheAudience_GivesTheLargestShareToTheRightAnswer()
	{
		adegan.Mulai();
		Main("askAudience");
		Assert.Equal(Benar(), r.TextAsk1.text);
		// Percent texts such as "45%" lose the sign before parsing, and the first slot, holding
		// the right answer, must be the largest.
		int[] persen = new[] { r.persenAsk1, r.persenAsk2, r.persenAsk3, r.persenAsk4 }.Select(t => int.Parse(t.text.TrimEnd('%'))).ToArray();
		Assert.Equal(100, persen.Sum());
		Assert.Equal(persen.Max(), persen[0]);
		Assert.True(r.panelAskAudince.activeSelf);

		Main("askAudienceFinal", "askAudienceClose");
		Assert.False(r.btnAskAudience.interactable);
		Assert.Equal("host_ask_audience", GameObject.Find("host").GetComponent<Animator>().trigger);
		Assert.Equal("tr_ask_audience_out", GameObject.Find("Ask Audience Final").GetComponent<Animator>().trigger);
	}

	[Fact]
	public void PhoneAFriend_NamesTheRightAnswerAndPausesTheClock()
	{
		adegan.Mulai();
		// One second after the clock starts it reads 29, and nine seconds of the call later it
		// still reads 29.
		Main("btnJawabSiapYes", "15", "1", "CallFrends", "9");
		Assert.Equal(Benar(), r.textJawabanCall.text);
		Assert.InRange(int.Parse(r.textPersenCall.text.TrimEnd('%')), 60, 99);
		Assert.Equal("29", r.timerText.text);
		Main("1");
		Assert.True(r.timerIsActive);

		Main("CallFrends", "1", "CallFrendsClose");
		Assert.True(r.timerIsActive);
		Assert.Equal("phone_friend_out", GameObject.Find("PhoneFriends").GetComponent<Animator>().trigger);

		// After a wrong answer, 40 s pass without a time-out.
		Main("resposta " + HurufSalah(), "40");
		Assert.False(r.panelWaktuHabis.activeSelf);
	}

	[Fact]
	public void PlayAgain_ResetsTheRoundAndShowsAnAd()
	{
		adegan.Mulai();
		// A round lost after using fifty-fifty leaves blanked options and a used button, which
		// mainLagi has to restore.
		Main("btnJawabSiapYes", "15", "resposta " + HurufBenar(), "5", "15", "limapuluh", "resposta " + HurufSalah(), "5");
		Main("mainLagi");
		Assert.False(r.panelMainLagi.activeSelf);
		Assert.Equal("Pertanyaan untuk hadiah Rp.50.000", TeksHost());
		Assert.Equal("Rp.0", r.txtHadiah.text);
		Assert.NotEqual(Color.green, r.btnLevel2.image.color);
		Assert.All(huruf, h => Assert.True(Tombol(h).interactable && Pilihan(h).text != ""));
		Assert.True(r.btnLimapuluh.interactable);
		Assert.False(r.btnLimapuluh_close.activeSelf);

		Main("1");
		Assert.Contains("ads: interstitial shown", keluaran.ToString());
		Main("2");
		// Counts two requests: one from Mulai and one after the ad is shown.
		Assert.Equal(2, keluaran.ToString().Split("ads: interstitial requested").Length - 1);
	}

	[Fact]
	public void ExitPanel_ContinuesWithANewRoundOrGoesBackToTheMenu()
	{
		adegan.Mulai();
		Main("btnJawabSiapYes", "15", "keluar");
		Assert.True(r.panelKeluar.activeSelf);
		// Thirty-one seconds without a time-out show the left round's clock no longer runs.
		Main("lanjut", "31");
		Assert.False(r.panelKeluar.activeSelf);
		Assert.Equal("Pertanyaan untuk hadiah Rp.50.000", TeksHost());
		Assert.False(r.panelWaktuHabis.activeSelf);
		Main("btnJawabSiapYes", "15", "CallFrends", "keluar", "lanjut", "45");
		Assert.False(r.panelWaktuHabis.activeSelf);

		// No scene is loaded after 1 s, but "menu" is loaded by the 2 s mark.
		Main("kembaliMenu", "1");
		Assert.DoesNotContain("Application.LoadLevel", keluaran.ToString());
		Main("1");
		Assert.Contains("Application.LoadLevel: menu", keluaran.ToString());
	}
}
