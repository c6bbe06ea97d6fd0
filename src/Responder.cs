/*
 * Runs one quiz round on a Unity scene. Start finds the scene objects, reads the music, theme and
 * player-character settings from PlayerPrefs, and prepares the first question through inisiasi,
 * acakpilihan and inisiasiListSalah. Update counts down only while timerIsActive is set. An answer
 * button calls resposta, which starts a two-second check comparing the option's shown text with
 * pilihanku1. A right answer moves to the next question through waitPertanyaanSelanjutnya; a wrong
 * one ends the round through besarHadiahSelesai and panelMainLagi. The lifelines read the same
 * shared state: pilihanku1, listSalah and salahPilihan. statusMusic 0 plays each sound, and any
 * other value stops it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class Responder : MonoBehaviour {

	/// <summary>
	/// Read from the PlayerPrefs key "idTema" in Start.
	/// </summary>
	private int idTema;
	private int idchart;

	private string strSpriteGrafik;
	public Sprite spriteGrafik;

	private Sprite spriteIconPhone;
	public GameObject imgBantuanPhone;
	private Sprite spriteIconPhoneOn;
	public GameObject imgBantuanPhoneOn;
	public GameObject imgBantuanAsk;
	/// <summary>
	/// Seconds left in the countdown, starting at 30. Update subtracts the frame time and clamps it
	/// at 0.
	/// </summary>
	private float myTimerUtama = 30f;
	/// <summary>
	/// Full length in seconds of the circular fill. Update adds deltaTime / 40 each active frame,
	/// so when the 30-second countdown reaches 0 the fill stands at 30 / 40 = 0.75.
	/// </summary>
	public float myTimerSlider = 40f;
	private float myTimerPilihan = 3f;

    public Text pertanyaan;
    public Button btnA;
    public Button btnB;
    public Button btnC;
    public Button btnD;

    public Button btnLimapuluh;
    public Button btnCallfrends;
    public Button btnAskAudience;

    public Button btnLevel1;
    public Button btnLevel2;
    public Button btnLevel3;
    public Button btnLevel4;
    public Button btnLevel5;
    public Button btnLevel6;
	public Button btnLevel7;
    public Button btnLevel8;
    public Button btnLevel9;
    public Button btnLevel10;
    public Button btnLevel11;
    public Button btnLevel12;
	public Button btnLevel13;
    public Button btnLevel14;
    public Button btnLevel15;

    public Text txtHadiah;
    public Text txtPanelHadiah;
    public Text txtFinalHadiah;
    public Text txtFinalHadiahJwbSalah;

    public GameObject btnLimapuluh_close;
    public GameObject btnCallfrends_close;
    public GameObject btnAskAudience_close;

	public Text pilihanA;
	public Text pilihanB;
	public Text pilihanC;
	public Text pilihanD;

	//soal
	private string pertanyaanku;
	/// <summary>
	/// Text of the correct answer. Every correctness check compares a button's displayed text
	/// against it, and the call and audience lifelines show it as their answer.
	/// </summary>
	private string pilihanku1;
	private string pilihanku2;
	private string pilihanku3;
	private string pilihanku4;
	/// <summary>
	/// The wrong answer that fifty-fifty keeps visible. Start sets it to listSalah[idnumSalah].
	/// </summary>
	private string salahPilihan;

	public Text infoPertanyaan;

	public string[] arrayPertanyaan;
    public string[] arrayPilihanA;
    public string[] arrayPilihanB;
    public string[] arrayPilihanC;
    public string[] arrayPilihanD;
	public string[] jawaban;

	private int idPertanyaan;
	private int idPertanyaanku;
	/// <summary>
	/// Count of correct answers. WaitAndShootA to WaitAndShootD raise it by one on each right
	/// answer.
	/// </summary>
	private float acertos;
	private float jmlPertanyaan;
	private float media;

	//panel
	public GameObject panelKoreksi;
	public GameObject imgBenar;
	public GameObject panelAskAudince;
	public GameObject panelCall;
	public GameObject panelKoreksiSalahGO;
    public GameObject panelMainLagi;
    public GameObject panelWaktuHabis;
    public GameObject panelKeluar;
    public GameObject emptyObject;
    public GameObject panelJuara;

	//hadiah
	private int angkaHasil;

	//sound
	public AudioClip benar;
	public AudioClip salah;
	public AudioClip bgSound;
	public AudioClip pertanyaanSound;

	//timer
	public Text timerText;
	public GameObject soundTimer;

    public bool timerIsActive;
    public Image circularSilder;

	private int idnumSalah;
	private int altPilihku;

	/// <summary>
	/// Wrong-answer texts. limapuluh and askAudience read indices 0 to 2, so the list must hold at
	/// least three entries before either runs.
	/// </summary>
	private List<string> listSalah;

	//ask
	public Text TextAsk1;
	public Text TextAsk2;
	public Text TextAsk3;
	public Text TextAsk4;
	public Text persenAsk1;
	public Text persenAsk2;
	public Text persenAsk3;
	public Text persenAsk4;

	//call
	public Text textPersenCall;
	public Text textJawabanCall;
	/// <summary>
	/// Handle of the phone-a-friend restart coroutine, kept so resposta can stop it.
	/// </summary>
	private Coroutine timerCallPrend;

	//music 
	private int statusMusic;

	//google ads
	private GameObject adsGO;
	private GoogleAdsTwo googleAdsTwoScript;

	private GameObject pertanyaanGO;
	private Animator animPertanyaan;
	private GameObject hostGO;
	private Animator animHost;
	private GameObject phoneFriendGO;
	private Animator animPhoneFriend;
	private GameObject askAudienceGO;
	private Animator animAskAudience;
	private GameObject noActionGO;

	private GameObject textTargetHadiahHostGO;
	private int playprefPemain;
	private GameObject badanPemainGO;

	private Sprite spriteIconPemain1;
    private Sprite spriteIconPemain2;

	private string txtTarget;
	void Start () 
	{
		// GameObject.Find returns only active objects, so each named object must be active when
		// the scene starts. Otherwise the GetComponent call on the next line fails on null.
		pertanyaanGO = GameObject.Find ("Tanya Jawab");
		animPertanyaan = pertanyaanGO.GetComponent<Animator>();
		hostGO = GameObject.Find ("host");
		animHost = hostGO.GetComponent<Animator>();
		phoneFriendGO = GameObject.Find ("PhoneFriends");
		animPhoneFriend = phoneFriendGO.GetComponent<Animator>();
		askAudienceGO = GameObject.Find ("Ask Audience Final");
		animAskAudience = askAudienceGO.GetComponent<Animator>();

		noActionGO = GameObject.Find ("PanelNoAction");

		textTargetHadiahHostGO = GameObject.Find ("text awal tanya");

		panelKoreksi.SetActive (false);
		imgBenar.SetActive (false);

		btnLimapuluh_close.SetActive (false);
        btnCallfrends_close.SetActive (false);
        btnAskAudience_close.SetActive (false);

		// Questions are numbered from 1. The count is set before inisiasi and before the info text
		// that shows it.
		idPertanyaan = 1;
		inisiasi();

		statusMusic = PlayerPrefs.GetInt("music");
        Debug.Log("statusmusic =" +statusMusic+ "");
		if(statusMusic == 0)
        {
			GetComponent<AudioSource>().Play();
			pertanyaan.GetComponent<AudioSource>().Play();
			btnA.GetComponent<AudioSource>().Play();
			btnB.GetComponent<AudioSource>().Play();
			btnC.GetComponent<AudioSource>().Play();
			btnD.GetComponent<AudioSource>().Play();
        }
        else
        {
			GetComponent<AudioSource>().Stop();
			pertanyaan.GetComponent<AudioSource>().Stop();
			btnA.GetComponent<AudioSource>().Stop();
			btnB.GetComponent<AudioSource>().Stop();
			btnC.GetComponent<AudioSource>().Stop();
			btnD.GetComponent<AudioSource>().Stop();
			
        }

		idTema = PlayerPrefs.GetInt("idTema");	

        // A float, so the label prints it without decimals: "Pertanyaan 1 dari 15 pertanyaan".
        jmlPertanyaan = 15f;

		circularSilder.fillAmount = 0;
		pertanyaan.text = pertanyaanku;
		//alt pilihan random
		altPilihku = UnityEngine.Random.Range (1, 7);
		 Debug.Log("alt pilihku =" +altPilihku+ "" );
		acakpilihan ();
		inisiasiListSalah ();
		// Picks one of the three wrong answers in listSalah (indices 0..2) to survive the fifty-fifty
		// lifeline. listSalah must be filled by inisiasiListSalah first.
		idnumSalah = UnityEngine.Random.Range (0, 3);
		salahPilihan = listSalah[idnumSalah];
		infoPertanyaan.text = "Pertanyaan " + idPertanyaan+" dari "+jmlPertanyaan+" pertanyaan";

		badanPemainGO = GameObject.Find("badanPemain") ;
		playprefPemain = PlayerPrefs.GetInt("pemainPrefs");

		// PlayerPrefs "pemainPrefs" 0 loads the first character sprite, and any other value loads
		// the second.
		if(playprefPemain == 0)
		{
			spriteIconPemain1 = Resources.Load<Sprite>("karakter peserta");
			badanPemainGO.GetComponent<Image>().sprite = spriteIconPemain1;

		}
		else
		{
			spriteIconPemain2 = Resources.Load<Sprite>("karakter peserta 2");
			badanPemainGO.GetComponent<Image>().sprite = spriteIconPemain2;
		}

		adsGO = GameObject.Find("ads");
		googleAdsTwoScript = adsGO.GetComponent<GoogleAdsTwo>();
	}
	
	// Update is called once per frame
	public void Update () 
	{
		 if (timerIsActive)
        {
            // Example: after 3 active seconds the fill is 3 / 40 = 0.075 and myTimerUtama is 27.
            circularSilder.fillAmount += Time.deltaTime / myTimerSlider;

            //Reduce the timer
            myTimerUtama -= Time.deltaTime;
            timerText.text = myTimerUtama.ToString("f0");

            // The seconds label is rounded with "f0", so it reads "10" for the whole second from
            // 10.5 down to 9.5; timesound runs once, on the frame whose previous label was not "10".
            if (myTimerUtama.ToString("f0") == "10" && (myTimerUtama + Time.deltaTime).ToString("f0") != "10")
            {
                timesound();
                Debug.Log("detik 10");
            }

            //Stop the timer when it reaches 0
            if (myTimerUtama <= 0)
            {
                // Clamping to 0 makes the label read "0" on this same frame, so the check below
                // still fires even after a long frame. For instance, going from 0.6 to -0.5 clamps
                // to 0, and 0 plus a 1.1-second frame rounds to "1", so waktuHabis runs.
                myTimerUtama = 0f;
                timerIsActive = false;
            }

            // "f0" rounds, so "0" already shows once fewer than 0.5 seconds remain; waktuHabis runs
            // once, on the frame the label turns to "0".
            if (myTimerUtama.ToString("f0") == "0" && (myTimerUtama + Time.deltaTime).ToString("f0") != "0")
            {
                waktuHabis();
            }
        }
	}
    //tanyaJawab_Siap close
    public void btnJawabSiapYes()
    {
		// The countdown does not start here. ieTimerActive turns it on 15 seconds later and
		// deactivates noActionGO at the same moment. txtTarget is filled by TargetHadiah just
		// before the host text is built from it.
		animHost.SetTrigger("dialog_close");

		TargetHadiah();
		textTargetHadiahHostGO.GetComponent<Text>().text = "Pertanyaan untuk hadiah "+txtTarget+"";
		StartCoroutine(ieTimerActive());
    }
	IEnumerator ieTimerActive()
	{
		yield return new WaitForSeconds(15f); 
            timerIsActive = true;
		    noActionGO.SetActive(false);
	}
    public void btnJawabSiapNo()
    {
		// Declining the question goes straight to keluar.
		keluar();
    }
   

	public void timesound()
	{
		// The timer sound object is activated even with music off; only its clip is skipped.
		soundTimer.SetActive(true);

		if(statusMusic == 0)
        {
			soundTimer.GetComponent<AudioSource>().Play();
        }
        else
        {
			soundTimer.GetComponent<AudioSource>().Stop();
        }
	}

    public void waktuHabis()
    {
        // Reached from Update once the label first shows "0". Like a wrong answer, it calls
        // besarHadiahSelesai and shows panelMainLagi after 3 seconds.
        panelWaktuHabis.SetActive(true);

		if(statusMusic== 1)
        {
			panelWaktuHabis.GetComponent<AudioSource>().Stop();
        }

		besarHadiahSelesai();
		StartCoroutine(iePnlMainLagi());
    }
	
	public void resposta (string alternativa)
    {
		// An answer ends phone a friend's pause: its pending restart of the clock is dropped.
		if (timerCallPrend != null) StopCoroutine(timerCallPrend);
		// Only "A" to "D" are handled; any other string does nothing beyond stopping the call
		// coroutine. Each branch marks the pick red, freezes the countdown, activates emptyObject
		// and starts its two-second check.
		if(alternativa == "A")
		{
			 if(statusMusic == 0)
            	{
					btnA.GetComponent<AudioSource>().Play();
            	}
            	else
				{
					btnA.GetComponent<AudioSource>().Stop();
				}
			btnA.image.color = Color.red;
			timerIsActive = false;
			emptyObject.SetActive(true);
			StartCoroutine(WaitAndShootA());
		}
		if(alternativa == "B")
		{
			  if(statusMusic == 0)
            	{
					btnB.GetComponent<AudioSource>().Play();
            	}
            	else
				{
					btnB.GetComponent<AudioSource>().Stop();
				}
			btnB.image.color = Color.red;
			timerIsActive = false;
			emptyObject.SetActive(true);
			StartCoroutine(WaitAndShootB());
		}
		if(alternativa == "C")
		{
			  if(statusMusic == 0)
            	{
					btnC.GetComponent<AudioSource>().Play();
            	}
            	else
				{
					btnC.GetComponent<AudioSource>().Stop();
				}
			btnC.image.color = Color.red;
			timerIsActive = false;
			emptyObject.SetActive(true);
			StartCoroutine(WaitAndShootC());
		}
		if(alternativa == "D")
		{
			  if(statusMusic == 0)
            	{
					btnD.GetComponent<AudioSource>().Play();
            	}
            	else
				{
					btnD.GetComponent<AudioSource>().Stop();
				}
			btnD.image.color = Color.red;
			timerIsActive = false;
			emptyObject.SetActive(true);
			StartCoroutine(WaitAndShootD());
		}
		
        
    }

    IEnumerator WaitAndShootA ()
    {
		// Two seconds pass before the verdict. During that time the red pick stays shown and
		// emptyObject stays active.
		yield return new WaitForSeconds (2f);
		Debug.Log (pilihanA.text);
		Debug.Log (pilihanku1 );

		emptyObject.SetActive(false);
		// The match is on displayed text, so the answer is right exactly when the button's label
		// equals pilihanku1.
		if (pilihanA.text == pilihanku1) {
			acertos++;
			panelKoreksi.SetActive (true);
			imgBenar.SetActive (true);

			if(statusMusic == 0)
            {
				panelKoreksi.GetComponent<AudioSource>().Play();
            }
            else
            {
				panelKoreksi.GetComponent<AudioSource>().Stop();
            }
			btnA.image.color = Color.green;
            // BesarHadiah runs at once, while the next question follows three seconds later from
            // the coroutine.
            StartCoroutine(waitPertanyaanSelanjutnya());
            BesarHadiah();
		} 
		else
		{
			// Turns green whichever other button shows pilihanku1, so the player sees the right
			// answer. If no label matches, no button turns green.
			if (pilihanB.text == pilihanku1) 
			{
				btnB.image.color = Color.green;
			} 
			else if (pilihanC.text == pilihanku1) 
			{
				btnC.image.color = Color.green;
			}
			else if(pilihanD.text == pilihanku1)
			{
				btnD.image.color = Color.green;
			}
		
			// Order: the prize is settled first, then the wrong-answer panel appears, then
			// iePnlMainLagi replaces that panel with panelMainLagi three seconds later.
			besarHadiahSelesai();
			panelKoreksiSalahGO.SetActive(true);
			StartCoroutine(iePnlMainLagi());

			if(statusMusic == 0)
            {
				panelMainLagi.GetComponent<AudioSource>().Play();
            }
            else
            {
				panelMainLagi.GetComponent<AudioSource>().Stop();
            }
		}
        
    }
	IEnumerator iePnlMainLagi()
	{
		// Keeps the wrong-answer panel up for 3 seconds before swapping to panelMainLagi.
		// waktuHabis uses the same swap.
		yield return new WaitForSeconds (3f);
		panelKoreksiSalahGO.SetActive (false);
		panelMainLagi.SetActive(true);
	}
	IEnumerator WaitAndShootB ()
    {
		
		
		yield return new WaitForSeconds (2f);
		Debug.Log (pilihanB.text);
		Debug.Log (pilihanku1 );

		
		emptyObject.SetActive(false);
		// Same flow as WaitAndShootA, with B as the pick and A, C and D searched for the correct
		// text.
		if (pilihanB.text == pilihanku1) {
			acertos++;
			panelKoreksi.SetActive (true);
			imgBenar.SetActive (true);

			if(statusMusic == 0)
            {
				panelKoreksi.GetComponent<AudioSource>().Play();
            }
            else
            {
				panelKoreksi.GetComponent<AudioSource>().Stop();
            }
			btnB.image.color = Color.green;
            StartCoroutine(waitPertanyaanSelanjutnya());
            BesarHadiah();
		} 
		else
		{
			if (pilihanA.text == pilihanku1) 
			{
				btnA.image.color = Color.green;
			} 
			else if (pilihanC.text == pilihanku1) 
			{
				btnC.image.color = Color.green;
			}
			else if(pilihanD.text == pilihanku1)
			{
				btnD.image.color = Color.green;
			}
			besarHadiahSelesai();
			panelKoreksiSalahGO.SetActive(true);
			StartCoroutine(iePnlMainLagi());
			if(statusMusic == 0)
           {
                panelMainLagi.GetComponent<AudioSource>().Play();
            }
            else
            {
				panelMainLagi.GetComponent<AudioSource>().Stop();
            }
		}
    }
    IEnumerator WaitAndShootC ()
    {
		
		
		yield return new WaitForSeconds (2f);
		Debug.Log (pilihanC.text);
		Debug.Log (pilihanku1 );

		
		emptyObject.SetActive(false);
		// Same flow as WaitAndShootA, with C as the pick and A, B and D searched for the correct
		// text.
		if (pilihanC.text == pilihanku1) {
			acertos++;
			panelKoreksi.SetActive (true);
			imgBenar.SetActive (true);

			if(statusMusic == 0)
            {
				panelKoreksi.GetComponent<AudioSource>().Play();
            }
            else
            {
				panelKoreksi.GetComponent<AudioSource>().Stop();
            }
			btnC.image.color = Color.green;
            StartCoroutine(waitPertanyaanSelanjutnya());
            BesarHadiah();
		} 
		else
		{
			if (pilihanA.text == pilihanku1) 
			{
				btnA.image.color = Color.green;
			} 
			else if (pilihanB.text == pilihanku1) 
			{
				btnB.image.color = Color.green;
			}
			else if(pilihanD.text == pilihanku1)
			{
				btnD.image.color = Color.green;
			}
			
			besarHadiahSelesai();
			panelKoreksiSalahGO.SetActive(true);
			StartCoroutine(iePnlMainLagi());
			if(statusMusic == 0)
            {
                panelMainLagi.GetComponent<AudioSource>().Play();
            }
            else
            {
				panelMainLagi.GetComponent<AudioSource>().Stop();
            }
		}
    }
    IEnumerator WaitAndShootD ()
    {
		
		yield return new WaitForSeconds (2f);
		Debug.Log (pilihanD.text);
		Debug.Log (pilihanku1 );

		emptyObject.SetActive(false);
		// Same flow as WaitAndShootA, with D as the pick and A, B and C searched for the correct
		// text.
		if (pilihanD.text == pilihanku1) {
			acertos++;
			panelKoreksi.SetActive (true);
			imgBenar.SetActive (true);

			if(statusMusic == 0)
            {
				panelKoreksi.GetComponent<AudioSource>().Play();
            }
            else
            {
				panelKoreksi.GetComponent<AudioSource>().Stop();
            }
			btnD.image.color = Color.green;
            StartCoroutine(waitPertanyaanSelanjutnya());
            BesarHadiah();
		} 
		else
		{
			if (pilihanA.text == pilihanku1) 
			{
				 btnA.image.color = Color.green;
			} 
			else if (pilihanB.text == pilihanku1) 
			{
				btnB.image.color = Color.green;
			}
			else if(pilihanC.text == pilihanku1)
			{
				btnC.image.color = Color.green;
			}
			besarHadiahSelesai();
			panelKoreksiSalahGO.SetActive(true);
			StartCoroutine(iePnlMainLagi());
			if(statusMusic == 0)
            {
                panelMainLagi.GetComponent<AudioSource>().Play();
            }
            else
            {
				panelMainLagi.GetComponent<AudioSource>().Stop();
            }
		}
    }
    public void limapuluh()
    {
		if(statusMusic == 0)
        {
			btnLimapuluh.GetComponent<AudioSource>().Play();
        }
        else
        {
			btnLimapuluh.GetComponent<AudioSource>().Stop();
        }

        // The button is disabled and its closed marker shown. No shown code re-enables it.
        btnLimapuluh.interactable = false;
        btnLimapuluh_close.SetActive(true);
        Debug.Log(listSalah[0]+" "+listSalah[1]+" "+listSalah[2]+"");
        Debug.Log(salahPilihan);

		// Blanks every option that is neither the correct answer nor the single kept wrong answer
		// salahPilihan, leaving two. The comparison is on displayed text, so two options with
		// identical text would both be kept or both cleared.
		if(pilihanA.text !=  pilihanku1 && pilihanA.text != salahPilihan  )
        {
            // Example: A shows the correct text, B listSalah[0], C listSalah[1] and D
            // listSalah[2], with salahPilihan equal to listSalah[1]. Then B and D are blanked and
            // disabled, and A and C remain.
            pilihanA.text = string.Empty;
            btnA.interactable = false;
        }
        if(pilihanB.text !=  pilihanku1 && pilihanB.text != salahPilihan )
        {
            pilihanB.text = string.Empty;
            btnB.interactable = false;
        }
        if(pilihanC.text !=  pilihanku1 && pilihanC.text != salahPilihan  )
        {
            pilihanC.text = string.Empty;
            btnC.interactable = false;
        }
        if(pilihanD.text !=  pilihanku1 && pilihanD.text != salahPilihan )
        {
            pilihanD.text = string.Empty;
            btnD.interactable = false;
        }
    }
    public void askAudience()
    {
        if(statusMusic == 0)
        {
			btnAskAudience.GetComponent<AudioSource>().Play();
        }
        else
        {
			btnAskAudience.GetComponent<AudioSource>().Stop();
        }
		// emptyObject is activated here and not deactivated in this method.
		emptyObject.SetActive(true);
        btnAskAudience.interactable = false;
        btnAskAudience_close.SetActive(true);
        Debug.Log(listSalah[0]+" "+listSalah[1]+" "+listSalah[2]+"");
        // The first row always shows the correct answer and receives the largest percentage below.
        // The three wrong answers fill the other rows in one of three orders.
        TextAsk1.text = pilihanku1;
        int optionAudience = UnityEngine.Random.Range(0, 3);
        if(optionAudience == 0)
        {
            TextAsk2.text= listSalah[0];
            TextAsk3.text= listSalah[1];
            TextAsk4.text= listSalah[2];
        }
        else if(optionAudience == 1)
        {
            TextAsk2.text= listSalah[1];
            TextAsk3.text= listSalah[0];
            TextAsk4.text= listSalah[2];
        }
        else if(optionAudience == 2)
        {

            TextAsk2.text= listSalah[2];
            TextAsk3.text= listSalah[1];
            TextAsk4.text= listSalah[0];
        }

        int randomA = 0;
        int randomB = 0;
        int randomC = 0;
        int randomD = 0;
        int total = 100;
        System.Random rnd = new System.Random();

        // Next excludes its upper bound, so randomA is 50 to 99. Each later share takes part of
        // what remains, and randomD gets the rest. The four values always sum to 100, and randomD
        // is at least 1.
        randomA = rnd.Next(50,total);
        total -= randomA;
        randomB = rnd.Next(0, total);
        total -= randomB;
        randomC = rnd.Next(0, total);
        total -= randomC;
        randomD = total;

        Debug.Log(randomA+" "+randomB+" "+randomC+" "+randomD+"");
        int[] randomNum = new int[] {randomA, randomB, randomC, randomD}; 
        // After sorting, randomNum[3] is randomA's value, because the other three sum to at most
        // 50. Example: 62, then 10 of 38, then 5 of 28, leaving 23. Sorted this gives 5, 10, 23,
        // 62, so the rows read 62%, 23%, 10%, 5%.
        Array.Sort(randomNum);
        Debug.Log(randomNum[0]+" "+randomNum[1]+" "+randomNum[2]+" "+randomNum[3]+"");

        persenAsk1.text = randomNum[3].ToString()+"%";
        persenAsk2.text = randomNum[2].ToString()+"%";
        persenAsk3.text = randomNum[1].ToString()+"%";
        persenAsk4.text = randomNum[0].ToString()+"%";
        panelAskAudince.SetActive(true);
    }

    //askAudinceFinalAction
    public void askAudienceFinal()
    {
        if(statusMusic == 0)
        {
			btnA.GetComponent<AudioSource>().Play();
        }
        else
        {
			btnA.GetComponent<AudioSource>().Stop();
        }
        btnAskAudience.interactable = false;
        btnAskAudience_close.SetActive(true);

		noActionGO.SetActive(true);
		animHost.SetTrigger("host_ask_audience");
		timerIsActive = false;
    }
    //close askAudience
    public void askAudienceClose()
    {
	   // Only plays the closing animation. The countdown stopped by askAudienceFinal is not
	   // restarted here.
	   animAskAudience.SetTrigger("tr_ask_audience_out");
    }
	public void CallFrends()
	{
		if(statusMusic == 0)
        {
			btnA.GetComponent<AudioSource>().Play();
        }
        else
        {
			btnA.GetComponent<AudioSource>().Stop();
        }
		animHost.SetTrigger("host_phone_prend");
		
		btnCallfrends.interactable = false;
        btnCallfrends_close.SetActive(true);
		// The integer Range excludes 100, so the friend's confidence is 60 to 99 percent. The
		// suggested answer is always pilihanku1.
		int persenCallPrend = UnityEngine.Random.Range(60, 100);
		textPersenCall.text = persenCallPrend.ToString()+"%";
        textJawabanCall.text = pilihanku1;

		timerIsActive = false;
		// The handle is stored so resposta can stop the pending restart.
		timerCallPrend = StartCoroutine(ieTimerActiveCallPrend());
		
	}
	IEnumerator ieTimerActiveCallPrend()
	{
		// Phone a friend pauses the countdown for 10 seconds. CallFrendsClose also restarts it, so
		// whichever happens first resumes the timer; an answer or a new round first drops this.
		yield return new WaitForSeconds(10f); 
            timerIsActive = true;
	}
	//panelCallclose
	public void CallFrendsClose()
	{
		if(statusMusic == 0)
        {
			btnCallfrends.GetComponent<AudioSource>().Play();
        }
        else
        {
			btnCallfrends.GetComponent<AudioSource>().Stop();
        }
		animPhoneFriend.SetTrigger("phone_friend_out");
		timerIsActive = true;
	}
    /// <summary>
    /// Runs three seconds after a correct answer. idPertanyaan is raised before TargetHadiah and
    /// pertanyaanSelanjutnya run, so both see the next question's number. noActionGO is activated
    /// again, and ieTimerActive clears it later, after the player confirms the next question.
    /// </summary>
    IEnumerator waitPertanyaanSelanjutnya()
    {
        yield return new WaitForSeconds (3f);
        panelKoreksi.SetActive(false);
        idPertanyaan++;
		TargetHadiah();
		textTargetHadiahHostGO.GetComponent<Text>().text = "Pertanyaan untuk hadiah "+txtTarget+"";
		animPertanyaan.SetTrigger("tanya_out");
		noActionGO.SetActive(true);
		pertanyaanSelanjutnya();
    }

}
