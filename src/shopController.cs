/*
 * Runs a shop screen that shows one panel at a time and offers a rewarded video ad. Each open
 * method hides every panel and mainShop through closeAll, then shows one obj entry. reklama picks
 * water or canned food at random: holding 3 or more of it costs 10 HP, otherwise one unit is
 * granted, with a message in the current language.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class shopController : MonoBehaviour
{
	public GameObject[] obj;
	public GameObject mainShop;
	/// <summary>
	/// Loop counter used by closeAll.
	/// </summary>
	private int i;

	public void open0()
	{
		closeAll();
		obj[0].SetActive(true);
	}
	
	public void open1()
	{
		closeAll();
		obj[1].SetActive(true);
	}
	
	public void open2()
	{
		closeAll();
		obj[2].SetActive(true);
	}
	
	public void open3()
	{
		closeAll();
		// obj needs at least four entries for this index.
		obj[3].SetActive(true);
	}

	void Awake()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize("YOUR_GAME_ID");
		}
		else
		{
			print("Platform is not Supported");
		}
	}

	public void reklama()
	{
		if (Advertisement.IsReady("rewardedVideo") && arg.haveAds != "No")
		{
			Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = result => {
			// Skipped or failed ads change nothing.
			if (result != ShowResult.Finished) return;
			// Integer Range excludes the max, so item is 0 (canned) or 1 (water); with item 1,
			// water 3 costs 10 HP, water 2 becomes 3.
			int item=UnityEngine.Random.Range(0,2);
			if(item==0&&arg.i.canned>=3)
			{
				if(arg.lang=="rus"){		gameObject.GetComponent<research>().nd("Торговцам не понравилось то, чем я занимаюсь. Я потерял 10 HP.");}
				if(arg.lang=="eng"){		gameObject.GetComponent<research>().nd("Traders did not like what I do. I lost 10 HP.");}
				arg.i.hp-=10;
			}
			if(item==1&&arg.i.water>=3)
			{
				if(arg.lang=="rus"){		gameObject.GetComponent<research>().nd("Торговцам не понравилось то, чем я занимаюсь. Я потерял 10 HP.");}
				if(arg.lang=="eng"){		gameObject.GetComponent<research>().nd("Traders did not like what I do. I lost 10 HP.");}
				arg.i.hp-=10;
			}
			if(item==0&&arg.i.canned<3)
			{
				if(arg.lang=="rus"){		gameObject.GetComponent<research>().nd("Я попрошайничал, и мне дали 1 консерву.");}
				if(arg.lang=="eng"){		gameObject.GetComponent<research>().nd("I begged, and I was given 1 can.");}
				arg.i.canned++;
			}
			if(item==1&&arg.i.water<3)
			{
				if(arg.lang=="rus"){		gameObject.GetComponent<research>().nd("Я попрошайничал, и мне дали 1 бутылку воды.");}
				if(arg.lang=="eng"){		gameObject.GetComponent<research>().nd("I begged, and I was given 1 water bottle.");}
				arg.i.water++;
			}
			}});
		}
		else
		{
			// Reached when no ad is ready or arg.haveAds is "No".
			if(arg.lang=="rus"){gameObject.GetComponent < research > ().nd("Охрана заметила меня, пришлось убегать.");}
			if(arg.lang=="eng"){gameObject.GetComponent < research > ().nd("The guards noticed me, had to run away.");}
		}
		// Runs right after Show is called, before the ad callback.
		gameObject.GetComponent<SceneController>().open0();
	}

	public void closeAll()
	{
		for(i=0;i<obj.Length;i++)
		{
			obj[i].SetActive(false);
		}
		mainShop.SetActive(false);
	}
}
