using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class Ending3Mgr : MonoBehaviour {

	public SoundMgr soundMgr;

	public GameObject firstObj;
	public Text[] firstTexts;
	public Button firstBtn;
	public Text firstClickText;

	public Image bookImg;
	public Image bookAfterImg;
	public Button bookBtn;
	public Text bookClickText;

	public Text nextText;
	public Button nextBtn;
	public Text nextClickText;

	public GameObject endObj;

	public Text tweetBtnText;

	string clearTimeStr = string.Empty;

	private InterstitialAd interstitial;
	private AdRequest request;
	bool is_close_interstitial = false;

	// Use this for initialization
	void Start () {
		for (int i = 0; i < firstTexts.Length; i++) {
			firstTexts [i].color = new Color (1, 1, 1, 0);
		}
		firstBtn.gameObject.SetActive (false);
		firstClickText.gameObject.SetActive (false);

		bookImg.gameObject.SetActive (false);
		bookBtn.gameObject.SetActive (false);
		bookClickText.gameObject.SetActive (false);

		nextText.color = new Color (1, 1, 1, 0);
		nextBtn.gameObject.SetActive (false);
		nextClickText.gameObject.SetActive (false);

		endObj.gameObject.SetActive (false);

		RequestInterstitial ();

		int nowClearTime = PlayerPrefs.GetInt ("GAME_TIME", 0);
		int hour = nowClearTime / 3600;
		nowClearTime -= hour * 3600;
		int minute = nowClearTime / 60;
		nowClearTime -= minute * 60;
		int second = nowClearTime;

		clearTimeStr = string.Empty;
		if (hour != 0)
		{
			clearTimeStr = hour + "時間";
		}
		if(minute != 0)
		{
			clearTimeStr += minute + "分";
		}
		if (second != 0) 
		{
			clearTimeStr += second + "秒";
		}
		tweetBtnText.text = "脱出まで" + clearTimeStr;

		StartCoroutine (firstAnime ());
	}

	IEnumerator firstAnime()
	{
		yield return new WaitForSeconds (1.0f);
		for(int i =0; i < firstTexts.Length; i++)
		{
			int j = i;
			iTween.ValueTo(this.gameObject, iTween.Hash("from", 0.0f, 
				"to", 1.0f,
				"time", Const.COMMON_FADE_TIME,
				"easetype", iTween.EaseType.linear,
				"onupdate", (Action<System.Object>)(newVal =>
					{
						firstTexts[j].color =  new Color(1,1,1,(float)newVal);
					})
				));
			yield return new WaitForSeconds (2.0f);
		}
		firstBtn.gameObject.SetActive (true);
		firstClickText.gameObject.SetActive (true);
	}

	IEnumerator nextAnime()
	{
		yield return new WaitForSeconds (1.0f);
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0.0f, 
			"to", 1.0f,
			"time", Const.COMMON_FADE_TIME,
			"easetype", iTween.EaseType.linear,
			"onupdate", (Action<System.Object>)(newVal =>
				{
					nextText.color =  new Color(1,1,1,(float)newVal);
				})
			));
		yield return new WaitForSeconds (2.0f);
		nextBtn.gameObject.SetActive (true);
		nextClickText.gameObject.SetActive (true);
	}

	IEnumerator nextAnime2()
	{
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 1.0f, 
			"to", 0.0f,
			"time", Const.COMMON_FADE_TIME,
			"easetype", iTween.EaseType.linear,
			"onupdate", (Action<System.Object>)(newVal =>
				{
					nextText.color =  new Color(1,1,1,(float)newVal);
				})
			));
		yield return new WaitForSeconds (2.0f);
		soundMgr.playSE (SoundMgr.END_BGM);
		endObj.gameObject.SetActive (true);
	}

	public void pushBtn(string str)
	{
		if (str == "FIRST") 
		{
			soundMgr.playSE (SoundMgr.END_CLICK);
			firstObj.gameObject.SetActive (false);
			firstBtn.gameObject.SetActive (false); 

			bookImg.gameObject.SetActive (true); 
			iTween.ValueTo(this.gameObject, iTween.Hash("from", 0.0f, 
				"to", 1.0f,
				"time", 2.5f,
				"easetype", iTween.EaseType.linear,
				"onupdate", (Action<System.Object>)(newVal =>
					{
						bookAfterImg.color =  new Color(1,1,1,(float)newVal);
						if((float)newVal == 1.0f)
						{
							bookBtn.gameObject.SetActive (true);
							bookClickText.gameObject.SetActive (true);
						}
					})
				));
		}
		else if(str == "BOOK")
		{
			soundMgr.playSE (SoundMgr.END_CLICK);
			bookImg.gameObject.SetActive (false);
			bookBtn.gameObject.SetActive (false); 
			StartCoroutine (nextAnime ());
		}
		else if(str == "NEXT")
		{
			soundMgr.playSE (SoundMgr.END_CLICK);
			nextBtn.gameObject.SetActive (false);
			nextClickText.gameObject.SetActive (false);
			StartCoroutine (nextAnime2 ());
		}
		else if(str == "REVIEW")
		{
			soundMgr.playSE (SoundMgr.END_CLICK);
			var appPackageName = "com.example.apps.escape.schoolpool";

			var url = "market://details?id=" + appPackageName;
			Application.OpenURL(url);

		}
		else if(str == "TITLE")
		{
			soundMgr.playSE (SoundMgr.END_CLICK);
			PlayerPrefs.SetInt("GETAD",1);
			interstitial.Destroy ();
			SceneManager.LoadScene ("TitleScene");
		}
		else if (str == "INT") 
		{
			soundMgr.playSE (SoundMgr.END_CLICK);
			if(interstitial.IsLoaded())
			{
				interstitial.Show();
			}
		}
		else if(str == "TWEET")
		{
			soundMgr.playSE (SoundMgr.END_CLICK);
			StartCoroutine(Share());
		}
		else if(str=="OTHER")
		{
			soundMgr.playSE (SoundMgr.END_CLICK);
			Application.OpenURL("http://games.example/EscapeRoom/EscapeSeries.html");
		}
		else if(str == "APP1")
		{
			var appPackageName = "com.example.apps.escape.papa";
			var url = "market://details?id=" + appPackageName;
			Application.OpenURL(url);
		}
		else if(str == "APP2")
		{
			var appPackageName = "com.example.apps.numbersnake";
			var url = "market://details?id=" + appPackageName;
			Application.OpenURL(url);
		}
	}

	IEnumerator Share()
	{
		yield return null;
		string body = clearTimeStr +"で脱出成功！「学校のプールからの脱出」https://share.example/schoolpool  #脱出ゲーム";

		string path = Application.persistentDataPath + "/icon.png";
		SocialConnector.Share (body, string.Empty, path);
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void RequestInterstitial()
	{
		#if UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX"; 
		#else
		string adUnitId = "unexpected_platform";
		#endif

		if (is_close_interstitial) {
			interstitial.Destroy ();
		}
		interstitial = new InterstitialAd (adUnitId);

		request = new AdRequest.Builder ()
			.Build ();
		interstitial.LoadAd (request);

		interstitial.OnAdClosed += HandleAdClosed;
		is_close_interstitial = false;
	}

	void HandleAdClosed(object sender, EventArgs e)
	{
		is_close_interstitial = true;
		RequestInterstitial ();
	}
}
