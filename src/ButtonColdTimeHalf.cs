/*
 * Entry button for the cold-time-halving panel. It hides itself unless Ver_ColdTimeHalf is on and
 * the stage is not First0000. It shows open art or closed-and-locked art according to
 * StateControl.UseColdTimeHalf, and pressing it opens the panel.
 */
using UnityEngine;

public class ButtonColdTimeHalf : MonoBehaviour 
{
    public GameObject Coldtimehalfimgclose;
    public GameObject Coldtimehalfimgopen;
    public GameObject Coldtimehalfimglock;

    void Start() {
        if (VersionControl.TurboChargingPoints) {
            // The shift is added to the current position once at start when TurboChargingPoints is
            // set: 9.5 units left and 5 down.
            gameObject.transform.position += Vector3.left * 9.5f;
            gameObject.transform.position += Vector3.down * 5.0f;
        }
    }

	void OnEnable()
	{
        if (VersionControl.Ver_ColdTimeHalf)
        {
            // SetActive(true) on an object that is already enabling only keeps it active, so this
            // branch just leaves the button visible outside First0000.
            if (LevelLoader._instance.stageName.Equals("First0000")) {
                gameObject.SetActive(false);
            }
            else {
                gameObject.SetActive(true);
            }
            if (StateControl.UseColdTimeHalf)
            {
                Coldtimehalfimgclose.SetActive(false);
                Coldtimehalfimgopen.SetActive(true);
                Coldtimehalfimglock.SetActive(false);
            }
            else
            {
                Coldtimehalfimgclose.SetActive(true);
                Coldtimehalfimgopen.SetActive(false);
                Coldtimehalfimglock.SetActive(true);
            }
        }
        else {
            gameObject.SetActive(false);
        }
	}

	public void OnButtonRelease()
	{
        GUICamera.ShowGUI(GUIManager.GUINames.GUIColdTimeHalf);
	}

	/// <summary>
	/// This only switches to the open art and never back to locked. A call while the flag is false
	/// leaves the images unchanged.
	/// </summary>
	public void ChangeColdTimeHalfImg()
	{
		if (StateControl.UseColdTimeHalf) {
			Coldtimehalfimgclose.SetActive(false);
			Coldtimehalfimgopen.SetActive(true);
			Coldtimehalfimglock.SetActive(false);
		}
	}
}
