/*
 * Shows the end-of-level score panel. Each time it is enabled it hides the player and monsters,
 * restores normal time and reveals the stored highscore slot-machine style in a TextMesh. Two
 * panel buttons are tracked by an index that arrow keys and presses switch, with one highlight
 * object per index in mogaDugmici. Return, Space, or a completed click on Continue or X leaves the
 * panel, opening the lost screen when UmreoSkripta.PotvrdjenaSmrt is set and the level-passed
 * screen otherwise.
 */
using UnityEngine;
using System.Collections;



public class HighscoreEkran : MonoBehaviour {

	public GameObject ZvukGame;
	public GameObject Brus;
	public GameObject MonsteriSvi;

	public GameObject KomunikacijaGame;
	public GameObject TweetEkran;
	public GameObject LikeEkran;
	public GameObject RateEkran;
	public GameObject ProsaoLevelEkran;
	public GameObject NijeProsaoEkran;
	
	string rez;
	private int NoviHighScore;
	public TextMesh Score;
	private int brojPrikazivanja = 1;		

	private bool Rejtovano;
	private bool  Lajkovano;
	private bool Tvitovano;

	/// <summary>
	/// Index of the highlighted panel button; the code only sets it to 0 or 1, and it indexes
	/// mogaDugmici, so that array needs at least two entries.
	/// </summary>
	private int indeksaktivnogdugmeta;
	public GameObject[] mogaDugmici;

	string[] slova = new string[]{"!","@","#","$","%","^","&","(",")","-","?","<",">","~","`","??",":",";"};

	void Start () {

		gameObject.transform.position = new Vector3(Camera.main.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);

		KomunikacijaGame = GameObject.Find("Komunikacija");
		
		// The first run stores 1 so the key exists afterwards; later runs read whatever was saved.
		if(PlayerPrefs.HasKey("brojPrikazivanja")){
			brojPrikazivanja = PlayerPrefs.GetInt("brojPrikazivanja");
		}else{
			PlayerPrefs.SetInt("brojPrikazivanja",1);
		}
		// These flags depend only on whether each key exists, not on its stored value;
		// FacebookLike is what sets "lajkovano".
		if(PlayerPrefs.HasKey("rejtovano")){
			Rejtovano = true;
		}
		if(PlayerPrefs.HasKey("lajkovano")){
			Lajkovano = true;
 		}
		if(PlayerPrefs.HasKey("tvitovano")){
			Tvitovano = true;
		}
	
		// Assumes at least three children: the third is hidden and the first is recentred
		// horizontally within the panel.
		transform.GetChild(2).gameObject.SetActive(false);
		transform.GetChild(0).localPosition = new Vector3(0, transform.GetChild(0).localPosition.y, transform.GetChild(0).localPosition.z);
		indeksaktivnogdugmeta = 0;
		AktivirajMogaDugme();
	}

	/// <summary>
	/// Walks the digits from the right and puts a comma before every fourth, seventh and later
	/// digit: for 1234567 the text grows to 7, 67, 567, then ",567" gets 4 in front, ending as
	/// 1,234,567.
	/// </summary>
	private void PrevediScore(int p){
		int count = 0;
		string endscore = string.Empty;
		string ScoreNow = p.ToString();
		for(int i = ScoreNow.Length - 1; i > -1; i--){
			if(count % 3 == 0 && count != 0){	
				endscore = "," + endscore; 
			}
			count++;
			endscore = ScoreNow[i] + (endscore);
		}
		Score.text = endscore;
		Debug.Log(endscore);
	}

	void OnEnable () {
		Brus.SetActive(false);
		MonsteriSvi.SetActive(false);
		// WaitForSeconds in the reveal uses scaled time, so a time scale left at 0 by gameplay
		// would stall it.
		Time.timeScale = 1;
		NoviHighScore = PlayerPrefs.GetInt("highscore");
		print("script was enabled ");
 		StartCoroutine("Punjenje2");
	}

	/// <summary>
	/// Counts the text up from 0 to the score, waiting 1/NoviHighScore seconds per step, e.g. 0.01
	/// s for a score of 100, so the waits add up to about one second.
	/// </summary>
	private IEnumerator Punjenje(){
		Debug.Log ("timescale "+Time.timeScale);
		float cekaj = 1f/NoviHighScore;
		Debug.LogError("ceka "+cekaj);
		for(int i = 0; i <= NoviHighScore; i++){
			Score.text = i.ToString();
			yield return new WaitForSeconds(cekaj);
		}
	}

	/// <summary>
	/// Reveals the score right to left. First every digit flickers at random, then the lowest digit
	/// settles, then the next, with the text redrawn every 0.01 s. The exact score is written last.
	/// </summary>
	private IEnumerator Punjenje2(){
		int broj_cifara;
		// Digit count by integer division: for 347, 347/100 is 3 (not below 1) but 347/1000 is 0,
		// so three digits. Any score from 10000 upward lands in the five-digit case.
		if(NoviHighScore/10 < 1)
		{broj_cifara = 1;}
		else if(NoviHighScore/100 < 1)
		{broj_cifara = 2;}
		else if(NoviHighScore/1000 < 1)
		{broj_cifara = 3;    }
		else if(NoviHighScore/10000 < 1)
		{broj_cifara = 4;}else{
		{broj_cifara = 5;}	
		}
		Debug.Log("Broj cifara: "+broj_cifara);
		if (broj_cifara == 1){
			for(int i = 0; i<100 ;i++)
			{
				Score.text= UnityEngine.Random.Range(0,10).ToString();
				yield return new WaitForSeconds(0.01f);
			}
			Score.text= NoviHighScore.ToString();
		} 
		else if(broj_cifara == 2){
			// ostatak1 is the units digit, ostatak2 tens, ostatak3 hundreds and ostatak4
			// thousands, each found by dividing and taking the remainder by 10.
			int ostatak1 = (NoviHighScore)% 10;

			for(int i = 0; i<50 ;i++){
				Score.text = UnityEngine.Random.Range(0,10).ToString() 
						 + UnityEngine.Random.Range(0,10).ToString();
						yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<50 ;i++){
				Score.text = UnityEngine.Random.Range(0,10).ToString() 
						 + ostatak1.ToString();	
						yield return new WaitForSeconds(0.01f);
						 }
			Score.text = NoviHighScore.ToString();
		}
		else if(broj_cifara == 3){
			int ostatak1 = (NoviHighScore)	% 10;
			int ostatak2 = (NoviHighScore/10) % 10;
			for(int i = 0; i<30 ;i++)
			{
				Score.text=  UnityEngine.Random.Range(0,10).ToString() + 
						UnityEngine.Random.Range(0,10).ToString() +
						UnityEngine.Random.Range(0,10).ToString(); 
				yield return new WaitForSeconds(0.01f);
			}
			// For 347 this shows two random digits then 7, and the next loop one random digit then
			// 47, before 347 is written.
			for(int i = 0; i<40 ;i++)
			{
				Score.text= UnityEngine.Random.Range(0,10).ToString() + 
				UnityEngine.Random.Range(0,10).ToString() +
					ostatak1.ToString(); 
				yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<40 ;i++)
			{
				Score.text= UnityEngine.Random.Range(0,10).ToString() + 
					ostatak2.ToString() +
					ostatak1.ToString(); 
				yield return new WaitForSeconds(0.01f);
			}
			Score.text = NoviHighScore.ToString();
		}
		else if(broj_cifara == 4){
			int ostatak1 = (NoviHighScore)	   % 10;
			int ostatak2 = (NoviHighScore/10)  % 10;
			int ostatak3 = (NoviHighScore/100) % 10;
			for(int i = 0; i<30 ;i++)
			{
				Score.text=  UnityEngine.Random.Range(0,10).ToString() + 
					UnityEngine.Random.Range(0,10).ToString() +
					UnityEngine.Random.Range(0,10).ToString() + 
					UnityEngine.Random.Range(0,10).ToString(); 
					yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<40 ;i++)
			{
				Score.text= UnityEngine.Random.Range(0,10).ToString() + 
					UnityEngine.Random.Range(0,10).ToString() +
					UnityEngine.Random.Range(0,10).ToString() + 
					ostatak1.ToString(); 
					yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<40 ;i++)
			{
				Score.text= UnityEngine.Random.Range(0,10).ToString() + 
					UnityEngine.Random.Range(0,10).ToString() +
					ostatak2.ToString() + 
					ostatak1.ToString(); 
					yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<40 ;i++)
			{
				Score.text= UnityEngine.Random.Range(0,10).ToString() + 
					ostatak3.ToString() +
					ostatak2.ToString() + 
					ostatak1.ToString(); 
					yield return new WaitForSeconds(0.01f);
			}
			Score.text = NoviHighScore.ToString();
		}
		else if(broj_cifara == 5){
			int ostatak1 = (NoviHighScore)	   % 10;
			int ostatak2 = (NoviHighScore/10)  % 10;
			int ostatak3 = (NoviHighScore/100) % 10;
			int ostatak4 = (NoviHighScore/1000) % 10;
			for(int i = 0; i<30 ;i++)
			{
				Score.text=  UnityEngine.Random.Range(0,10).ToString() + 
					UnityEngine.Random.Range(0,10).ToString() +
					UnityEngine.Random.Range(0,10).ToString() +
					UnityEngine.Random.Range(0,10).ToString() +
					UnityEngine.Random.Range(0,10).ToString();
				yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<40 ;i++)
			{
				Score.text=  UnityEngine.Random.Range(0,10).ToString() + 
					UnityEngine.Random.Range(0,10).ToString() +
					UnityEngine.Random.Range(0,10).ToString() +
					UnityEngine.Random.Range(0,10).ToString() +
					ostatak1.ToString(); 
					yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<40 ;i++)
			{
				Score.text=  UnityEngine.Random.Range(0,10).ToString() + 
					UnityEngine.Random.Range(0,10).ToString() +
					UnityEngine.Random.Range(0,10).ToString() + 
					ostatak2.ToString() +
					ostatak1.ToString(); 
					yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<40 ;i++)
			{
				Score.text= UnityEngine.Random.Range(0,10).ToString() + 
					UnityEngine.Random.Range(0,10).ToString() +
					ostatak3.ToString() +
					ostatak2.ToString() + 
					ostatak1.ToString(); 
					yield return new WaitForSeconds(0.01f);
			}
			for(int i = 0; i<40 ;i++)
			{
				Score.text= UnityEngine.Random.Range(0,10).ToString() + 
					ostatak4.ToString() +
					ostatak3.ToString() +
					ostatak2.ToString() + 
					ostatak1.ToString(); 
					yield return new WaitForSeconds(0.01f);
			}
			Score.text = NoviHighScore.ToString();
		}
	}

	void Update () {
		if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Space)){
			// The index is only ever 0 or 1, so Return or Space leaves the panel whichever button
			// is highlighted.
			if(indeksaktivnogdugmeta == 0 || indeksaktivnogdugmeta == 1){
			IzlaziIzEkrana();
			}
		}
		if(Input.GetKeyUp(KeyCode.RightArrow)){ 
			
		}
		if(Input.GetKeyUp(KeyCode.LeftArrow)){ 
			
		}
		// Only Up and Down move the highlight: Up returns it to 0, Down moves it to 1, and each
		// press refreshes the highlight objects.
		if(Input.GetKeyUp(KeyCode.UpArrow)){
			if(indeksaktivnogdugmeta == 1){
				indeksaktivnogdugmeta = 0;
			}
			AktivirajMogaDugme();  
		}
		if(Input.GetKeyUp(KeyCode.DownArrow)){
			if(indeksaktivnogdugmeta == 0){
				indeksaktivnogdugmeta = 1;
			}
			AktivirajMogaDugme();  
		}
		if(Input.GetMouseButtonDown(0)){
			rez = RaycastFunct(Input.mousePosition);	
			if(rez == "ContinueDugme" || rez == "xDugme" || rez == "FacebookDugme"){
				AnimateButton(GameObject.Find(rez), 1);
			}
			if(rez == "ContinueDugme"){
				indeksaktivnogdugmeta = 1;
				AktivirajMogaDugme();
			}else if(rez == "xDugme"){
				indeksaktivnogdugmeta = 0;
				AktivirajMogaDugme(); 
			}
		}
		if(Input.GetMouseButtonUp(0)){	
			if(rez == "ContinueDugme" || rez == "xDugme" || rez == "FacebookDugme"){
				AnimateButton(GameObject.Find(rez), 2);
				string temp = RaycastFunct(Input.mousePosition);
				// Acts only when the release ray hits the same named object as the press, so
				// dragging off a button cancels it.
				if(rez == temp){
					if(temp == "ContinueDugme" || temp ==  "xDugme"){
						IzlaziIzEkrana();
					}
					if(temp == "FacebookDugme"){
						StartCoroutine("Facebook");
					}
				}
			}
		}
	}

	public void IzlaziIzEkrana(){
		if(UmreoSkripta.PotvrdjenaSmrt){
			// Reklame opens NijeProsaoEkran before its first yield, so that happens inside
			// StartCoroutine, ahead of the deactivation below.
			StartCoroutine(Reklame());
			gameObject.SetActive(false);
		}else{
			ProsaoLevelEkran.SetActive(true);
			gameObject.SetActive(false);
		}
	}
		
	public void PrikaziTwFbRateReklame(){	
	}

	private string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		// Casts from the camera through the pointer up to 70 units and returns the hit object's
		// name, or an empty string on a miss; callers identify buttons by this name.
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward*4.71f);
		if ( Physics.Raycast(ray, out hit, 70)){
			return hit.transform.name;
		}
		return string.Empty;
	}

	/// <summary>
	/// Onoff 1 plays DugmeScaleUp forward, with a click sound when the "Sounds" preference is 1.
	/// Any other value plays it backward from its end, shrinking the button back. "Zatamni" is
	/// never animated.
	/// </summary>
	private void AnimateButton(GameObject btn, int Onoff){
		if(btn.name != "Zatamni"){
			if(Onoff == 1){
				if(PlayerPrefs.GetInt("Sounds")==1){
					ZvukGame.SendMessage("PustiZvuk",1);
				}
				btn.animation["DugmeScaleUp"].speed = 1;
				btn.animation.Play("DugmeScaleUp");
			}else{
				btn.animation["DugmeScaleUp"].speed = -1;
				btn.animation["DugmeScaleUp"].normalizedTime = 1;
				btn.animation.Play("DugmeScaleUp");
			}
		}
	}

	private IEnumerator Facebook(){
		yield return null;
	}

	private IEnumerator Reklame(){
		
		Debug.Log("Reklame "+brojPrikazivanja);
			NijeProsaoEkran.SetActive(true);
		yield return null;
	}

	private void AktivirajMogaDugme(){
		for(int i = 0; i < mogaDugmici.Length; i++){
			mogaDugmici[i].SetActive(false);
		}
		mogaDugmici[indeksaktivnogdugmeta].SetActive(true);
	}
}
