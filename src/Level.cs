using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Level : MonoBehaviour
{
    public Image screen;
    public Text progress;
    public GameObject[] steps;
    int percent;
    int step;
    bool fading;

    public void Percentage(int value)
    {
        if (percent == 100)
        {
            return;
        }
        percent = percent + value > 100 ? 100 : percent + value;
        progress.text = percent + "%";
        if (percent == 100)
        {
            FindObjectOfType<GameManager>().LevelComplete();
        }
    }

    public void next()
    {
        steps[step].SetActive(false);
        step++;
        steps[step].SetActive(true);
    }

    public void fade()
    {
        if (fading)
        {
            return;
        }
        fading = true;
        screen.DOFade(1, 1).OnComplete(() =>
        {
            next();
            screen.DOFade(0, 1).OnComplete(() =>
            {
                fading = false;
            });
        });
    }
}
