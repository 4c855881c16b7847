/*
 * This skill slot bar serves one character and shows either its active or its passive skill set,
 * writing slot changes back through CharacterDataAdapter. curSkillType records which set is shown.
 * Drops from the bag pick the set by the dropped skill's own type, while removal and
 * UpdateUsingSkillData use curSkillType. ChangeCharacterData must be called before any drop or
 * refresh, since those read curCharacter, and OnDisable clears it.
 */
using UnityEngine;

public class SkillSlotManager : ItemSlotManager
{
	private CharacterDataAdapter curCharacter;
    /// <summary>
    /// Defaults to ActiveSkill, so the first ChangeCharacterData shows the active skills.
    /// </summary>
    private ItemTable.ItemType curSkillType = ItemTable.ItemType.ActiveSkill;

	protected override void OnDisable()
	{
		base.OnDisable();
		curCharacter = null;
    }

    protected override void Awake()
    {
        base.Awake();

        for (int i = 0; i < itemIcons.Length; i++)
        {
            itemIcons[i].GetComponentInChildren<ItemSlotDropBoard>().slotManager = this;
        }
    }
	
	/// <summary> 將技能放到技能欄 </summary>
	/// <param name="droppedSkill">The item.</param>
	public override void DropItemToSlot(ItemIcon droppedSkill, int slotIndex)
	{
        // A slot whose control is disabled refuses drops.
        if (itemIcons[slotIndex].IsEnableControl == false)
        {
            return;
        }

        // A drop from the bag updates the character data and leaves the slot icon to the
        // listeners. An occupied slot raises changeItemWithBagEvent, and an empty one raises
        // dropItemEvent. Any type other than ActiveSkill is treated as passive.
        if (droppedSkill.itemState == ItemIcon.ItemState.inBag)
        {
            if (droppedSkill.ItemData.ItemType == ItemTable.ItemType.ActiveSkill)
            {
                if (curCharacter.activeSkillData[slotIndex] != null)
                {
                    // Captured before the listener runs, so the character gets the dragged skill
                    // even if the listener changes the bag icon.
                    IItemData itemData = droppedSkill.ItemData;
                    if (changeItemWithBagEvent != null)
                    {
                        changeItemWithBagEvent(droppedSkill, itemIcons[slotIndex]);
                    }

                    curCharacter.Set_ActiveSkill(slotIndex, itemData);

                }
                else
                {
                    
                    curCharacter.Set_ActiveSkill(slotIndex, droppedSkill.ItemData);
                    if (dropItemEvent != null)
                    {
                        dropItemEvent(droppedSkill, itemIcons[slotIndex]);
                    }
                }

            }
            else
            {
                if (curCharacter.passiveSkillData[slotIndex] != null)
                {
                    IItemData itemData = droppedSkill.ItemData;
                    if (changeItemWithBagEvent != null)
                    {
                        changeItemWithBagEvent(droppedSkill, itemIcons[slotIndex]);
                    }

                    curCharacter.Set_PassiveSkill(slotIndex, itemData);
                }
                else
                {
                    curCharacter.Set_PassiveSkill(slotIndex, droppedSkill.ItemData);
                    if (dropItemEvent != null)
                    {
                        dropItemEvent(droppedSkill, itemIcons[slotIndex]);
                    }
                }
            }
        }
        else
        {
            // A drop from outside the bag sets the slot icon directly. The target set is chosen by
            // the skill's type, not by curSkillType.
            itemIcons[slotIndex].ChangeItem(droppedSkill.ItemData);

            if (droppedSkill.ItemData.ItemType == ItemTable.ItemType.ActiveSkill)
            {
                curCharacter.Set_ActiveSkill(slotIndex, droppedSkill.ItemData);
            }
            else
            {
                curCharacter.Set_PassiveSkill(slotIndex, droppedSkill.ItemData);
            }
        }
	}

    // 加技能進待機區
    public void AddSkillToEmptySlot(ItemIcon skillIcon)
    {
        // Fills the first slot whose icon holds no item; if every slot is full, nothing happens.
        // The loop stops after one attempt, so if the first empty slot is disabled the skill is
        // not placed anywhere.
        for (int i = 0; i < itemIcons.Length; i++)
        {
            if (itemIcons[i].ItemData == null)
            {
                DropItemToSlot(skillIcon, i);
                break;
            }
        }
    }

    // 技能改變	
    public void RefreshSkills(ItemTable.ItemType skillType)
    {
        // Any other skill type leaves both the icons and curSkillType unchanged. The character's
        // skill arrays must have at least as many entries as there are icons.
        if (skillType == ItemTable.ItemType.ActiveSkill)
        {
            curSkillType = ItemTable.ItemType.ActiveSkill;
            for (int i = 0; i < itemIcons.Length; i++)
            {
                itemIcons[i].ChangeItem(curCharacter.activeSkillData[i]);
            }
        }
        else if (skillType == ItemTable.ItemType.PassiveSkill)
        {
            curSkillType = ItemTable.ItemType.PassiveSkill;
            for (int i = 0; i < itemIcons.Length; i++)
            {
                itemIcons[i].ChangeItem(curCharacter.passiveSkillData[i]);
            }
        }
    }

    // 更新角色技能資料
    public void UpdateUsingSkillData()
    {
        // Copies each icon's item into the set currently shown, storing null for an empty icon.
        for (int i = 0; i < itemIcons.Length; i++)
        {
            if (curSkillType == ItemTable.ItemType.ActiveSkill)
            {
                curCharacter.Set_ActiveSkill(i, itemIcons[i].ItemData);
            }
            else
            {
                curCharacter.Set_PassiveSkill(i, itemIcons[i].ItemData);
            }
        }
    }

    /// <summary>
    /// Returns true when the skill's data is the very same object as a slot entry of its type. With
    /// interface-typed operands, == compares references, and only the first icon-count entries are
    /// checked.
    /// </summary>
    public bool CheckUsingState(ItemIcon skill)
    {
        if (skill.ItemData == null)
        {
            return false;
        }

        if (skill.ItemType == ItemTable.ItemType.ActiveSkill)
        {
            for (int i = 0; i < itemIcons.Length; i++)
            {
                if (skill.ItemData == curCharacter.activeSkillData[i])
                {
                    return true;
                }
            }
        }
        else
        {
            for (int i = 0; i < itemIcons.Length; i++)
            {
                if (skill.ItemData == curCharacter.passiveSkillData[i])
                {
                    return true;
                }
            }
        }
        return false;
    }

	public void ChangeCharacterData(CharacterDataAdapter characterData)
	{
        // Redraws with the set currently shown, so switching characters keeps the active or
        // passive view.
        curCharacter = characterData;

        // 改當前的(主動或被動技能)
        RefreshSkills(curSkillType);
	}
	
	/// <summary> 將技能欄的技能拿掉 </summary>
	/// <param name="slotIndex">技能欄的編號</param>
	public override void RemoveItemInSlot(int slotIndex)
    {
        // A locked slot cannot be cleared. Otherwise the icon empties and the matching entry in
        // the shown set becomes null.
        if (itemIcons[slotIndex].IsEnableControl == false)
        {
            return;
        }

        base.RemoveItemInSlot(slotIndex);

		if (curSkillType == ItemTable.ItemType.ActiveSkill)
        {
            curCharacter.Set_ActiveSkill(slotIndex, null);
        }
        else
        {
            curCharacter.Set_PassiveSkill(slotIndex, null);
        }
	}
}
