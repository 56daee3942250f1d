/*
 * Drives a detail screen that swaps between a starting overview and six element views. Start shows
 * the all-panel and the egg object. Each public handler hides both, turns on exactly one pet
 * object and its matching element panel, and turns every other pet and panel off, so the handlers
 * can run in any order and always leave the same result. No handler turns the all-panel or the egg
 * back on. backButton leaves for the Login scene.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class DorreNorCardGameDetail : MonoBehaviour
{

    /// <summary>
    /// Seven pet objects, of which each handler below activates exactly one: fire with petEa, metal
    /// with petOc, wood with petPe, water with petAn, earth with petEl and none with petDr.
    /// </summary>
    public GameObject petEgg;
    public GameObject petEa;
    public GameObject petOc;
    public GameObject petPe;
    public GameObject petAn;
    public GameObject petEl;
    public GameObject petDr;

    /// <summary>
    /// Element panels toggled together with the pets; allPanel is the starting view, and every
    /// element handler hides it.
    /// </summary>
    public GameObject firePanel;
    public GameObject metalPanel;
    public GameObject woodPanel;
    public GameObject waterPanel;
    public GameObject earthPanel;
    public GameObject nonePanel;
    public GameObject allPanel;
    // Start is called before the first frame update
    void Start()
    {

        // Only these two are switched on here; the other pets and panels keep whatever active
        // state the scene gives them until a handler runs.
        allPanel.SetActive(true);
        petEgg.SetActive(true);

    }

    public void fireButton()
    {
        // Each handler sets all fourteen objects explicitly instead of tracking the previous
        // selection, so moving from any element to any other needs no cleanup step.
        allPanel.SetActive(false);

        petEgg.SetActive(false);
        petEa.SetActive(true);
        petOc.SetActive(false);
        petPe.SetActive(false);
        petAn.SetActive(false);
        petEl.SetActive(false);
        petDr.SetActive(false);

        firePanel.SetActive(true);
        metalPanel.SetActive(false);
        woodPanel.SetActive(false);
        waterPanel.SetActive(false);
        earthPanel.SetActive(false);
        nonePanel.SetActive(false);

    }
    public void metalButton()
    {
        allPanel.SetActive(false);

        petEgg.SetActive(false);
        petEa.SetActive(false);
        petOc.SetActive(true);
        petPe.SetActive(false);
        petAn.SetActive(false);
        petEl.SetActive(false);
        petDr.SetActive(false);

        firePanel.SetActive(false);
        metalPanel.SetActive(true);
        woodPanel.SetActive(false);
        waterPanel.SetActive(false);
        earthPanel.SetActive(false);
        nonePanel.SetActive(false);

    }
    public void woodButton()
    {
        allPanel.SetActive(false);

        petEgg.SetActive(false);
        petEa.SetActive(false);
        petOc.SetActive(false);
        petPe.SetActive(true);
        petAn.SetActive(false);
        petEl.SetActive(false);
        petDr.SetActive(false);

        firePanel.SetActive(false);
        metalPanel.SetActive(false);
        woodPanel.SetActive(true);
        waterPanel.SetActive(false);
        earthPanel.SetActive(false);
        nonePanel.SetActive(false);

    }
    public void waterButton()
    {
        allPanel.SetActive(false);

        petEgg.SetActive(false);
        petEa.SetActive(false);
        petOc.SetActive(false);
        petPe.SetActive(false);
        petAn.SetActive(true);
        petEl.SetActive(false);
        petDr.SetActive(false);

        firePanel.SetActive(false);
        metalPanel.SetActive(false);
        woodPanel.SetActive(false);
        waterPanel.SetActive(true);
        earthPanel.SetActive(false);
        nonePanel.SetActive(false);

    }
    public void earthButton()
    {
        allPanel.SetActive(false);

        petEgg.SetActive(false);
        petEa.SetActive(false);
        petOc.SetActive(false);
        petPe.SetActive(false);
        petAn.SetActive(false);
        petEl.SetActive(true);
        petDr.SetActive(false);

        firePanel.SetActive(false);
        metalPanel.SetActive(false);
        woodPanel.SetActive(false);
        waterPanel.SetActive(false);
        earthPanel.SetActive(true);
        nonePanel.SetActive(false);

    }
    public void noneButton()
    {
        allPanel.SetActive(false);

        petEgg.SetActive(false);
        petEa.SetActive(false);
        petOc.SetActive(false);
        petPe.SetActive(false);
        petAn.SetActive(false);
        petEl.SetActive(false);
        petDr.SetActive(true);

        firePanel.SetActive(false);
        metalPanel.SetActive(false);
        woodPanel.SetActive(false);
        waterPanel.SetActive(false);
        earthPanel.SetActive(false);
        nonePanel.SetActive(true);

    }

    public void backButton()
    {
        // Loads the Login scene by name, so that name must match a scene in the build settings.
        SceneManager.LoadScene("Login");

    }

}
