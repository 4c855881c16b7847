/*
 * An in-game developer panel drawn with Unity's immediate-mode GUI. Update shows or hides the
 * whole panel with the G key. OnGUI first shows a single ShowGMCommand button while collapsed,
 * then a row of tab buttons that call switchMenu, which keeps at most one entry of
 * GMMenuEnableState set and so picks the one GUILayout.Window drawn. Windows 0 to 2 share
 * mainWindowFunc, which branches on the window ID, while tabs 3 and 4 hand their drawing to the
 * StageSelectGMInfo and GMEquipCollectionInfo components. Actions change static PlayerData,
 * AchievementManager and SystemData, or the MenuDataCenter found by tag in Start, and report back
 * through GMCommandMsg.
 */
using UnityEngine;

public class GMCommand : MonoBehaviour {
	
	public bool GMMenuEnabled = true;
	/// <summary>
	/// These static switches are read outside this class, and turning GMCommandEnabled on or off in
	/// window 0 also sets FPSDisplay.displayFPS to the same value.
	/// </summary>
	public static bool GMCommandEnabled = false;
	public static bool debugFunctionEnabled = false;
	public static bool charaRestrictEnabled = true;
	/// <summary>
	/// Starts true, so even with GMMenuEnabled set the panel opens collapsed to the ShowGMCommand
	/// button.
	/// </summary>
	private bool booHideGMCommand = true;
	
	/// <summary>
	/// Start overwrites both with 15% of screen height and 10% of screen width, so inspector values
	/// are lost; on a 1920x1080 screen that gives 192 by 162 pixels.
	/// </summary>
	public float btnHeight;
	public float btnWidth;
	
	public StageSelectGMInfo stageGMCommand;
	public GMEquipCollectionInfo equipCollectionInfo;
	
	//menu
	private bool[] GMMenuEnableState;
	/// <summary>
	/// Last tab opened by switchMenu, starting at 0; used only to tell a second click on the same
	/// tab from a click on another.
	/// </summary>
	private int nowMenuIndex;
	private Rect mainWindow;
	
	//GUIDisplay
	private GUILayoutOption[] buttonStyleVeryLong;
	private GUILayoutOption[] buttonStyleHalfLong;
	private GUILayoutOption[] buttonStyleLong;
	private GUILayoutOption[] buttonStyleShort;
	private string gmCmdStr;
	private string debugStr;
	private string chaRestricStr;
	private string GMCommandMsg;
	private string moneyNumStr;
	private string itemIDStr;
	
	/// <summary>
	/// Field initializers run when the component is created, so these texts hold the stage values
	/// from that moment and changeStatusString never refreshes them.
	/// </summary>
	private string passedmapIDStr = PlayerData.passedStage.ToString();
	private string hiddenpassedmapIDStr = PlayerData.passedHiddenStage.ToString();
	
	/// <summary>
	/// The BG child is active only while one of the five windows is drawn.
	/// </summary>
	private GameObject bg;
	
	private MenuDataCenter mdc;
	
	void OnDestroy() {
		mdc = null;
	}
	
	void Start () {
		//GUI
		btnHeight = Screen.height * 0.15f;
		btnWidth = Screen.width * 0.1f;
	
		// One flag per tab index 0 to 4 used in OnGUI; switchMenu indexes it directly, so a tab
		// index of 5 or more would throw.
		GMMenuEnableState = new bool[5];
		changeStatusString();
		
		// Initialize BG
		bg = transform.FindChild("BG").gameObject;
		// BG starts hidden until a tab is opened.
		bg.SetActive(false);
		
		// GUILayoutOptions
		buttonStyleVeryLong = new GUILayoutOption[]{
			GUILayout.Width(Screen.width * 0.7f),
			GUILayout.Height(Screen.height * 0.1f)
		};
		// Width presets are 70%, 35%, 20% and 10% of screen width, all 10% of screen height,
		// computed once here, so a later resolution change does not rescale them.
		buttonStyleHalfLong = new GUILayoutOption[]{
			GUILayout.Width(Screen.width * 0.35f),
			GUILayout.Height(Screen.height * 0.1f)
		};
		buttonStyleLong = new GUILayoutOption[]{
			GUILayout.Width(Screen.width * 0.2f),
			GUILayout.Height(Screen.height * 0.1f)
		};
		buttonStyleShort = new GUILayoutOption[]{
			GUILayout.Width(Screen.width * 0.1f),
			GUILayout.Height(Screen.height * 0.1f)
		};
		
		// MenuDataCenter
		GameObject dataCenterObject = GameObject.FindGameObjectWithTag("MenuDataCenter");
		// Without a MenuDataCenter the component disables itself, so Update and OnGUI stop and no
		// action can reach a null mdc.
		if(dataCenterObject == null){ 
			Debug.LogWarning("Can't find MenuDataCenter in GMCommand");
			enabled = false;
			return;
		}
		
		mdc = dataCenterObject.GetComponent<MenuDataCenter>();
		
		// Shared rectangle for all five windows, placed 15% down so it starts below the tab row,
		// which is btnHeight (15% of screen height) tall.
		mainWindow = new Rect(Screen.width * 0.01f, 
								Screen.height * 0.15f , 
								Screen.width * 0.8f, 
								Screen.height * 0.8f);
	
	}
	void Update () {
		// Works whether the panel is collapsed or expanded.
		if(Input.GetKeyDown(KeyCode.G))
			GMMenuEnabled = !GMMenuEnabled;
	
	}
	
	//===========================================================================
	//                                GUI FUNCTION
	//===========================================================================
	void OnGUI() {
		// While the panel is off no window is drawn, so BG is hidden as well.
		if(!GMMenuEnabled)
		{
			bg.SetActive(false);
			return;
		}
		
		// Collapsed state draws only the show button, pushed 40% across the screen, and skips the
		// tabs and windows.
		if(booHideGMCommand)
		{
			GUILayout.BeginHorizontal();
				GUILayout.Space(Screen.width * 0.4f);
				if(GUILayout.Button("ShowGMCommand"))
				{
					booHideGMCommand = false;
				}
			GUILayout.EndHorizontal();
			return;
		}
		
		// Tab row spans 90% of the screen width and one button-height at the top.
		GUILayout.BeginArea(new Rect(Screen.width * 0.01f, 
									0,
									Screen.width * 0.9f, 
									btnHeight 
									));
		GUILayout.BeginHorizontal();
			if(GUILayout.Button("GM Menu" , GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
			{
				switchMenu(0);
			}
			if(GUILayout.Button("GM Menu 2" , GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
			{
				switchMenu(1);
			}
			if(GUILayout.Button("GM Menu 3" , GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
			{
				switchMenu(2);
			}
			if(GUILayout.Button("Stage" , GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
			{
				switchMenu(3);
			}
			if(GUILayout.Button("Achievement" , GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
			{
				switchMenu(4);
			}
			if(GUILayout.Button("HideGM" , GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
			{
				booHideGMCommand = true;
				// Because every flag is cleared in the same pass, the final else below hides BG
				// before the collapsed branch begins returning early.
				CloseAllGMMenuEnableState();
			}
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		// The else-if chain draws at most one window, and each window ID equals its tab index so
		// mainWindowFunc can branch on it.
		if(GMMenuEnableState[0])
		{
			bg.SetActive(true);
			GUILayout.Window(0, mainWindow, mainWindowFunc, "GM Menu (Not Yet Finished)");
		}
		else if(GMMenuEnableState[1])
		{
			bg.SetActive(true);
			GUILayout.Window(1, mainWindow, mainWindowFunc, "GM Menu 2 (Not Yet Finished)");
		}
		else if(GMMenuEnableState[2])
		{
			bg.SetActive(true);
			GUILayout.Window(2, mainWindow, mainWindowFunc, "GM Menu 3 (Not Yet Finished)");
		}
		else if(GMMenuEnableState[3])
		{
			bg.SetActive(true);
			// Tabs 3 and 4 draw through the inspector-assigned components instead of
			// mainWindowFunc.
			GUILayout.Window(3, mainWindow, stageGMCommand.MainWindowFunc, "Stage Controller");
		}
		else if(GMMenuEnableState[4])
		{
			bg.SetActive(true);
			GUILayout.Window(4, mainWindow, equipCollectionInfo.MainWindowFunc, "Acievement Info");
		}
		else
		{
			bg.SetActive(false);
		}
	}
	
	#region GMMETHOD
	/// <summary>
	/// Empties the bag, nulls every props slot and clears wearing-equipment slots 0 to 3 of each
	/// character; money is left alone and the result is always true.
	/// </summary>
	bool clearAllItemAndEquip() {
		mdc.playerItemBag.clear_AllItems();
		for(int i = 0; i < mdc.PropsSlot.Length; i++) 
			mdc.PropsSlot[i] = null;
		
		for(int i = 0; i < mdc.CharacterInfo.Length; i++)
			for(int j = 0; j < 4; j++)
				mdc.CharacterInfo[i].ClearWearingEquip(j);
		return true;

	}
	bool makeItem(Equipment whichItem) {
		bool isAddedToBag = mdc.playerItemBag.add_ItemToBag(whichItem);
		
		// Runs before the bag result is checked, so the item counts toward achievements even when
		// the bag refuses it.
		AchievementManager.AddEquipCheck(whichItem.ItemID);

		if(!isAddedToBag) {
			return false;
		}	
		return true;
	}
	bool clearAllSkill() {
		for(int i = 0; i < mdc.CharacterInfo.Length; i++) {
			if(!mdc.CharacterInfo[i].ClearAllSkill())
				return false;
		}	
		return true;
	}
	bool learnAllSkill() {
		return false;
	}
	#endregion
	
	/// <summary>
	/// Rebuilds the three toggle labels, reloads the money text from PlayerData.money, and clears
	/// the item ID input and the message, so a tab switch discards unsent input.
	/// </summary>
	void changeStatusString() {
		if(!GMCommandEnabled)
			gmCmdStr = "GM Command: OFF";
		else
			gmCmdStr = "GM Command: ON";
		
		if(!debugFunctionEnabled)
			debugStr = "Debug Function: OFF";
		else 
			debugStr = "Debug Function: ON";
		
		if(!charaRestrictEnabled)
			chaRestricStr = "Restriction On Hiring Character: OFF";
		else
			chaRestricStr = "Restriction On Hiring Character: ON";
		
		moneyNumStr = PlayerData.money.ToString();
		itemIDStr = string.Empty;
		GMCommandMsg = string.Empty;
		
	}
	
	/// <summary>
	/// Clicking the open tab closes it; any other click closes all and opens only that tab. With
	/// tab 2 open, clicking 2 closes everything and clicking 3 opens just 3; nowMenuIndex keeps its
	/// old value after closing, which is why the flag is checked too.
	/// </summary>
	void switchMenu(int index) {
		if(index == nowMenuIndex && GMMenuEnableState[index])
		{
			CloseAllGMMenuEnableState();
			return;
		}
		CloseAllGMMenuEnableState();
		GMMenuEnableState[index] = true;
		nowMenuIndex = index;
		changeStatusString();
	}
	
	void CloseAllGMMenuEnableState() {
		for(int i = 0; i < GMMenuEnableState.Length; i++)
			GMMenuEnableState[i] = false;
	}
	
	/// <summary>
	/// Called by GUILayout.Window with the window ID; IDs 0, 1 and 2 choose the content, and each
	/// ends with the shared message box.
	/// </summary>
	void mainWindowFunc(int windowID) {
		if(windowID == 0)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Box(gmCmdStr, GUILayout.Height(btnHeight));
			if(GUILayout.Button("ON/OFF" , buttonStyleShort))
			{
				GMCommandEnabled = !GMCommandEnabled;
				FPSDisplay.displayFPS = GMCommandEnabled;
				changeStatusString();
			}
			GUILayout.EndHorizontal();
			
			GUILayout.BeginHorizontal();
			GUILayout.Box(debugStr, GUILayout.Height(btnHeight));
			if(GUILayout.Button("ON/OFF", buttonStyleShort))
			{
				debugFunctionEnabled = !debugFunctionEnabled;
				changeStatusString();
			}
			GUILayout.EndHorizontal();
			
			GUILayout.BeginHorizontal();
			GUILayout.Box(chaRestricStr, GUILayout.Height(btnHeight));
			if(GUILayout.Button("ON/OFF", buttonStyleShort))
			{
				charaRestrictEnabled = !charaRestrictEnabled;
				changeStatusString();
			}
			GUILayout.EndHorizontal();
		}
		if(windowID == 1)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Box("How Much Money Do I Have", GUILayout.Height(btnHeight));
			// TextField returns the edited text each pass, so it must be stored back or typing is
			// lost.
			moneyNumStr = GUILayout.TextField(moneyNumStr, GUILayout.Height(btnHeight));
			if(GUILayout.Button("I think this number is better", buttonStyleLong))
			{
				int setMoneyNum;
				// Text that is not a whole number or overflows int, such as "12a", leaves money
				// unchanged and shows the failure message; "500" sets money to 500.
				if(int.TryParse(moneyNumStr, out setMoneyNum))
				{
					PlayerData.money = setMoneyNum;
					GMCommandMsg = "Here you are! Come back here if you need more. ;)";
				}
				else
				{
					GMCommandMsg = "FAILED: Oops! I think I can't agree with this number.";
				}
			}
			GUILayout.EndHorizontal();
			
			
			GUILayout.BeginHorizontal();
			GUILayout.Box("Item ID", GUILayout.Height(btnHeight));
			itemIDStr = GUILayout.TextField(itemIDStr,  GUILayout.Height(btnHeight));
			if(GUILayout.Button("I'll get whatever I want", buttonStyleLong)) 
			{
				int buyItemID;
				if(int.TryParse(itemIDStr, out buyItemID))
				{
					// A null result means the table has no equipment with that ID.
					Equipment setEquipment = EquipmentTable.get_Equip(buyItemID);
					if(setEquipment == null)
					{
						GMCommandMsg = "FAILED: I don't have this item. Try another.";
					}
					else
					{
						if(makeItem(setEquipment))
							GMCommandMsg = "OKOK, I have already put it in your bag.";
						else
							GMCommandMsg = "FAILED: Looks like your bag is full! Don't be so greedy.";
					}
				}
				else
				{
					GMCommandMsg = "FAILED: I said, \"Item ID\". Try again.";
				}
			}
			GUILayout.EndHorizontal();
			
			
			if(GUILayout.Button("TAKE EVERYTHING AWAY from me! And also don't forget the "
						 + "bag. Don't touch my money btw!" , buttonStyleVeryLong)) 
			{
				if(clearAllItemAndEquip())
					GMCommandMsg = "I've never heard this kind of request in my whole life. Anyway, done.";
				else
					GMCommandMsg = "FAILED: NOOOOO, don't let me do this. I just can't. ";
			}
			
			
			GUILayout.BeginHorizontal();
			GUILayout.Box("PassedMapID", GUILayout.Height(btnHeight*0.5f));
			passedmapIDStr = GUILayout.TextField(passedmapIDStr, GUILayout.Height(btnHeight*0.5f));
			if(GUILayout.Button("Set", GUILayout.Height(btnHeight*0.5f)))
			{
				int setpassedmapID;
				// A failed parse is ignored with no message.
				if(int.TryParse(passedmapIDStr, out setpassedmapID))
					PlayerData.passedStage = setpassedmapID;
			}
			GUILayout.EndHorizontal();
			
			GUILayout.BeginHorizontal();
			GUILayout.Box("HidenPassedMapID",GUILayout.Height(btnHeight*0.5f));
			hiddenpassedmapIDStr = GUILayout.TextField(hiddenpassedmapIDStr, GUILayout.Height(btnHeight*0.5f));
			if(GUILayout.Button("Set", GUILayout.Height(btnHeight*0.5f)))
			{
				int sethiddenpassedmapID;
				if(int.TryParse(hiddenpassedmapIDStr, out sethiddenpassedmapID))
					PlayerData.passedHiddenStage = sethiddenpassedmapID;
			}
			GUILayout.EndHorizontal();
			
			if(GUILayout.Button("Set Default System Setting" , GUILayout.Height(btnHeight*0.5f))) {
				SystemData.SetDefaultSystemOption();
			}
		}
		if(windowID == 2)
		{
			if(GUILayout.Button("ALL ACHIEVEMENT GET! Well, don't envy me. Go work hard to get"+
				" more yourself." , buttonStyleVeryLong))
			{
				// The message depends only on the bool AchievementManager returns.
				if(AchievementManager.CompleteAllAchievement())
					GMCommandMsg = "As you wish. Check your achievement menu now. :P";
				else
					GMCommandMsg = "FAILED: It seems you should work hard too.";
			}
			if(GUILayout.Button("CLEAR ALL ACHIEVEMENT. Sometimes I just want to be normal.", buttonStyleVeryLong))
			{
				if(AchievementManager.ClearAllAchievement())
					GMCommandMsg = "Now you're completely a normal man.";
				else
					GMCommandMsg = "FAILED: Some mysterious power try to stop this. You're still the one.";
			}
			GUILayout.BeginHorizontal();
			if(GUILayout.Button("ALL SKILL GET! (Default Level)", buttonStyleHalfLong))
			{
				// The skill buttons always report Done, as no result is checked.
				mdc.AllPeopleLearnDefaultSkill();
				GMCommandMsg = "Done. Remember, you can lead a horse to water, but you can't make him drink.";
			}
			if(GUILayout.Button("ALL SKILL GET! (Top Level)", buttonStyleHalfLong))
			{
				mdc.AllPeopleLearnTopSkill();
				GMCommandMsg = "Done. With great power comes great responsibility.";
			}
			GUILayout.EndHorizontal();
			if(GUILayout.Button("CLEAR ALL SKILL. (Return to default setting)", buttonStyleVeryLong))
			{
				mdc.AllPeopleRecoverToDefaultSkill();
				GMCommandMsg = "Done. You're just like a baby.";
			}
		}
		
		// Only windows 0 to 2 show this message, since tabs 3 and 4 draw through other functions.
		GUILayout.Box(GMCommandMsg);
	}

}
