/*
 * This big-map stage button treats a press on an already selected button as a confirmation. When
 * the stage is unlocked, that confirmation starts the battle. When it is locked, the button offers
 * to unlock the stage. The first press only selects the button, plays the click sound and raises
 * selectedEvent. Through selectedEvent an outside listener learns which button was chosen,
 * together with its smallMapID and targetNode.
 */
using UnityEngine;

public class BigMapButton : MapIconButton
{
    public delegate void SelectedEvent(BigMapButton bigMapButton);

    public SelectedEvent selectedEvent = null;

    public int smallMapID;
    public MapPathNode targetNode;

    /// <summary>
    /// Shows the checked marker when state is true, because Hide receives the inverse.
    /// </summary>
    public void SetOverTakeTate(bool state)
    {
        properties.Hide(PropertySprite.IconProperty.checkedState, !state);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        selectedEvent = null;
    }

    /// <summary>
    /// The first press only selects the button; only a press made while it is already selected
    /// reaches the battle or unlock logic.
    /// </summary>
    public override void set_Selected()
    {
        if (IsSelecting() == true)
        {
            // 按下按鈕跳出提示
            if (VersionControl.Ver_OpenBigMap)
            {
                // An unlocked button with a battle callback notifies the listener first and then
                // starts the battle. A locked button shows one of two messages. Under the 50MB
                // version with neededMapID 205 or above it shows a plain OK notice. Otherwise it
                // shows a Yes/No box whose confirm runs CheckCanOpenNextStage.
                if (IsLocked == false && goBattleEvent != null)
                {
                    if (selectedEvent != null)
                    {
                        selectedEvent(this);
                    }
                    // go to battle or story
                    goBattleEvent();
                }
                else
                {
                    // 當前為else ver要鎖住2向洞窟往上 2-2 比照一般version
                    if (VersionControl.Use50MBVersion && neededMapID >= 205)
                    {
                        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(237), MessageWindowType.OK);
                    }
                    else
                    {
                        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(226), MessageWindowType.YesNo, CheckCanOpenNextStage);
                    }
                }
            }
            else
            {
                if (IsLocked == false && goBattleEvent != null)
                {
                    goBattleEvent();
                }
            }

            return;
        }

        base.set_Selected();
        MenuSoundManager.instance.PlayMenuSound(MenuSoundType.click);
        if (selectedEvent != null)
        {
            selectedEvent(this);
        }
    }
}
