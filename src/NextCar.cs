/*
 * On-screen buttons cycle through the cars array, keeping one active, and load the "MafiaCity"
 * scene.
 */
using UnityEngine;

public class NextCar : MonoBehaviour
{
	public GameObject[] cars;
	int i;

	void OnGUI(){	
		if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height - 70, 200, 50), "ChangeCar"))
		{
			SelectNext();
		}

		if(GUI.Button(new Rect(100, 70, 200, 50), "Go to City"))
		{
			clickStart();
		}
	}
	// Use this for initialization
	void Start ()
	{
		i = 0;
		// Hides every car, then shows the first; cars must not be empty.
		while(i <= cars.Length - 1)
		{
			cars[i].gameObject.SetActive(false);
			i++;
		}
		cars[0].gameObject.SetActive(true);
		i = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{


	}

	void SelectNext(){
		cars[i].gameObject.SetActive(false);
		// Wraps after the last car; with 3 cars, index 2 goes back to 0.
		if(i == cars.Length - 1)
		{
			i = 0;
		}
		else 
		{
			i++;
		}

		cars[i].gameObject.SetActive(true);
	}
	public void clickStart()
	{
		CustomUnitySingletonPersistent<TransitionManager>.Instance.navigateToScene("MafiaCity", null);
	}
}
