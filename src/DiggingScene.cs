/*
 * Awake stores this component in the static instance so other scripts can reach its mud and dirt
 * lists; Start zeroes GameManager.maskcount, and play loads scene 4.
 */
using System.Collections.Generic;
using UnityEngine;

public class DiggingScene : MonoBehaviour
{
    public static DiggingScene instance;
    public List<GameObject> mud = new List<GameObject>();
    public List<GameObject> dirt = new List<GameObject>();
    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1.5f;
        GameManager.Instance.maskcount = 0;
    }
    public void Awake()
    {
        instance = this;
    }

    public void play()
    {
        Application.LoadLevel(4);
    }
    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.Landscape;
    }
}
