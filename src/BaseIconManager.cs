/*
 * Menu components built on this base gather a group of icon buttons and hand them to one
 * SingleSelectionController, which can then clear highlights across the whole group. Subclasses
 * find their icons in Awake or in an init method and pass them to SetSelectionController.
 * HideMySelection relies on that call having stored a controller first.
 */
using UnityEngine;

[RequireComponent(typeof(SingleSelectionController))]
public class BaseIconManager : MonoBehaviour
{
    /// <summary>
    /// icons 的 parent物件
    /// </summary>
	public GameObject iconParent;

    /// <summary>
    /// 單選式控制器
    /// </summary>
    protected SingleSelectionController selectionController;

    /// <summary>
    /// Points each icon at the controller and appends it to the controller's buttonList, so the
    /// list grows by icons.Length. Calling this twice registers the same icons twice. A null
    /// controller only logs warnings and leaves selectionController unset.
    /// </summary>
    protected void SetSelectionController(SingleSelectionController _selectionController, SelectableIconButton[] icons)
    {
        if (_selectionController == null)
        {
            Debug.LogWarning("selectionController == null in " + gameObject.name);
            Debug.LogWarning("selectionController == null in " + gameObject.transform.parent.gameObject.name);
            return;
        }

        selectionController = _selectionController;

        for (int i = 0; i < icons.Length; i++)
        {
            icons[i].selectionController = selectionController;
            selectionController.Add_Button(icons[i]);
        }
    }

    public void HideMySelection(bool hideOthers)
    {
        selectionController.HideMySelection(hideOthers);
    }

}
