using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameObject levelComplete;

    public void LevelComplete()
    {
        levelComplete.SetActive(true);
    }
}
