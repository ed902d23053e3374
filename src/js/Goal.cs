/*
 * Ends the run when the goal trigger is entered. It disables the stone, the follower and the
 * progress icon, spawns the goal object, and from then on shows a prompt and loads the title scene
 * on Space.
 */
using UnityEngine;

public class Goal : MonoBehaviour {
    public GameObject goal;
    bool goaled=false;
    public GUIStyle style;

    void OnTriggerEnter(){
        Stone stone = GameObject.FindObjectOfType(typeof(Stone)) as Stone;
        stone.enabled = false;
        Observer observer = GameObject.FindObjectOfType(typeof(Observer)) as Observer;
        observer.enabled = false;
        Icon icon = GameObject.FindObjectOfType(typeof(Icon)) as Icon;
        icon.enabled = false;
        GameObject.Instantiate(goal);
        goaled = true;
    }

    void Update()
    {
        if (goaled && Input.GetKeyDown(KeyCode.Space))
        {
            Application.LoadLevel("title");
        }
    }

    void OnGUI()
    {
        if (goaled)
        {
            // The label spans the middle half of the screen width across the bottom third.
            GUI.Label(new Rect(Screen.width / 4, Screen.height * 2 / 3, Screen.width * 2 / 4, Screen.height / 3), "push Space to Title",style);
        }
    }

}
