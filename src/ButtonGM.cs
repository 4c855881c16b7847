/*
 * Debug button: Type selects an action, and afterwards the button sends OnButtonRelease to the
 * object named Pause.
 */
using UnityEngine;

public class ButtonGM : MonoBehaviour 
{
	public int Type;

	public void OnButtonRelease()
	{
		// Type 0 hits each enemy for 99999. Types 1 and 2 clear enemies and ready the player, with
		// 2 passing true. Type 4 hits each child of Objects for 999999. Other values only trigger
		// the pause message.
		switch(Type)
		{
            case 0:
                GameObject[] enemys = ChaData.GetEnemysGameObjects(new int[] { -1 });
                for (int i = 0; i < enemys.Length; i++)
                {
					enemys[i].SendMessage("Hit", 99999, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case 1:
                StateControl.CleanEnemysWhenClear(true);
                StateControl.PlayerisReadyGo(PlayerData.playerID);
                break;
			case 2:
				StateControl.CleanEnemysWhenClear(true);
				StateControl.PlayerisReadyGo(PlayerData.playerID, true);
				break;
            case 4:
                GameObject hitObjsTemp = GameObject.Find("Objects");
                // With no Objects found, this returns before the pause message is sent.
                if (hitObjsTemp == null)
                    return;

                foreach (Transform go in hitObjsTemp.transform)
                    go.SendMessage("Hit", 999999, SendMessageOptions.DontRequireReceiver);
                break;
		}

		GameObject.Find("Pause").SendMessage("OnButtonRelease", SendMessageOptions.DontRequireReceiver);
	}
}
