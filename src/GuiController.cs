/*
 * Shows the level arrows based on SkyGenerator.Level and the highest level saved under the
 * PlayerPrefs key level. It changes level by reloading the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GuiController : MonoBehaviour
{
    [SerializeField]
    private GameObject leftButton;

    [SerializeField]
    private GameObject rightButton;

    [SerializeField]
    private Controller rocket;

    private void Start()
    {
        var maxLevel = PlayerPrefs.GetInt("level", 1);

        // Left shows above level 1 and right only below the saved maximum; level 2 of a maximum of
        // 3 shows both.
        leftButton.SetActive(SkyGenerator.Level > 1);
        rightButton.SetActive(SkyGenerator.Level < maxLevel);
    }

    public void GoNextLevel()
    {
        // No maximum is checked here; only the right button's visibility limits it.
        SkyGenerator.Level++;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void GoPrevLevel()
    {
        if (SkyGenerator.Level <= 1) return;
        SkyGenerator.Level--;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Launch()
    {
        leftButton.SetActive(false);
        rightButton.SetActive(false);
        rocket.Launch();
    }
}
