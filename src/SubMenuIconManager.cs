/*
 * Checks every frame whether all sub menus report finished initialization, then opens one sub menu
 * a single time and disables itself. LevelLoader's defaultSubMenuID is used when it is below the
 * icon count, after which that ID resets to 0. Otherwise the first icon is selected.
 */
using UnityEngine;

public class SubMenuIconManager : BaseIconManager
{
    public MenuManager[] subMenus;
    public SubMenuIcon[] subMenuIcons;

    private bool booHaveInitialized = false;

    void Awake()
    {
        SetSelectionController(GetComponent<SingleSelectionController>(), subMenuIcons);
    }

    // manager come back from other menu and recover to it's submenu
    void Update()
    {
        if (booHaveInitialized)
        {
            return;
        }

        // whether all sub menu have been initialized
        for (int i = 0; i < subMenus.Length; i++)
        {
            // Leaves and retries next frame while any sub menu is still initializing.
            if (subMenus[i].IsFinishInitialize == false)
            {
                // 沒全部初始化再回來等
                return;
            }
        }


        // bring in default
        if (LevelLoader.instance != null 
            && LevelLoader.instance.defaultSubMenuID < subMenuIcons.Length)
        {
            // For example, an ID of 2 with three icons brings in the third. Resetting the ID to 0
            // means the next load opens the first sub menu unless a caller sets the ID again.
            subMenuIcons[LevelLoader.instance.defaultSubMenuID].BringInMenu();
            LevelLoader.instance.defaultSubMenuID = 0;
        }
        else
        {
            subMenuIcons[0].set_Selected();
        }

        booHaveInitialized = true;	// 初始化完成，之後不用再叫
       
        // Disabling the component stops Update from running. booHaveInitialized still guards
        // against a second run if the component is re-enabled.
        enabled = false;
    }

    public SubMenuIcon[] get_Icons()
    {
        return subMenuIcons;
    }
}
