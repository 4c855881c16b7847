/*
 * This map stage button locks itself when the player's passedStage is below neededMapID, and it
 * offers paid unlocking of the next stage. CheckCanOpenNextStage first checks that the chosen area
 * comes right after the player's progress. It then starts a store purchase and polls the static
 * isPaid_BigMap flag each frame until the flag leaves -1; a result of 0 unlocks the stage through
 * OpenNextStage. UseItemMallOpenNextStage runs the same check but unlocks directly.
 * UseItemMallOpenAllPoints advances progress and reloads the small map.
 */
using UnityEngine;
using System.Collections;


public class MapIconButton : SelectableIconButton
{
    public delegate void GoBattleEvent();

    public GoBattleEvent goBattleEvent;

    /// <summary> 需要通關的mapID </summary>
    public int neededMapID;
    /// <summary> 確認是否鎖住的dirty flag （沒過關就打開，不再檢查） </summary>
    protected bool booLockState;
    public int infoTextID = 90101;
    /// <summary>
    /// Every map button shares this flag. WaitForPaid_BigMap puts it back to -1 after reading a
    /// result of 0 or 1.
    /// </summary>
    public static int isPaid_BigMap = -1; //0 is paid, 1 is failed, -1 is paing

    /// <summary>
    /// 玩家是否能進行這個關卡，由dirtyFlag的booLockState控制
    /// 目前不是重過世界地圖就要重鎖。BigMapButton可能要
    /// 每次離開重鎖，只是SmallMapButton除了剛通關之外，可能
    /// 會讓玩家挑別關去玩，這樣就不該再重鎖
    /// booLockState是打開就不再檢查
    /// </summary>
    public bool IsLocked
    {
        get { return booLockState; }
    }

    // 設定按鈕的狀態
    // 1.還沒過關 （要有關卡前後檢查吧?）
    // 2.當前遊玩進度
    public virtual void SetMapState()
    {
        // 如果訪問的關卡，玩家還沒有通關
        if (PlayerData.passedStage < neededMapID)
        {
            // 沒通關先鎖著
            booLockState = true;
            // Passing false to Hide shows the lock sprite. Nothing in this method unlocks, so a
            // button that is already locked stays locked here even once passedStage has caught up.
            properties.Hide(PropertySprite.IconProperty.lockedState, false);
        }

        // For 50M version
        if (VersionControl.Use50MBVersion && neededMapID >= 205)
        {
            // 沒通關先鎖著
            booLockState = true;
            // Under the 50MB version, stages from 205 upward stay locked regardless of progress.
            // For example, neededMapID 205 locks even with passedStage 300.
            properties.Hide(PropertySprite.IconProperty.lockedState, false);
        }           
    }

    /// <summary>
    /// to use item mall to open next stage
    /// </summary>
    public void UseItemMallOpenNextStage()
    {
        Debug.Log("passedStage: " + PlayerData.passedStage);
        Debug.Log("neededMapID: " + neededMapID);
        // Stage IDs are read in hundreds. For example, neededMapID 305 gives chosen area 4. With
        // passedStage 208, the progress area is 2, or 3 if IsSubFinalStage(208) is true. The
        // unlock proceeds only when progress + 1 equals the chosen area, here 3 + 1 = 4.
        int checkChoiseStage = (neededMapID / 100) + 1;
        int checkPlayerpassedStage = 0;

        if (PlayerData.passedStage != 0)
        {
            checkPlayerpassedStage = PlayerData.passedStage / 100;

            if (SmallMapMenuManager.IsSubFinalStage(PlayerData.passedStage))
            {
                checkPlayerpassedStage++;
            }
        }
        else
        {
            // With no progress at all the player counts as being in area 1. In that case only
            // neededMapID values from 100 to 199 pass the check.
            checkPlayerpassedStage = 1;
        }

        // if now we pass to all stage check
        Debug.Log("checkPlayerpassedStage: " + checkPlayerpassedStage + " choise Stage: " + checkChoiseStage);
        if ((checkPlayerpassedStage + 1) == checkChoiseStage)
        {
            // Even when the areas line up, BigMapMenuManager must report the current area as fully
            // open. Otherwise the failure text is shown, using a different text ID under one
            // version flag.
            if(BigMapMenuManager.checkNowStageAllOpen(PlayerData.passedStage))
            {
                PlayerData.passedStage = BigMapMenuManager.getNextStageIDForItemMall(checkChoiseStage);
                Debug.Log("check Open Stage: " + PlayerData.passedStage);
                booLockState = false;
                properties.Hide(PropertySprite.IconProperty.lockedState, true);
                // open next stage success!
                MessageBox.Instance.AddMessage(TextTable.get_UITextByID(227), MessageWindowType.OK);
            }
            else
            {
                //open next stage failed!
                if (VersionControl.ShowTordaVexVersion)
                {
                    MessageBox.Instance.AddMessage(TextTable.get_UITextByID(243), MessageWindowType.OK);
                }
                else
                {
                    MessageBox.Instance.AddMessage(TextTable.get_UITextByID(225), MessageWindowType.OK);
                }
            }
        }
        else
        {
            //open next stage failed!
            if (VersionControl.ShowTordaVexVersion)
            {
                MessageBox.Instance.AddMessage(TextTable.get_UITextByID(243), MessageWindowType.OK);
            }
            else
            {
                MessageBox.Instance.AddMessage(TextTable.get_UITextByID(225), MessageWindowType.OK);
            }
        }
    }

    /// <summary>
    /// to check next stage can open or can not
    /// </summary>
    public void CheckCanOpenNextStage()
    {
        // Uses the same area test as UseItemMallOpenNextStage. On success, however, it starts a
        // purchase instead of unlocking at once.
        int checkChoiseStage = (neededMapID / 100) + 1;
        int checkPlayerpassedStage = 0;

        if (PlayerData.passedStage != 0)
        {
            checkPlayerpassedStage = PlayerData.passedStage / 100;

            if (SmallMapMenuManager.IsSubFinalStage(PlayerData.passedStage))
            {
                checkPlayerpassedStage++;
            }
        }
        else
        {
            checkPlayerpassedStage = 1;
        }

        // if now we pass to all stage check
        Debug.Log("checkPlayerpassedStage: " + checkPlayerpassedStage + " choise Stage: " + checkChoiseStage);
        if((checkPlayerpassedStage + 1) == checkChoiseStage)
        {
            if(BigMapMenuManager.checkNowStageAllOpen(PlayerData.passedStage))
            {
                // to connect browse
                ConnectBigMapStore();
            }
            else
            {
                //open next stage failed!
                if (VersionControl.ShowTordaVexVersion)
                {
                    MessageBox.Instance.AddMessage(TextTable.get_UITextByID(243), MessageWindowType.OK);
                }
                else
                {
                    MessageBox.Instance.AddMessage(TextTable.get_UITextByID(225), MessageWindowType.OK);
                }
            }
        }
        else
        {
            //open next stage failed!
            if (VersionControl.ShowTordaVexVersion)
            {
                MessageBox.Instance.AddMessage(TextTable.get_UITextByID(243), MessageWindowType.OK);
            }
            else 
            {
                MessageBox.Instance.AddMessage(TextTable.get_UITextByID(225), MessageWindowType.OK);
            }
        }
    }

    /// <summary>
    /// to connect BigMap Store!!
    /// </summary>
    public void ConnectBigMapStore()
    {
        FeedBackReceiver.instance.PurchaseMoneyPoint(6, true);
        // The coroutine runs on this button and waits for the store to write the shared flag.
        StartCoroutine(WaitForPaid_BigMap());
    }

    /// <summary>
    /// to wait for store is paid!
    /// </summary> 
    IEnumerator WaitForPaid_BigMap()
    {
        // Polls at the end of each frame until the flag leaves -1.
        while (isPaid_BigMap < 0)
        {
            yield return new WaitForEndOfFrame();
        }

        // Resetting the flag to -1 after handling makes the next purchase wait again.
        if (isPaid_BigMap == 0)
        {
            OpenNextStage();
            isPaid_BigMap = -1;
        }
        else if (isPaid_BigMap == 1)
        {
            Debug.Log("Buy failed!!!");
            MessageBox.Instance.AddMessage(TextTable.get_UITextByID(105), MessageWindowType.OK);
            isPaid_BigMap = -1;
        }
    }

    /// <summary>
    /// to do open next stage!
    /// </summary>
    public void OpenNextStage()
    {
        // Opens the area after the one containing neededMapID; for example, 305 gives area 4. The
        // ID returned for that area is written into PlayerData.passedStage.
        int checkChoiseStage = (neededMapID / 100) + 1;
        PlayerData.passedStage = BigMapMenuManager.getNextStageIDForItemMall(checkChoiseStage);
        Debug.Log("check Open Stage: " + PlayerData.passedStage);
        booLockState = false;
        properties.Hide(PropertySprite.IconProperty.lockedState, true);
        // open next stage success!
        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(227), MessageWindowType.OK);
    }

    /// <summary>
    /// to speed up and open all points!
    /// </summary>
    public void UseItemMallOpenAllPoints()
    {
        Debug.Log("passedStage: " + PlayerData.passedStage);
        Debug.Log("neededMapID: " + neededMapID);
        // Here the area is neededMapID/100 without the +1, so 305 gives 3 and progress moves
        // within the button's own area. The OK callback then reloads the small map so the opened
        // points show.
        int checkChoiseStage = (neededMapID / 100);
        Debug.Log("check Open Stage ID: " + checkChoiseStage);
        PlayerData.passedStage = BigMapMenuManager.getNextStageIDForItemMall(checkChoiseStage);
        Debug.Log("check Open Stage: " + PlayerData.passedStage);
        // buy item success!
        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(224), MessageWindowType.OK, ReloadSmallMapAllPoints);
    }

    /// <summary>
    /// reload smallMap to open all points
    /// </summary>
    public void ReloadSmallMapAllPoints()
    {
        // Reloads using BigMapMenuManager.curSmallMapID, not an ID taken from this button.
        LevelLoader.instance.Load_SmallmapMenuForItemMall(BigMapMenuManager.curSmallMapID);
    }
}
