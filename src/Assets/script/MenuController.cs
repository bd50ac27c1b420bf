/*
 * Shows a loading panel, loads GamePlay synchronously, then hides the panel two seconds later.
 */
using System.Collections;
using UnityEngine;

public class MenuController : MonoBehaviour
{
    public GameObject loadPanel;
    public void LoadSecene()
    {
        loadPanel.SetActive(true);
        StartCoroutine(DellayScene());
    }
    IEnumerator DellayScene()
    {
        Application.LoadLevel("GamePlay");
        yield return new WaitForSeconds(2);
        loadPanel.SetActive(false);
    }
}
