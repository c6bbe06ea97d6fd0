using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

public partial class Responder : MonoBehaviour 
{
	//GAME
	public void pertanyaanSelanjutnya()
	{//fungsi jawab pertanyaan

		// statusMusic 0 means sound is on, and any other value silences the question audio.
		if (statusMusic == 0) {
			pertanyaan.GetComponent<AudioSource> ().Play ();
		} else {
			pertanyaan.GetComponent<AudioSource> ().Stop ();
		}

		animHost.SetTrigger ("tanya_baru");

		panelKoreksi.SetActive (false);
		imgBenar.SetActive (false);

		btnA.image.color = new Color (255f, 255f, 255f, 255f);
		btnB.image.color = new Color (255f, 255f, 255f, 255f);
		btnC.image.color = new Color (255f, 255f, 255f, 255f);
		btnD.image.color = new Color (255f, 255f, 255f, 255f);

		
		btnA.interactable = true;
		btnB.interactable = true;
		btnC.interactable = true;
		btnD.interactable = true;

		// The slider restarts from a single frame's share of myTimerSlider, and the main timer
		// resets to 30 seconds before the countdown coroutine starts.
		circularSilder.fillAmount = 0;
		circularSilder.fillAmount += Time.deltaTime / myTimerSlider;
		myTimerUtama = 30.0f;
		timerText.text = "00"; 

		tandaLevel ();//fungsi menandai level
	
		Debug.Log ("id pertanyaan :" + idPertanyaan + "");

		
		// idPertanyaan is the level, so the last question is jmlPertanyaan. Anything past that
		// ends the round.
		if (idPertanyaan <= jmlPertanyaan) { //ini fungsi menentukan pertanyaan selanjutnya
			StartCoroutine( ieTimerActive ());

			//ini adalah fungsi menentukan pertanyaan sample yg akan di kerjakan
			inisiasi();
			
			Debug.Log("id pertanyaanku :" + idPertanyaanku + "");
			
			pertanyaan.text = ""+pertanyaanku+"";

			acakpilihan();
			
			infoPertanyaan.text = "Pertanyaan " + idPertanyaan + " dari " + jmlPertanyaan + " pertanyaan"; //text "pertanyaan x dari y pertanyaan"

			// Must follow acakpilihan, because it reads the texts the shuffle has just written to
			// the buttons.
			inisiasiListSalah();//ini adalah fungsi menentukan salah satu pilihan yang salah

			// Random.Range with ints excludes the upper bound, so this picks 0, 1 or 2, one of the
			// three wrong options kept in listSalah. If two options share the correct text, the list
			// has fewer than three entries and this index can run past its end.
			idnumSalah = Random.Range (0, 3);//adalah random pilihan yang salah mana yang di informasikan

			salahPilihan = listSalah[idnumSalah];

		} else { //kalo pertanyaan sudah habis

			Debug.Log("juara");

			panelJuara.SetActive(true);
			
			timerIsActive = false;
			
			// The result is a score out of 10. For example, 12 correct out of 15 gives 10 * 0.8 =
			// 8 if acertos is fractional.
			media = 10 * (acertos / jmlPertanyaan);
			
			angkaHasil = Mathf.RoundToInt(media);
			
			//Save Skor
			if(angkaHasil > PlayerPrefs.GetInt ("angkaHasil"+idTema+"")){
				PlayerPrefs.SetInt("angkaHasil"+idTema+"", angkaHasil);//saat akhir pertanyaan di save
				PlayerPrefs.SetInt("acertos"+idTema+"", (int)acertos);//saat akhir pertanyaan di save
			}
			//save skor
			PlayerPrefs.SetInt("angkaHasilTemp"+idTema+"", angkaHasil);//saat akhir pertanyaan di save
			PlayerPrefs.SetInt("acertosTemp"+idTema+"", (int)acertos);//saat akhir pertanyaan di save
		}
		
	}//end of fungsi pertanyaanSelanjutnya

	public void inisiasi(){//fungsi mengambil pertanyaan dari bank soal

		idPertanyaanku = Random.Range(0, arrayPertanyaan.Length);
		pertanyaanku = arrayPertanyaan[idPertanyaanku];
		pilihanku1 = jawaban[idPertanyaanku];

		// The other three options of the question, in the order A-D.
		List<string> pilihanLain = new List<string>{arrayPilihanA[idPertanyaanku], arrayPilihanB[idPertanyaanku], arrayPilihanC[idPertanyaanku], arrayPilihanD[idPertanyaanku]};
		pilihanLain.Remove(pilihanku1);
		pilihanku2 = pilihanLain[0];
		pilihanku3 = pilihanLain[1];
		pilihanku4 = pilihanLain[2];

	}//end of inisiasi

	public void inisiasiListSalah(){

		// Builds a fresh list each question from the option texts as shown after shuffling,
		// keeping every option whose text differs from pilihanku1. With four distinct answers it
		// holds exactly three entries.
		listSalah= new List<string>();
		if(pilihanA.text != pilihanku1){
			listSalah.Add(pilihanA.text);
		}
		
		if(pilihanB.text != pilihanku1){
			listSalah.Add(pilihanB.text);
		}
		
		
		if(pilihanC.text != pilihanku1){
			listSalah.Add(pilihanC.text);
		}
		
		
		if(pilihanD.text != pilihanku1){
			listSalah.Add(pilihanD.text);
		}


	}//end of function inisiasilist salah

	public void acakpilihan(){


		 // The integer overload excludes the upper bound, so this yields 1 to 6, one branch each
		 // below. Only six of the 24 orderings are used.
		 altPilihku = Random.Range(1,7);

		if(altPilihku == 1){

			pilihanA.text = ""+pilihanku1+"";
			pilihanB.text = ""+pilihanku2+"";
			pilihanC.text = ""+pilihanku3+"";
			pilihanD.text = ""+pilihanku4+"";

		}else if(altPilihku == 2){

			pilihanA.text = ""+pilihanku2+"";
			pilihanB.text = ""+pilihanku1+"";
			pilihanC.text = ""+pilihanku3+"";
			pilihanD.text = ""+pilihanku4+"";

		}else if(altPilihku == 3){

			pilihanA.text = ""+pilihanku3+"";
			pilihanB.text = ""+pilihanku2+"";
			pilihanC.text = ""+pilihanku1+"";
			pilihanD.text = ""+pilihanku4+"";

		}else if(altPilihku == 4){
			
			pilihanA.text = ""+pilihanku4+"";
			pilihanB.text = ""+pilihanku2+"";
			pilihanC.text = ""+pilihanku3+"";
			pilihanD.text = ""+pilihanku1+"";

		}else if(altPilihku == 5){

			pilihanA.text = ""+pilihanku1+"";
			pilihanB.text = ""+pilihanku3+"";
			pilihanC.text = ""+pilihanku2+"";
			pilihanD.text = ""+pilihanku4+"";

		}else if(altPilihku == 6){

			pilihanA.text = ""+pilihanku4+"";
			pilihanB.text = ""+pilihanku1+"";
			pilihanC.text = ""+pilihanku3+"";
			pilihanD.text = ""+pilihanku2+"";
		}

	

		// The integer overload gives 1 or 2, choosing between the two chart sprite sets and the
		// matching phone-friend icons.
		idchart = Random.Range(1,3);//number 3 itu  == chart ada 2 kemungkinan jumlah data

		switch(idchart)
		{
		case 1:
			// The chart name follows whichever button now shows pilihanku1, so this must run after
			// the texts above are assigned. If no button matches, strSpriteGrafik keeps its
			// previous value.
			if (pilihanA.text == pilihanku1) {
				strSpriteGrafik = "chart_a_1"; 
			}else if(pilihanB.text == pilihanku1){
				strSpriteGrafik = "chart_b_1"; 
			}else if(pilihanC.text == pilihanku1){
				strSpriteGrafik = "chart_c_1"; 
			}else if(pilihanD.text == pilihanku1){
				strSpriteGrafik = "chart_d_1"; 
			}

			//image bantuan frend
			spriteIconPhone = Resources.Load<Sprite> ("phonefrend"); 
			imgBantuanPhone.GetComponent <Image> ().sprite = spriteIconPhone;
			
			spriteIconPhoneOn = Resources.Load<Sprite> ("phonefrend_on"); 
			imgBantuanPhoneOn.GetComponent <Image> ().sprite = spriteIconPhoneOn;
			
			break;
		case 2:
			if (pilihanA.text == pilihanku1) {
				strSpriteGrafik = "chart_a_2"; 
			}else if(pilihanB.text == pilihanku1){
				strSpriteGrafik = "chart_b_2"; 
			}else if(pilihanC.text == pilihanku1){
				strSpriteGrafik = "chart_c_2"; 
			}else if(pilihanD.text == pilihanku1){
				strSpriteGrafik = "chart_d_2"; 
			}
			
			//image bantuan frend 
			spriteIconPhone = Resources.Load<Sprite> ("phonefrend2"); 
			imgBantuanPhone.GetComponent <Image> ().sprite = spriteIconPhone;
			
			spriteIconPhoneOn = Resources.Load<Sprite> ("phonefrend2_on"); 
			imgBantuanPhoneOn.GetComponent <Image> ().sprite = spriteIconPhoneOn;
			
			break; 
		}

		// The sprite is loaded by name from a Resources folder, so names like "chart_b_2" must
		// exist there under exactly that name.
		spriteGrafik = Resources.Load<Sprite> (strSpriteGrafik);
		imgBantuanAsk.GetComponent <Image> ().sprite = spriteGrafik;

	}//end of acakpilihan(){}

	public void tandaLevel(){

		// The ladder is coloured one step per question. Steps 5, 10 and 15 get the same green as
		// the milestone levels, and the others turn yellow.
		switch(idPertanyaan)
		{
		// Reaching level 1 also resets the shown prize to nothing won.
		case 1:
			btnLevel1.image.color = new Color32 (0, 216, 61, 255);
			txtHadiah.text = "Rp.0";

			break;
		case 2:
			btnLevel2.image.color = Color.yellow;
			break;
		case 3:
			btnLevel3.image.color = Color.yellow;
			break;
		case 4: 
			btnLevel4.image.color = Color.yellow;
			break;
		case 5:
			btnLevel5.image.color = new Color32 (0, 216, 61, 255);
			break;
		case 6:
			btnLevel6.image.color = Color.yellow;
			break;
		case 7:
			btnLevel7.image.color = Color.yellow;
			break;
		case 8:
			btnLevel8.image.color = Color.yellow;
			break;
		case 9:
			btnLevel9.image.color = Color.yellow;
			break;
		case 10:
			btnLevel10.image.color = new Color32 (0, 216, 61, 255);
			break;
		case 11:
			btnLevel11.image.color = Color.yellow;
			break;
		case 12:
			btnLevel12.image.color = Color.yellow;
			break;
		case 13:
			btnLevel13.image.color = Color.yellow;
			break;
		case 14:
			btnLevel14.image.color = Color.yellow;
			break;
		case 15:
			btnLevel15.image.color = new Color32 (0, 216, 61, 255);
			break;
		}//end of swtich
		
	}//end of tandalevel()

	/// <summary>
	/// Only sets txtTarget. The caller puts it into the host's text.
	/// </summary>
	public void TargetHadiah(){
		
		switch(idPertanyaan)
		{
		case 1:
			txtTarget = "Rp.50.000";
			break;
		case 2:
			txtTarget = "Rp.125.000";
			break;
		case 3:
			txtTarget = "Rp.250.000";
			break;
		case 4: 
			txtTarget = "Rp.500.000";
			break;
		case 5:
			txtTarget = "Rp.1.000.000";
			break;
		case 6:
			txtTarget = "Rp.2.000.000";
			break;
		case 7:
			txtTarget = "Rp.4.000.000";
			break;
		case 8:
			txtTarget = "Rp.8.000.000";
			break;
		case 9:
			txtTarget = "Rp.16.000.000";
			break;
		case 10:
			txtTarget = "Rp.32.000.000";
			break;
		case 11:
			txtTarget = "Rp.64.000.000";
			break;
		case 12:
			txtTarget = "Rp.125.000.000";
			break;
		case 13:
			txtTarget = "Rp.250.000.000";
			break;
		case 14:
			txtTarget = "Rp.500.000.000";
			break;
		case 15:
			txtTarget = "Rp.1.000.000.000";
			break;			
		}//end of swtich
		
	}//end of function hadiah target

	public void BesarHadiah(){//fungsi memperbaharui hadiah sesuai level

		switch(idPertanyaan)
		{
		case 1:
			txtHadiah.text = "Rp.50.000";
			txtPanelHadiah.text = "Rp.50.000";
			break;
		case 2:
			txtHadiah.text = "Rp.125.000";
			txtPanelHadiah.text = "Rp.125.000";
			break;
		case 3:
			txtHadiah.text = "Rp.250.000";
			txtPanelHadiah.text = "Rp.250.000";
			break;
		case 4: 
			txtHadiah.text = "Rp.500.000";
			txtPanelHadiah.text = "Rp.500.000";
			break;
		case 5:
			txtHadiah.text = "Rp.1.000.000";
			txtPanelHadiah.text = "Rp.1.000.000";
			break;
		case 6:
			txtHadiah.text = "Rp.2.000.000";
			txtPanelHadiah.text = "Rp.2.000.000";
			break;
		case 7:
			txtHadiah.text = "Rp.4.000.000";
			txtPanelHadiah.text = "Rp.4.000.000";
			break;
		case 8:
			txtHadiah.text = "Rp.8.000.000";
			txtPanelHadiah.text = "Rp.8.000.000";
			break;
		case 9:
			txtHadiah.text = "Rp.16.000.000";
			txtPanelHadiah.text = "Rp.16.000.000";
			break;
		case 10:
			txtHadiah.text = "Rp.32.000.000";
			txtPanelHadiah.text = "Rp.32.000.000";
			break;
		case 11:
			txtHadiah.text = "Rp.64.000.000";
			txtPanelHadiah.text = "Rp.64.000.000";
			break;
		case 12:
			txtHadiah.text = "Rp.125.000.000";
			txtPanelHadiah.text = "Rp.125.000.000";
			break;
		case 13:
			txtHadiah.text = "Rp.250.000.000";
			txtPanelHadiah.text = "Rp.250.000.000";
			break;
		case 14:
			txtHadiah.text = "Rp.500.000.000";
			txtPanelHadiah.text = "Rp.500.000.000";
			break;
		case 15:
			txtHadiah.text = "Rp.1.000.000.000";
			txtPanelHadiah.text = "Rp.1.000.000.000";
			break;			
		}//end of swtich

	}//end of function besarahdiah

	public void besarHadiahSelesai(){//fungsi untuk jadikan besar hadiah di tampill di scene menucontiWin
		// Leaving at a given level pays the last milestone passed: nothing before level 2, 50.000
		// through level 5, 1.000.000 through 10, and 32.000.000 beyond. The same amount is stored
		// as a plain digit string.
		switch(idPertanyaan)
		{
		case 1:
			txtFinalHadiah.text = "Rp.0";
			txtFinalHadiahJwbSalah.text = "Rp.0";
			//simpan ke local
			PlayerPrefs.SetString("simpanSkorPrefs", "0");
			
			break;
		case 2:
		case 3:
		case 4:
		case 5:
			txtFinalHadiah.text = "Rp.50.000";
			txtFinalHadiahJwbSalah.text = "Rp.50.000";
			//simpan ke local
			PlayerPrefs.SetString("simpanSkorPrefs", "50000");
			
			break;
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
			txtFinalHadiah.text = "Rp.1.000.000";
			txtFinalHadiahJwbSalah.text = "Rp.1.000.000";
			//simpan ke local
			PlayerPrefs.SetString("simpanSkorPrefs", "1000000");
			
			break;
		case 11:
		case 12:
		case 13: 
		case 14:
		case 15:
			txtFinalHadiah.text = "Rp.32.000.000";
			txtFinalHadiahJwbSalah.text = "Rp.32.000.000";
			//simpan ke local
			PlayerPrefs.SetString("simpanSkorPrefs", "32000000");
			break;
		}//end of swtich
	}//void besarHadiahSelesai


	//Saat Lanjut main
	public void lanjut()
	{
		//standard untuk skip jd new game dari menu utama
		panelKeluar.SetActive(false);		
		
		// Continuing after the exit panel restarts a full round rather than resuming the current
		// question.
		mainLagi();
	}//end of void  lanjut


	//MAIN LAGI
	public void mainLagi()
	{

		if (statusMusic == 0) {
			pertanyaan.GetComponent<AudioSource> ().Play ();
		} else {
			pertanyaan.GetComponent<AudioSource> ().Stop ();
		}
		//TIMER
		// The new round's clock waits for its ready dialog, as at the start.
		timerIsActive = false;
		if (timerCallPrend != null) StopCoroutine(timerCallPrend);
		circularSilder.fillAmount = 0;
		circularSilder.fillAmount += Time.deltaTime / myTimerSlider;
		myTimerUtama = 30.0f;
		timerText.text = "00"; 
		
		// A new round starts at level 1, in line with the ladder reset below, and counts its own
		// right answers.
		idPertanyaan = 1;
		acertos = 0;

		animPertanyaan.SetTrigger ("tanya_out");
		
		// Needs idPertanyaan already set, because the target depends on the level.
		TargetHadiah();
		textTargetHadiahHostGO.GetComponent<Text> ().text = "Pertanyaan untuk hadiah " + txtTarget;
		
		inisiasi();
		pertanyaan.text = ""+pertanyaanku+"";
		
		// acakpilihan draws its own value again, so this value is only logged.
		altPilihku = Random.Range(1,7);
		Debug.Log ("alt pilihku =" + altPilihku + "");
		acakpilihan();
		infoPertanyaan.text = "Pertanyaan " + idPertanyaan + " dari " + jmlPertanyaan + " pertanyaan";
		
		inisiasiListSalah();//ini adalah fungsi menentukan salah satu pilihan yang salah
		
		// Draws from 0 to 2, as in pertanyaanSelanjutnya, with the same dependence on three
		// distinct wrong answers.
		idnumSalah = Random.Range (0, 3);//adalah random pilihan yang salah mana yang di informasikan
		
		salahPilihan = listSalah[idnumSalah];
		
		panelMainLagi.SetActive(false);
		panelWaktuHabis.SetActive(false);

		panelJuara.SetActive (false);

		// Level 1 is marked green as the starting step, and every other level returns to white.
		btnLevel1.image.color = new Color32 (0, 216, 61, 255);
		btnLevel2.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel3.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel4.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel5.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel6.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel7.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel8.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel9.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel10.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel11.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel12.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel13.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel14.image.color = new Color (255f, 255f, 255f, 255f);
		btnLevel15.image.color = new Color (255f, 255f, 255f, 255f);

		txtHadiah.text = "Rp.0";

		btnA.image.color = new Color (255f, 255f, 255f, 255f);
		btnB.image.color = new Color (255f, 255f, 255f, 255f);
		btnC.image.color = new Color (255f, 255f, 255f, 255f);
		btnD.image.color = new Color (255f, 255f, 255f, 255f);
		
		btnA.interactable = true;
		btnB.interactable = true;
		btnC.interactable = true;
		btnD.interactable = true;

		// Hides the used-lifeline covers and re-enables all three lifelines for the new round.
		btnLimapuluh_close.SetActive(false);
		btnCallfrends_close.SetActive(false);
		btnAskAudience_close.SetActive(false);

		btnLimapuluh.interactable = true;
		btnCallfrends.interactable = true;
		btnAskAudience.interactable = true;
		
		if (statusMusic == 0) {
			GetComponent<AudioSource>().Play();
		} else {
			GetComponent<AudioSource>().Stop();
		}
		// The interstitial is shown one second later, and the host animation and the next ad
		// request follow two seconds after that.
		StartCoroutine (ieAds());

	}//end of mainLagi()

	IEnumerator ieAds(){
		yield return new WaitForSeconds (1f);
		
		Debug.Log("iklan");
		googleAdsTwoScript.ShowInterstitial();
		

		StartCoroutine (iehostMainLagi ());
	}//end of ieads
	
	IEnumerator iehostMainLagi(){
		yield return new WaitForSeconds (2f);
		
		animHost.SetTrigger ("tanya_siap_main_lagi");
		
		// The next interstitial is requested only after the current one has been shown.
		googleAdsTwoScript.RequestInterstitial();
	}//end of iehostmainlagi
	public void kembaliMenu()
	{
		// Shows the ad already loaded and requests the next one straight away, before the scene
		// change.
		googleAdsTwoScript.ShowInterstitial();
		googleAdsTwoScript.RequestInterstitial();

		StartCoroutine(ieKembaliMenu());
	}//end of fn kembaliMenu

	IEnumerator ieKembaliMenu(){
		// The two-second wait gives the ad time to appear before the menu scene loads.
		yield return new WaitForSeconds (2f);
		Application.LoadLevel("menu");
		// Runs after the scene load is requested, while this object still exists.
		panelJuara.SetActive(false);
	}//end of ieKembaliMenu

	//Saat keluar permainan
	public void keluar()
	{
		panelKeluar.SetActive(true);

		// Same rule: panel sound plays only when statusMusic is 0.
		if (statusMusic == 0) {
			panelKeluar.GetComponent<AudioSource> ().Play ();
		} else {
			panelKeluar.GetComponent<AudioSource> ().Stop ();
		}
	}//end of keluar


}//end
