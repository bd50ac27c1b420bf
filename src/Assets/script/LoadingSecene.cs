/*
 * Loads the GamePlay scene in the background while a slider fills, and lets the scene activate
 * only after 3.5 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LoadingSecene : MonoBehaviour
{
	public Slider slLoading;
	void Start()
	{
		// Reset to 1 so the scaled delay and the slider both advance.
		Time.timeScale = 1;
		StartCoroutine(DelayLoadingGame());
	}

	private void FixedUpdate()
	{
		slLoading.value += Time.deltaTime;
	}
	IEnumerator DelayLoadingGame()
	{
		AsyncOperation aop = Application.LoadLevelAsync("GamePlay");
		aop.allowSceneActivation = false;
		yield return new WaitForSeconds(3.5f);//thời gian hiển thị Load
		aop.allowSceneActivation = true;
	}
}
