/*
 * Keeps a bolt count, starting at 3, and a count of objects tagged Train, taken on Awake and on
 * each UpdateTrainCount; Awake sets the static instance.
 */
using UnityEngine;

public class GameLogic : MonoBehaviour
{
    public static GameLogic instance;

    public int boltCount = 3;
    public int trainCount;

    public void Awake()
    {
        instance = this;
        UpdateTrainCount();
    }

    public void UpdateBoltCount(int change)
    {
        boltCount += change;
    }

    public void UpdateTrainCount()
    {
        trainCount = GameObject.FindGameObjectsWithTag("Train").Length;
    }
}
